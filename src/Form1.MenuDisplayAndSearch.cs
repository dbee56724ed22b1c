/*
 * Keeps the main form's menus in step with its current state and turns the search inputs into
 * parameters for a background search. Both context-menu builders derive enabled flags from the
 * selection counts, the clipboard and Setting.printingFileFlag, then re-add their items in a fixed
 * order. Search validates dates, sizes, search text and folders in that order, stopping at the
 * first failure with a message box. It uses CalcSearchSize for both size boxes and the two match
 * evaluators to turn typed text into regexes. It then resolves and prunes the folder list, stores
 * the chosen options in Setting and hands a SearchParams to backgroundWorker. The last pair of
 * methods moves the search history out of comboBoxStr and back through searchList, capped at 100
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
namespace EasyFNSearch
{
    public partial class Form1 : Form
    {
        //-----------------------------------------------
        //「コンテキストメニュー１」の表示更新
        //-----------------------------------------------
        private void ContextMenuResultDisplay()
        {
            // A row whose second column is non-empty counts as a file, and a row with an empty
            // second column does not. selectedCount is the raw selection size, so selectedCount ==
            // 1 with selectedFileCount == 0 means one non-file row is selected.
            int fileCount = 0;
            int selectedCount = 0;
            int selectedFileCount = 0;
            if (listViewResult.Items.Count >= 1)
            {
                foreach (ListViewItem item in listViewResult.Items)
                {
                    if (item.SubItems[1].Text != "")
                    {
                        fileCount++;
                        break;
                    }
                }
                selectedCount = listViewResult.SelectedItems.Count;
                selectedFileCount = 0;
                // The count stops at 2 because every rule below only asks whether there are zero,
                // one, or at least one selected files, combined with selectedCount.
                foreach (ListViewItem item in listViewResult.SelectedItems)
                {
                    if (item.SubItems[1].Text != "")
                    {
                        selectedFileCount++;
                        if (selectedFileCount == 2){break;}
                    }
                }
    //「ファイルを開く」
                if (selectedFileCount > 0){menuItemResult_OpenFile.Enabled = true;}
                else {menuItemResult_OpenFile.Enabled = false;}
    //「メモ帳でファイルを開く」
                if (selectedCount == 1 && selectedFileCount == 1){menuItemResult_OpenFileAs.Enabled = true;}
                else {menuItemResult_OpenFileAs.Enabled = false;}
    //「ファイルを印刷」「印刷を中止」
                menuItemResult_PrintFile.Enabled = false;
                menuItemResult_PrintFileBreak.Enabled = false;
                // Both print items start disabled, and each branch turns on at most one of them.
                // While Setting.printingFileFlag is set, only the cancel item is enabled;
                // otherwise the print item depends on the selection. With nothing selected no
                // branch runs, so both stay disabled.
                if (selectedCount == 1 && selectedFileCount == 1)
                {
                    if (Setting.printingFileFlag == false)
                    {
                        try
                        {
                            // The Process is never started; it only serves to read
                            // StartInfo.Verbs, the shell verbs registered for the file's type. The
                            // path is the first two columns joined with nothing added between
                            // them. Print is enabled only if one verb equals "print" ignoring
                            // case, and any exception while reading the verbs leaves it disabled.
                            Process p = new Process();
                            p.StartInfo.FileName   = listViewResult.SelectedItems[0].SubItems[0].Text + listViewResult.SelectedItems[0].SubItems[1].Text;
                            string[] s = p.StartInfo.Verbs;
                            menuItemResult_PrintFile.Enabled = false;
                            for(int i=0; i<s.Length; i++)
                            {
                                if (s[i].ToLower() == "print") {menuItemResult_PrintFile.Enabled = true;}
                            }
                        }
                        catch (Exception)
                        {
                            menuItemResult_PrintFile.Enabled = false;
                        }
                        menuItemResult_PrintFileBreak.Enabled = false;
                    }
                    else
                    {
                        menuItemResult_PrintFile.Enabled = false;
                        menuItemResult_PrintFileBreak.Enabled = true;
                    }
                }
                else if (selectedCount == 1 && selectedFileCount == 0)   //フォルダーのみ選択された場合
                {
                    // A single non-file row can never be printed; only a running print keeps the
                    // cancel item available.
                    if (Setting.printingFileFlag == false)
                    {
                        menuItemResult_PrintFile.Enabled = false;
                        menuItemResult_PrintFileBreak.Enabled = false;
                    }
                    else
                    {
                        menuItemResult_PrintFile.Enabled = false;
                        menuItemResult_PrintFileBreak.Enabled = true;
                    }
                }
                else if (selectedCount >= 2)
                {
                    // With several rows selected, print is offered when at least one of them is a
                    // file, and unlike the single-file case no verbs are checked.
                    if (Setting.printingFileFlag == false)
                    {
                        if (selectedFileCount >= 1){menuItemResult_PrintFile.Enabled = true;}
                        else {menuItemResult_PrintFile.Enabled = false;}
                        menuItemResult_PrintFileBreak.Enabled = false;
                    }
                    else
                    {
                        menuItemResult_PrintFile.Enabled = false;
                        menuItemResult_PrintFileBreak.Enabled = true;
                    }
                }
    //「選択したファイルのフォルダーを開く」
                if (selectedCount == 1){menuItemResult_OpenFolder.Enabled = true;}
                else {menuItemResult_OpenFolder.Enabled = false;}
    //「選択したファイルの親フォルダーを開く」
                if (selectedCount == 1){menuItemResult_OpenParentFolder.Enabled = true;}
                else {menuItemResult_OpenParentFolder.Enabled = false;}
    //「一覧表をコピー（すべて選択）」
                if (selectedCount >= 1){menuItemResult_CopyTable.Enabled = true;}
                else {menuItemResult_CopyTable.Enabled = false;}
    //「フォルダーパスをコピー」
                if (selectedCount == 1){menuItemResult_CopyFolderName.Enabled = true;}
                else {menuItemResult_CopyFolderName.Enabled = false;}
    //「ファイル名をコピー」
                if (selectedCount == 1 && selectedFileCount == 1){menuItemResult_CopyFileName.Enabled = true;}
                else {menuItemResult_CopyFileName.Enabled = false;}
    //「パス＋ファイル名をコピー」
                if (selectedCount == 1 && selectedFileCount == 1){menuItemResult_CopyPathName.Enabled = true;}
                else {menuItemResult_CopyPathName.Enabled = false;}
    //「ファイルをコピー」
                if (selectedFileCount >= 1){menuItemResult_CopyFile.Enabled = true;}
                else {menuItemResult_CopyFile.Enabled = false;}
    //「ファイル／フォルダーを削除」
                if (selectedFileCount >= 1){menuItemResult_DeleteFile.Enabled = true;}
                else {menuItemResult_DeleteFile.Enabled = false;}
    //「ファイル／フォルダー名を変更」
                if (selectedCount == 1 && selectedFileCount == 1){menuItemResult_RenameFile.Enabled = true;}
                else {menuItemResult_RenameFile.Enabled = false;}

    //「プロパティ」
                if (selectedCount == 1){menuItemResult_Property.Enabled = true;}
                else {menuItemResult_Property.Enabled = false;}
            }
            else     //検索結果タブの一覧表に項目がない場合
            {
                // With an empty list every item is disabled except the cancel-print item, which
                // still follows Setting.printingFileFlag, so a running print can be stopped after
                // the list has been cleared.
                menuItemResult_OpenFile.Enabled = false;
                menuItemResult_OpenFileAs.Enabled = false;
                menuItemResult_PrintFile.Enabled = false;
                if (Setting.printingFileFlag == true){menuItemResult_PrintFileBreak.Enabled = true;}
                else {menuItemResult_PrintFileBreak.Enabled = false;}
                menuItemResult_OpenFolder.Enabled = false;
                menuItemResult_OpenParentFolder.Enabled = false;
                menuItemResult_CopyTable.Enabled = false;
                menuItemResult_CopyFolderName.Enabled = false;
                menuItemResult_CopyFileName.Enabled = false;
                menuItemResult_CopyPathName.Enabled = false;
                menuItemResult_CopyFile.Enabled = false;
                menuItemResult_DeleteFile.Enabled = false;
                menuItemResult_RenameFile.Enabled = false;
                menuItemResult_Property.Enabled = false;
            }

            // The menu is emptied and refilled with the same items and separators in a fixed order
            // on every call, whichever branch ran above, so the layout never depends on what
            // contextMenuResult held before.
            contextMenuResult.Items.Clear();
            contextMenuResult.Items.Add(menuItemResult_OpenFile);
            contextMenuResult.Items.Add(menuItemResult_OpenFileAs);
            contextMenuResult.Items.Add(toolStripSeparatorR1);
            contextMenuResult.Items.Add(menuItemResult_PrintFile);
            contextMenuResult.Items.Add(menuItemResult_PrintFileBreak);
            contextMenuResult.Items.Add(toolStripSeparatorR2);
            contextMenuResult.Items.Add(menuItemResult_OpenFolder);
            contextMenuResult.Items.Add(menuItemResult_OpenParentFolder);
            contextMenuResult.Items.Add(toolStripSeparatorR3);
            contextMenuResult.Items.Add(menuItemResult_CopyTable);
            contextMenuResult.Items.Add(menuItemResult_CopyFolderName);
            contextMenuResult.Items.Add(menuItemResult_CopyFileName);
            contextMenuResult.Items.Add(menuItemResult_CopyPathName);
            contextMenuResult.Items.Add(toolStripSeparatorR4);
            contextMenuResult.Items.Add(menuItemResult_CopyFile);
            contextMenuResult.Items.Add(toolStripSeparatorR5);
            contextMenuResult.Items.Add(menuItemResult_DeleteFile);
            contextMenuResult.Items.Add(toolStripSeparatorR6);
            contextMenuResult.Items.Add(menuItemResult_RenameFile);
            contextMenuResult.Items.Add(menuItemResult_Property);
        }

        //-----------------------------------------------
        //「コンテキストメニュー２」の表示更新
        //-----------------------------------------------
        private void ContextMenuFolderDisplay()
        {
            // Open needs exactly one selected folder row, while cut, copy and remove accept one or
            // more; add-new is available in both branches.
            if (listViewFolder.Items.Count > 0)
            {
                int selectedCount = listViewFolder.SelectedItems.Count;
    //「開く」
                if (selectedCount == 1){menuItemFolder_Open.Enabled = true;}
                else{menuItemFolder_Open.Enabled = false;}
    //「切り取り」
                if (selectedCount >= 1){menuItemFolder_Cut.Enabled = true;}

                else{menuItemFolder_Cut.Enabled = false;}
    //「コピー」
                if (selectedCount >= 1){menuItemFolder_Copy.Enabled = true;}

                else{menuItemFolder_Copy.Enabled = false;}
    //「貼り付け」
                try
                {
                    // Paste is enabled only when the clipboard holds non-empty text: Unicode text
                    // is checked first, then plain text, read through DataFormats.StringFormat.
                    // Any exception, such as the clipboard being held by another process, disables
                    // paste and puts the exception message in the second status label instead of a
                    // dialog.
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.UnicodeText))
                    {
                        if (((string)iData.GetData(DataFormats.UnicodeText)).Length > 0){menuItemFolder_Paste.Enabled = true;}

                        else{menuItemFolder_Paste.Enabled = false;}
                    }
                    else if (iData.GetDataPresent(DataFormats.Text))
                    {
                        if (((string)iData.GetData(DataFormats.StringFormat)).Length > 0){menuItemFolder_Paste.Enabled = true;}

                        else{menuItemFolder_Paste.Enabled = false;}
                    }
                    else
    			    {menuItemFolder_Paste.Enabled = false;}
                }
                catch (Exception ex)
                {
                    menuItemFolder_Paste.Enabled = false;
                    toolStripStatusLabel2.Text = ex.Message;
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }

    //「新規登録」
                menuItemFolder_AddNew.Enabled = true;

    //「削除」
                if (selectedCount >= 1){menuItemFolder_Remove.Enabled = true;}

                else{menuItemFolder_Remove.Enabled = false;}
            }
            else
            {
                menuItemFolder_Open.Enabled = false;
                menuItemFolder_Cut.Enabled = false;
                menuItemFolder_Copy.Enabled = false;
                // With no folder rows, paste is enabled without looking at the clipboard, so the
                // empty list can be filled by pasting.
                menuItemFolder_Paste.Enabled = true;
                menuItemFolder_AddNew.Enabled = true;
                menuItemFolder_Remove.Enabled = false;
            }

            // Rebuilt in a fixed order on every call, as with the result menu.
            contextMenuFolder.Items.Clear();
            contextMenuFolder.Items.Add(menuItemFolder_Open);
            contextMenuFolder.Items.Add(toolStripSeparator13);
            contextMenuFolder.Items.Add(menuItemFolder_Cut);
            contextMenuFolder.Items.Add(menuItemFolder_Copy);
            contextMenuFolder.Items.Add(menuItemFolder_Paste);
            contextMenuFolder.Items.Add(toolStripSeparator14);
            contextMenuFolder.Items.Add(menuItemFolder_AddNew);
            contextMenuFolder.Items.Add(menuItemFolder_Remove);
        }

        //-----------------------------------------------
        //「設定メニュー」の表示更新
        //-----------------------------------------------
        private void MenuItemToolDisplay()
        {
            // The error-log item is enabled only while Setting.ErrorList holds at least one entry.
            if (Setting.ErrorList.Count == 0)
            {
                menuItemDisplayErrorLog.Enabled = false;
            }
            else
            {
                menuItemDisplayErrorLog.Enabled = true;
            }
        }

        //-----------------------------------------------
        //「ファイルサイズの入力チェック」
        //-----------------------------------------------
        private long CalcSearchSize(TextBox textBox, ComboBox comboBox)
        {
            // Converts a size box and its unit box into bytes. It returns -1 when the box is
            // empty, -2 for any invalid value, and otherwise the byte count. As a side effect the
            // box text is rewritten in normalized form, and Search parses the range box text again
            // for a percent width.
            long size = 0;
            double da = 0;

            textBox.Text = textBox.Text.Trim();

            // A trailing point followed only by zeros is dropped once, so "10.00" and "10." both
            // become "10" and take the integer path, while "1.50" is kept. ".0" becomes empty and
            // so counts as not entered.
            Regex rx = new Regex(@"\.0*\z", Setting.regexOptions);
            textBox.Text = rx.Replace(textBox.Text, "",1);

            if (textBox.Text.Equals("")){return -1;}

            // Accepts unsigned digits with at most one decimal point and at least one digit, such
            // as "12", ".5" or "1.5". Signs, spaces and thousands separators give -2.
            rx = new Regex(@"\A\d*\.?\d+\z|\A\d+\.?\d*\z", Setting.regexOptions);
            if (!rx.IsMatch(textBox.Text)){return -2;}

            bool integerFlag;
            if (textBox.Text.IndexOf('.') == -1)
            {
                integerFlag = true;
                try
                {
                    // A value too large for a long makes Parse throw, which yields -2. The box is
                    // rewritten without leading zeros, so "007" becomes "7".
                    size = long.Parse(textBox.Text);
                    textBox.Text = Convert.ToString(size);
                }
                catch (Exception)
                {
                    size = -2;
                }
                if (size == -2){return -2;}
            }
            else
            {
                integerFlag = false;
                // Fractions of a byte are rejected: "1.5" with unit B returns -2 before any
                // parsing.
                if (comboBox.Text.Equals("B")){return -2;}

                try
                {
                    da = double.Parse(textBox.Text);
                    textBox.Text = Convert.ToString(da);
                }
                catch (Exception)
                {
                    size = -2;
                }
                if (size == -2){return -2;}
            }

            try
            {
                if (integerFlag == true)
                {
                    // Unit names are matched exactly and case-sensitively. The percent unit yields
                    // 0 here, and Search derives the byte width from the base size itself. An
                    // unknown unit shows a message box and gives -2.
                    switch (comboBox.Text)
                    {
                    case "B":
                        break;
                    case "KB":
                        size = size * 1024;
                        break;
                    case "MB":
                        size = size * 1024 * 1024;
                        break;
                    case "GB":
                        size = size * 1024 * 1024 * 1024;
                        break;
                    case "%":
                        size = 0;
                        break;
                    default:
                        CustomMsgBox.Show(this, "検索ファイルサイズの単位(B,kB,MB,GB,%)が不正です。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        size = -2;
                        break;
                    }
                }
                else
                {
                    switch (comboBox.Text)
                    {
                    case "KB":
                        // Convert.ToInt64 rounds to the nearest whole byte, so 1.5 KB is 1536 and
                        // 0.001 KB (1.024) becomes 1.
                        size = Convert.ToInt64(da * 1024);
                        break;
                    case "MB":
                        size = Convert.ToInt64(da * 1024 * 1024);
                        break;
                    case "GB":
                        size = Convert.ToInt64(da * 1024 * 1024 * 1024);
                        break;
                    case "%":
                        size = 0;
                        break;
                    case "B":
                        break;
                    default:
                        CustomMsgBox.Show(this, "検索ファイルサイズの単位(B,kB,MB,GB,%)が不正です。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        size = -2;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                size = -2;
            }
            if (size == -2){return -2;}
            // The result must lie between 0 and Setting.MaxFileSize inclusive; anything outside
            // that range returns -2.
            if (size < 0 || size > Setting.MaxFileSize)
            {
                return -2;
            }
            return size;
        }

        //-----------------------------------------------
        //「検索実行」
        //-----------------------------------------------
        private bool Search()
        {
        //----------------------
        //「入力する前の設定」
        //----------------------
            long size;        //ファイルサイズ（始期）
            // Search returns false after a message box at the first failed check, and true once
            // the background search has been launched. The checks before the folder list return
            // before any results are cleared. range holds the plus-or-minus width for condition 0,
            // the upper bound for condition 1, and stays 0 otherwise.
            long range = 0;    //ファイルサイズ（幅）
        //日付の入力をチェックしてから検索条件を設定する
            DateTime DateA = new DateTime(2000,1,1);    //日付（始期）
            // DateA and DateB keep 2000/1/1 when their boxes are empty and are passed on unchanged
            // to SearchParams.
            DateTime DateB = new DateTime(2000,1,1);    //日付（終期）

            Setting.searchBreak = false;

        //ステートバーのクリア
            toolStripStatusLabelRotate.Text = "";
            toolStripStatusLabel1.Text = "";

            toolStripStatusLabel1.ToolTipText = toolStripStatusLabel1.Text;

            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

        //-----------------------------
        //「日付の入力をチェックする」
        //-----------------------------
            textBoxDate1.Text = textBoxDate1.Text.Trim();
            // Two forms are accepted, with slash or dot separators: a four-digit year, or a one-
            // or two-digit year after one of the letters m, t, s, h in either case, e.g.
            // "2000.1.31". Text that fits the pattern but is not a real date, such as "2000/2/30",
            // makes Convert.ToDateTime throw and gets the same message.
            if (!textBoxDate1.Text.Equals(""))
            {
                Regex rx;
                rx = new Regex(@"\A\d{4}[/\.]\d{1,2}[/\.]\d{1,2}\z|"
                              + @"\A[mMtTsShH]\d{1,2}[/\.]\d{1,2}[/\.]\d{1,2}\z"
                              , Setting.regexOptions);
                if (!rx.IsMatch(textBoxDate1.Text))
                {
                    CustomMsgBox.Show(this, "日付の始期が不正です。\n2000/1/31の形式で入力してください。", "EasyFNSearch", 
                     MessageBoxButtons.OK, true);
                    return false;
                }
                else
                {
                    try
                    {
                        DateA = Convert.ToDateTime(textBoxDate1.Text);
                    }
                    catch (Exception)
                    {
                        CustomMsgBox.Show(this, "日付の始期が不正です。\n2000/1/31の形式で入力してください。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                }
                // The date is rewritten as yyyy/M/d, and the escaped slash stays a literal slash
                // whatever the culture's date separator, so "2000.01.05" becomes "2000/1/5".
                textBoxDate1.Text = DateA.ToString(@"yyyy\/M\/d");
            }

            // Only date condition 0 uses an end date; for the other conditions textBoxDate2 is not
            // read at all. Under condition 0 both dates must be given or both left empty, and the
            // pair is rejected when Method.CompareDate returns 1 for start against end.
            if (comboBoxDateCondition.SelectedIndex == 0)
            {
                textBoxDate2.Text = textBoxDate2.Text.Trim();
                if (textBoxDate2.Text.Equals(""))
                {
                    if (!textBoxDate1.Text.Equals(""))
                    {
                        CustomMsgBox.Show(this, "日付の終期が入力されていません。\n2000/1/31の形式で入力してください。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                }
                else
                {
                    Regex rx;
                    rx = new Regex(@"\A\d{4}[/\.]\d{1,2}[/\.]\d{1,2}\z|"
                                  + @"\A[mMtTsShH]\d{1,2}[/\.]\d{1,2}[/\.]\d{1,2}\z"
                                  , Setting.regexOptions);
                    if (!rx.IsMatch(textBoxDate2.Text))
                    {
                        CustomMsgBox.Show(this, "日付の終期が不正です。\n2000/1/31の形式で入力してください。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    else
                    {
                        try
                        {
                            DateB = Convert.ToDateTime(textBoxDate2.Text);
                        }
                        catch (Exception)
                        {
                            CustomMsgBox.Show(this, "日付の終期が不正です。\n2000/1/31の形式で入力してください。", "EasyFNSearch", 
                             MessageBoxButtons.OK, true);
                            return false;
                        }
                    }

                    // The missing-start check comes after the end date is parsed, so an invalid
                    // end date is reported before a missing start date.
                    if (textBoxDate1.Text.Equals(""))
                    {
                        CustomMsgBox.Show(this, "日付の始期が入力されていません。\n2000/1/31の形式で入力してください。", "EasyFNSearch",
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    textBoxDate2.Text = DateB.ToString(@"yyyy\/M\/d");
                        
                    if (Method.CompareDate(DateA,DateB) == 1)
                    {
                        CustomMsgBox.Show(this, "終期が始期より早い時期になっています。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                }
            }

        //---------------------------------
        //「ファイルサイズの入力チェック」
        //---------------------------------
            size = CalcSearchSize(textBoxSize, comboBoxSizeUnit);
            // -1 (no size entered) passes through and leaves the size condition unused; only -2
            // stops the search.
            if (size == -2)
            {
                CustomMsgBox.Show(this, "検索ファイルサイズが正しくありません。", "EasyFNSearch", 
                 MessageBoxButtons.OK, true);
                return false;
            }
            // Shows the converted byte count with thousands separators, e.g. 1.5 KB gives "( 1,536
            // B )".
            if (size >= 0){labelFileSizeDisplay.Text = "( " + string.Format("{0:#,0}", size) + " B )";}

        //---------------------------------------------------------------------
        //「ファイルサイズの入力チェック」(選択した条件によって画面表示を変え)
        //---------------------------------------------------------------------
            //「～付近」の比較
            if (comboBoxCondition.SelectedIndex == 0)
            {
                // For condition 0 the second box is a width around size. A missing width with a
                // size given becomes 0, which means the exact size, while a width without a size
                // is rejected.
                range = CalcSearchSize(textBoxRange, comboBoxRangeUnit);
                if (range == -2)
                {
                    CustomMsgBox.Show(this, "検索ファイルサイズの幅の値が正しくありません。", "EasyFNSearch", 
                     MessageBoxButtons.OK, true);
                    return false;
                }
                //検索サイズの幅が未入力
                else if (range == -1)
                {
                    if (size >= 0)
                    {
                        range = 0;
                        textBoxRange.Text = "0";
                    }
                }
                else
                {
                    if (size == -1)
                    {
                        CustomMsgBox.Show(this, "検索ファイルサイズが入力されていません。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    if (comboBoxRangeUnit.Text.Equals("%"))
                    {
                        //検索サイズの幅が「10」％の場合、元のサイズから（1/10）プラスマイナスした
                        //「範囲１～範囲２」となる
                        range = Convert.ToInt64(Convert.ToDouble(size) * double.Parse(textBoxRange.Text) / 100);
                    }
                    // For a percent width, range was recomputed from size just above, so size 2048
                    // with "25" gives 512. The width may not exceed size: size 100 with a width of
                    // 200 is rejected.
                    if (size >= 0 && (size - range) < 0)
                    {
                        CustomMsgBox.Show(this, "検索ファイルサイズよりもファイルサイズの幅が大きくなっています。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    labelRange.Text = "( " + string.Format("{0:#,0}", range) +" B )";
                }
            }
            //「範囲」の比較
            else if (comboBoxCondition.SelectedIndex == 1)
            {
                // For condition 1, size is the lower bound and range the upper bound. Both must be
                // given or both left empty, and equal bounds are allowed.
                range = CalcSearchSize(textBoxRange, comboBoxRangeUnit);
                if (range == -2)
                {
                    CustomMsgBox.Show(this, "検索ファイルサイズの範囲の最大値が正しくありません。", "EasyFNSearch", 
                     MessageBoxButtons.OK, true);
                    return false;
                }
                else if (range == -1)
                {
                    if (size >= 0)
                    {
                        CustomMsgBox.Show(this, "検索ファイルサイズの範囲の最大値が正しくありません。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                }
                else
                {
                    if (size == -1)
                    {
                        CustomMsgBox.Show(this, "検索ファイルサイズの範囲の最小値が入力されていません。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    if (size >= 0 && size > range)
                    {
                        CustomMsgBox.Show(this, "検索ファイルサイズの最小値より最大値が小さくなっています。", "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                    labelRange.Text = "( " + string.Format("{0:#,0}", range) + " B )";
                }
            }
        //-----------------
        //「検索条件表示」
        //-----------------

            comboBoxStr.Text = Method.RemoveDangerString(comboBoxStr.Text);
            List<string> folderName = new List<string>();
            Regex[] regex = null;

            // Mode 0 builds wildcard terms, mode 1 a literal match, and any other mode uses the
            // text as the user's own regular expression. regex stays null when no search text is
            // given.
            if (comboBoxMode.SelectedIndex == 0)
            {
                if (comboBoxStr.Text.Trim().Equals(""))
                {
                    comboBoxStr.Text = "";
                }
                else
                {
                    comboBoxStr.Text = comboBoxStr.Text.Trim();
                    Regex rxBlank = new Regex(@"[ \u3000]+", Setting.regexOptions);
                    // Terms are split on runs of ASCII or ideographic spaces, so "*.txt report"
                    // gives two terms.
                    string[] strAndSearch = rxBlank.Split(comboBoxStr.Text);
                    // The same variable now holds the metacharacter pattern: each listed character
                    // is backslash-escaped, except * and ?, which ProcessMetaCharacter_WildCard
                    // turns into .* and . instead.
                    rxBlank = new Regex(@"[\.\[\]\~\\\{\}\*\+\?\,\$\&\`\'\(\)\<\>\-\:\=\!\|\^\#]", Setting.regexOptions);
                    StringBuilder strBuild = new StringBuilder(null, 100);
                    string strOR;
                    char[] searchChar = {'*','?'};
                    for (int i=0; i<strAndSearch.Length; i++)
                    {
                        bool wildCardChar;
                        if (strAndSearch[i].IndexOfAny(searchChar) >= 0) {wildCardChar = true;}
                        else{wildCardChar = false;}
                        strBuild.Length = 0;
                        strBuild.Append(rxBlank.Replace(strAndSearch[i], new MatchEvaluator(ProcessMetaCharacter_WildCard)));
                        // A term containing a wildcard must match the whole name, so it is
                        // anchored with \A and \z, while a plain term matches anywhere. "*.txt"
                        // becomes \A.*\.txt\z, while "report" stays report.
                        if (wildCardChar){strBuild.Insert(0, @"\A").Append(@"\z");}
                        strAndSearch[i] = strBuild.ToString();
                    }
                    // AND builds one regex per term, while OR joins all terms with | into a single
                    // regex. In every mode Setting.caseSensitive decides whether IgnoreCase is
                    // added.
                    if (radioButtonAND.Checked)
                    {
                        regex = new Regex[strAndSearch.Length];
                        for (int i = 0; i < strAndSearch.Length; i++)
                        {
                            if (Setting.caseSensitive == true)
                            {
                                regex[i] = new Regex(strAndSearch[i], RegexOptions.Compiled | RegexOptions.Singleline);
                            }
                            else
                            {
                                regex[i] = new Regex(strAndSearch[i], RegexOptions.Compiled | RegexOptions.Singleline
                                | RegexOptions.IgnoreCase);
                            }
                        }
                    }
                    else
                    {
                        strOR = string.Join("|", strAndSearch);
                        regex = new Regex[1];
                        if (Setting.caseSensitive == true)
                        {
                            regex[0] = new Regex(strOR, RegexOptions.Compiled | RegexOptions.Singleline);
                        }
                        else
                        {
                            regex[0] = new Regex(strOR, RegexOptions.Compiled | RegexOptions.Singleline
                            | RegexOptions.IgnoreCase);
                        }
                    }
                }
            }
            else if (comboBoxMode.SelectedIndex == 1)
            {
                // Literal mode keeps the text whole, spaces included, and escapes every listed
                // metacharacter, * and ? too, so "a*b" matches only that exact sequence.
                if (!comboBoxStr.Text.Equals(""))
                {
                    Regex rxMeta;
                    rxMeta = new Regex(@"[\.\[\]\~\\\{\}\*\+\?\,\$\&\`\'\(\)\<\>\-\:\=\!\|\^\#]"
                                      , RegexOptions.Singleline | RegexOptions.IgnoreCase
                                      | RegexOptions.ExplicitCapture);
                    string strOR = rxMeta.Replace(comboBoxStr.Text, new MatchEvaluator(ProcessMetaCharacter));
                    regex = new Regex[1];
                    if (Setting.caseSensitive == true)
                    {
                        regex[0] = new Regex(strOR, RegexOptions.Compiled | RegexOptions.Singleline);
                    }
                    else
                    {
                        regex[0] = new Regex(strOR, RegexOptions.Compiled | RegexOptions.Singleline 
                        | RegexOptions.IgnoreCase);
                    }
                }
            }
            else
            {
                // The user's pattern is used as typed, and a pattern the Regex constructor rejects
                // is reported with the exception text. Unlike the other modes Singleline is not
                // set, so . does not match a newline.
                if (!comboBoxStr.Text.Equals(""))
                {
                    regex = new Regex[1];
                    try
                    {
                        if (Setting.caseSensitive == true)
                        {
                            regex[0] = new Regex(comboBoxStr.Text, RegexOptions.Compiled);
                        }
                        else
                        {
                            regex[0] = new Regex(comboBoxStr.Text, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                        }
                    }
                    catch (Exception ex)
                    {
                        CustomMsgBox.Show(this, "正規表現が不正です。\r\n\r\n" + ex.Message, "EasyFNSearch", 
                         MessageBoxButtons.OK, true);
                        return false;
                    }
                }
            }

            // At least one of search text, size or start date is required; an end date alone has
            // already been rejected above.
            if (comboBoxStr.Text.Equals("") && textBoxSize.Text.Equals("") && textBoxDate1.Text.Equals(""))
            {
                CustomMsgBox.Show(this, "検索文字、ファイルサイズ、日付のうち１つ以上を入力してください。", "EasyFNSearch", 
                 MessageBoxButtons.OK, true);
                return false;
            }
            else if (listViewFolder.Items.Count == 0)
            {
                CustomMsgBox.Show(this, "検索フォルダーが設定されていません。", "EasyFNSearch", 
                 MessageBoxButtons.OK, true);
                return false;
            }

    //'-----------------------------
    //'結果一覧表・状況報告を初期化
    //'-----------------------------
            listViewResult.Items.Clear();
            ResetResultSortOrder();
            Setting.totalResultFileSize = 0;
            labelSelectedBytes.Text = "選択 --- B / 合計 --- B";

            Setting.findTotalCount = 0; Setting.findFolderCount = 0; Setting.findFileCount = 0;

    //'------------------------------------
    //'検索対象フォルダー一覧表の取り出し
    //'------------------------------------
            toolStripStatusLabelRotate.Width = 20;
            toolStripStatusLabel1.Text = "検索中…";
            folderName = new List<string>();

            string subFolderName = "";

            toolStripStatusLabel2.Text = "検索フォルダーを確認しています。しばらくお待ちください...";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            // DoEvents lets the form process pending messages, so the status text is shown before
            // the folder checks, which may take a while.
            Application.DoEvents();

    //存在しないフォルダーがあるかをチェック、赤の文字色に設定する
            bool notFoundFlag = false;
            // Each listed folder is resolved with Method.GetExactFolderName. An empty result marks
            // the row red and leaves the folder out. A found folder is set back to black, and its
            // row is replaced with the resolved name when the two differ in anything other than a
            // trailing separator, letter case included. Only resolved names go into folderName.
            foreach (ListViewItem item in listViewFolder.Items)
            {
                string exactName = Method.GetExactFolderName(item.Text);
                if (exactName == "")
                {
                    item.ForeColor = Color.Red;
                    notFoundFlag = true;
                }
                else
                {
                    item.ForeColor = Color.Black;
                    if (Method.AddPathSplitter(item.Text) != Method.AddPathSplitter(exactName))
                    {
                        listViewFolder.Items[item.Index]=new ListViewItem(exactName);
                    }
                    folderName.Add(exactName);
                }
            }

            // This status text may be overwritten by the subfolder message below when a nested
            // folder is dropped.
            if (notFoundFlag)
            {
                if (Setting.searchSubFolder)
                {
                    toolStripStatusLabel2.Text =
                    "他のフォルダーのサブフォルダーは紫色、存在しないフォルダーは赤色で表示。（検索フォルダータブ）";
                }
                else
                {
                    toolStripStatusLabel2.Text = "存在しないフォルダーは赤色で表示。（検索フォルダータブ）";
                }
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            else
            {
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            bool subFolderFlag = false;
            if (Setting.searchSubFolder)
            {
                //サブフォルダーを検索しようとしている場合の処理
                // Sorted with the separator appended, so a folder's subfolders follow it directly
                // and a sibling such as "C:\a b" never sits between "C:\a" and "C:\a\c".
                folderName.Sort((a, b) => string.CompareOrdinal(Method.AddPathSplitter(a).ToUpper(), Method.AddPathSplitter(b).ToUpper()));
                if (folderName.Count >= 2)
                {
                    // Because of the sort, a folder's subfolders sit right after it. When the next
                    // entry starts with the current one plus a separator, compared in upper case,
                    // it is removed and i stays put. So C:\a, C:\a\b, C:\a\b\c, C:\d loses both
                    // nested entries before moving on to C:\d.
                    for (int i=0; i<folderName.Count-1; )
                    {
                        if (folderName[i + 1].ToUpper().IndexOf(Method.AddPathSplitter(folderName[i]).ToUpper(), StringComparison.CurrentCulture) == 0)
                        {
                            subFolderName = folderName[i + 1];
                            subFolderFlag = true;
                            folderName.RemoveAt(i + 1);
                            // Each dropped folder's row is marked purple. The test is exact text
                            // equality between the row and the resolved name collected above.
                            foreach (ListViewItem item in listViewFolder.Items)
                            {
                                if (subFolderName == item.Text)
                                {
                                    item.ForeColor = Color.Purple;
                                }
                            }
                            if (i >= (folderName.Count - 1)) {break;}
                        }
                        else
                        {
                            i += 1;
                        }
                    }
                }
            }
            if (subFolderFlag)
            {
                toolStripStatusLabel2.Text = "他のフォルダーのサブフォルダーは紫色、存在しないフォルダーは赤色で表示。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            // With every folder missing there is nothing to search, and by this point the result
            // list has already been cleared.
            if (folderName.Count == 0)
            {
                CustomMsgBox.Show(this, "有効な検索フォルダーが設定されていません。", "EasyFNSearch", 
                 MessageBoxButtons.OK, true);
                toolStripStatusLabel1.Text = "";
                return false;
            }

    //'-------------------------------------------------------------------------
    //'複数回検索を行う為「検索ファイルのサイズ」などを保存して次回の初期値にする
    //'-------------------------------------------------------------------------
            Setting.checkBoxFolderPathChecked = checkBoxFolderPath.Checked;  //フォルダーパスチェックの初期値
            Setting.comboBoxModeSelectedIndex = comboBoxMode.SelectedIndex;       //検索モードの初期値
            Setting.radioButtonANDChecked = radioButtonAND.Checked;            //AND条件の初期値
            Setting.comboBoxConditionSelectedIndex = comboBoxCondition.SelectedIndex; //検索ファイルサイズの初期値
            Setting.comboBoxDateModeSelectedIndex = comboBoxDateMode.SelectedIndex;   //ファイル日付の初期値
            Setting.textBoxDate1Text = textBoxDate1.Text;                   //検索日付（始期）の初期値
            Setting.comboBoxDateConditionSelectedIndex = comboBoxDateCondition.SelectedIndex; //検索日付条件の初期値

    //'-----------------
    //'実際の検索
    //'-----------------
            TimerClass.Start();

            // SearchParams carries the pruned folder list, the regexes (null without search text),
            // size (-1 when not given), range and both dates.
            SearchParams searchParams = new SearchParams(folderName, regex, size, range, DateA, DateB);

            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
            // still busy.
            backgroundWorker.RunWorkerAsync(searchParams);
            return true;
        }

        //-----------------------------------------------
        //「*」と「?」とのメタキャラクタとしての処理
        //-----------------------------------------------
        private static string ProcessMetaCharacter_WildCard(Match m)
        {
            // Called for each metacharacter match in a wildcard term: * becomes .*, ? becomes .,
            // and any other character is escaped, so "a?.txt" turns into a.\.txt.
            string s = m.ToString();

            if (s == "*"){return ".*";}
            else if (s == "?"){return ".";}
            else{return @"\" + s;}
        }

        //-----------------------------------------------
        //「」のメタキャラクタとしての処理
        //-----------------------------------------------
        private static string ProcessMetaCharacter(Match m)
        {
            // メタキャラクタをエスケープする
            string s = m.ToString();
            // Every match is escaped, so "1+1" becomes 1\+1 and matches literally.
            return @"\" + s;
        }

        //-----------------------------------------------
        //「検索文字リストの一時クリア」処理
        //-----------------------------------------------
        private void MoveItemsToSearchList()
        {
            // Moves the history out of the combo into searchList and empties its items.
            // SaveTextAndRestoreFromSearchList refills the combo only from searchList, so any item
            // added to the combo between the two calls is lost.
            searchList.Clear();

            for (int i = 0; i < comboBoxStr.Items.Count; i++)
            {
                searchList.Add(comboBoxStr.Items[i].ToString());
            }
            comboBoxStr.Items.Clear();
        }

        //-----------------------------------------------
        //「検索文字リストの一時クリア」解除処理
        //-----------------------------------------------
        private void SaveTextAndRestoreFromSearchList()
        {
            // Select(0, 0) clears any text selection before the text is read and cleaned with
            // Method.RemoveDangerString.
            comboBoxStr.Select(0, 0);
            string searchText = Method.RemoveDangerString(comboBoxStr.Text);

            if (searchText != "")
            {
                if (searchList.Count == 0)
                {
                    searchList.Add(searchText);
                }
                else
                {
                    //重複する文字列があったら古い方を削除する
                    //検索履歴の最大値を100とする
                    int index = searchList.IndexOf(searchText);
                    // IndexOf compares case-sensitively, so searching "abc" again while it sits at
                    // index 5 moves it to index 0. After the insert the list holds at most 101
                    // entries, so removing index 100 keeps it at 100.
                    if (index >= 0)
                    {
                        searchList.RemoveAt(index);
                    } 

                    searchList.Insert(0, searchText);
                    if (searchList.Count > 100)
                    {
                        searchList.RemoveAt(100);
                    }
                }
            }

            // Empty search text leaves searchList unchanged, but the combo is still refilled. The
            // cleaned text is written back last, so the box shows it after the refill.
            comboBoxStr.Items.Clear();
            for (int i = 0; i < searchList.Count; i++)
            {
                comboBoxStr.Items.Add(searchList[i]);
            }
            comboBoxStr.Text = string.Copy(searchText);
        }
    }
}
