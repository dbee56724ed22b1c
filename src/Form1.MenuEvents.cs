/*
 * Handles the main search window's menus, context menus, buttons, keys, drag-and-drop, tab drawing
 * and list column clicks. Most handlers first check the busy flags on Setting (searching,
 * deleting, saving, copying to clipboard, printing). They return early when a conflicting flag is
 * set, and otherwise set their own flag for the length of the work. Printing is split across
 * threads: the click handler fills printFileNames on the UI thread, then PrintFileThread reads
 * that list on a separate thread and sends progress back through Invoke to SetStatusText. Search
 * runs synchronously from the start button; the break button sets Setting.searchBreak while
 * Application.DoEvents keeps the window painting. Modal dialogs are wrapped in
 * LockClipboardMonitor and UnLockClipboardMonitor, with the unlock call on both the busy path and
 * the normal path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace EasyFNSearch
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 検索結果画面を開く
        /// </summary>
        private void OpenResultFolder()
        {
            // A result row keeps the folder in subitem 0 and the file name in subitem 1. The file
            // path is made by joining the two texts with no separator added, so the folder text
            // must already end in one for File.Exists to match.
            try
            {
                // Only an exactly-one-row selection is acted on. With zero or several rows
                // selected nothing happens, and the status text is left as it was.
                if(listViewResult.SelectedItems.Count == 1)
                {
                    if (Directory.Exists(listViewResult.SelectedItems[0].SubItems[0].Text))
                    {
                        // There are three cases. An empty file-name column marks a folder row, so
                        // only the quoted folder is opened. An existing file is shown in Explorer
                        // through the /select, switch, which opens its folder with the file
                        // highlighted. Otherwise the folder is opened and a missing-file message
                        // is shown.
                        if (listViewResult.SelectedItems[0].SubItems[1].Text == "")
                        {
			    //フォルダを開く
                            Process.Start("explorer.exe", "\"" + listViewResult.SelectedItems[0].SubItems[0].Text + "\"");
                            // The status is cleared after a successful launch so that an earlier
                            // error message does not stay on screen.
                            toolStripStatusLabel2.Text = "";
                            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                        }
                        else if (File.Exists(listViewResult.SelectedItems[0].SubItems[0].Text + listViewResult.SelectedItems[0].SubItems[1].Text))
                        {
			    //ファイルが選択された状態にする
                            Process.Start("explorer.exe", "/select,\"" + listViewResult.SelectedItems[0].SubItems[0].Text + listViewResult.SelectedItems[0].SubItems[1].Text + "\"");
                            toolStripStatusLabel2.Text = "";
                            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                        }
                        else
                        {
			    //フォルダを開く
                            Process.Start("explorer.exe", "\"" + listViewResult.SelectedItems[0].SubItems[0].Text + "\"");
                            // In this fallback the folder is still opened even though the file is
                            // gone, and the message explains why no file is highlighted.
                            toolStripStatusLabel2.Text = "選択したファイルが存在しません。";
                            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                        }
                    }
                    else
                    {
                        // When the folder itself is missing nothing is launched; only the status
                        // bar reports it.
                        toolStripStatusLabel2.Text = "選択したフォルダーが存在しません。";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Process.Start or the existence checks go to the status bar
                // rather than a dialog, with the tooltip mirroring the text.
                toolStripStatusLabel2.Text = ex.Message;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
        }

        /// <summary>
        /// 検索結果画面　コンテキストメニュー　開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemResult_OpenFile_Click(object sender, EventArgs e)
        {
            // Delegates to OpenResultFile, so this menu item and any other caller share one code
            // path.
            OpenResultFile();
        }


        /// <summary>
        /// 検索結果画面　コンテキストメニュー　プログラムから開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemResult_OpenFileAs_Click(object sender, EventArgs e)
        {
            // Delegates to OpenResultFileAs, which chooses the program to open the selected result
            // with.
            OpenResultFileAs();
        }

        /// <summary>
        /// Only raises the break flag. PrintFileThread checks it at the top of each loop pass, so
        /// the file already handed to its print handler finishes before the loop stops.
        /// </summary>
        private void MenuItemResult_PrintFileBreak_Click(object sender, EventArgs e)
        {
            Setting.printingFileBreakFlag = true;
        }

        private void MenuItemResult_PrintFile_Click(object sender, EventArgs e)
        {
            // Printing is refused while a delete, save or clipboard copy is running, or while
            // another print is still going.
            if (Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag || Setting.printingFileFlag)
            {
                return;
            }

            // The printing flag is set before any other work. The break flag is cleared so that a
            // cancel request left over from a previous run does not stop this run at its first
            // file.
            Setting.printingFileFlag = true;
            Setting.printingFileBreakFlag = false;

            // Folder rows are dropped from the selection here, so that the count below
            // covers files only.
            FilesOnlySelection();

            // This is checked after FilesOnlySelection, so a selection made only of folder rows
            // counts as empty. Each early return from here on resets printingFileFlag, or later
            // print requests would be refused at the guard above.
            if (listViewResult.SelectedItems.Count == 0)
            {
                toolStripStatusLabel2.Text = "印刷するファイルが選択されていません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                Setting.printingFileFlag = false;
                return;
            }

            // The user confirms before anything is sent to a printer. Cancel resets both flags and
            // leaves printFileNames untouched.
            if (CustomMsgBox.Show(this, "印刷を行います。よろしいですか？",
                "EasyFNSearch", MessageBoxButtons.OKCancel, true) == DialogResult.Cancel)
            {
                Setting.printingFileFlag = false;
                Setting.printingFileBreakFlag = false;
                return;
            }

            // The path list is rebuilt on the UI thread before the worker starts, and the worker
            // only reads it by index. For example, folder "C:\Docs\" and name "a.txt" give
            // "C:\Docs\a.txt".
            this.printFileNames.Clear();
            for (int i = 0; i < listViewResult.SelectedItems.Count; i++)
            {
                this.printFileNames.Add(listViewResult.SelectedItems[i].SubItems[0].Text + listViewResult.SelectedItems[i].SubItems[1].Text);
            }

            //印刷開始
            if (this.printThread != null && this.printThread.IsAlive)
            {
                // A previous print thread that is still alive is aborted. The UI thread then pumps
                // messages until that thread ends, so two workers never walk printFileNames at
                // once.
                this.printThread.Abort();
                while (this.printThread.IsAlive)
                {
                    Application.DoEvents();
                }
            }

            // IsBackground is left at its default, so this is a foreground thread.
            this.printThread = new Thread(new ThreadStart(this.PrintFileThread));
            this.printThread.Start();
        }

        /// <summary>
        /// ファイル印刷を行うスレッド
        /// </summary>
        public void PrintFileThread()
        {
            // Status updates go through this delegate and Invoke, so the label is only touched on
            // the UI thread. Each Invoke blocks the worker until the UI thread has run
            // SetStatusText.
            SetStatusTextDelegate dlgt = new SetStatusTextDelegate(SetStatusText);
            StringBuilder sb = new StringBuilder();
            // printCount counts only files whose print process started without an exception. It is
            // compared with the list size at the end to choose the summary message.
            this.printCount = 0;

            //for文
            for (int i = 0; i < this.printFileNames.Count; i++)
            {
                Application.DoEvents();
                // The builder is reused for each file by resetting its length. The second of five
                // files shows a progress text with "(2/5)".
                sb.Length = 0;
                this.Invoke(dlgt, sb.Append("対象ファイルを印刷中です(").Append(i + 1).Append("/").Append(this.printFileNames.Count).Append(")…").ToString());

                // The break request is checked before each file is started. On a break the list is
                // cleared and both flags are reset, and the method returns before the summary, so
                // the interruption message is the last status shown.
                if (Setting.printingFileBreakFlag)
                {
                    //中断
                    this.printFileNames.Clear();
                    this.Invoke(dlgt, "印刷処理が中断されました。");
                    Setting.printingFileBreakFlag = false;
                    Setting.printingFileFlag = false;
                    return;
                }
                try
                {
                    //印刷処理
                    ProcessStartInfo pi = new ProcessStartInfo();
                    // ProcessStartInfo.Verbs reports the shell verbs registered for the file's
                    // type. A file type with no print verb is skipped by the continue below,
                    // without being counted.
                    pi.FileName = this.printFileNames[i];
                    String[] verbs = pi.Verbs;
                    bool printable = false;
                    for (int j = 0; j < verbs.Length; j++)
                    {
                        // The verb is lowered before the comparison, so "Print" and "PRINT" also
                        // match.
                        if (verbs[j].ToLower() == "print")
                        {
                            printable = true;
                            break;
                        }
                    }
                    if (!printable) continue;

                    // The print verb makes the registered handler print the file. The no-window
                    // and hidden settings ask that handler not to show a window, though the
                    // handler decides in the end.
                    pi.Verb = "print";
                    pi.CreateNoWindow = true;
                    pi.WindowStyle = ProcessWindowStyle.Hidden;

                    using Process p = Process.Start(pi);
                    // Waiting for the handler process means files are printed one at a time, in
                    // order. Start returns null when a handler that is already running takes the
                    // file, and there is nothing to wait for.
                    p?.WaitForExit(); //処理後、戻ってくるのを待つ。

                    // Reached only when the start and wait finished without an exception. Skipped
                    // and failed files leave the count below the list size.
                    this.printCount++;
                }
                catch (Exception ex)
                {
                    // A failure on one file is only written to the debug output, and the loop goes
                    // on with the next file.
                    Debug.Print(DateTime.Now.ToString() + " 印刷実行 " + ex.Message);
                }

            }

            string message;
            // Equality is tested first. All files printed clears the status, none printed gives a
            // failure message, and anything between gives a partial message. Three files with two
            // printable end with printCount 2 and the partial message. An empty list gives 0 == 0,
            // which clears the status.
            if (printCount == printFileNames.Count)
            {
                message = "";
            }
            else if (printCount == 0)
            {
                message = "選択したファイルは印刷できませんでした。";
            }
            else
            {
                message = "選択したファイルのいくつかは印刷できませんでした。";
            }

            // The summary is shown before printFileNames is cleared and the flag is reset. The
            // next print can start only once the flag is false.
            this.Invoke(dlgt, message);
            this.printFileNames.Clear();
            Setting.printingFileFlag = false;

        }

        /// <summary>
        /// Target of the worker's Invoke calls, so it always runs on the UI thread. The tooltip
        /// copy lets text too long for the label be read on hover.
        /// </summary>
        private void SetStatusText(string str)
        {
            toolStripStatusLabel2.Text = str;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
        }

        private void MenuItemResult_DeleteFile_Click(object sender, EventArgs e)
        {
            //ファイルを削除
            DeleteResultFile("");
        }

        private void MenuItemResult_Property_Click(object sender, EventArgs e)
        {
            // Delegates to ShowPropertyDialog for the selected result.
            ShowPropertyDialog();
        }

        /// <summary>
        /// コンテキストメニュー　ファイル名を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemResult_RenameFile_Click(object sender, EventArgs e)
        {
            // Renaming is refused while a search, delete, save or clipboard copy is in progress.
            if ((Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag))
            {
                return;
            }

            RenameResultFile();
        }

        /// <summary>
        /// The clipboard monitor is locked before the busy check, so both the early return and the
        /// normal path have to unlock it, as each one does.
        /// </summary>
        private void BulkRenameFile()
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            LockClipboardMonitor();

            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                UnLockClipboardMonitor();
                return;
            }

            using FormRename frmRename = new FormRename();
            // The dialog is modal, and the using declaration disposes it once it closes and the
            // method ends.
            frmRename.ShowDialog(this);

            UnLockClipboardMonitor();
        }

        //---------------------------------------------
        /// <summary>
        /// コンテキストメニュー　フォルダーを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_Open_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the result list, only a single selected folder is opened. With no
                // selection or several selected rows nothing is done.
                if (listViewFolder.SelectedItems.Count == 1)
                {
                    if (Directory.Exists(listViewFolder.SelectedItems[0].SubItems[0].Text))
                    {
                        // The path is quoted so that folders with spaces reach Explorer as one
                        // argument.
                        Process.Start("explorer.exe", "\"" + listViewFolder.SelectedItems[0].SubItems[0].Text + "\"");
                    }
                    else
                    {
                        toolStripStatusLabel2.Text = "選択したフォルダが存在しません。";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabel2.Text = ex.Message;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
        }

        /// <summary>
        /// コンテキストメニュー　切り取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_Cut_Click(object sender, EventArgs e)
        {
            // Cut is copy followed by remove. The order matters: removing first would leave no
            // selection for the copy to read.
            CopyFolderNamesToClipboard();
            RemoveFolderNames();
        }

        /// <summary>
        /// コンテキストメニュー　コピーする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_Copy_Click(object sender, EventArgs e)
        {
            CopyFolderNamesToClipboard();
        }

        /// <summary>
        /// コンテキストメニュー　貼り付ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_Paste_Click(object sender, EventArgs e)
        {
            // Delegates to PasteFolderNamesFromClipboard, which takes the folder names from the
            // clipboard.
            PasteFolderNamesFromClipboard();
        }

        /// <summary>
        /// コンテキストメニュー　フォルダーを追加する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_AddNew_Click(object sender, EventArgs e)
        {
            // The menu item and the add button both go through AddFolderName.
            AddFolderName();
        }

        /// <summary>
        /// コンテキストメニュー　リストから外す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemFolder_Remove_Click(object sender, EventArgs e)
        {
            RemoveFolderNames();
        }

        /// <summary>
        /// キー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewFolder_KeyDown(object sender, KeyEventArgs e)
        {

            // The Delete key only takes folders off the list; nothing on disk is touched.
            if (e.KeyCode == Keys.Delete)
            {
                RemoveFolderNames();
            }
        }

        /// <summary>
        /// 選択しているフォルダ一覧から選択しているフォルダを削除する
        /// </summary>
        private void RemoveFolderNames()
        {
            if (listViewFolder.SelectedItems.Count == 0)
            {
                return;
            }

            // Items are removed from the end backwards, because SelectedItems shrinks on each
            // removal. With three selected, removing index 0 first would shift the rest down and
            // skip one.
            for (int i = listViewFolder.SelectedItems.Count - 1; i >= 0; i--)
            {
                listViewFolder.SelectedItems[i].Remove();
            }
        }

        private void ButtonAddFromIE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only opens a plain Explorer window; this method adds no folder itself.
                Process.Start("explorer.exe");
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, a failure is shown in a message box rather than in
                // the status bar.
                CustomMsgBox.Show(this, ex.Message, "EasyFNSearch", MessageBoxButtons.OK, true);
            }
        }

        /// <summary>
        /// フォルダの追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddFolder_Click(object sender, EventArgs e)
        {
            AddFolderName();
        }

        //フォルダを追加するメソッド
        private void AddFolderName()
        {
            // A wait message is shown while the folder dialog is built, since it can take time to
            // appear.
            toolStripStatusLabel2.Text = "しばらくお待ちください...";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            String initFolder = folderBrowserDialog1.SelectedPath;
            // A remembered path that no longer exists is reset to empty so the dialog does not
            // start at a missing folder. An empty path is left as it is.
            if (!string.IsNullOrEmpty(initFolder) && !Directory.Exists(initFolder))
            {
                folderBrowserDialog1.SelectedPath = "";
            }

            string selectFolderPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                selectFolderPath = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                // On cancel the wait message is cleared and focus goes back to the form, and
                // nothing is added.
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                this.Select();
                return;
            }

            //フォルダのパス文字列　を追加する
            PasteFolderNames(new string[] { selectFolderPath });
            // Once PasteFolderNames has added the chosen path, focus is returned to the form, as
            // on the cancel path.
            this.Select();
        }

        private void ButtonRemoveFolder_Click(object sender, EventArgs e)
        {
            RemoveFolderNames();
        }






        private void MenuItemFile_Popup(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            // The CSV save item is enabled only when there are results. MenuItemSaveCSV_Click
            // checks the count again, so the item's state is not the only guard.
            if (listViewResult.Items.Count == 0)
            {
                menuItemSaveCSV.Enabled = false;
            }
            else
            {
                menuItemSaveCSV.Enabled = true;
            }
        }

        private void MenuItemEdit_Popup(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            // Clears the status, then MenuItemEditDisplay sets up the Edit menu's items each time
            // it opens.
            MenuItemEditDisplay();
        }

        private void MenuItemTool_Popup(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            // Clears the status, then MenuItemToolDisplay sets up the Tool menu's items each time
            // it opens.
            MenuItemToolDisplay();
        }

        private void MenuItemHelp_Popup(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
        }

        private void ContextMenuEdit_Popup(object sender, CancelEventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            ContextMenuEditDisplay();
        }


        private void ContextMenuResult_Popup(object sender, CancelEventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // While busy, including while files are being dragged, the result menu's items are
            // removed and the opening is cancelled, so no menu appears.
            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag || Setting.draggingFileFlag)
            {
                contextMenuResult.Items.Clear();
                e.Cancel = true;
                return;
            }

            // ContextMenuResultDisplay fills the menu each time it opens, which is why the busy
            // path above can simply clear it.
            ContextMenuResultDisplay();

        }


        private void ContextMenuFolder_Popup(object sender, CancelEventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Here the opening is not cancelled; the folder menu is only emptied while busy.
            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                contextMenuFolder.Items.Clear();
                return;
            }

            ContextMenuFolderDisplay();
        }

        private void ButtonSearchStart_Click(object sender, EventArgs e)
        {
            // A search is refused while file sizes are being summed, all files are being selected,
            // or a delete, save or clipboard copy is running.
            if (Setting.summingFileSizeFlag || Setting.selectingAllFileFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            buttonSearchStart.Enabled = false;
            buttonSearchStart.BackColor = Setting.ColorDisable;
            buttonSearchBreak.Enabled = true;
            buttonSearchBreak.BackColor = Setting.ColorBreak;
            Setting.searchingFlag = true;
            Setting.searchBreak = false;
            // validatingInput makes the Leave handlers ignore focus changes while the UI is
            // disabled. lastFocusedControl therefore keeps the control the user was in, and
            // ResumeFocus can return to it.
            validatingInput = true;

            DisableUI();

            //平常時だったら（検索していないときは）リストビューアイテムの移動
            MoveItemsToSearchList();

            //検索処理
            if (Search() == false)
            {
                //全フォルダーの捜査終了後

                if (toolStripStatusLabel1.Text != "")
                {
                    //中断を失敗したときはタイマーはそのまま
                    //中断されていないときはタイマーを止める
                    toolStripStatusLabelRotate.Width = 0;
                    // Setting.findTotalCount is checked only inside this branch, so the no-match
                    // message appears only when the finish label is also set.
                    MakeStatusLabel1("検索終了");
                    if (Setting.findTotalCount == 0)
                    {
                        toolStripStatusLabel2.Text = "該当するファイルがありませんでした";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                }

                //元のリストビューを復帰する
                SaveTextAndRestoreFromSearchList();

                // Clean-up runs only when Search returns false. When it returns true, the buttons,
                // flags and disabled UI are left as set above.
                buttonSearchStart.Enabled = true;
                buttonSearchStart.BackColor = Setting.ColorStart;
                buttonSearchBreak.Enabled = false;
                buttonSearchBreak.BackColor = Setting.ColorDisable;
                Setting.searchingFlag = false;

                // Runs after searchingFlag is cleared, so the size summary sees the search as
                // finished.
                CalcSelectedFileSize();

                // EnableUI must come before ResumeFocus, because ResumeFocus returns without
                // focusing a disabled control.
                EnableUI();
                ResumeFocus();
                // validatingInput is cleared last, so any Leave events raised while focus is moved
                // back are still ignored.
                validatingInput = false;
            }
        }

        /// <summary>
        /// 中断ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSearchBreak_Click(object sender, EventArgs e)
        {
            // The break button is disabled at once so repeated clicks do nothing while the search
            // winds down.
            buttonSearchBreak.Enabled = false;
            
            toolStripStatusLabel2.Text = "検索を中断しています。しばらくお待ちください…";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            Setting.commentAfterSearch = "";
            // The search worker sees the flag before its next entry; DoEvents lets the status text
            // paint meanwhile.
            Setting.searchBreak = true;  //BackgroundWorkerを使わないので、DoEventsする

            // DoEvents lets the new status text paint before control returns to the running search
            // loop.
            Application.DoEvents();
        }

        /// <summary>
        /// 元あったフォーカスを戻す
        /// </summary>
        private void ResumeFocus()
        {
            // Nothing happens when no control was recorded, or when the recorded one is now
            // disabled or hidden.
            if (lastFocusedControl == null)
            {
                return;
            }

            if (lastFocusedControl.Enabled == false ||
                lastFocusedControl.Visible == false)
            {
                return;
            }

            lastFocusedControl.Focus();

            // The combo box is recognised by its Name and cast directly, so a control with that
            // name must be a ComboBox. The caret is put at the end of its text with nothing
            // selected.
            if (lastFocusedControl.Name == "comboBoxStr")
            {
                ComboBox cb = (ComboBox)lastFocusedControl;
                cb.SelectionStart = cb.Text.Length;
                cb.SelectionLength = 0;
            }
            else
            {
                // Other TextBox controls get the same caret placement. Controls of any other type
                // only receive focus.
                TextBox tb = lastFocusedControl as TextBox;
                if (tb != null)
                {
                    tb.SelectionStart = tb.Text.Length;
                    tb.SelectionLength = 0;
                }
            }
        }

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 holds the result list and tab 1 the folder list, and each gets focus when its
            // tab is chosen. Any other index changes nothing.
            if (tabControl1.SelectedIndex == 0)
            {
                listViewResult.Select();
                listViewResult.Focus();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                listViewFolder.Select();
                listViewFolder.Focus();
            }
        }

        /// <summary>
        /// Initialize時にイベント登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color clrText = Color.Black;
            Color indigo = Color.Indigo;
            Color clrBack = SystemColors.Control;
            Color white = Color.White;

            SolidBrush brText;
            SolidBrush brBack;

            // Tab 0 is drawn with black text on the system control colour; every other tab gets
            // indigo text on white.
            if (e.Index == 0)
            {
                brText = new SolidBrush(clrText);
                brBack = new SolidBrush(clrBack);
            }
            else
            {
                brText = new SolidBrush(indigo);
                brBack = new SolidBrush(white);
            }

            // The whole tab rectangle is painted first, so the text is drawn on a solid
            // background.
            e.Graphics.FillRectangle(brBack, e.Bounds);

            //タブページのテキストの配置を調整
            StringFormat f = new StringFormat();
            // The rectangle is converted to floats for DrawString. Only horizontal alignment is
            // set, so the line stays at the default top alignment within the tab.
            RectangleF rect = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

            //テキストを中央揃え
            f.Alignment = StringAlignment.Center;

            //テキストの描画
            e.Graphics.DrawString(
                        tabControl1.TabPages[e.Index].Text,
                        tabControl1.Font,                           //表示に使用するフォント
                        brText,                                     //表示に使用するブラシ
                        rect,                                       //表示に使用する四角
                        f);                                         //文字の配置

            // Both brushes and the StringFormat are created on each paint, so they are disposed
            // here each time.
            brText.Dispose();
            brBack.Dispose();
            f.Dispose();
        }

        /// <summary>
        /// ドラッグ＆ドロップ（ファイルを持ってきた時点で呼び出される）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewFolder_DragEnter(object sender, DragEventArgs e)
        {
            // Only Explorer-style file drops are accepted, as a copy. Any other data shows the
            // no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ドラッグアンドドロップ（ファイルを離した時点で呼び出される）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListViewFolder_DragDrop(object sender, DragEventArgs e)
        {
            // A drop is ignored while a delete or a clipboard copy is running.
            if (Setting.deletingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }
            // copyingToClipboardFlag serves as the busy marker for the paste. Other handlers that
            // check it refuse to run until it is cleared.
            Setting.copyingToClipboardFlag = true;
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Data that is not a file drop returns here with copyingToClipboardFlag still set, so
            // later drops and copies keep being refused.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                this.Select();
                return;
            }

            //ドロップされたファイルやディレクトリのパスを取得する
            string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

            //フォルダの一覧で選択状態になっている項目の選択状態を解除する
            listViewFolder.SelectedItems.Clear();

            //フォルダのパスをリストビューに追加（複数フォルダが来ることを想定）
            PasteFolderNames(droppedFiles);

            this.Select();
            // The flag is reset only on this path, once PasteFolderNames has returned.
            Setting.copyingToClipboardFlag = false;
            return;
        }

        private void MenuItemVersion_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Uses the same lock, check and unlock pattern as the other modal dialogs.
            LockClipboardMonitor();

            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                UnLockClipboardMonitor();
                return;
            }

            FormVersion frmV = new FormVersion();
            frmV.ShowDialog(this);

            UnLockClipboardMonitor();
        }

        private void MenuItemUsage_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // A single help window is kept in Setting.formUsage. On first use its text is read as
            // UTF-8 from the embedded resource named after the assembly plus ".Usage.txt". Later
            // clicks restore the window if it is minimized and bring it forward instead of
            // creating another.
            if (Setting.formUsage == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                using StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".Usage.txt"), Encoding.UTF8);
                Setting.formUsage = new FormUsage(reader.ReadToEnd());
                Setting.formUsage.Show();
            }
            else
            {
                if (Setting.formUsage.WindowState == FormWindowState.Minimized)
                {
                    Setting.formUsage.WindowState = FormWindowState.Normal;
                }
                Setting.formUsage.Select();
            }
        }

        private void MenuItemAboutSearchStr_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Works like the usage window, using Setting.formAboutSearchStr and the resource
            // ending in ".AboutSearchStr.txt".
            if (Setting.formAboutSearchStr == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                using StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".AboutSearchStr.txt"), Encoding.UTF8);
                Setting.formAboutSearchStr = new FormAboutSearchStr(reader.ReadToEnd());
                Setting.formAboutSearchStr.Show();
            }
            else
            {
                if (Setting.formAboutSearchStr.WindowState == FormWindowState.Minimized)
                {
                    Setting.formAboutSearchStr.WindowState = FormWindowState.Normal;
                }
                Setting.formAboutSearchStr.Select();
            }
        }

        private void MenuItemOption_Click(object sender, EventArgs e)
        {
            // The menu item and the option button share ShowFormOption.
            ShowFormOption();
        }

        private void ShowFormOption() 
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            LockClipboardMonitor();

            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                UnLockClipboardMonitor();
                return;
            }

            using FormOption frmOption = new FormOption();
            frmOption.ShowDialog(this);

            UnLockClipboardMonitor();
        }

        private void ButtonOptionOpen_Click(object sender, EventArgs e)
        {
            ShowFormOption();
        }

        private void ButtonErrorLog_Click(object sender, EventArgs e)
        {
            DisplayErrorLog();
        }

        private void MenuItemDisplayErrorLog_Click(object sender, EventArgs e)
        {
            DisplayErrorLog();
        }

        private void DisplayErrorLog()
        {
            // With no recorded errors the method returns before the clipboard monitor is locked,
            // so no unlock is needed on that path.
            if (Setting.ErrorList.Count == 0)
            {
                return;
            }
            LockClipboardMonitor();

            if (Setting.searchingFlag || Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                UnLockClipboardMonitor();
                return;
            }

            FormErrorList frmE = new FormErrorList();
            frmE.ShowDialog(this);

            UnLockClipboardMonitor();
        }

        private void MenuItemContext_MoveGroup_Click(object sender, EventArgs e)
        {
            MoveGroupName();
        }

        private void MenuItemMoveGroupName_Click(object sender, EventArgs e)
        {
            MoveGroupName();
        }

        /// <summary>
        /// グループ名を移動する（途中でフォーカス移動されないようにすること）
        /// </summary>
        private void MoveGroupName()
        {
            // Re-entry guard: a second call while the first is still inside returns at once.
            if (this.folderGroupEventFlag)
            {
                return;
            }

            // The flag stays set while the dialog is open and the group controls are refilled, so
            // any handler that checks folderGroupEventFlag can tell an update is in progress.
            this.folderGroupEventFlag = true;

            //ドロップリストの値をリストビューに復帰する
            OneFolderGroupFromListView(Setting.folderGroupIndexCurrent);

            using FormMoveGroup frmMove = new FormMoveGroup();
            frmMove.ShowDialog();

            //ドロップリストの値をリストビューに復帰する
            OneFolderGroupToListView(Setting.folderGroupIndexCurrent);
            // The group drop list is emptied and rebuilt from scratch rather than edited in place.
            comboBoxGroupName.Items.Clear();
            comboBoxGroupName.Text = "";
            SetGroupNameDropList(false);
            this.toolTipGroupName.SetToolTip(comboBoxGroupName, comboBoxGroupName.Text);
            // The group number is shown 1-based, so index 0 is shown as "1".
            textBoxGroupNumber.Text = $"{Setting.folderGroupIndexCurrent + 1}";

            SetTabName();

            // Focus goes to the group name box with the caret after its last character.
            comboBoxGroupName.Focus();
            comboBoxGroupName.Select(comboBoxGroupName.Text.Length, 0);

            // Cleared last so that events raised by the refresh above still see the guard.
            this.folderGroupEventFlag = false;
        }

        private void MenuItemSaveCSV_Click(object sender, EventArgs e)
        {
            // Saving is refused while a delete, another save or a clipboard copy is running.
            if (Setting.deletingFileFlag || Setting.savingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            Setting.savingFileFlag = true;

            string fileName;

            // SaveFileDialogクラスのインスタンスを作成
            using SaveFileDialog sfd = new SaveFileDialog();
            // The dialog starts in the folder used for the previous save.
            sfd.InitialDirectory = Setting.saveCSV_Folder;
            sfd.Title = "検索結果を保存";
            sfd.Filter = "CSVファイル (*.CSV)|*.CSV|すべてのファイル (*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = false;

            //ダイアログを表示する
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
            }
            else
            {
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.savingFileFlag = false;
                return;
            }

            // The folder is remembered as soon as a file is chosen, even if the extension check
            // below then refuses the save.
            Setting.saveCSV_Folder = Path.GetDirectoryName(fileName);

            // The extension is compared in upper case, so "result.csv" passes and "result.txt" is
            // refused without writing anything.
            if (Path.GetExtension(fileName).ToUpper() != ".CSV")
            {
                CustomMsgBox.Show(this, "ファイルの拡張子がCSVではないので、保存しませんでした。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                Setting.savingFileFlag = false;
                return;
            }

            // The empty-result check comes after the dialog, and each early return resets
            // savingFileFlag.
            if (listViewResult.Items.Count == 0)
            {
                CustomMsgBox.Show(this, "検索結果がないので、保存しませんでした。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                Setting.savingFileFlag = false;
                return;
            }

            try
            {
                // CSVファイルに書き込むときに使うEncoding
                System.Text.Encoding enc = System.Text.Encoding.UTF8;

                // ファイルを開く
                using (StreamWriter sw = new StreamWriter(fileName, false, enc))
                {

                    // StreamWriter with Encoding.UTF8 starts the new file with a byte order mark.
                    // Each header is wrapped in double quotes, with a comma between fields and
                    // none after the last, so headers A and B give "A","B" and then CRLF.
                    for (int i = 0; i < Setting.resultColumnHeaderNames.Length; i++)
                    {
                        // データを書き込む
                        sw.Write("\"");
                        sw.Write(Setting.resultColumnHeaderNames[i]);
                        sw.Write("\"");
                        if (i < Setting.resultColumnHeaderNames.Length - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write("\r");
                    sw.Write("\n");

                    //リストビューの中身の順番
                    foreach (ListViewItem item in listViewResult.Items)
                    {
                        // データを書き込む
                        for (int i = 0; i < item.SubItems.Count; i++)
                        {
                            // データを書き込む
                            sw.Write("\"");
                            // Rows are written in the list's current display order, so a sort made
                            // by a column click carries into the file. Each row writes all of its
                            // own subitems, with the same quoting and separators as the header.
                            sw.Write(item.SubItems[i].Text);
                            sw.Write("\"");
                            if (i < item.SubItems.Count - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.Write("\r");
                        sw.Write("\n");
                    }
                }
                // The success message is shown only when the whole file was written without an
                // exception.
                toolStripStatusLabel2.Text = "検索結果を保存しました。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            catch (Exception ex)
            {
                // A failed write reports the exception text in a message box and clears the
                // status.
                CustomMsgBox.Show(this, "検索結果の保存に失敗しました。" + "\r\n\r\n" + ex.Message,
                    "EasyFNSearch", MessageBoxButtons.OK, true);
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            // Reached after both success and a caught failure, so the flag is always released once
            // the write has been tried.
            Setting.savingFileFlag = false;
        }

        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ComboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only mode index 0 shows the search-word options; any other mode hides them.
            if (comboBoxMode.SelectedIndex == 0)
            {
                SearchWordOptionShow(true);
            }
            else
            {
                SearchWordOptionShow(false);
            }
        }

        private void TextBoxSize_TextChanged(object sender, EventArgs e)
        {
            // The computed size display is cleared whenever the size text changes, so it never
            // shows a value for old input.
            labelFileSizeDisplay.Text = "";
        }

        private void TextBoxSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter records this box as the focus target and then clicks the start button.
            // ResumeFocus can bring the caret back here after the search.
            if (e.KeyCode == Keys.Return)
            {
                lastFocusedControl = textBoxSize;
                buttonSearchStart.PerformClick();
            }
        }

        private void TextBoxSize_Leave(object sender, EventArgs e)
        {
            // While a search is starting, the Leave event must not overwrite the recorded control.
            if (validatingInput)
            {
                return;
            }
            lastFocusedControl = textBoxSize;
        }

        private void TextBoxRange_TextChanged(object sender, EventArgs e)
        {
            // Same as the size box: the range display is cleared on any edit.
            labelRange.Text = "";
        }

        private void TextBoxRange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same as the size box: Enter records this box and starts the search.
                lastFocusedControl = textBoxRange;
                buttonSearchStart.PerformClick();
            }
        }

        private void TextBoxRange_Leave(object sender, EventArgs e)
        {
            if (validatingInput)
            {
                return;
            }
            // Same as the size box: the Leave event is ignored while a search is starting.
            lastFocusedControl = textBoxRange;
        }

        private void ComboBoxSizeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A unit change invalidates the shown size in the same way as a text change.
            labelFileSizeDisplay.Text = "";
        }

        private void ComboBoxRangeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With condition index 1, unit index 0 is not allowed and is changed to 1. That change
            // raises this event again, but the second pass sees unit 1 and does not loop.
            if (comboBoxCondition.SelectedIndex == 1 && comboBoxRangeUnit.SelectedIndex == 0)
            {
                comboBoxRangeUnit.SelectedIndex = 1;
            }
            labelRange.Text = "";
        }

        private void ListViewFolder_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 検索中はソート変更できないようにする（データが入れ替わって捜査が中断してしまう）
            if (Setting.searchingFlag) return;

            // The folder list cycles None to Ascending, then between Descending and Ascending, and
            // never returns to None. The header gets a triangle showing the direction.
            var header = Setting.folderColumnHeaderName;

            //▲ソート(Ascending)で表示
            //▼ソート(Descending)で表示
            if (Setting.folderColumnSortOrder == SortOrder.None)
            {
                Setting.folderColumnSortOrder = SortOrder.Ascending;                    // ソートの向きを逆にする
                listViewFolder.Columns[0].Text = header + " △";                         // ヘッダーに方向を示す文字列を追加
            }
            else if (Setting.folderColumnSortOrder == SortOrder.Ascending)
            {
                Setting.folderColumnSortOrder = SortOrder.Descending;                   // ソートの向きを逆にする
                listViewFolder.Columns[0].Text = header + " ▽";                         // ヘッダーに方向を示す文字列を追加
            }
            else if (Setting.folderColumnSortOrder == SortOrder.Descending)
            {
                Setting.folderColumnSortOrder = SortOrder.Ascending;                    // ソートの向きを逆にする
                listViewFolder.Columns[0].Text = header + " △";                         // ヘッダーに方向を示す文字列を追加
            }

            // The list view's own Sorting property is used, so the folder list is ordered by item
            // text.
            listViewFolder.Sorting = Setting.folderColumnSortOrder;     // ソートする
        }

        private void ListViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 検索中はソート変更できないようにする（データが入れ替わって捜査が中断してしまう）
            if (Setting.searchingFlag || Setting.editingFilenameFlag) return;

            int col = e.Column;

            //▲ソート(Ascending)で表示
            //▼ソート(Descending)で表示
            if (Setting.resultColumnSortOrders[col] == SortOrder.None)
            {
                Setting.resultColumnSortOrders[col] = SortOrder.Ascending;                                      // ソートの向きを逆にする
                listViewResult.Columns[col].Text = Setting.resultColumnHeaderNames[col] + " △";                 // ヘッダーに方向を示す文字列を追加
            }
            else if (Setting.resultColumnSortOrders[col] == SortOrder.Ascending)
            {
                Setting.resultColumnSortOrders[col] = SortOrder.Descending;                                     // ソートの向きを逆にする
                listViewResult.Columns[col].Text = Setting.resultColumnHeaderNames[col] + " ▽";                 // ヘッダーに方向を示す文字列を追加
            }
            else if (Setting.resultColumnSortOrders[col] == SortOrder.Descending)
            {
                Setting.resultColumnSortOrders[col] = SortOrder.Ascending;                                      // ソートの向きを逆にする
                listViewResult.Columns[col].Text = Setting.resultColumnHeaderNames[col] + " △";                 // ヘッダーに方向を示す文字列を追加
            }

            // All other columns go back to None with a plain header. If column 2 was ascending and
            // column 3 is clicked, column 3 becomes ascending and column 2 loses its triangle.
            for (int i = 0; i < listViewResult.Columns.Count; i++)
            {
                if (i != col)
                {
                    Setting.resultColumnSortOrders[i] = SortOrder.None;
                    listViewResult.Columns[i].Text = Setting.resultColumnHeaderNames[i];
                }
            }

            // A new comparer is made on each click with the column and its direction, and Sort
            // applies it to the items at once.
            listViewResult.ListViewItemSorter = new ListViewItemComparer(col, Setting.resultColumnSortOrders[col]);     // 自作クラスでソートをかける
            listViewResult.Sort();     // ソートする
        }

        private void ListViewResult_Scroll(object sender, ScrollEventArgs e)
        {
            if (Setting.searchingFlag)
            {
                return;
            }

            // While a name edit is open, scrolling moves focus to the list, away from the edit
            // box. fileRenameCanceled is set to false first, so it reads false when the edit ends.
            if (Setting.editingFilenameFlag)
            {
                fileRenameCanceled = false;
                listViewResult.Select();
                listViewResult.Focus();
            }
        }
    }
}
