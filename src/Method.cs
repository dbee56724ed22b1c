/*
 * Searches folder trees for files and folders that meet name, size and date conditions read from
 * the static Setting class, and turns each hit into a ListViewItem row. SearchAsync walks each
 * source folder through the recursive SearchFolder. SearchFolder buffers rows in the shared items
 * list along with folder and file counters. The buffer goes to the background worker's
 * ReportProgress as a SearchResult when the timer flag is raised, at the end of the run, or when a
 * stop is requested, and is cleared right after; once Setting.MaxFindCount is reached the buffer
 * is dropped instead. Further helpers normalize path separators, check path shapes, strip
 * characters, copy selected rows to text and recover a folder's letter case as stored on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EasyFNSearch
{
    /// <summary>
    /// Keeps the search buffer, its counters and the path helpers as statics, so every call shares
    /// the same buffer and counters, and nothing here locks them.
    /// </summary>
    internal static class Method
    {

        /// <summary>
        /// Rows found since the last report. Each flush copies the list with ToArray before
        /// clearing it, so the Clear that follows does not empty the array already handed to
        /// ReportProgress.
        /// </summary>
        internal static List<ListViewItem> items = new List<ListViewItem>();
        /// <summary>
        /// Number of folder rows and file rows now in items. They are reset to zero whenever items
        /// is cleared, so each SearchResult carries counts for its own batch only.
        /// </summary>
        internal static int findFolderCount = 0, findFileCount = 0;

        /// <summary>
        /// Joins with exactly one separator: C:\ and a.txt give C:\a.txt, while C:\x and a.txt give
        /// C:\x\a.txt.
        /// </summary>
        internal static string PathCombine(string folderName, string fileName)
        {
            if (folderName.EndsWith(Path.DirectorySeparatorChar.ToString())) return folderName + fileName;
            return folderName + Path.DirectorySeparatorChar + fileName;
        }

        /// <summary>
        /// Ensures one trailing separator; a path that already ends with one comes back unchanged,
        /// so calling this twice adds nothing.
        /// </summary>
        internal static string AddPathSplitter(string folderName)
        {
            if (folderName.EndsWith(Path.DirectorySeparatorChar.ToString())) return folderName;
            return folderName + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Drops a single trailing backslash, except on a three-character drive root such as C:\,
        /// which keeps it; C:\a\ becomes C:\a, and a path ending in two backslashes loses only one.
        /// </summary>
        internal static string RemovePathSplitter(string folderName)
        {
            // Root名をSplitされないように。
            if (folderName.Length == 3 && folderName.Substring(1, 2) == @":\")
                return folderName;
            if (folderName.EndsWith("\\")) return folderName.Substring(0, folderName.Length - 1);
            return folderName;
        }

        /// <returns>date1 > date2: 返り値 = 1；date1 = date2 : 返り値 = 0；date1 < date2 : 返り値 = -1</returns>
        internal static int CompareDate(DateTime date1, DateTime date2)
        {
            // Compares calendar days only, checking year first, then month, then day. Times of day
            // are ignored, so two values on the same day at different hours return 0.
            if (date1.Year > date2.Year) return 1;
            if (date1.Year == date2.Year)
            {
                if (date1.Month > date2.Month) return 1;
                if (date1.Month == date2.Month)
                {
                    if (date1.Day > date2.Day) return 1;
                    if (date1.Day == date2.Day) return 0;
                    else return -1;
                }
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Runs one search over all source folders and returns false when Setting.searchBreak is
        /// set at the end, true otherwise. A source folder that throws is recorded in
        /// Setting.ErrorList, and the loop moves on to the next one.
        /// </summary>
        internal static bool SearchAsync(List<string> sourceFolders, Regex[] regExs, long searchSize, long searchSizeRange, DateTime date1, DateTime date2)
        {
            // 検索開始
            foreach (string sourceFolder in sourceFolders)
            {
                // Checked before each source folder, so a stop raised while the previous folder
                // was searched skips the rest.
                if (Setting.searchBreak) return false;
                try
                {
                    // sourceFolderのフォルダ名自体は検索対象外とするので、folderNameMatchedにはfalseを指定
                    SearchFolder(new DirectoryInfo(sourceFolder), regExs, searchSize, searchSizeRange, date1, date2, false);
                }
                catch (Exception ex)
                {
                    Setting.ErrorList.Add(new ErrorResult(sourceFolder, ex.Message));
                    continue;
                }
            }

            // Final flush of rows left over since the last timer report. When the total has
            // reached MaxFindCount they are discarded rather than reported; either way the
            // counters are zeroed for the next search.
            if (items.Count > 0)
            {
                if (Setting.findTotalCount >= Setting.MaxFindCount)
                {
                    items.Clear();
                    findFolderCount = 0;
                    findFileCount = 0;
                }
                else
                {
                    // Progress value 0 is passed here, while timer reports pass the animation
                    // frame instead.
                    Form1.backgroundWorker.ReportProgress(0, new SearchResult(items.ToArray(), findFolderCount, findFileCount));
                    items.Clear();
                    findFolderCount = 0;
                    findFileCount = 0;
                }
            }

            if (Setting.searchBreak) return false;
            return true;
        }

        /// <summary>
        /// Lists one directory level and recurses into subfolders. folderNameMatched is true when
        /// the parent folder passed the name test; entries that would be tested against their full
        /// path then count as matching without running the patterns. Files failing the name, size
        /// or date test are skipped. Folders are listed only when the folder option is on, and they
        /// are still descended into when they fail a test.
        /// </summary>
        internal static void SearchFolder(DirectoryInfo di, Regex[] regExs, long searchSize, long searchSizeRange, DateTime date1, DateTime date2, bool folderNameMatched)
        {
            // Set when the current subfolder entry passes the name test, then handed to its
            // recursive call, so the inherited match covers only that one child.
            bool folderNameSubFolderNameFound = false;
            MatchResult checkFolderFileResult, checkFileSizeResult, checkDate;
            // Kept across entries: when the date mode index is not 0, 1 or 2, the switch below
            // leaves fileTime at the previous entry's value or at this initial value.
            DateTime fileTime = new DateTime(1900, 1, 1);
            string dirAdjustedFullName;
            int dotPos;

            // Enumerates every entry under the folder with the * wildcard. Each FoundFileData
            // supplies the name, attributes, size and three timestamps used below.
            foreach (FoundFileData ffData in new FilesFinder(PathCombine(di.FullName, "*")))
            {
                // The first entry seen after the total reaches the limit raises the stop, sets the
                // message shown after the search and drops unreported rows. The !searchBreak test
                // makes this run once; later entries take the branch below.
                if (Setting.findTotalCount >= Setting.MaxFindCount && !Setting.searchBreak)
                {
                    Setting.searchBreak = true;
                    Setting.commentAfterSearch = "発見数が制限を超えたので、検索を中断しました。";
                    if (items.Count > 0)
                    {
                        items.Clear();
                        findFolderCount = 0;
                        findFileCount = 0;
                    }
                    return;
                }

                // A stop was already requested. Buffered rows are reported before leaving unless
                // the limit was reached, and each parent level also leaves through this check on
                // its next entry.
                if (Setting.searchBreak)
                {
                    if (items.Count > 0)
                    {
                        if (Setting.findTotalCount >= Setting.MaxFindCount)
                        {
                            items.Clear();
                            findFolderCount = 0;
                            findFileCount = 0;
                            return;
                        }
                        else
                        {
                            Form1.backgroundWorker.ReportProgress(0, new SearchResult(items.ToArray(), findFolderCount, findFileCount));
                            items.Clear();
                            findFolderCount = 0;
                            findFileCount = 0;
                        }
                    }

                    return;
                }

                // Skips . and .. entries and empty names.
                if (string.IsNullOrEmpty(ffData.Name) || ffData.Name == "." || ffData.Name == "..") continue;
                // The attribute filters apply to files and folders alike, so a skipped folder is
                // also not descended into.
                if (!Setting.searchHiddenFile_Folder && (ffData.Attributes & FileAttributes.Hidden) != 0) continue;
                if (!Setting.searchSystemFile_Folder && (ffData.Attributes & FileAttributes.System) != 0) continue;
                if (!Setting.searchReparsePoint && (ffData.Attributes & FileAttributes.ReparsePoint) != 0) continue;

                try
                {
                    // With no patterns the name test is not run. NotTested never excludes an
                    // entry; only No does.
                    if (regExs == null || regExs.Length == 0)
                    {
                        checkFolderFileResult = MatchResult.NotTested;
                    }
                    else
                    {
                        // Folders are name-tested only when the folder option is on.
                        if ((ffData.Attributes & FileAttributes.Directory) != 0 && !Setting.checkBoxFolderPathChecked)
                        {
                            checkFolderFileResult = MatchResult.NotTested;
                        }
                        else if ((ffData.Attributes & FileAttributes.Directory) == 0 && !Setting.searchFileNameFullPath)
                        {
                            // Files in name-only mode are matched on the bare name. With mode 0
                            // and AND selected, every pattern must match; in any other mode, or
                            // with AND off, only regExs[0] is used.
                            if (Setting.comboBoxModeSelectedIndex == 0)
                            {
                                if (Setting.radioButtonANDChecked)
                                {
                                    checkFolderFileResult = MatchResult.Yes;
                                    // With patterns a and b, the name ab.txt stays Yes, while
                                    // a.txt fails on b and the loop stops at the first miss.
                                    for (int ni = 0; ni < regExs.Length; ni++)
                                    {
                                        if (regExs[ni].Matches(ffData.Name).Count <= 0)
                                        {
                                            checkFolderFileResult = MatchResult.No;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (regExs[0].Matches(ffData.Name).Count > 0) checkFolderFileResult = MatchResult.Yes;
                                    else checkFolderFileResult = MatchResult.No;
                                }
                            }
                            else
                            {
                                if (regExs[0].Matches(ffData.Name).Count > 0) checkFolderFileResult = MatchResult.Yes;
                                else checkFolderFileResult = MatchResult.No;
                            }
                        }
                        else if (folderNameMatched)
                        {
                            // Reached by folders, when the folder option is on, and by files in
                            // full-path mode. Inside a folder whose name already matched, these
                            // entries pass without running the patterns.
                            checkFolderFileResult = MatchResult.Yes;
                        }
                        else
                        {

                            if (Setting.comboBoxModeSelectedIndex == 0)
                            {
                                if (Setting.radioButtonANDChecked)
                                {
                                    checkFolderFileResult = MatchResult.Yes;
                                    for (int ni = 0; ni < regExs.Length; ni++)
                                    {
                                        // The full path is tested here, so a pattern can match a
                                        // parent folder's name: C:\data\x.txt matches the pattern
                                        // data even though the bare name does not.
                                        if (regExs[ni].Matches(PathCombine(di.FullName, ffData.Name)).Count <= 0)
                                        {
                                            checkFolderFileResult = MatchResult.No;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (regExs[0].Matches(PathCombine(di.FullName, ffData.Name)).Count > 0) checkFolderFileResult = MatchResult.Yes;
                                    else checkFolderFileResult = MatchResult.No;
                                }
                            }
                            else
                            {
                                if (regExs[0].Matches(PathCombine(di.FullName, ffData.Name)).Count > 0) checkFolderFileResult = MatchResult.Yes;
                                else checkFolderFileResult = MatchResult.No;
                            }

                        }

                        // Only files are dropped on a failed name test. A folder that fails is
                        // still searched below, and one that passes marks its subtree through the
                        // flag.
                        if ((ffData.Attributes & FileAttributes.Directory) == 0)
                        {
                            if (checkFolderFileResult == MatchResult.No) continue;
                        }
                        else
                        {
                            if (checkFolderFileResult == MatchResult.Yes) folderNameSubFolderNameFound = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A pattern that throws while matching is recorded against the entry's path,
                    // and the entry is neither listed nor descended into.
                    Setting.ErrorList.Add(new ErrorResult(PathCombine(di.FullName, ffData.Name), ex.Message));
                    continue;
                }

                if ((ffData.Attributes & FileAttributes.Directory) != 0)
                {
                    // Folders have no size test.
                    checkFileSizeResult = MatchResult.NotTested;
                }
                else
                {
                    // A searchSize of -1 turns the size test off; any other negative value fails
                    // every file.
                    if (searchSize == -1)
                    {
                        checkFileSizeResult = MatchResult.NotTested;
                    }
                    else if (searchSize >= 0)
                    {
                        // Condition 0 is a plus-or-minus range around searchSize, with the lower
                        // end clamped at zero: size 1000 and range 200 accept 800 to 1200, while
                        // size 100 and range 200 accept 0 to 300.
                        if (Setting.comboBoxConditionSelectedIndex == 0)
                        {
                            if (ffData.Size >= (ulong)Math.Max(0, searchSize - searchSizeRange) && ffData.Size <= (ulong)(searchSize + searchSizeRange))
                                checkFileSizeResult = MatchResult.Yes;
                            else
                                checkFileSizeResult = MatchResult.No;
                        }
                        else if (Setting.comboBoxConditionSelectedIndex == 1)
                        {
                            // Condition 1 reads searchSize as the minimum and searchSizeRange as
                            // the maximum, both inclusive.
                            if (ffData.Size >= (ulong)searchSize && ffData.Size <= (ulong)searchSizeRange)
                                checkFileSizeResult = MatchResult.Yes;
                            else
                                checkFileSizeResult = MatchResult.No;
                        }
                        else if (Setting.comboBoxConditionSelectedIndex == 2)
                        {
                            // Condition 2 requires an exact byte count.
                            if ((long)ffData.Size == searchSize)
                                checkFileSizeResult = MatchResult.Yes;
                            else
                                checkFileSizeResult = MatchResult.No;
                        }
                        else if (Setting.comboBoxConditionSelectedIndex == 3)
                        {
                            // Condition 3 accepts files no larger than searchSize.
                            if (ffData.Size <= (ulong)searchSize)
                                checkFileSizeResult = MatchResult.Yes;
                            else
                                checkFileSizeResult = MatchResult.No;
                        }
                        else if (Setting.comboBoxConditionSelectedIndex == 4)
                        {
                            // Condition 4 accepts files no smaller than searchSize.
                            if (ffData.Size >= (ulong)searchSize)
                                checkFileSizeResult = MatchResult.Yes;
                            else
                                checkFileSizeResult = MatchResult.No;
                        }
                        else
                        {
                            // An unknown condition index leaves files unfiltered by size.
                            checkFileSizeResult = MatchResult.NotTested;
                        }
                    }
                    else
                    {
                        checkFileSizeResult = MatchResult.No;
                    }
                    if (checkFileSizeResult == MatchResult.No) continue;
                }

                // Folders get a date test only when the folder option is on. A failing date hides
                // the folder row but not its contents.
                if ((ffData.Attributes & FileAttributes.Directory) != 0 && !Setting.checkBoxFolderPathChecked)
                {
                    checkDate = MatchResult.NotTested;
                }
                else
                {

                    // ファイル日時のチェック
                    switch (Setting.comboBoxDateModeSelectedIndex)
                    {
                        // The date mode picks which timestamp is compared: 0 is last write, 1 is
                        // creation, 2 is last access.
                        case 0:
                            fileTime = ffData.LastWriteTime;
                            break;
                        case 1:
                            fileTime = ffData.CreationTime;
                            break;
                        case 2:
                            fileTime = ffData.LastAccessTime;
                            break;
                        default:
                            break;
                    }

                    // An empty first date box turns the date test off; the check looks at the
                    // text, not at date1.
                    if (Setting.textBoxDate1Text == "")
                    {
                        checkDate = MatchResult.NotTested;
                    }
                    else
                    {
                        // Condition 0 accepts days from date1 through date2 inclusive. Because
                        // CompareDate looks only at the calendar day, a file written late on date2
                        // still passes.
                        if (Setting.comboBoxDateConditionSelectedIndex == 0)
                        {
                            if (CompareDate(fileTime, date1) >= 0 && CompareDate(fileTime, date2) <= 0) checkDate = MatchResult.Yes;
                            else checkDate = MatchResult.No;
                        }
                        else if (Setting.comboBoxDateConditionSelectedIndex == 1)
                        {
                            // Condition 1 accepts only the same calendar day as date1.
                            if (CompareDate(fileTime, date1) == 0) checkDate = MatchResult.Yes;
                            else checkDate = MatchResult.No;
                        }
                        else if (Setting.comboBoxDateConditionSelectedIndex == 2)
                        {
                            // Condition 2 accepts days on or before date1.
                            if (CompareDate(fileTime, date1) <= 0) checkDate = MatchResult.Yes;
                            else checkDate = MatchResult.No;
                        }
                        else if (Setting.comboBoxDateConditionSelectedIndex == 3)
                        {
                            // Condition 3 accepts days on or after date1.
                            if (CompareDate(fileTime, date1) >= 0) checkDate = MatchResult.Yes;
                            else checkDate = MatchResult.No;
                        }
                        else
                        {
                            // An unknown condition index fails every file and hides every folder
                            // row.
                            checkDate = MatchResult.No;
                        }
                    }
                    if ((ffData.Attributes & FileAttributes.Directory) == 0 && checkDate == MatchResult.No) continue;
                }

                if ((ffData.Attributes & FileAttributes.Directory) != 0)
                {
                    // A folder row needs the folder option, at least one test actually run, and no
                    // failed test. With no patterns and no date, folders are never listed even
                    // when the option is on.
                    if (Setting.checkBoxFolderPathChecked
                        && (checkFolderFileResult != MatchResult.NotTested || checkDate != MatchResult.NotTested)
                        && (checkFolderFileResult != MatchResult.No && checkDate != MatchResult.No))
                    {
                        // 見つかったFolderの場合は、区切り文字を連結する
                        dirAdjustedFullName = AddPathSplitter(PathCombine(di.FullName, ffData.Name));

                        // The folder row leaves the name, extension and size columns empty so its
                        // columns line up with those of file rows.
                        ListViewItem item = new ListViewItem(dirAdjustedFullName);
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add(ffData.LastWriteTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                        item.SubItems.Add(ffData.CreationTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                        item.SubItems.Add(ffData.LastAccessTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                        // Attribute columns hold a letter when the attribute is set and an
                        // underscore otherwise. Di is always set in this block, since only folders
                        // reach it.
                        if ((ffData.Attributes & FileAttributes.System) != 0)
                            item.SubItems.Add("S");
                        else
                            item.SubItems.Add("_");
                        if ((ffData.Attributes & FileAttributes.Hidden) != 0)
                            item.SubItems.Add("H");
                        else
                            item.SubItems.Add("_");
                        if ((ffData.Attributes & FileAttributes.ReadOnly) != 0)
                            item.SubItems.Add("R");
                        else
                            item.SubItems.Add("_");
                        if ((ffData.Attributes & FileAttributes.Directory) != 0)
                            item.SubItems.Add("Di");
                        else
                            item.SubItems.Add("_");
                        if ((ffData.Attributes & FileAttributes.ReparsePoint) != 0)
                            item.SubItems.Add("Rp");
                        else
                            item.SubItems.Add("_");

                        items.Add(item);
                        findFolderCount++;
                    }
                }
                else
                {
                    // 見つかったFolderの場合は、区切り文字を連結する
                    dirAdjustedFullName = AddPathSplitter(di.FullName);

                    // File rows show the parent folder, with a trailing separator, in the first
                    // column and the bare name in the second.
                    ListViewItem item = new ListViewItem(dirAdjustedFullName);
                    item.SubItems.Add(ffData.Name);
                    // The extension starts at the last dot. No dot, or a dot only at index 0,
                    // gives an empty extension: a.tar.gz gives .gz, while .profile gives none.
                    dotPos = ffData.Name.LastIndexOf('.');
                    if (dotPos <= 0)
                        item.SubItems.Add("");
                    else
                        item.SubItems.Add(ffData.Name.Substring(dotPos, ffData.Name.Length - dotPos));
                    // The size is formatted with the current culture's group separator and
                    // left-padded to 20 characters; 1234567 becomes 1,234,567 preceded by 11
                    // spaces.
                    item.SubItems.Add(string.Format("{0:#,0}", ffData.Size).PadLeft(20));
                    // Running total of listed file sizes, kept in Setting and not reset in this
                    // method.
                    Setting.totalResultFileSize += (long)ffData.Size;
                    item.SubItems.Add(ffData.LastWriteTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                    item.SubItems.Add(ffData.CreationTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                    item.SubItems.Add(ffData.LastAccessTime.ToString(@"yyyy\/MM\/dd HH\:mm"));
                    if ((ffData.Attributes & FileAttributes.System) != 0)
                        item.SubItems.Add("S");
                    else
                        item.SubItems.Add("_");
                    if ((ffData.Attributes & FileAttributes.Hidden) != 0)
                        item.SubItems.Add("H");
                    else
                        item.SubItems.Add("_");
                    if ((ffData.Attributes & FileAttributes.ReadOnly) != 0)
                        item.SubItems.Add("R");
                    else
                        item.SubItems.Add("_");
                    // The Di column is always an underscore on file rows.
                    if ((ffData.Attributes & FileAttributes.Directory) != 0)
                        item.SubItems.Add("Di");
                    else
                        item.SubItems.Add("_");
                    if ((ffData.Attributes & FileAttributes.ReparsePoint) != 0)
                        item.SubItems.Add("Rp");
                    else
                        item.SubItems.Add("_");

                    items.Add(item);
                    findFileCount++;
                }

                // When Setting.timerTick is raised, the flag is cleared so the buffer is reported
                // once per tick. The code first waits while progressBusy is set, then reports.
                if (Setting.timerTick)
                {
                    Setting.timerTick = false;
                    while (Setting.progressBusy) System.Threading.Thread.Sleep(Setting.SleepInterval);

                    // The frame cycles 0, 1, 2, 3, 0 and is sent as the progress percentage.
                    Setting.animeNum = (Setting.animeNum + 1) % 4;

                    // With nothing buffered, only the frame is reported; otherwise the batch goes
                    // with it, and the buffer and counts reset.
                    if (items.Count == 0)
                        Form1.backgroundWorker.ReportProgress(Setting.animeNum);
                    else
                    {
                        Form1.backgroundWorker.ReportProgress(Setting.animeNum, new SearchResult(items.ToArray(), findFolderCount, findFileCount));
                        items.Clear();
                        findFolderCount = 0;
                        findFileCount = 0;
                    }

                    TimerClass.Start();
                }

                // Recursion happens after this entry is listed, so a folder's own row is buffered
                // before the rows inside it.
                if ((ffData.Attributes & FileAttributes.Directory) != 0 && Setting.searchSubFolder)
                {
                    // The stop is checked again before descending, so no new level is opened once
                    // a stop has been requested.
                    if (Setting.searchBreak)
                    {
                        if (items.Count > 0)
                        {
                            if (Setting.findTotalCount >= Setting.MaxFindCount)
                            {
                                items.Clear();
                                findFolderCount = 0;
                                findFileCount = 0;
                                return;
                            }
                            Form1.backgroundWorker.ReportProgress(0, new SearchResult(items.ToArray(), findFolderCount, findFileCount));
                            items.Clear();
                            findFolderCount = 0;
                            findFileCount = 0;
                        }
                        return;
                    }

                    // Passes this folder's name-test result down, so entries below it can inherit
                    // the match.
                    SearchFolder(new DirectoryInfo(PathCombine(di.FullName, ffData.Name)), regExs, searchSize, searchSizeRange, date1, date2, folderNameSubFolderNameFound);
                    folderNameSubFolderNameFound = false;
                }
            }

        }

        /// <summary>
        /// Builds text for the selected rows. Each cell is wrapped in double quotes, cells are
        /// separated by tabs and rows end with CR LF, so cells a and b give "a", a tab, "b", then a
        /// line break. Columns.Count sets how many sub-items are read from each row.
        /// </summary>
        internal static string CopySelectedItemsToCSV(ListView listView)
        {
            StringBuilder sb = new StringBuilder();
            int imax = listView.Columns.Count;

            foreach (ListViewItem item in listView.SelectedItems)
            {
                for (int i = 0; i < imax; i++)
                {
                    sb.Append("\"").Append(item.SubItems[i].Text).Append("\"");
                    if (i < imax - 1) sb.Append("\t");
                }
                sb.Append("\r").Append("\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Removes one trailing separator, but only from paths of four or more characters, so C:\
        /// stays while C:\a\ becomes C:\a. The ref argument is updated in place.
        /// </summary>
        internal static void TrimFolderEndPathSplitter(ref string pathName)
        {
            // ルートの\の誤削除も防止
            if (pathName.Length >= 4 && pathName.EndsWith(Path.DirectorySeparatorChar.ToString())) pathName = pathName.Substring(0, pathName.Length - 1);
        }

        /// <summary>
        /// True for a drive root (C:\), a drive path with segments and no trailing separator
        /// (C:\Temp but not C:\Temp\), or two backslashes followed by segments (\\srv\share).
        /// Segments may contain spaces, but no backslash, tab or line-break character. Letter case
        /// is ignored, so c:\ also passes. Only the shape is checked; the disk is never touched.
        /// </summary>
        internal static bool IsLikelyDirectory(string pathName)
        {
            Regex pattern = new Regex(
                @"\A([a-z]\:\\|[a-z]\:(\\[^\\\f\n\r\t\v\x85\p{Zl}\p{Zp}]+)+|\\(\\[^\\\f\n\r\t\v\x85\p{Zl}\p{Zp}]+)+)\z",
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            if (pattern.IsMatch(pathName)) return true;
            return false;
        }


        /// <summary>
        /// Deletes form feed, line feed, carriage return, tab, vertical tab, next-line and Unicode
        /// line and paragraph separator characters; ordinary spaces are kept.
        /// </summary>
        internal static string RemoveDangerString(string str)
        {
            Regex pattern = new Regex(
                @"[\f\n\r\t\v\x85\p{Zl}\p{Zp}]+",
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            return pattern.Replace(str, "");
        }

        /// <summary>
        /// Deletes every backslash, slash, colon, asterisk, question mark, angle bracket, vertical
        /// bar and double quote, so a:b?.txt becomes ab.txt.
        /// </summary>
        internal static string RemoveInvalidFileNameString(string str)
        {
            Regex pattern = new Regex(
                @"[\\/\:\*\?\<\>\|""]+",
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            return pattern.Replace(str, "");
        }

        /// <summary>
        /// Normalizes a folder path before lookup. It adds a trailing separator, then upper-cases
        /// the drive letter of a drive path, or the server part of a \\server\share\ path. Whether
        /// a lower-case drive letter matches the first pattern depends on Setting.regexOptions.
        /// </summary>
        private static string AdjustFirstPath(string folderPath)
        {
            string tmp;
            string fullName = string.Copy(folderPath);
            fullName = AddPathSplitter(fullName);

            Regex regex = new Regex(@"\A[A-Z]\:\\", Setting.regexOptions);
            if (regex.Matches(fullName).Count == 1) return fullName.Substring(0, 1).ToUpper() + fullName.Substring(1, fullName.Length - 1);

            // Trace for \\srv\share\: the text after the two leading backslashes up to the next
            // backslash is srv, which gives \\SRV. The rest of the path from index 5, \share\, is
            // appended unchanged.
            regex = new Regex(@"\A\\(\\[^\\\f\n\r\t\v\x85\p{Zl}\p{Zp}]+){2}\\", Setting.regexOptions);
            if (regex.Matches(fullName).Count == 1)
            {
                tmp = fullName.Substring(2, fullName.Length - 2);
                tmp = tmp.Substring(0, tmp.IndexOf(@"\"));
                tmp = @"\\" + tmp.ToUpper();
                return tmp + fullName.Substring(tmp.Length, fullName.Length - tmp.Length);
            }

            // Any other shape comes back with only the separator added.
            return fullName;
        }

        /// <summary>
        /// Returns the folder path spelled with the letter case found in the directory listings, or
        /// an empty string when the folder does not exist or any step throws. It starts at the root
        /// and, level by level, picks the subfolder whose path plus a separator is a prefix of the
        /// target, comparing upper-cased text.
        /// </summary>
        public static string GetExactFolderName(string pathName)
        {
            DirectoryInfo di;
            string fullName = AdjustFirstPath(pathName);

            if (!Directory.Exists(fullName)) return @"";


            string rootName;
            try
            {
                di = new DirectoryInfo(fullName);
                rootName = di.Root.FullName;
                if (string.IsNullOrEmpty(rootName))
                {
                    return "";
                }
                // A path that is the root itself returns at once. RemovePathSplitter keeps a drive
                // root as C:\ but trims the separator from other roots.
                if (AddPathSplitter(rootName).ToUpper() == fullName.ToUpper())
                {
                    return RemovePathSplitter(fullName);
                }
                else
                {
                    di = new DirectoryInfo(rootName);
                }
            }
            catch (Exception)
            {
                return "";
            }


            // Upper-cased target for the case-insensitive prefix test. The names returned below
            // come from the listing, not from the input.
            string compareName = fullName.ToUpper();
            DirectoryInfo[] dirInfos;
            while (true)
            {
                try
                {
                    // Lists only the current level; an exception here ends the lookup with an
                    // empty string.
                    dirInfos = di.GetDirectories("*", SearchOption.TopDirectoryOnly);
                    bool found = false;
                    foreach (DirectoryInfo dri in dirInfos)
                    {
                        // Each candidate gets a trailing separator, so "C:\ab\" is not taken as a
                        // prefix of "C:\abc\".
                        if (compareName.IndexOf(AddPathSplitter(dri.FullName).ToUpper()) == 0)
                        {
                            // fullName always ends in a separator, so a length one shorter means
                            // this is the final level.
                            if (dri.FullName.Length == fullName.Length) return dri.FullName.Substring(0, dri.FullName.Length - 1);
                            else if (dri.FullName.Length == fullName.Length - 1) return dri.FullName;
                            else
                            {
                                // The target lies deeper, so the loop moves into this subfolder
                                // and scans its children on the next pass. For C:\FOO\BAR\, with
                                // Foo and Bar on disk: C:\Foo has 6 characters against 11, so the
                                // loop descends; C:\Foo\Bar has 10 and is returned.
                                di = new DirectoryInfo(dri.FullName);
                                found = true;
                                break;
                            }
                        }
                    }
                    // No subfolder is a prefix of the target at this level, so the lookup ends
                    // empty.
                    if (!found) return "";
                }
                catch (Exception)
                {
                    return "";
                }
            }

        }
    }

    /// <summary>
    /// Holds the six arguments SearchAsync takes, in its parameter order. The folder list and
    /// pattern array are stored as references, not copies.
    /// </summary>
    internal class SearchParams
    {
        internal List<string> sourceFolders;
        internal Regex[] regExs;
        internal long searchSize;
        internal long searchSizeRange;
        internal DateTime date1;
        internal DateTime date2;

        internal SearchParams(List<string> sourceFolders, Regex[] regExs, long searchSize, long searchSizeRange, DateTime date1, DateTime date2)
        {
            this.sourceFolders = sourceFolders;
            this.regExs = regExs;
            this.searchSize = searchSize;
            this.searchSizeRange = searchSizeRange;
            this.date1 = date1;
            this.date2 = date2;
        }

    }

    /// <summary>
    /// One batch sent through ReportProgress: the rows buffered since the previous report, plus how
    /// many of them are folder rows and how many are file rows.
    /// </summary>
    internal class SearchResult
    {
        internal ListViewItem[] Items;
        internal int FolderCount;
        internal int FileCount;
        internal SearchResult(ListViewItem[] items, int folderCount, int fileCount)
        {
            Items = items;
            FolderCount = folderCount;
            FileCount = fileCount;
        }
    }

    /// <summary>
    /// One entry for Setting.ErrorList: the path that failed and the exception message recorded for
    /// it.
    /// </summary>
    internal class ErrorResult
    {
        internal string PathName;
        internal string Message;
        internal ErrorResult(string pathName, string message)
        {
            PathName = pathName;
            Message = message;
        }
    }

}
