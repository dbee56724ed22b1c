// EasyFNSearch - ファイル名検索ソフト
//        Form1.InitAndEdit.cs
//
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace EasyFNSearch
{
    /// <summary>
    /// メイン画面.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// 処理開始位置.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // 二重起動防止
            Boolean isGet;
            // The mutex is named system-wide, so every instance started on the same session opens
            // the same object; isGet comes back true only for the instance that created it, which
            // makes that instance the one allowed to run.
            mtx = new Mutex(false, "EasyFNSearch", out isGet);
            // A second instance never shows its own form: it asks Win32.GetPreviousProcess for the
            // running process and, when that process has a main window, passes the window handle
            // to Win32.WakeupWindow before exiting.
            if (isGet == false)
            {
                System.Diagnostics.Process p = Win32.GetPreviousProcess();
                // MainWindowHandle is IntPtr.Zero when the found process has no main window, so
                // the wake-up call is skipped rather than given an empty handle.
                if (p != null && p.MainWindowHandle != IntPtr.Zero)
                {
                    Win32.WakeupWindow(p.MainWindowHandle);
                }
                // The losing instance closes its own handle to the shared mutex before returning;
                // the named mutex itself stays alive because the first instance still holds a
                // handle to it.
                mtx.Close();
                return;
            }

            // 起動時例外処理
            try
            {
                // Both visual-style calls must run before the first form is created;
                // SetCompatibleTextRenderingDefault throws once any window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until the main form closes, so the catch below only sees exceptions
                // that escape the whole message loop, including ones thrown while Form1 is being
                // constructed.
                Application.Run(new Form1());
            }
            catch (Exception ex)
            {
                // The exception text is appended after a fixed Japanese notice and the application
                // then ends, because Main has nothing left to run after the catch.
                MessageBox.Show("エラーが発生しました。終了します。\n\n" + ex.Message, "EasyFNSearch");
            }
            finally
            {
                // Closing here, after Run returns or fails, releases the single-instance mutex, so
                // a new launch can start only once this instance is fully gone.
                mtx.Close();
            }
        }

        /// <summary>
        /// 検索処理用バックグラウンドプロセス準備.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            // ReportProgress on this worker throws InvalidOperationException unless this is true,
            // so BackgroundWorker_DoWork depends on it to feed BackgroundWorker_ProgressChanged.
            backgroundWorker.WorkerReportsProgress = true;
            // With cancellation disabled, CancelAsync would throw InvalidOperationException; a
            // running search cannot be stopped through the worker.
            backgroundWorker.WorkerSupportsCancellation = false;
            // Handlers are added with +=, so this method must run only once per form; a second
            // call would make DoWork, progress and completion handlers each fire twice.
            backgroundWorker.DoWork +=
                new DoWorkEventHandler(BackgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            backgroundWorker.ProgressChanged +=
                new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
        }

        /// <summary>
        /// 画面表示初期処理.
        /// </summary>
        private void Init()
        {
            // The flag stays true for the whole setup and is cleared at the end; the Cancel return
            // further down leaves it true.
            this.folderGroupEventFlag = true;

            comboBoxStr.MaxLength = 1000;
            comboBoxMode.SelectedIndex = 0;
            comboBoxSizeUnit.SelectedIndex = 0;
            comboBoxCondition.SelectedIndex = 0;
            comboBoxRangeUnit.SelectedIndex = 0;
            comboBoxDateCondition.SelectedIndex = 0;
            comboBoxDateMode.SelectedIndex = 0;
            listViewFolder.AllowDrop = true;
            toolStripStatusLabelRotate.Width = 0;
            labelSelectedBytes.Text = "選択 --- B / 合計 --- B";
            // Both group lists are padded to folderGroupMaxCount entries, an empty name and an
            // empty path list each, so every index from 0 to folderGroupMaxCount - 1 exists before
            // LoadSetting runs and before folderGroupIndexCurrent is used to index them below.
            for (int i = 0; i < Setting.folderGroupMaxCount; i++)
            {
                Setting.groupNames.Add("");
            }
            // Each group gets its own new List<string>, so paths added to one group never appear
            // in another.
            for (int i = 0; i < Setting.folderGroupMaxCount; i++)
            {
                Setting.folderGroups.Add(new List<string>());
            }

            // SettingItemsCount is taken from the number of entries in ConfigNameToNum before
            // loading, so it matches the name-to-number table LoadSetting works with.
            Setting.SettingItemsCount = Setting.ConfigNameToNum.Count;
            LoadSetting();
            // A failed settings load is not fatal: the user sees loadInfMessage and chooses; OK
            // continues with whatever values are in place, Cancel stops startup.
            if (loadInfSuccess == false)
            {
                if (CustomMsgBox.Show(this, loadInfMessage, "EasyFNSearch", MessageBoxButtons.OKCancel, false) == DialogResult.Cancel)
                {
                    // bootCancel is raised and the rest of Init is skipped, so the folder list,
                    // group combo and tab name are never filled in that case.
                    Setting.bootCancel = true;
                    return;
                }
            }
            // When the extension list could not be loaded, the built-in defaults replace it so
            // searches still have a list to work from.
            if (loadExtSuccess == false)
            {
                SetDefaultExt();
            }

            // These checks run after LoadSetting, so the loaded combo indexes decide which parts
            // start hidden; index 0 of comboBoxMode keeps the AND/OR parts visible, and
            // comboBoxCondition indexes 0 and 1 keep the range parts visible.
            if (comboBoxMode.SelectedIndex > 0)
            {
                SearchWordOptionShow(false);
            }
            if (comboBoxCondition.SelectedIndex >= 2)
            {
                SearchSizeRangeShow(false);
            }
            // The error-log button is shown but disabled and its tooltip switched off until there
            // is something to show.
            buttonErrorLog.Visible = true;
            buttonErrorLog.Enabled = false;
            toolTipError.Active = false;

            // ソートマークを外すので連想配列には見出し名を入れておく
            int columnIndex = 0;
            // Header texts are captured here, before any sort mark has been added, so
            // ResetResultSortOrder can later write the plain text back by column position.
            foreach (ColumnHeader hdr in listViewResult.Columns)
            {
                Setting.resultColumnHeaderNames[columnIndex] = hdr.Text;
                columnIndex++;
            }
            // Only the first column of the folder list is recorded; ResetFolderSortOrder restores
            // that one header.
            Setting.folderColumnHeaderName = listViewFolder.Columns[0].Text;

            // Filling the folder list after LoadSetting shows the paths of the group selected by
            // folderGroupIndexCurrent and updates the tab title to its name.
            InitFolderListView();

            // フォルダリストコンボボックス
            ComboBox.ObjectCollection comboItems = this.comboBoxGroupName.Items;
            // The combo items follow the padded groupNames list, so there is one entry per group,
            // including empty names, and item positions equal group indexes.
            string[] groupNames = Setting.groupNames.ToArray();
            comboItems.AddRange(groupNames);
            // Setting SelectedIndex raises SelectedIndexChanged while folderGroupEventFlag is
            // still true; folderGroupIndexCurrent must be below folderGroupMaxCount or this
            // throws.
            comboBoxGroupName.SelectedIndex = Setting.folderGroupIndexCurrent;

            // 初期フォーカス
            comboBoxStr.Select();

            // Setup is complete; from here on group combo and folder list changes come from the
            // user.
            this.folderGroupEventFlag = false;
        }

        /// <summary>
        /// 検索対象拡張子.
        /// </summary>
        public void SetDefaultExt()
        {
            // ExtensionList is emptied first, so after this call it holds exactly the default
            // entries in their default order with nothing left over.
            Setting.ExtensionList.Clear();
            foreach (string strX in Setting.ExtensionDefaultList)
            {
                // Each default is added to ExtensionList as a separate string object, and the two
                // lists stay separate, so editing ExtensionList leaves ExtensionDefaultList as it
                // was.
                Setting.ExtensionList.Add(string.Copy(strX));
            }
        }

        /// <summary>
        /// AND/OR専用の部品の表示切替.
        /// </summary>
        /// <param name="showFlag">表示true,非表示false.</param>
        private void SearchWordOptionShow(bool showFlag)
        {
            // The same three controls are switched together in both branches, so the AND/OR label,
            // second word label and panel always share one visibility state.
            if (showFlag)
            {
                this.labelAnd_Or.Visible = true;
                this.labelMultiWord2.Visible = true;
                this.panelAnd_Or.Visible = true;
            }
            else
            {
                this.labelAnd_Or.Visible = false;
                this.labelMultiWord2.Visible = false;
                this.panelAnd_Or.Visible = false;
            }
        }

        /// <summary>
        /// サイズ単位の部品の表示切替.
        /// </summary>
        /// <param name="showFlag">表示true,非表示false.</param>
        private void SearchSizeRangeShow(bool showFlag)
        {
            // The range text box, its unit combo and its label always share one visibility state;
            // Init hides them when comboBoxCondition index is 2 or higher.
            if (showFlag)
            {
                this.textBoxRange.Visible = true;
                this.comboBoxRangeUnit.Visible = true;
                this.labelRange.Visible = true;
            }
            else
            {
                this.textBoxRange.Visible = false;
                this.comboBoxRangeUnit.Visible = false;
                this.labelRange.Visible = false;
            }
        }

        /// <summary>
        /// 対象フォルダリストの初期化.
        /// </summary>
        private void InitFolderListView()
        {
            // The list is rebuilt from scratch from the current group's stored paths, so any
            // earlier items or on-screen edits not saved into Setting.folderGroups are dropped.
            listViewFolder.Items.Clear();
            foreach (string path in Setting.folderGroups[Setting.folderGroupIndexCurrent])
            {
                listViewFolder.Items.Add(path);
            }
            // The tab title is refreshed here so it always names the group whose folders are now
            // shown.
            SetTabName();
        }

        /// <summary>
        /// グループ名ドロップリストセット.
        /// </summary>
        private void SetGroupNameDropList(bool itemsClear)
        {
            // With itemsClear false the names are appended after the existing items, so the caller
            // must pass true whenever the combo is already filled or the names appear twice.
            if (itemsClear)
            {
                comboBoxGroupName.Items.Clear();
            }
            ComboBox.ObjectCollection comboItems = this.comboBoxGroupName.Items;
            string[] groupNames = Setting.groupNames.ToArray();
            comboItems.AddRange(groupNames);
            // The selection is restored by index, so item positions must match group indexes in
            // Setting.groupNames.
            comboBoxGroupName.SelectedIndex = Setting.folderGroupIndexCurrent;
        }

        /// <summary>
        /// グループ名表示用タブ名を変更する.
        /// </summary>
        private void SetTabName()
        {
            string groupName = Setting.groupNames[Setting.folderGroupIndexCurrent];
            // An empty group name gets a fixed placeholder text and no tooltip; a real name is
            // quoted in the title and the same text becomes the tooltip, useful when the tab cuts
            // off a long name.
            if (groupName.Length == 0)
            {
                // Tab page 1 is the one that carries the group name; the title is the search tab
                // name followed by the quoted placeholder, padded on both sides with full-width
                // spaces.
                tabControl1.TabPages[1].Text = "　" + Setting.searchTabName + " \"（グループ名なし）\"　";
                tabControl1.TabPages[1].ToolTipText = "";
            }
            else
            {
                // For example, with searchTabName "S" and group "Work", the tab reads full-width
                // space, S, space, "Work" in quotes, full-width space.
                tabControl1.TabPages[1].Text = "　" + Setting.searchTabName + " \"" + groupName + "\"　";
                tabControl1.TabPages[1].ToolTipText = tabControl1.TabPages[1].Text;
            }
        }

        /// <summary>
        /// 結果一覧ソートマーク消去.
        /// </summary>
        private void ResetResultSortOrder()
        {
            // Every result column is reset, so resultColumnSortOrders and resultColumnHeaderNames
            // must have at least as many slots as listViewResult has columns; header texts come
            // from the copy Init took, which removes any sort mark added to the visible text.
            for (int i = 0; i < listViewResult.Columns.Count; i++)
            {
                Setting.resultColumnSortOrders[i] = SortOrder.None;
                listViewResult.Columns[i].Text = Setting.resultColumnHeaderNames[i];
            }
            // Dropping the sorter stops the list from re-sorting; items keep whatever order they
            // are in now.
            listViewResult.ListViewItemSorter = null;
            // DoEvents lets pending messages run so the restored header texts are painted before
            // the caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// 対象リストソートマーク消去.
        /// </summary>
        private void ResetFolderSortOrder()
        {
            // The stored order is cleared along with the visible mark, and Sorting is set to None
            // so the folder list stops sorting items as they are added.
            Setting.folderColumnSortOrder = SortOrder.None;
            listViewFolder.Columns[0].Text = Setting.folderColumnHeaderName;
            listViewFolder.Sorting = SortOrder.None;
            Application.DoEvents();
        }

        /// <summary>
        /// 取り消し操作.
        /// </summary>
        private void UndoText()
        {
            // Only text boxes support undo here; combos and the result list fall through the
            // switch with no effect.
            string kind = GetControlType();
            switch (kind)
            {
                case "text":
                    TextBox txtBox = (TextBox)this.ActiveControl;
                    if (txtBox.CanUndo)
                    {
                        // A TextBox undo is one level deep and a second Undo would restore the
                        // text just undone, so the undo buffer is cleared right after to stop a
                        // repeat from toggling back.
                        txtBox.Undo();
                        txtBox.ClearUndo();
                    }
                    break;
            }
        }

        /// <summary>
        /// テキストボックスのコンテキストメニュー：切り取り・コピー.
        /// </summary>
        private void CopyToClipboard(string mode)
        {
            string kind = this.GetControlType();
            switch (kind)
            {
                case "text":
                    TextBox txtBox = (TextBox)this.ActiveControl;
                    // Nothing is copied when there is no selection, so the clipboard keeps its
                    // previous contents.
                    if (txtBox.SelectedText != string.Empty)
                    {
                        // Passing true keeps the copied text on the clipboard after this program
                        // exits.
                        Clipboard.SetDataObject(txtBox.SelectedText, true);
                        // Any mode other than "cut" only copies; cut copies first and then
                        // replaces the selection with an empty string.
                        if (mode == "cut")
                        {
                            txtBox.SelectedText = "";
                        }
                    }
                    break;
                // The search-word combo and the group-name combo take the same path as text boxes,
                // using the combo's selected text.
                case "combo":
                case "comboGroup":
                    ComboBox comBox = (ComboBox)this.ActiveControl;
                    if (comBox.SelectedText != string.Empty)
                    {
                        Clipboard.SetDataObject(comBox.SelectedText, true);
                        if (mode == "cut")
                        {
                            comBox.SelectedText = "";
                        }
                    }
                    break;
                // The result list does not copy through this path; "copy" only shows a notice
                // pointing to the right-click menu, and "cut" on the list does nothing.
                case "list":
                    if (mode == "copy")
                    {
                        CustomMsgBox.Show(
                            this,
                            "リストからのコピーは右クリックメニューから選択してください。",
                            "EasyFNSearch",
                            MessageBoxButtons.OK, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// コンボボックスのコンテキストメニュー：貼り付けて検索.
        /// </summary>
        private void PasteFromClipboardAndSearch()
        {
            // The search starts only when the paste really changed the control; an empty
            // clipboard, an unsupported control or a paste error leaves the search untouched.
            if (PasteFromClipboard())
            {
                buttonSearchStart.PerformClick();
            }
        }

        /// <summary>
        /// テキストボックスのコンテキストメニュー：貼り付け.
        /// </summary>
        /// <returns>true:貼り付け実行 / false:貼り付け失敗 .</returns>
        private bool PasteFromClipboard()
        {
            // The control kind is taken first and the clipboard read next; an empty result,
            // whether from no text or from a clipboard error, stops the paste and returns false.
            string kind = this.GetControlType();
            string data = this.GetTextFromClipboard();
            if (data == string.Empty)
            {
                return false;
            }

            try
            {
                switch (kind)
                {
                    case "text":
                        TextBox txtBox = (TextBox)this.ActiveControl;
                        // Two paths: clipboard text that fits within MaxLength is inserted at the
                        // caret or over the selection; longer text replaces the whole content with
                        // its first MaxLength characters.
                        if (data.Length <= txtBox.MaxLength)
                        {
                            // The length after pasting is the current text minus the selection
                            // being replaced plus the new data; for example MaxLength 10, text of
                            // 8, selection of 2 and data of 5 gives 11, so the over-limit notice
                            // is shown, otherwise the status line is cleared.
                            if ((txtBox.Text.Length - txtBox.SelectedText.Length + data.Length) > txtBox.MaxLength)
                            {
                                toolStripStatusLabel2.Text = "貼り付け文字数が制限を越えたので制限数内で貼り付けを行いました。";
                                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            }
                            else
                            {
                                toolStripStatusLabel2.Text = "";
                                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            }
                            // The caret position is saved before the insert because setting
                            // SelectedText moves the selection; it is used to select the pasted
                            // text afterwards.
                            int position = txtBox.SelectionStart;
                            txtBox.SelectedText = data;
                            txtBox.SelectionStart = position;
                            // The pasted text is selected from its start for data.Length
                            // characters, unless start plus length would pass MaxLength, in which
                            // case the length becomes MaxLength.
                            txtBox.SelectionLength = (txtBox.SelectionStart + data.Length) <= txtBox.MaxLength ? data.Length : txtBox.MaxLength;
                            return true;
                        }
                        else
                        {
                            // Example: with comboBoxStr-style limits of 1000, a 1500-character
                            // clipboard text in a text box with MaxLength 1000 keeps only
                            // characters 0 to 999 and drops the rest.
                            txtBox.Text = data.Substring(0, txtBox.MaxLength);
                            txtBox.SelectAll();
                            toolStripStatusLabel2.Text = "貼り付け文字数が制限を越えたので制限数内で貼り付けを行いました。";
                            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            return true;
                        }
                    // Both combos use the same insertion rules as text boxes, checked against the
                    // combo's own MaxLength; comboBoxStr is limited to 1000 in Init.
                    case "combo":
                    case "comboGroup":
                        ComboBox comBox = (ComboBox)this.ActiveControl;
                        // Fitting text is inserted at the caret or over the selection and then
                        // selected, with the same over-limit notice rule as for text boxes.
                        if (data.Length <= comBox.MaxLength)
                        {
                            if ((comBox.Text.Length - comBox.SelectedText.Length + data.Length) > comBox.MaxLength)
                            {
                                toolStripStatusLabel2.Text = "貼り付け文字数が制限を越えたので制限数内で貼り付けを行いました。";
                                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            }
                            else
                            {
                                toolStripStatusLabel2.Text = "";
                                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            }
                            int position = comBox.SelectionStart;
                            comBox.SelectedText = data;
                            comBox.SelectionStart = position;
                            comBox.SelectionLength = (comBox.SelectionStart + data.Length) <= comBox.MaxLength ? data.Length : comBox.MaxLength;
                            return true;
                        }
                        else
                        {
                            // Over-long clipboard text replaces the whole combo text with its
                            // first MaxLength characters and selects it all.
                            comBox.Text = data.Substring(0, comBox.MaxLength);
                            comBox.SelectAll();
                            toolStripStatusLabel2.Text = "貼り付け文字数が制限を越えたので制限数内で貼り付けを行いました。";
                            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                            return true;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the paste is shown in the status line, and false tells
                // PasteFromClipboardAndSearch not to start a search.
                toolStripStatusLabel2.Text = ex.Message;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                return false;
            }
            // Reached for the "list" kind and for any control GetControlType does not recognize:
            // nothing is pasted.
            return false;
        }

        /// <summary>
        /// クリップボードからテキストを取得.
        /// </summary>
        /// <returns>取得したテキスト / 取得失敗時は空文字列.</returns>
        private string GetTextFromClipboard()
        {
            string ret;
            try
            {
                // Clipboard access needs a single-threaded apartment, which Main provides with
                // STAThread; any failure in reading lands in the catch below.
                IDataObject ClipData = Clipboard.GetDataObject();
                // Unicode text is preferred; only when it is absent is the Text format checked,
                // and then the StringFormat data is read and cast to string.
                if (ClipData.GetDataPresent(DataFormats.UnicodeText) == true)
                {
                    ret = (string)ClipData.GetData(DataFormats.UnicodeText);
                }
                else if (ClipData.GetDataPresent(DataFormats.Text) == true)
                {
                    ret = (string)ClipData.GetData(DataFormats.StringFormat);
                }
                else
                {
                    ret = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // On error the caller gets an empty string, the same value as "no text on the
                // clipboard", and the reason is shown in the status line.
                ret = string.Empty;
                toolStripStatusLabel2.Text = ex.Message;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            return ret;
        }

        /// <summary>
        /// テキストボックスのコンテキストメニュー：削除.
        /// </summary>
        private void DeleteContent()
        {
            // Text boxes and combos lose only the selected text; for the result list the request
            // goes to DeleteResultFile with an empty string.
            string kind = GetControlType();
            switch (kind)
            {
                case "text":
                    ((TextBox)this.ActiveControl).SelectedText = "";
                    break;
                case "combo":
                case "comboGroup":
                    ((ComboBox)this.ActiveControl).SelectedText = "";
                    break;
                case "list":
                    DeleteResultFile("");
                    break;
            }
        }

        /// <summary>
        /// テキストボックスのコンテキストメニュー：すべてを選択.
        /// </summary>
        private void SelectAllText()
        {
            // Selecting everything also clears the status message; the result list and other
            // controls are left as they are.
            string kind = GetControlType();
            switch (kind)
            {
                case "text":
                    ((TextBox)this.ActiveControl).SelectAll();
                    toolStripStatusLabel2.Text = "";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    break;
                case "combo":
                case "comboGroup":
                    ((ComboBox)this.ActiveControl).SelectAll();
                    toolStripStatusLabel2.Text = "";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    break;
            }
        }

        /// <summary>
        /// 編集部品判別.
        /// </summary>
        /// <returns>"text"：テキストボックス / "combo"：コンボボックス / "comboGroup"：グループ名コンボボックス / "list"：リスト / ""：その他.</returns>
        private string GetControlType()
        {
            // The kind is decided only by the exact Name of ActiveControl, so ActiveControl must
            // not be null and renaming a control in the designer sends it to the "" case; callers
            // cast ActiveControl to TextBox or ComboBox on the strength of this result.
            if (this.ActiveControl.Name.Equals("comboBoxStr"))
            {
                return "combo";
            }
            else if (this.ActiveControl.Name.Equals("comboBoxGroupName"))
            {
                return "comboGroup";
            }
            else if (this.ActiveControl.Name.Equals("textBoxSize"))
            {
                return "text";
            }
            else if (this.ActiveControl.Name.Equals("textBoxRange"))
            {
                return "text";
            }
            else if (this.ActiveControl.Name.Equals("textBoxDate1"))
            {
                return "text";
            }
            else if (this.ActiveControl.Name.Equals("textBoxDate2"))
            {
                return "text";
            }
            else if (this.ActiveControl.Name.Equals("textBoxRename"))
            {
                return "text";
            }
            else if (this.ActiveControl.Name.Equals("listViewResult"))
            {
                return "list";
            }
            else
            {
                // Any other focused control gets "", which every caller treats as "nothing to
                // edit".
                return "";
            }
        }

        /// <summary>
        /// 編集メニューのメニュー項目表示状態更新.
        /// </summary>
        private void MenuItemEditDisplay()
        {
            // The Edit menu is refreshed from the focused control each time; the "list" kind is
            // not handled here, so the default branch disables every item for the result list.
            string kind = GetControlType();
            switch (kind)
            {
                case "text":
                    TextBox txtBox = (TextBox)this.ActiveControl;
                    // Undo is offered only for text boxes and follows CanUndo, which UndoText
                    // clears after each undo.
                    if (txtBox.CanUndo == true)
                    {
                        menuItemUndo.Enabled = true;
                    }
                    else
                    {
                        menuItemUndo.Enabled = false;
                    }
                    // Three states: empty text disables cut, copy, delete and select-all; text
                    // with no selection enables only select-all; a selection enables cut, copy and
                    // delete, and select-all stays on unless the selection already spans the whole
                    // text.
                    if (txtBox.Text == string.Empty)
                    {
                        menuItemCut.Enabled = false;
                        menuItemCopy.Enabled = false;
                        menuItemDelete.Enabled = false;
                        menuItemAllSelect.Enabled = false;
                    }
                    else if (txtBox.SelectedText == string.Empty)
                    {
                        menuItemCut.Enabled = false;
                        menuItemCopy.Enabled = false;
                        menuItemDelete.Enabled = false;
                        menuItemAllSelect.Enabled = true;
                    }
                    else
                    {
                        menuItemCut.Enabled = true;
                        menuItemCopy.Enabled = true;
                        menuItemDelete.Enabled = true;
                        // Comparing lengths tells whether the selection already covers all the
                        // text; for example 5 of 5 characters disables select-all, 3 of 5 leaves
                        // it on.
                        if (txtBox.SelectedText.Length == txtBox.Text.Length)
                        {
                            menuItemAllSelect.Enabled = false;
                        }
                        else
                        {
                            menuItemAllSelect.Enabled = true;
                        }
                    }
                    // Paste is enabled only for non-empty clipboard text, read in the same order
                    // as GetTextFromClipboard: Unicode first, then the Text format with
                    // StringFormat data.
                    try
                    {
                        IDataObject ClipData = Clipboard.GetDataObject();

                        if (ClipData.GetDataPresent(DataFormats.UnicodeText) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.UnicodeText);
                            if (str.Length > 0)
                            {
                                menuItemPaste.Enabled = true;
                            }
                            else
                            {
                                menuItemPaste.Enabled = false;
                            }
                        }
                        else if (ClipData.GetDataPresent(DataFormats.Text) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.StringFormat);
                            if (str.Length > 0)
                            {
                                menuItemPaste.Enabled = true;
                            }
                            else
                            {
                                menuItemPaste.Enabled = false;
                            }
                        }
                        else
                        {
                            menuItemPaste.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A clipboard read error disables paste and shows the reason in the status
                        // line.
                        menuItemPaste.Enabled = false;
                        toolStripStatusLabel2.Text = ex.Message;
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                    break;
                case "combo":
                case "comboGroup":
                    ComboBox comBox = (ComboBox)this.ActiveControl;
                    // Combos never offer undo in this menu; the rest follows the same three text
                    // and selection states as text boxes.
                    menuItemUndo.Enabled = false;
                    if (comBox.Text == string.Empty)
                    {
                        menuItemCut.Enabled = false;
                        menuItemCopy.Enabled = false;
                        menuItemDelete.Enabled = false;
                        menuItemAllSelect.Enabled = false;
                    }
                    else if (comBox.SelectedText == string.Empty)
                    {
                        menuItemCut.Enabled = false;
                        menuItemCopy.Enabled = false;
                        menuItemDelete.Enabled = false;
                        menuItemAllSelect.Enabled = true;
                    }
                    else
                    {
                        menuItemCut.Enabled = true;
                        menuItemCopy.Enabled = true;
                        menuItemDelete.Enabled = true;
                        if (comBox.SelectedText.Length == comBox.Text.Length)
                        {
                            menuItemAllSelect.Enabled = false;
                        }
                        else
                        {
                            menuItemAllSelect.Enabled = true;
                        }
                    }
                    try
                    {
                        IDataObject ClipData = Clipboard.GetDataObject();

                        if (ClipData.GetDataPresent(DataFormats.UnicodeText) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.UnicodeText);
                            if (str.Length > 0)
                            {
                                menuItemPaste.Enabled = true;
                            }
                            else
                            {
                                menuItemPaste.Enabled = false;
                            }
                        }
                        else if (ClipData.GetDataPresent(DataFormats.Text) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.StringFormat);
                            if (str.Length > 0)
                            {
                                menuItemPaste.Enabled = true;
                            }
                            else
                            {
                                menuItemPaste.Enabled = false;
                            }
                        }
                        else
                        {
                            menuItemPaste.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        menuItemPaste.Enabled = false;
                        toolStripStatusLabel2.Text = ex.Message;
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                    break;
                // Unrecognized controls and the result list get every Edit item disabled.
                default:
                    menuItemUndo.Enabled = false;
                    menuItemCut.Enabled = false;
                    menuItemCopy.Enabled = false;
                    menuItemPaste.Enabled = false;
                    menuItemDelete.Enabled = false;
                    menuItemAllSelect.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニューのメニュー項目表示状態更新.
        /// </summary>
        private void ContextMenuEditDisplay()
        {
            // The context menu's items follow the same rules as the Edit menu, plus a
            // paste-and-search item and one combo-specific item; the menu is then rebuilt to fit
            // the focused control.
            string kind = GetControlType();
            switch (kind)
            {
                case "text":
                    TextBox txtBox = (TextBox)this.ActiveControl;
                    if (txtBox.CanUndo == true)
                    {
                        menuItemContextEdit_Undo.Enabled = true;
                    }
                    else
                    {
                        menuItemContextEdit_Undo.Enabled = false;
                    }
                    if (txtBox.Text == string.Empty)
                    {
                        menuItemContextEdit_Cut.Enabled = false;
                        menuItemContextEdit_Copy.Enabled = false;
                        menuItemContextEdit_Delete.Enabled = false;
                        menuItemContextEdit_SelectAll.Enabled = false;
                    }
                    else if (txtBox.SelectedText == string.Empty)
                    {
                        menuItemContextEdit_Cut.Enabled = false;
                        menuItemContextEdit_Copy.Enabled = false;
                        menuItemContextEdit_Delete.Enabled = false;
                        menuItemContextEdit_SelectAll.Enabled = true;
                    }
                    else
                    {
                        menuItemContextEdit_Cut.Enabled = true;
                        menuItemContextEdit_Copy.Enabled = true;
                        menuItemContextEdit_Delete.Enabled = true;
                        if (txtBox.SelectedText.Length == txtBox.Text.Length)
                        {
                            menuItemContextEdit_SelectAll.Enabled = false;
                        }
                        else
                        {
                            menuItemContextEdit_SelectAll.Enabled = true;
                        }
                    }
                    try
                    {
                        IDataObject ClipData = Clipboard.GetDataObject();

                        if (ClipData.GetDataPresent(DataFormats.UnicodeText) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.UnicodeText);
                            if (str.Length > 0)
                            {
                                menuItemContextEdit_Paste.Enabled = true;
                            }
                            else
                            {
                                menuItemContextEdit_Paste.Enabled = false;
                            }
                        }
                        else if (ClipData.GetDataPresent(DataFormats.Text) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.StringFormat);
                            if (str.Length > 0)
                            {
                                menuItemContextEdit_Paste.Enabled = true;
                            }
                            else
                            {
                                menuItemContextEdit_Paste.Enabled = false;
                            }
                        }
                        else
                        {
                            menuItemContextEdit_Paste.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        menuItemContextEdit_Paste.Enabled = false;
                        toolStripStatusLabel2.Text = ex.Message;
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                    break;
                case "combo":
                case "comboGroup":
                    ComboBox comBox = (ComboBox)this.ActiveControl;
                    // Undo is always off for combos, as in the Edit menu.
                    menuItemContextEdit_Undo.Enabled = false;
                    if (comBox.Text == string.Empty)
                    {
                        menuItemContextEdit_Cut.Enabled = false;
                        menuItemContextEdit_Copy.Enabled = false;
                        menuItemContextEdit_Delete.Enabled = false;
                        menuItemContextEdit_SelectAll.Enabled = false;
                    }
                    else if (comBox.SelectedText == string.Empty)
                    {
                        menuItemContextEdit_Cut.Enabled = false;
                        menuItemContextEdit_Copy.Enabled = false;
                        menuItemContextEdit_Delete.Enabled = false;
                        menuItemContextEdit_SelectAll.Enabled = true;
                    }
                    else
                    {
                        menuItemContextEdit_Cut.Enabled = true;
                        menuItemContextEdit_Copy.Enabled = true;
                        menuItemContextEdit_Delete.Enabled = true;
                        if (comBox.SelectedText.Length == comBox.Text.Length)
                        {
                            menuItemContextEdit_SelectAll.Enabled = false;
                        }
                        else
                        {
                            menuItemContextEdit_SelectAll.Enabled = true;
                        }
                    }
                    try
                    {
                        IDataObject ClipData = Clipboard.GetDataObject();

                        // For combos the paste-and-search item is switched together with paste, so
                        // it is enabled exactly when there is non-empty clipboard text.
                        if (ClipData.GetDataPresent(DataFormats.UnicodeText) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.UnicodeText);
                            if (str.Length > 0)
                            {
                                menuItemContextEdit_Paste.Enabled = true;
                                menuItemContextEdit_PasteSearch.Enabled = true;
                            }
                            else
                            {
                                menuItemContextEdit_Paste.Enabled = false;
                                menuItemContextEdit_PasteSearch.Enabled = false;
                            }
                        }
                        else if (ClipData.GetDataPresent(DataFormats.Text) == true)
                        {
                            string str = (string)ClipData.GetData(DataFormats.StringFormat);
                            if (str.Length > 0)
                            {
                                menuItemContextEdit_Paste.Enabled = true;
                                menuItemContextEdit_PasteSearch.Enabled = true;
                            }
                            else
                            {
                                menuItemContextEdit_Paste.Enabled = false;
                                menuItemContextEdit_PasteSearch.Enabled = false;
                            }
                        }
                        else
                        {
                            menuItemContextEdit_Paste.Enabled = false;
                            menuItemContextEdit_PasteSearch.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        menuItemContextEdit_Paste.Enabled = false;
                        menuItemContextEdit_PasteSearch.Enabled = false;
                        toolStripStatusLabel2.Text = ex.Message;
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                    // Only comboBoxStr gets a remove-item command, enabled when its text is not
                    // empty; the group combo gets its move-group command, always enabled.
                    if (kind == "combo")
                    {
                        if (string.IsNullOrEmpty(comBox.Text) == false)
                        {
                            menuItemContext_RemoveItem.Enabled = true;
                        }
                        else
                        {
                            menuItemContext_RemoveItem.Enabled = false;
                        }
                    }
                    else if (kind == "comboGroup")
                    {
                        menuItemContext_MoveGroup.Enabled = true;
                    }
                    break;
                // The default branch leaves the paste-and-search, remove-item and move-group items
                // as they were, but the rebuild below does not add them for these controls.
                default:
                    menuItemContextEdit_Undo.Enabled = false;
                    menuItemContextEdit_Cut.Enabled = false;
                    menuItemContextEdit_Copy.Enabled = false;
                    menuItemContextEdit_Paste.Enabled = false;
                    menuItemContextEdit_Delete.Enabled = false;
                    menuItemContextEdit_SelectAll.Enabled = false;
                    break;
            }
            // The menu is emptied and refilled each time in a fixed order: undo, separator, cut,
            // copy, paste, then delete, separator and select-all, with the optional items added in
            // their own places.
            contextMenuEdit.Items.Clear();
            contextMenuEdit.Items.Add(this.menuItemContextEdit_Undo);
            contextMenuEdit.Items.Add(this.toolStripSeparator10);
            contextMenuEdit.Items.Add(this.menuItemContextEdit_Cut);
            contextMenuEdit.Items.Add(this.menuItemContextEdit_Copy);
            contextMenuEdit.Items.Add(this.menuItemContextEdit_Paste);
            // Paste-and-search is added only for comboBoxStr; the group combo sets its enabled
            // state above but never shows it.
            if (kind == "combo")
            {
                contextMenuEdit.Items.Add(this.menuItemContextEdit_PasteSearch);
            }
            contextMenuEdit.Items.Add(this.menuItemContextEdit_Delete);
            contextMenuEdit.Items.Add(this.toolStripSeparator11);
            contextMenuEdit.Items.Add(this.menuItemContextEdit_SelectAll);
            // The closing separator and extra command are added only for the two combos:
            // remove-item for the search-word combo, move-group for the group-name combo.
            if (kind == "combo")
            {
                contextMenuEdit.Items.Add(this.toolStripSeparator12);
                contextMenuEdit.Items.Add(this.menuItemContext_RemoveItem);
            }
            else if (kind == "comboGroup")
            {
                contextMenuEdit.Items.Add(this.toolStripSeparator12);
                contextMenuEdit.Items.Add(this.menuItemContext_MoveGroup);
            }
        }
    }
}
