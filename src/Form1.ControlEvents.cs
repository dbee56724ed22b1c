/*
 * Handles the search form's control events and runs its background search. Pasted folder names are
 * filtered by the configured patterns and merged into the folder list view, and the group combo
 * box moves list view contents in and out of Setting.folderGroups. Pressing Enter in a search
 * field records that field in lastFocusedControl and clicks the search button. The shared
 * BackgroundWorker then runs Method.SearchAsync, adds result batches to the result list in
 * ProgressChanged and restores the UI in RunWorkerCompleted. WndProc turns clipboard updates into
 * a new search while the listener is registered, and the tray menu and dialog lock methods add and
 * remove that listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;

namespace EasyFNSearch
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The worker is static, so it belongs to the type rather than to one form instance; its
        /// DoWork, ProgressChanged and RunWorkerCompleted handlers are defined below.
        /// </summary>
        internal static System.ComponentModel.BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Mirrors the Win32 SHFILEOPSTRUCT layout used by SHFileOperation. Sequential layout keeps
        /// the field order the native side expects, and CharSet.Auto picks the character width for
        /// the LPTStr fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            /// <summary>
            /// Operation code for the shell call, such as move, copy, delete or rename.
            /// </summary>
            public uint wFunc;
            /// <summary>
            /// pFrom is always marshalled as a wide string, whatever CharSet.Auto picks; the shell
            /// reads it as a list of paths ending in a double null.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pFrom;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pTo;
            /// <summary>
            /// Holds the FOF_* option flags that control confirmation, undo and progress behaviour.
            /// </summary>
            public ushort fFlags;
            /// <summary>
            /// The shell sets this on return when the user cancelled any part of the operation.
            /// </summary>
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszProgressTitle;
        }

        private delegate void SetStatusTextDelegate(string str);

        // -------------------


        // -----------------------------------------
        // フォルダー読込 --------------------------

        private void PasteFolderNames(string[] folderNames)
        {
            // Collects the pasted names that pass all checks, in paste order; the list is later
            // cut down to the names not already in the list view.
            var newPathList = new List<string>();

            // A name is a candidate only if it matches FolderPathPattern and does not match
            // FolderPathAntiPattern.
            var srcPattern = new Regex(Setting.FolderPathPattern, Setting.regexOptionsCompiled);
            var antiPattern = new Regex(Setting.FolderPathAntiPattern, Setting.regexOptionsCompiled);

            foreach (var sPath in folderNames)
            {
                // Quotes are removed anywhere in the string, not only at the ends, and surrounding
                // whitespace is trimmed, so a pasted "C:\a b" becomes C:\a b; blank entries are
                // skipped.
                var path = sPath.Replace("\"", null).Trim();

                if (!String.IsNullOrEmpty(path))
                {
                    path = Method.RemovePathSplitter(path); // 前後の \ を削除

                    if (srcPattern.IsMatch(path) && !antiPattern.IsMatch(path))
                    {
                        newPathList.Add(path);
                    }
                }
            }

            // 有効な候補がない場合は終了
            if (newPathList.Count == 0)
            {
                toolStripStatusLabel2.Text = "フォルダー名として貼り付けできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return;
            }

            // 現在選択しているフォルダーを記録
            int selected;
            // An insertion point exists only when exactly one item is selected. New folders go in
            // front of that item, and the item itself is deselected so that only the pasted or
            // matching entries end up selected.
            if (listViewFolder.SelectedItems.Count == 1)
            {
                selected = listViewFolder.SelectedItems[0].Index;
                listViewFolder.Items[selected].Selected = false;
            }
            else
            {
                // With no selection or several selected items, the selection is cleared and new
                // folders are appended at the end.
                selected = -1;
                listViewFolder.SelectedItems.Clear();
            }

            // 既存リストと重複追加するフォルダーは除外
            var removeCount = newPathList.Count;
            foreach (ListViewItem items in listViewFolder.Items)
            {
                // Each list item removes every match from the new paths, so a path already in the
                // list is not added again however often it is pasted.
                if (newPathList.RemoveAll(path => path.ToLower() == items.Text.ToLower()) > 0)
                {
                    // An existing item that matched a pasted name is selected, so the user can see
                    // where that folder already is.
                    items.Selected = true;
                }
            }

            if (newPathList.Count == 0) // 追加するフォルダの候補がすでにリストに含まれていた場合
            {
                toolStripStatusLabel2.Text = "既にリストに存在するフォルダー名を貼り付けました。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return;
            }
            else if (newPathList.Count < removeCount)
            {
                toolStripStatusLabel2.Text = "いくつか既にリストに存在するフォルダー名を貼り付けました。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            else
            {
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            // Sorting is turned off while inserting so that Insert places items at the exact
            // indices used below; an active sort order would move them as they are added.
            listViewFolder.Sorting = SortOrder.None;

            // リストに追加
            if (selected >= 0)
            {
                // Inserting backwards at one fixed index keeps paste order. With selected = 2 and
                // new [A, B], B goes in at 2 and then A at 2, giving A, B, and the old item moves
                // to 4. The next loop then selects indices 2 and 3.
                for (int i = newPathList.Count - 1; i >= 0; i--)
                {
                    listViewFolder.Items.Insert(selected, newPathList[i]);
                }

                for (int i = selected; i < selected + newPathList.Count; i++)
                {
                    listViewFolder.Items[i].Selected = true;
                }
            }
            else
            {
                // nowCount is the first index the appended items get, so the loop below selects
                // exactly the new rows.
                int nowCount = listViewFolder.Items.Count;
                for (int i = 0; i < newPathList.Count; i++)
                {
                    listViewFolder.Items.Add(newPathList[i]);
                }

                for (int i = nowCount; i < nowCount + newPathList.Count; i++)
                {
                    listViewFolder.Items[i].Selected = true;
                }
            }

            // Restores the saved column sort order, which may re-sort the list after insertion.
            listViewFolder.Sorting = Setting.folderColumnSortOrder;
        }

        // -----------------------------------------
        // プロセス起動 ----------------------------

        private bool CheckExtension(string fileName)
        {
            // This local builder hides the form's strBuilder field inside this method.
            var strBuilder = new StringBuilder(120);

            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // 拡張子がない場合
            if (Path.GetExtension(fileName) == "")
            {
                if (CustomMsgBox.Show(this, "拡張子のないファイルを開きます。\nよろしいですか？", "EasyFNSearch", MessageBoxButtons.OKCancel, true) == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }

            // 拡張子が何も指定されてない場合(*はチェックしない)
            if (Setting.ExtensionList.Count == 0)
            {
                toolStripStatusLabel2.Text = "ファイルを開くには、オプションメニューで開くファイルの拡張子を設定してください。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return false;
            }

            // 正規表現パターン作成
            strBuilder.Length = 0;
            // Joins the allowed extensions into one alternation anchored at the end of the name.
            // For ["txt", "log"] the pattern is \.(txt|log)\z, so a.log matches and a.log.bak does
            // not. Case matching depends on Setting.regexOptions.
            foreach (string str in Setting.ExtensionList)
            {
                strBuilder.Append(str).Append("|");
            }
            // Drops the trailing "|" left by the loop; the list is known to be non-empty here, so
            // the length is at least 1.
            strBuilder.Remove(strBuilder.Length - 1, 1);
            strBuilder.Insert(0, @"\.(").Append(@")\z");

            Regex regex = new Regex(strBuilder.ToString(), Setting.regexOptions);

            // 拡張子が許可されてない場合
            if (!regex.IsMatch(fileName))
            {
                toolStripStatusLabel2.Text = "ファイルを開くには、オプションメニューで開くファイルの拡張子を設定してください。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return false;
            }

            return true;
        }

        // -----------------------------------------

        private void ComboBoxCondition_SelectedIndexChanged(Object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Items 0 and 1 both show the size range controls and any other item hides them. Item
            // 1 also moves the range unit off item 0 when it is set there.
            if (comboBoxCondition.SelectedIndex == 0)
            {
                SearchSizeRangeShow(true);
            }
            else if (comboBoxCondition.SelectedIndex == 1)
            {
                if (comboBoxRangeUnit.SelectedIndex == 0)
                {
                    comboBoxRangeUnit.SelectedIndex = 1;
                }

                SearchSizeRangeShow(true);
            }
            else
            {
                SearchSizeRangeShow(false);
            }
        }

        // -----------------------------------------

        private void ComboBoxDateCondition_SelectedIndexChanged(Object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Only item 0 uses a second date, so the second date box and its calendar button are
            // visible only for that item.
            if (comboBoxDateCondition.SelectedIndex == 0)
            {
                textBoxDate2.Visible = true;
                buttonDate2.Visible = true;
            }
            else
            {
                textBoxDate2.Visible = false;
                buttonDate2.Visible = false;
            }
        }

        // -----------------------------------------

        private void MenuItemClearSearchHistory_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Only the drop-down items of the search combo box are cleared, after an OK/Cancel
            // confirmation; the text currently typed in the box is left as it is.
            if (CustomMsgBox.Show(this, "検索文字のドロップダウンリストにある履歴をすべて削除します\r\n\r\nよろしいですか？", "EasyFNSearch", MessageBoxButtons.OKCancel, true) == DialogResult.OK)
            {
                comboBoxStr.Items.Clear();
            }
        }

        // -----------------------------------------
        // 日付選択用カレンダー --------------------

        private void ButtonDate1_Click(Object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Opens a modeless calendar whose top-left corner sits just under the button's
            // bottom-left corner, in screen coordinates; the second argument is 1 here and 2 for
            // the second date button.
            FormCalendar frm = new FormCalendar(this, 1, buttonDate1.PointToScreen(new Point(0, buttonDate1.Height)));
            frm.Show();
        }

        private void ButtonDate2_Click(Object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            FormCalendar frm = new FormCalendar(this, 2, buttonDate2.PointToScreen(new Point(0, buttonDate2.Height)));
            frm.Show();
        }
        
        // -----------------------------------------
        // 検索文字欄にカーソルがあるとき ----------
        // に上か下の矢印キーを押した時 ------------

        private void ComboBoxStr_KeyDown(Object sender, KeyEventArgs e)
        {
            // Marking Up and Down as handled stops the combo box's default key handling for them,
            // so the arrow keys do not step through the history items.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { e.Handled = true; }
            
            // Records this box as the field to refocus, then starts the search as if the search
            // button had been clicked. The other KeyDown handlers below follow the same pattern
            // for their own controls.
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = comboBoxStr;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxStr_Leave(Object sender, EventArgs e)
        {
            // While validatingInput is true, leaving the box does not overwrite
            // lastFocusedControl. RunWorkerCompleted clears the flag after ResumeFocus, so focus
            // goes back to the control recorded before the search. The Leave handlers below follow
            // the same rule.
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxStr;
            }
        }

        // -----------------------------------------
        // フォルダーグループ名 --------------------

        private void ComboBoxGroupName_TextUpdate(Object sender, EventArgs e)
        {
            // folderGroupEventFlag blocks re-entry while one group handler is running, because the
            // changes it makes to the combo box can raise these events again.
            if (folderGroupEventFlag == true)
            {
                return;
            }

            folderGroupEventFlag = true;

            string str = comboBoxGroupName.Text;
            // Only the stored group name is cleaned by RemoveDangerString; the combo box text and
            // its tooltip keep what the user typed.
            str = Method.RemoveDangerString(str);

            Setting.groupNames[Setting.folderGroupIndexCurrent] = str;

            toolTipGroupName.SetToolTip(this.comboBoxGroupName, comboBoxGroupName.Text);
            SetTabName();

            folderGroupEventFlag = false;
        }

        private void ComboBoxGroupName_DropDown(Object sender, EventArgs e)
        {
            SetGroupNameDropList(true);
        }

        private void ComboBoxGroupName_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (folderGroupEventFlag == true)
            {
                return;
            }

            folderGroupEventFlag = true;

            // ドロップダウンリストで表示でアイテムを選択したとき(表示中アイテム様々/ - に変更する時、0,1 になっている事もある)
            var selectedIndex = comboBoxGroupName.SelectedIndex;

            // これまでのリストビュー内容を配列に戻す
            OneFolderGroupFromListView(Setting.folderGroupIndexCurrent);

            // 選択したグループを現在のグループにする
            Setting.folderGroupIndexCurrent = selectedIndex;

            // 選択したグループのフォルダーをリストビューに表示する
            OneFolderGroupToListView(Setting.folderGroupIndexCurrent);

            // 表示項目を番号で選択して表示フォルダ様々に変更された場合は、表示項目をもとに戻しておく
            if (comboBoxGroupName.Items[Setting.folderGroupIndexCurrent].ToString() != Setting.groupNames[Setting.folderGroupIndexCurrent])
            {
                comboBoxGroupName.Items[Setting.folderGroupIndexCurrent] = Setting.groupNames[Setting.folderGroupIndexCurrent];
            }

            SetTabName();

            // グループ名テキストボックスのツールチップ
            toolTipGroupName.SetToolTip(this.comboBoxGroupName, comboBoxGroupName.Text);

            // The displayed group number is 1-based, while folderGroupIndexCurrent is 0-based.
            textBoxGroupNumber.Text = $"{Setting.folderGroupIndexCurrent + 1}";

            folderGroupEventFlag = false;
        }

        private void ComboBoxGroupName_Leave(Object sender, EventArgs e)
        {
            SetGroupNameDropList(true);
        }

        // -----------------------------------------

        private void OneFolderGroupFromListView(int index)
        {
            // Replaces the stored folders of the group with the list view items, in their current
            // display order, so any sorting the user applied is what gets stored.
            Setting.folderGroups[index].Clear();

            foreach (ListViewItem lvi in listViewFolder.Items)
            {
                Setting.folderGroups[index].Add(lvi.Text);
            }
        }

        private void OneFolderGroupToListView(int index)
        {
            // Loading a group resets the sort order on both the list view and the stored setting,
            // so the group appears in its stored order and PasteFolderNames later restores None.
            listViewFolder.Items.Clear();

            listViewFolder.Columns[0].Text = "検索フォルダー";

            listViewFolder.Sorting = SortOrder.None;
            Setting.folderColumnSortOrder = SortOrder.None;

            foreach (string str in Setting.folderGroups[index])
            {
                listViewFolder.Items.Add(str);
            }
        }

        // -----------------------------------------
        // 検索日付１欄にカーソルがあるとき --------
        // に Enter キーを押した時 -----------------

        private void TextBoxDate1_KeyDown(Object sender, KeyEventArgs e)
        {
            // Enter in the first date box records the box and starts a search; the second date box
            // and the controls below do the same for themselves.
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = textBoxDate1;
                buttonSearchStart.PerformClick();
            }
        }

        private void TextBoxDate1_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = textBoxDate1;
            }
        }

        // -----------------------------------------
        // 検索日付２欄にカーソルがあるとき --------
        // に Enter キーを押した時 -----------------

        private void TextBoxDate2_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = textBoxDate2;
                buttonSearchStart.PerformClick();
            }
        }

        private void TextBoxDate2_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = textBoxDate2;
            }
        }

        // -----------------------------------------
        // ファイルかフォルダーか ------------------

        private void ComboBoxMode_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = comboBoxMode;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxMode_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxMode;
            }
        }

        // -----------------------------------------
        // 検索文字の検索方法：AND/OR ---------------

        private void RadioButtonWordAND_KeyDown(Object sender, KeyEventArgs e)
        {
            // Radio buttons take part in the same Enter-to-search and focus-recording pattern as
            // the text fields.
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = radioButtonAND;
                buttonSearchStart.PerformClick();
            }
        }

        private void RadioButtonWordAND_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = radioButtonAND;
            }
        }

        private void RadioButtonWordOR_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = radioButtonOR;
                buttonSearchStart.PerformClick();
            }
        }

        private void RadioButtonWordOR_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = radioButtonOR;
            }
        }

        // -----------------------------------------
        // フォルダーパスも検索する の欄にカーソルがあるとき -
        // に Enter キーを押した時 ------------------

        private void CheckBoxFolderPath_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = checkBoxFolderPath;
                buttonSearchStart.PerformClick();
            }
        }

        private void CheckBoxFolderPath_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = checkBoxFolderPath;
            }
        }

        // -----------------------------------------
        // サイズ単位 ------------------------------

        private void ComboBoxSizeUnit_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Every size and date option control records itself before clicking, so
                // ResumeFocus can return the focus to it when the search ends.
                lastFocusedControl = comboBoxSizeUnit;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxSizeUnit_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxSizeUnit;
            }
        }

        // -----------------------------------------
        // 指定条件 --------------------------------

        private void ComboBoxCondition_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = comboBoxCondition;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxCondition_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxCondition;
            }
        }

        // -----------------------------------------
        // 範囲サイズ単位 --------------------------

        private void ComboBoxRangeUnit_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = comboBoxRangeUnit;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxRangeUnit_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxRangeUnit;
            }
        }

        // -----------------------------------------
        // 日付モード ------------------------------

        private void ComboBoxDateMode_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the date mode box starts the search from that box.
                lastFocusedControl = comboBoxDateMode;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxDateMode_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxDateMode;
            }
        }

        // -----------------------------------------
        // 検索日付指定条件 ------------------------

        private void ComboBoxDateCondition_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the date condition box starts the search from that box.
                lastFocusedControl = comboBoxDateCondition;
                buttonSearchStart.PerformClick();
            }
        }

        private void ComboBoxDateCondition_Leave(Object sender, EventArgs e)
        {
            if (validatingInput == false)
            {
                lastFocusedControl = comboBoxDateCondition;
            }
        }

        // -----------------------------------------
        // 検索開始 --------------------------------

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so the controls are changed on the UI thread.
            Setting.ErrorList.Clear();
            // Invoke blocks the worker until the UI thread has disabled the error log button, so
            // the button stays off for the whole search.
            Setting.newErrorListFlag = true;
            this.Invoke(new Action(() =>
            {
                buttonErrorLog.Enabled = false;
                toolTipError.Active = false;
            }));

            // e.Argument must be a SearchParams. The value from SearchAsync becomes e.Result,
            // which RunWorkerCompleted reads as a bool.
            var param = (SearchParams)e.Argument;
            e.Result = Method.SearchAsync(param.sourceFolders, param.regExs, param.searchSize, param.searchSizeRange, param.date1, param.date2);
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion is raised on the UI thread, so controls are changed directly here.
            TimerClass.Stop();

            // エラー発生時
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            // 中断ボタンで中断が行われた時
            else if ((bool)e.Result == false)
            {
                this.buttonSearchStart.Enabled = false;
                this.buttonSearchStart.BackColor = Setting.ColorDisable;

                this.buttonSearchBreak.Enabled = false;
                this.buttonSearchBreak.BackColor = Setting.ColorDisable;

                toolStripStatusLabel2.Text = "検索を中断しています。しばらくお待ちください…";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                // A width of 0 hides the spinner label that ProgressChanged animates.
                toolStripStatusLabelRotate.Width = 0;

                MakeStatusLabel1("検索中断");

                if (Setting.commentAfterSearch.Length > 0)
                {
                    toolStripStatusLabel2.Text = Setting.commentAfterSearch;
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }
                else
                {
                    toolStripStatusLabel2.Text = "";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }
            }
            // 正常終了
            else if (toolStripStatusLabel1.Text != "")
            {
                toolStripStatusLabelRotate.Width = 0;
                MakeStatusLabel1("検索終了");

                if (Setting.findTotalCount == 0)
                {
                    if (checkBoxFolderPath.Checked)
                    {
                        toolStripStatusLabel2.Text = "該当するファイル・フォルダーが見つかりませんでした";
                    }
                    else
                    {
                        toolStripStatusLabel2.Text = "該当するファイルが見つかりませんでした";
                    }

                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }
            }

            // The cleanup from here on runs after every outcome: error, interruption or normal
            // end.
            this.SaveTextAndRestoreFromSearchList();

            this.buttonSearchStart.Enabled = true;
            this.buttonSearchStart.BackColor = Setting.ColorStart;

            this.buttonSearchBreak.Enabled = false;
            this.buttonSearchBreak.BackColor = Setting.ColorDisable;

            // searchingFlag is cleared only after the buttons are restored; WndProc and the tray
            // menu check it to refuse clipboard searches and the menu while it is set.
            Setting.searchingFlag = false;

            CalcSelectedFileSize();
            this.EnableUI();

            // エラーログボタン系
            buttonErrorLog.Enabled = true;
            toolTipError.Active = true;
            // DoWork cleared ErrorList before the search, so the count here covers only the run
            // that just ended.
            if (Setting.ErrorList.Count == 0)
            {
                buttonErrorLog.ForeColor = Color.Silver;
                toolTipError.SetToolTip(buttonErrorLog, "エラーの記録はありません。");
            }
            else
            {
                buttonErrorLog.ForeColor = Color.Maroon;
                toolTipError.SetToolTip(buttonErrorLog, "エラーログの表示");
            }

            // 一度中断した場合にフォーカスをもとに戻すための処理
            ResumeFocus();

            // ドロップダウン選択して検索ボタンを押下した場合は、ドロップダウンに戻した後にフォーカスの復元
            validatingInput = false;
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // progressBusy is true only while a report is being handled.
            Setting.progressBusy = true;

            if (e.UserState != null)
            {
                // UserState is optional. A report without it only advances the spinner, while a
                // SearchResult adds its batch of items and its counts.
                var result = (SearchResult)e.UserState;

                // BeginUpdate and EndUpdate around AddRange make the list view redraw once per
                // batch instead of once per item.
                this.listViewResult.BeginUpdate();
                this.listViewResult.Items.AddRange(result.Items);
                this.listViewResult.EndUpdate();

                // The counts add up across reports and are not reset here. For example, batches of
                // 200 and 35 items give a total of 235, shown as 235, or as 1,234 once the total
                // reaches that value.
                Setting.findTotalCount += result.Items.Length;
                Setting.findFolderCount += result.FolderCount;
                Setting.findFileCount += result.FileCount;

                strBuilder.Length = 0;
                toolStripStatusLabel1.Text = strBuilder
                    .Append(MessageHeader)
                    .Append($"{Setting.findTotalCount:#,0}")
                    .Append(MessageFooter)
                    .Append(" (Fo ")
                    .Append($"{Setting.findFolderCount:#,0}")
                    .Append("　Fi ")
                    .Append($"{Setting.findFileCount:#,0}")
                    .Append(')')
                    .ToString();
            }

            // ProgressPercentage is used as an index into animeStr, so the worker must report
            // values within that array's range.
            toolStripStatusLabelRotate.Text = Setting.animeStr[e.ProgressPercentage];

            Setting.progressBusy = false;
        }

        // -----------------------------------------------------------

        protected override void WndProc(ref Message m)
        {
            const int WM_MOUSEACTIVATE = 0x0021;
            const int WM_NCLBUTTONDOWN = 0x00A1;

            // When the form is clicked while the rename box is shown, a click outside that box
            // moves focus to the result list, taking focus off the rename box. The message still
            // goes on to default handling.
            if (m.Msg == WM_MOUSEACTIVATE || m.Msg == WM_NCLBUTTONDOWN) // マウスでフォームがアクティブ化された時と、非クライアント領域がクリックされた時
            {
                // ファイル名変更テキストボックスが表示中
                if (Setting.editingFilenameFlag == true)
                {
                    var cursorPosition = System.Windows.Forms.Cursor.Position;
                    Rectangle textBoxPosition = textBoxRename.RectangleToScreen(this.textBoxRename.DisplayRectangle); // 画面上でのTextBoxの表示領域取得

                    if (textBoxPosition.Contains(cursorPosition) == false)
                    {
                        listViewResult.Select();
                        this.listViewResult.Focus();
                    }
                }

                base.WndProc(ref m);
                return;
            }

            const int WM_CLIPBOARDUPDATE = 0x31D; // クリップボードの更新メッセージ
            // WM_CLIPBOARDUPDATE arrives only after AddClipboardFormatListener has registered this
            // window's handle.
            if (m.Msg == WM_CLIPBOARDUPDATE)
            {
                // Copies made while this form has focus and is the active form are ignored, so
                // copying text out of the form's own controls does not start a search on itself.
                // Mono keeps ContainsFocus true after another program takes the focus; the active
                // form tells the two apart there.
                if (this.ContainsFocus == true && Form.ActiveForm == this)
                {
                    base.WndProc(ref m);
                    return;
                }

                // Clipboard changes during a search or while printing are ignored rather than
                // queued.
                if (Setting.searchingFlag || Setting.printingFileFlag)
                {
                    base.WndProc(ref m);
                    return;
                }

                try
                {
                    string newStr = this.CheckClipboardText();
                    // CheckClipboardText returns an empty string for no text, invalid settings,
                    // read failures and excluded text, so all of these end here without a search.
                    if (newStr == String.Empty)
                    {
                        base.WndProc(ref m);
                        return;
                    }

                    var state = this.WindowState;

                    // A minimized window is restored. Otherwise it is minimized and then set back
                    // to its former state, so in both cases the window is shown again before
                    // Activate brings it forward.
                    if (state == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Minimized;
                        this.WindowState = state;
                    }

                    this.Activate();

                    this.comboBoxStr.Focus();

                    lastFocusedControl = comboBoxStr;

                    // Text within MaxLength replaces the selected part of the box. Longer text is
                    // cut to MaxLength and replaces the whole box; with MaxLength 100, a
                    // 150-character copy keeps its first 100 characters.
                    if (newStr.Length <= comboBoxStr.MaxLength)
                    {
                        toolStripStatusLabel2.Text = "";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                        comboBoxStr.SelectedText = newStr;
                        comboBoxStr.SelectAll();
                    }
                    else
                    {
                        toolStripStatusLabel2.Text = "貼り付け文字数が制限を越えたので制限数内で貼り付けを行いました。";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                        comboBoxStr.Text = newStr.Substring(0, comboBoxStr.MaxLength);
                        comboBoxStr.SelectAll();
                    }

                    // The search starts with the clipboard text as the query, in the same way as
                    // pressing Enter in the search box.
                    buttonSearchStart.PerformClick();
                }
                catch (Exception)
                {
                    toolStripStatusLabel2.Text = "クリップボードのテキストの取得ができませんでした";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }

                // Processing WM_CLIPBOARDUPDATE returns zero and skips base.WndProc for this
                // message.
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m); // 通常処理へ
        }

        private string CheckClipboardText()
        {
            try
            {
                // The exclusion pattern is rebuilt on each update, so a changed setting takes
                // effect at once. Singleline lets "." match line breaks in copied text that spans
                // several lines.
                regexMonitor = new Regex(Setting.monitorExcludeRegex, RegexOptions.Singleline);
            }
            catch (Exception)
            {
                toolStripStatusLabel2.Text = "正規表現が正しくありません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return String.Empty;
            }

            string str;

            try
            {
                IDataObject data = Clipboard.GetDataObject();

                // Unicode text is tried first, then plain text; clipboard content with neither
                // format gives an empty string.
                if (data.GetDataPresent(DataFormats.UnicodeText))
                {
                    str = (string)data.GetData(DataFormats.UnicodeText);
                }
                else if (data.GetDataPresent(DataFormats.Text))
                {
                    str = (string)data.GetData(DataFormats.StringFormat);
                }
                else
                {
                    str = String.Empty;
                }
            }
            catch (Exception)
            {
                toolStripStatusLabel2.Text = "クリップボードのテキストの取得に失敗しました。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return String.Empty;
            }

            // 除外文字指定なし
            if (Setting.monitorExcludeRegex == String.Empty)
            {
                toolStripStatusLabel2.Text = String.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return str;
            }

            // 除外文字を含む
            var match = regexMonitor.IsMatch(str);
            // A match anywhere in the text excludes the whole copy.
            if (match == true)
            {
                toolStripStatusLabel2.Text = "検索対象外の文字列をスキップしました。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return String.Empty;
            }

            toolStripStatusLabel2.Text = String.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            return str;
        }

        // -----------------------------------------------------------

        internal void MakeStatusLabel1(string messageHeader)
        {
            // Builds text such as header + " 1,234" + footer + " (Fo 10  Fi 1,224)". Here the
            // header is followed by a space and Fo and Fi are separated by two ASCII spaces,
            // unlike the running label built in ProgressChanged.
            this.strBuilder.Length = 0;
            toolStripStatusLabel1.Text = this.strBuilder
                .Append(messageHeader)
                .Append(" ")
                .Append($"{Setting.findTotalCount:#,0}")
                .Append(MessageFooter)
                .Append(" (Fo ")
                .Append($"{Setting.findFolderCount:#,0}")
                .Append("  Fi ")
                .Append($"{Setting.findFileCount:#,0}")
                .Append(')')
                .ToString();

            toolStripStatusLabel1.ToolTipText = toolStripStatusLabel1.Text;
        }

        // -----------------------------------------------------------

        private void ContextMenuStripTray_Opening(object sender, CancelEventArgs e)
        {
            // While any long operation or dialog is active, the tray menu does not open at all.
            if (Setting.searchingFlag || // 検索中
                Setting.deletingFileFlag || // 削除中
                Setting.savingFileFlag || // コピー中
                Setting.copyingToClipboardFlag || // クリップボードにコピー中
                Setting.openingFormAsDialogFlag) // ダイアログを開いている時は起動を抑制する
            {
                e.Cancel = true;
                return;
            }

            // Start and Stop are enabled as opposites, so only the action that changes the current
            // state can be chosen.
            if (Setting.monitorClipboard) // 現状モニターしている
            {
                toolStripMenuItemMonitorStart.Enabled = false;
                toolStripMenuItemMonitorStop.Enabled = true;
            }
            else // 現状モニターしていない
            {
                toolStripMenuItemMonitorStart.Enabled = true;
                toolStripMenuItemMonitorStop.Enabled = false;
            }
        }

        private void ToolStripMenuItemMonitorStart_Click(object sender, EventArgs e)
        {
            Setting.monitorClipboard = true;
            toolStripMenuItemMonitorStart.Enabled = false;
            toolStripMenuItemMonitorStop.Enabled = true;

            // Registers this window for WM_CLIPBOARDUPDATE, which WndProc handles. The disabled
            // Start item prevents a second registration from this menu.
            ClipboardListener.AddClipboardFormatListener(this.Handle);
        }

        private void ToolStripMenuItemMonitorStop_Click(object sender, EventArgs e)
        {
            Setting.monitorClipboard = false;
            toolStripMenuItemMonitorStart.Enabled = true;
            toolStripMenuItemMonitorStop.Enabled = false;

            // Unregisters the window; clipboard changes after this no longer reach WndProc.
            ClipboardListener.RemoveClipboardFormatListener(this.Handle);
        }

        // -----------------------------------------------------------
        // ダイアログを開く前後でクリップボード監視の解除と再設定 --------------------

        private void LockClipboardMonitor()
        {
            // ダイアログが出現中はサブフォームの検索監視を行わない
            Setting.openingFormAsDialogFlag = true;

            // Lock and UnLock are meant to be used as a pair around a dialog. monitorClipboard is
            // left unchanged, so UnLock restores the monitoring state from before.
            if (Setting.monitorClipboard)
            {
                ClipboardListener.RemoveClipboardFormatListener(this.Handle);
            }
        }

        private void UnLockClipboardMonitor()
        {
            if (Setting.monitorClipboard)
            {
                // The flag is cleared after the listener is registered again, so the tray menu
                // stays blocked until monitoring is back.
                ClipboardListener.AddClipboardFormatListener(this.Handle);
            }

            Setting.openingFormAsDialogFlag = false;
        }
    }

    class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index of the subitem compared; it must be a valid subitem index for both items, or
        /// SubItems throws.
        /// </summary>
        private readonly int col;
        private readonly SortOrder order;

        /// <summary>
        /// The default comparer sorts by the first column, ascending.
        /// </summary>
        public ListViewItemComparer()
        {
            col = 0;
            order = SortOrder.Ascending;
        }

        public ListViewItemComparer(int column, SortOrder sortOrder)
        {
            col = column;
            order = sortOrder;
        }

        public int Compare(object x, object y)
        {
            // Compares case-insensitively. Descending reverses the result; for "b" against "A",
            // Ascending gives a positive value and Descending a negative one. Any other order
            // makes all items equal.
            int result = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text, true);
            if (order.Equals(SortOrder.Ascending)) { return result; }
            else if (order.Equals(SortOrder.Descending)) { return result * -1; }
            else { return 0; }
        }
    }

    // サブアイテムの種類の比較に使用するクラス
    public class IntDescendingComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Both arguments must be boxed ints. Larger values come first: Compare(3, 5) returns 1, so
        /// 5 sorts before 3.
        /// </summary>
        int System.Collections.IComparer.Compare(object x, object y)
        {
            if (((int)x) < ((int)y))
            {
                return 1;
            }
            else if (((int)x) > ((int)y))
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
