/*
 * Drives the search-result list: a timer-based click tracker that tells double-clicks (open) from
 * slow second clicks (inline rename), file drags, size totals, opening, deleting and clipboard
 * copy and paste. The Setting flags act as busy markers. Each operation sets its flag on entry and
 * clears it on exit, and the other handlers check these flags before doing work. MouseDown and
 * DoubleClickTimer_Tick share clickCount, interClickTime and prevSelectedIndex, and the tick is
 * what calls RenameResultFile. Renaming runs in two phases: RenameResultFile places and shows
 * textBoxRename, Enter or Esc in the box moves focus back to the list, and the resulting Leave
 * runs RenameResultFileLeave, whose every path ends in FileEditEnd. A row whose column 1 is empty
 * is treated as a folder row, and a file's full path is column 0 followed directly by column 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EasyFNSearch
{
    public partial class Form1 : Form
    {
        // フォーム、コントロールイベント
        #region Event_Form1Control

        // Resultマウスダウン
        private void ListViewResult_MouseDown(object sender, MouseEventArgs e)
        {
            // なし、広い所はクリックしても何もしない
            if (!listViewResult.ClientRectangle.Contains(e.Location))
            {
                // A press outside the list's client rectangle ends any pending click sequence, so
                // the next click starts counting from one.
                doubleClickTimer.Stop();
                clickCount = 0;
                interClickTime = 0;

                return;
            }

            // カーソル位置にいるアイテムを取得し、その選択状態も取得して記憶する
            if (listViewResult.SelectedItems.Count == 1)
            {
                // The timer tick compares the selection at that later moment with this value, so a
                // rename can only start when the same single row is still selected.
                prevSelectedIndex = listViewResult.SelectedIndices[0];
            }
            else
            {
                // -1 never equals a real index, so an empty or multiple selection can never lead
                // to a rename.
                prevSelectedIndex = -1;
            }

            // 主以外はなし
            if (e.Button != MouseButtons.Left)
            {
                // Any button other than the left one cancels the pending sequence, so a right
                // click between two left clicks cannot complete a double-click.
                doubleClickTimer.Stop();
                clickCount = 0;
                interClickTime = 0;

                return;
            }

            // 主クリック回数
            clickCount += 1;

            // 1回目
            if (clickCount == 1)
            {
                // 判定領域
                clickAllowableRect = new Rectangle(
                    e.X - SystemInformation.DoubleClickSize.Width / 2,
                    e.Y - SystemInformation.DoubleClickSize.Height / 2,
                    SystemInformation.DoubleClickSize.Width,
                    SystemInformation.DoubleClickSize.Height);

                // Stop then Start restarts the timer from zero for this press. The rectangle is
                // centred on the press using the system double-click size; with a 4×4 size and a
                // press at (100, 50) it spans X 98–101 and Y 48–51.
                doubleClickTimer.Stop();
                doubleClickTimer.Start();
            }
            // ダブルクリック
            else if (clickCount == 2 &&
                        clickAllowableRect.Contains(e.Location) &&
                        interClickTime < SystemInformation.DoubleClickTime &&
                        listViewResult.SelectedItems.Count != 0)
            {
                // ファイル名が空の行はフォルダーを開く
                if (listViewResult.SelectedItems[0].SubItems[1].Text == string.Empty)
                {
                    // A second press inside that rectangle, within the system double-click time
                    // and with something selected, counts as a double-click: a folder row opens
                    // its folder and a file row opens the selected files. clickCount then stays at
                    // 2 until the tick reaches limitTime, so a third quick press matches neither
                    // branch.
                    OpenResultFolder();
                }
                else
                {
                    OpenResultFile();
                }
            }
        }

        // Resultマウスアップ
        private void ListViewResult_MouseUp(
            object sender, MouseEventArgs e)
        {
            // When no size sum, select-all, delete or clipboard copy is running, the selected
            // total is recomputed. Otherwise the label shows placeholders during a search, or only
            // the stored total.
            if (!Setting.summingFileSizeFlag &&
                !Setting.selectingAllFileFlag &&
                !Setting.deletingFileFlag &&
                !Setting.copyingToClipboardFlag)
            {
                CalcSelectedFileSize();

                return;
            }

            if (Setting.searchingFlag)
            {
                labelSelectedBytes.Text = "選択 --- B / 合計 --- B";

                return;
            }

            labelSelectedBytes.Text =
                string.Format("選択 --- B / 合計 {0:#,0} B", Setting.totalResultFileSize);
        }

        // シングルクリック後の経過時間を計り、一定時間後にファイル名の編集を開始する
        private void DoubleClickTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds 100 to the elapsed count, so the count is in milliseconds only when
            // the timer's interval is 100.
            interClickTime += 100;

            // limitTime is the upper bound on any click sequence, including one that already
            // produced a double-click and left clickCount at 2.
            if (interClickTime >= Setting.limitTime)
            {
                doubleClickTimer.Stop();
                clickCount = 0;
                interClickTime = 0;
            }

            // A single press followed by no second press within the system double-click time is a
            // slow click. With a 500 ms double-click time and 100 ms ticks this fires on the fifth
            // tick. The reset above runs first in the same tick, so this branch is reached only
            // while limitTime is above the double-click time.
            if (clickCount == 1 &&
                interClickTime >= SystemInformation.DoubleClickTime)
            {
                doubleClickTimer.Stop();
                clickCount = 0;
                interClickTime = 0;

                // A rename starts only when no search, delete, save, copy or drag is running,
                // exactly one row is selected and it was already selected at the press, the row is
                // a file row, and the row has focus.
                if (!Setting.searchingFlag &&
                    !Setting.deletingFileFlag &&
                    !Setting.savingFileFlag &&
                    !Setting.copyingToClipboardFlag &&
                    !Setting.draggingFileFlag &&
                    listViewResult.SelectedItems.Count == 1 &&
                    listViewResult.SelectedIndices[0] == prevSelectedIndex &&
                    listViewResult.SelectedItems[0].SubItems[1].Text.Length > 0 &&
                    listViewResult.SelectedItems[0].Focused)
                {
                    // The list is repainted before the rename box is placed over it.
                    listViewResult.Invalidate();

                    RenameResultFile();
                }
            }
        }

        /// <summary>
        /// データ領域矩形からのドラッグ開始
        /// 右ボタンおよび左ボタンに対して有効とする
        /// </summary>
        private void ListViewResult_ItemDrag(
            object sender, ItemDragEventArgs e)
        {
            // Drags are ignored while a search is still filling the list.
            if (Setting.searchingFlag)
            {
                return;
            }

            // Starting a drag clears the click sequence, so the press that began the drag cannot
            // later start a rename from the timer.
            doubleClickTimer.Stop();
            clickCount = 0;
            interClickTime = 0;

            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            // Passing false keeps the helper from writing its own status. It returns false when
            // nothing is selected or none of the selected file rows point to an existing file.
            if (!CopySelectedFilesToDic(out Dictionary<ListViewItem, string> itemDic, false))
            {
                return;
            }

            // DoDragDrop blocks until the drop ends, and while this flag is set, KeyUp input is
            // swallowed and the timer will not start a rename.
            Setting.draggingFileFlag = true;

            string[] fnlist = new string[itemDic.Count];
            itemDic.Values.CopyTo(fnlist, 0);

            DataObject dataObject = new DataObject();
            dataObject.SetData(DataFormats.FileDrop, fnlist);

            // ドロップ効果の取得と、ドラッグ用フォルダー名の取得
            if (e.Button == MouseButtons.Left)
            {
                // A left-button drag offers only Copy, so the source files are never moved.
                listViewResult.DoDragDrop(dataObject, DragDropEffects.Copy);
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right-button drag offers every effect. Only when the target reports Move are
                // rows checked and removed, and only rows whose file no longer exists at its old
                // path.
                if (listViewResult.DoDragDrop(
                    dataObject, DragDropEffects.All) == DragDropEffects.Move)
                {
                    bool itemRemoved = false;
                    foreach (var item in itemDic.Keys)
                    {
                        if (!File.Exists(item.SubItems[0].Text + item.SubItems[1].Text))
                        {
                            // Rows are removed from the list while iterating the dictionary's
                            // keys, which is allowed because the dictionary itself is not changed.
                            listViewResult.Items.Remove(item);
                            itemRemoved = true;
                        }
                    }

                    if (itemRemoved)
                    {
                        // Totals are recomputed only when at least one row was removed.
                        CalcAllandSelectedFileSize();
                    }
                }
            }

            // The flag is cleared here for every outcome of the drop, including a cancel.
            Setting.draggingFileFlag = false;
        }

        // ドラッグの途中で左右両方のボタンが押された際にドラッグを終了する
        private void ListViewResult_QueryContinueDrag(object sender,
            QueryContinueDragEventArgs e)
        {
            // Bit 1 of KeyState is the left mouse button and bit 2 the right, so pressing both
            // during a drag cancels it.
            if ((e.KeyState & 1) > 0 && (e.KeyState & 2) > 0)
            {
                e.Action = DragAction.Cancel;
                // The flag is cleared at once here as well; ItemDrag clears it again after
                // DoDragDrop returns.
                Setting.draggingFileFlag = false;
            }
        }

        #endregion

        // 検索結果
        #region Event_SearchResult

        // 全体と選択されたファイルのサイズを合計する
        private void CalcAllandSelectedFileSize()
        {
            // While this flag is set, MouseUp and the arrow-key handler skip their own size
            // calculations.
            Setting.summingFileSizeFlag = true;

            // The shared total is rebuilt from every row. Column 3 holds sizes with thousands
            // separators and left padding, as written during a rename, so "    1,234" parses to
            // 1234. Rows with an empty size text count as zero.
            Setting.totalResultFileSize = 0L;
            long selectedSize = 0L;
            long size;
            foreach (ListViewItem item in listViewResult.Items)
            {
                if (!string.IsNullOrEmpty(item.SubItems[3].Text))
                {
                    size = long.Parse(item.SubItems[3].Text,
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands);
                    Setting.totalResultFileSize += size;
                    if (item.Selected)
                    {
                        selectedSize += size;
                    }
                }
            }

            // The label shows the selected sum first and the overall total second, both with
            // thousands separators.
            labelSelectedBytes.Text =
                string.Format("選択 {0:#,0} B / 合計 {1:#,0} B",
                selectedSize, Setting.totalResultFileSize);

            Setting.summingFileSizeFlag = false;
        }

        // 選択されたファイルのサイズを合計する
        private void CalcSelectedFileSize()
        {
            // Only the selected rows are summed; the overall total is taken from the value kept by
            // CalcAllandSelectedFileSize.
            Setting.summingFileSizeFlag = true;

            long selectedSize = 0L;
            foreach (ListViewItem item in listViewResult.SelectedItems)
            {
                if (!string.IsNullOrEmpty(item.SubItems[3].Text))
                {
                    selectedSize += long.Parse(item.SubItems[3].Text,
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands);
                }
            }

            // While searching, the stored total is not shown because rows are still being added,
            // so the total appears as dashes.
            if (Setting.searchingFlag)
            {
                labelSelectedBytes.Text =
                    string.Format("選択 {0:#,0} B / 合計 --- B", selectedSize);
            }
            else
            {
                labelSelectedBytes.Text =
                    string.Format("選択 {0:#,0} B / 合計 {1:#,0} B",
                    selectedSize, Setting.totalResultFileSize);
            }

            Setting.summingFileSizeFlag = false;
        }

        // 選択されたファイルを開く
        private void OpenResultFile()
        {
            // Every selected row is tried; folder rows are skipped and each file is opened on its
            // own.
            foreach (ListViewItem item in listViewResult.SelectedItems)
            {
                if (string.IsNullOrEmpty(item.SubItems[1].Text))
                {
                    continue;
                }

                string fn = item.SubItems[0].Text + item.SubItems[1].Text;
                // A file is opened only when CheckExtension accepts its path and the file still
                // exists. Missing files are passed over without a message.
                if (CheckExtension(fn) && File.Exists(fn))
                {
                    try
                    {
                        Process.Start(fn);
                    }
                    catch (Exception)
                    {
                        // A failure on one file sets the status message, and the loop still goes
                        // on with the remaining files.
                        toolStripStatusLabel2.Text = "開けないファイルがありました。";
                        toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                    }
                }
            }
        }

        // プログラムを選択して開く
        private void OpenResultFileAs()
        {
            // The "open with" dialog is offered only for exactly one selected row.
            if (listViewResult.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem lvi = listViewResult.SelectedItems[0];
            string fn = lvi.SubItems[0].Text + lvi.SubItems[1].Text;

            if (!CheckExtension(fn))
            {
                return;
            }

            if (!File.Exists(fn))
            {
                toolStripStatusLabel2.Text = "選択したファイルが存在しません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                return;
            }

            try
            {
                // RUNDLL32 calls the OpenAs_RunDLL entry of Shell32, which shows the shell's
                // program chooser for the path given after the comma.
                Process.Start("RUNDLL32.EXE", "Shell32.dll,OpenAs_RunDLL " + fn);
            }
            catch (Exception)
            {
                toolStripStatusLabel2.Text = "選択したファイルが開けません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
        }

        /// <summary>
        /// 検索結果のキー操作
        /// </summary>
        private void ListViewResult_KeyUp(
            object sender, KeyEventArgs e)
        {
            // While a file drag is running, key releases are marked handled and nothing else runs.
            if (Setting.draggingFileFlag)
            {
                e.Handled = true;

                return;
            }

            // 方向キー
            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left)
            {
                // Arrow keys move the selection, so the selected size is recomputed unless another
                // operation that changes or reads the selection is running.
                if (Setting.summingFileSizeFlag ||
                    Setting.selectingAllFileFlag ||
                    Setting.deletingFileFlag ||
                    Setting.copyingToClipboardFlag)
                {
                    return;
                }

                CalcSelectedFileSize();

                return;
            }

            // 全て選択
            if (e.Control && e.KeyCode == Keys.A)
            {
                if (Setting.summingFileSizeFlag ||
                    Setting.selectingAllFileFlag ||
                    Setting.deletingFileFlag ||
                    Setting.copyingToClipboardFlag)
                {
                    return;
                }

                // The flag stops the size handlers from recalculating for each item while every
                // row is being selected, and BeginUpdate and EndUpdate hold back repainting until
                // the loop ends.
                Setting.selectingAllFileFlag = true;

                Cursor.Current = Cursors.WaitCursor;

                listViewResult.BeginUpdate();
                foreach (ListViewItem item in listViewResult.Items)
                {
                    item.Selected = true;
                }
                listViewResult.EndUpdate();

                Cursor.Current = Cursors.Default;

                // With all rows selected, the selected sum equals the stored total, so both
                // figures are shown without recounting.
                labelSelectedBytes.Text =
                    string.Format("選択 {0:#,0} B / 合計 {1:#,0} B",
                    Setting.totalResultFileSize, Setting.totalResultFileSize);

                Setting.selectingAllFileFlag = false;

                return;
            }

            // [Esc]
            if (e.KeyCode == Keys.Escape)
            {
                // Escape only raises the print-break request, and only while printing is flagged.
                if (Setting.printingFileFlag)
                {
                    Setting.printingFileBreakFlag = true;
                }
            }
            // [Delete]
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete with Alt or Ctrl does nothing. Shift passes "Shift", which
                // DeleteResultFile treats as a permanent delete; a plain Delete moves files to the
                // Recycle Bin.
                if (e.Alt || e.Control)
                {
                    return;
                }
                else if (e.Shift)
                {
                    DeleteResultFile("Shift");
                }
                else
                {
                    DeleteResultFile(string.Empty);
                }
            }
        }

        // 選択されたファイルを削除する（Shift指定時はゴミ箱に移動しない）
        private void DeleteResultFile(string str)
        {
            // Deleting is refused while any search, size sum, select-all, delete, save or
            // clipboard copy is running.
            if (Setting.searchingFlag ||
                Setting.summingFileSizeFlag ||
                Setting.selectingAllFileFlag ||
                Setting.deletingFileFlag ||
                Setting.savingFileFlag ||
                Setting.copyingToClipboardFlag)
            {
                return;
            }

            // Folder rows are deselected first, so the count below and the loop that follows see
            // only file rows.
            FilesOnlySelection();

            if (listViewResult.SelectedItems.Count == 0)
            {
                toolStripStatusLabel2.Text = "削除するファイルが選択されていません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                return;
            }

            string message;
            if (str == "Shift")
            {
                message = "選択されているファイルを完全に削除しますか？\r\n（ゴミ箱に移動しません）";
            }
            else
            {
                message = "選択されているファイルをゴミ箱に移しますか？";
            }

            // Cancel returns focus to the list and leaves everything unchanged.
            if (CustomMsgBox.Show(this, message, "EasyFNSearch",
                MessageBoxButtons.OKCancel, false) == DialogResult.Cancel)
            {
                listViewResult.Select();

                return;
            }

            // The flag is set only after the user confirms, so a cancelled dialog leaves no flag
            // set.
            Setting.deletingFileFlag = true;

            // SHFileOperation with FO_DELETE does the deletion. FOF_ALLOWUNDO sends files to the
            // Recycle Bin and is left out for Shift. FOF_NOCONFIRMATION suppresses the shell's own
            // prompt because the dialog above already asked.
            SHFILEOPSTRUCT fileOp = new SHFILEOPSTRUCT
            {
                hwnd = Handle,
                wFunc = FO_DELETE,
                pTo = null,
                fAnyOperationsAborted = false,
                hNameMappings = IntPtr.Zero,
                lpszProgressTitle = "EasyFNSearch"
            };
            if (str == "Shift")
            {
                fileOp.fFlags = FOF_NOCONFIRMATION;
            }
            else
            {
                fileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;
            }

            // indexList keeps the row index of each selected file that exists, in the order
            // SelectedItems yields them.
            List<int> indexList = new List<int>();
            StringBuilder fn = new StringBuilder();
            StringBuilder fromList = new StringBuilder();

            toolStripStatusLabel2.Text = "選択したファイルの削除を行います...";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            ListViewItem lvi;
            foreach (ListViewItem item in listViewResult.SelectedItems)
            {
                // The builder is reused for each row; setting Length to 0 empties it before the
                // next path is appended.
                fn.Length = 0;
                fn.Append(item.SubItems[0].Text).Append(item.SubItems[1].Text);
                if (File.Exists(fn.ToString()))
                {
                    indexList.Add(item.Index);
                    // pFrom must be a list of paths, each ended by a null character, with one more
                    // null after the last. For two files the string is "C:\a.txt\0C:\b.txt\0\0".
                    fromList.Append(fn.ToString()).Append("\0");
                }
            }
            fromList.Append("\0");

            if (indexList.Count == 0)
            {
                CustomMsgBox.Show(this, "選択したファイルが存在しません。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.deletingFileFlag = false;

                return;
            }

            // When some selected files are missing, a notice is shown and the existing ones are
            // still deleted.
            if (indexList.Count < listViewResult.SelectedItems.Count)
            {
                toolStripStatusLabel2.Text = "選択したファイルのいくつかが存在しませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            fileOp.pFrom = fromList.ToString();

            try
            {
                // An exception from the call is shown in a message box, and the list is then
                // reconciled with the disk in the loop below.
                SHFileOperation(ref fileOp);
            }
            catch (Exception er)
            {
                CustomMsgBox.Show(this, er.Message,
                    "EasyFNSearch", MessageBoxButtons.OK, true);
            }

            // 削除されたファイルを検索結果から削除
            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                // The loop walks indexList backwards. Since the indices were collected in
                // ascending order, removing a row never shifts an index the loop has yet to visit.
                lvi = listViewResult.Items[indexList[i]];
                fn.Length = 0;
                fn.Append(lvi.SubItems[0].Text).Append(lvi.SubItems[1].Text);
                // A file that still exists, because it could not be deleted or the user aborted,
                // keeps its row and is reselected; a row whose file is gone is removed.
                if (File.Exists(fn.ToString()))
                {
                    lvi.Selected = true;
                }
                else
                {
                    lvi.Remove();
                }
            }

            // Removals change both figures, so both the total and the selected sum are rebuilt.
            CalcAllandSelectedFileSize();

            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            Setting.deletingFileFlag = false;
        }

        // ファイルのプロパティを表示する
        private void ShowPropertyDialog()
        {
            // The first selected row is used, so at least one row must be selected when this is
            // called. Win32.ShowPropertyDialogSub reports success as a bool, which decides which
            // status text is shown.
            if (Win32.ShowPropertyDialogSub(
                listViewResult.SelectedItems[0].SubItems[0].Text +
                listViewResult.SelectedItems[0].SubItems[1].Text))
            {
                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                return;
            }

            toolStripStatusLabel2.Text = "プロパティが表示できません。";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
        }

        #endregion

        // ファイル名の変更
        #region Event_Rename

        // ファイル名の編集を開始する
        private void RenameResultFile()
        {
            // The flag is set before the checks below; every early return clears it again, and on
            // success it stays set until FileEditEnd.
            Setting.editingFilenameFlag = true;

            if (listViewResult.SelectedItems == null || listViewResult.SelectedItems.Count != 1)
            {
                Setting.editingFilenameFlag = false;

                return;
            }

            // The index is kept so that RenameResultFileLeave can tell whether the same row is
            // still selected when the edit ends.
            Setting.renameItemIndex = listViewResult.SelectedIndices[0];

            ListViewItem lvi = listViewResult.SelectedItems[0];

            if (!File.Exists(lvi.SubItems[0].Text + lvi.SubItems[1].Text))
            {
                CustomMsgBox.Show(this, "選択したファイルが存在しません。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.editingFilenameFlag = false;

                return;
            }

            // 並べ替え表示を解除する
            for (int i = 0; i < Setting.resultColumnSortOrders.Length; i++)
            {
                // Every column's sort mark is cleared and its header text is restored from the
                // stored names. A comparer on column 0 with no order is then installed.
                if (Setting.resultColumnSortOrders[i] != SortOrder.None)
                {
                    Setting.resultColumnSortOrders[i] = SortOrder.None;
                    listViewResult.Columns[i].Text = Setting.resultColumnHeaderNames[i];
                }
            }

            listViewResult.ListViewItemSorter =
                new ListViewItemComparer(0, Setting.resultColumnSortOrders[0]);

            // テキストボックスの位置
            Rectangle r = lvi.Bounds;
            // lvi.Bounds is in list client coordinates, so the list's own position is added to
            // place the box in the container coordinates used by textBoxRename. The box starts 2
            // pixels past column 0; for example, a list at X 10, a row at X 0 and a column 0 width
            // of 200 give X 212.
            r.X += listViewResult.Bounds.X + listViewResult.Columns[0].Width + 2;
            r.Y += listViewResult.Bounds.Y;
            r.Width = listViewResult.Columns[1].Width;

            // When the name column starts within 30 pixels of the right edge of the client area,
            // or beyond it after horizontal scrolling, there is no room to edit and the rename is
            // refused.
            if (r.X >= listViewResult.Bounds.X + listViewResult.ClientRectangle.Width - 30)
            {
                CustomMsgBox.Show(this, "ファイル名が表示領域内にありません。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.editingFilenameFlag = false;

                return;
            }

            // When the row's bottom edge is at or below the bottom of the visible area, the rename
            // is refused in the same way.
            if (r.Y + lvi.Bounds.Height >= listViewResult.Bounds.Y + listViewResult.ClientRectangle.Height)
            {
                CustomMsgBox.Show(this, "ファイル名が表示領域内にありません。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.editingFilenameFlag = false;

                return;
            }

            // The box is stretched from its left edge to the right edge of the client area. With
            // the list at X 10, a client width of 600 and r.X 212, the width is 398.
            r.Width = listViewResult.Bounds.X + listViewResult.ClientRectangle.Width - r.X;
            textBoxRename.Bounds = r;

            // The search button, the menus and the minimize and maximize boxes are disabled while
            // editing; FileEditEnd turns them back on.
            buttonSearchStart.Enabled = false;
            menuItemFile.Enabled = false;
            menuItemTool.Enabled = false;
            menuItemHelp.Enabled = false;

            MinimizeBox = false;
            MaximizeBox = false;

            textBoxRename.Text = lvi.SubItems[1].Text;
            // ClearUndo removes undo history left from earlier text, so undo in this edit can go
            // back only as far as the current name.
            textBoxRename.ClearUndo();
            textBoxRename.Visible = true;
            textBoxRename.Select();
            textBoxRename.BringToFront();

            // 拡張子を除いた部分を選択する
            int lastDotIndex = textBoxRename.Text.LastIndexOf('.');
            // Only the part before the last dot is selected: "report.txt" selects "report". A name
            // with no dot is selected in full, and a name like ".profile" gets an empty selection
            // with the caret at the start.
            if (lastDotIndex >= 0)
            {
                textBoxRename.Select(0, lastDotIndex);
            }
            else
            {
                textBoxRename.SelectAll();
            }

            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
        }

        // リネームテキストボックス
        private void TextBoxRename_Leave(object sender, EventArgs e)
        {
            // Losing focus is the only way an edit ends. Enter and Escape both move focus back to
            // the list, which raises this event.
            RenameResultFileLeave();
        }

        // テキストボックス
        private void TextBoxRename_KeyPress(object sender, KeyPressEventArgs e)
        {
            // \/:*?"<>|はファイル名に使用不可
            char c = e.KeyChar;
            // Characters that Windows rejects in file names are blocked as they are typed. Pasted
            // text is not filtered here; it goes through Method.RemoveDangerString when the edit
            // is committed.
            if (c == '\\' || c == '/' || c == ':' ||
                c == '*' || c == '?' || c == '"' ||
                c == '<' || c == '>' || c == '|')
            {
                e.Handled = true;

                toolStripStatusLabel2.Text =
                    "\\/:*?\"<>|はファイル名として使用できません。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                return;
            }
            else if (e.KeyChar == '\r')
            {
                e.Handled = true;

                // Enter clears the cancel mark and moves focus to the list, so the Leave that
                // follows commits the rename.
                fileRenameCanceled = false;

                listViewResult.Select();
                listViewResult.Focus();

                return;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;

                // Escape sets the cancel mark, which RenameResultFileLeave reads and then resets.
                fileRenameCanceled = true;

                listViewResult.Select();
                listViewResult.Focus();

                return;
            }

            // Any other accepted key clears an earlier warning about invalid characters.
            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
        }

        // ファイル名の編集を終了する
        private void RenameResultFileLeave()
        {
            // Showing a message box or moving focus inside this method can raise Leave again. The
            // flag makes such a nested call return at once, and FileEditEnd clears it.
            if (fileRenameEnding)
            {
                return;
            }
            fileRenameEnding = true;

            if (listViewResult.SelectedItems == null || listViewResult.SelectedItems.Count != 1)
            {
                // With no selection or several selected rows, the edit is dropped without
                // renaming.
                FileEditEnd();

                return;
            }

            // 編集開始時と別の行が選択されている
            if (listViewResult.SelectedIndices[0] != Setting.renameItemIndex)
            {
                // When a different row is selected than at the start of the edit, the typed name
                // is discarded rather than applied to the wrong file.
                FileEditEnd();

                return;
            }
            // リネームの入力を取消in
            if (fileRenameCanceled)
            {
                // The cancel mark is reset after FileEditEnd, so the next edit starts out as not
                // cancelled.
                FileEditEnd();

                fileRenameCanceled = false;

                return;
            }
            // リネームの入力を取消out

            ListViewItem lvi = listViewResult.SelectedItems[0];

            // ファイル名に使えない文字を取り除く
            textBoxRename.Text = Method.RemoveDangerString(textBoxRename.Text);

            // 行頭の空白削除
            if (!textBoxRename.Text.StartsWith("\u3000"))
            {
                // Leading whitespace is trimmed unless the name begins with an ideographic space
                // (U+3000); "  a.txt" becomes "a.txt", while a name starting with U+3000 keeps all
                // of its leading characters.
                textBoxRename.Text = textBoxRename.Text.TrimStart();
            }
            // 末尾の空白、ドット削除
            if (!textBoxRename.Text.EndsWith("\u3000"))
            {
                // Unless the name ends with U+3000, trailing whitespace and then trailing dots are
                // removed, so "name.txt. " becomes "name.txt".
                textBoxRename.Text = textBoxRename.Text.TrimEnd();
                textBoxRename.Text = textBoxRename.Text.TrimEnd('.');
            }

            // 空の場合
            if (textBoxRename.Text == string.Empty)
            {
                // A name that is empty after cleanup ends the edit without renaming.
                FileEditEnd();

                return;
            }

            if (lvi.SubItems[1].Text == textBoxRename.Text)
            {
                // An unchanged name needs no file operation.
                FileEditEnd();

                return;
            }

            // Both paths share the row's folder text, so a rename never changes the folder.
            string currentFN = lvi.SubItems[0].Text + lvi.SubItems[1].Text;
            string renameFN = lvi.SubItems[0].Text + textBoxRename.Text;

            // ファイルが存在しない
            if (!File.Exists(currentFN))
            {
                // The file may have been moved or deleted since the edit started; the rename is
                // then dropped.
                CustomMsgBox.Show(this, "選択したファイルが存在しません。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                FileEditEnd();

                return;
            }
            // 重複したリネームをしようとしている
            if (File.Exists(renameFN) && (currentFN.ToLower() != renameFN.ToLower()))
            {
                // The case-insensitive comparison lets a change of case only, such as "A.txt" to
                // "a.txt", pass this check, since File.Exists finds the same file under the new
                // spelling.
                CustomMsgBox.Show(this, "変更後のファイル名は既に存在します。",
                    "EasyFNSearch", MessageBoxButtons.OK, true);

                FileEditEnd();

                return;
            }

            // 拡張子の変更警告
            // 古い拡張子
            int lastDotIndexOld =
                currentFN.LastIndexOf('.');
            // The extension is taken from the last dot of the full path to its end, so
            // "C:\d\a.txt" yields ".txt"; with no dot it is empty.
            string exOld;
            if (lastDotIndexOld == -1)
            {
                exOld = string.Empty;
            }
            else
            {
                exOld = currentFN.Substring(lastDotIndexOld,
                    currentFN.Length - lastDotIndexOld);
            }
            // 新しい拡張子
            int lastDotIndexNew =
                renameFN.LastIndexOf('.');
            string exNew;
            if (lastDotIndexNew == -1)
            {
                exNew = string.Empty;
            }
            else
            {
                exNew = renameFN.Substring(lastDotIndexNew,
                    renameFN.Length - lastDotIndexNew);
            }

            // Extensions are compared without regard to case, so ".TXT" to ".txt" passes silently,
            // while ".txt" to ".csv", or adding or removing an extension, asks for confirmation
            // first.
            if (exOld.ToLower() != exNew.ToLower())
            {
                if (CustomMsgBox.Show(this, "拡張子を変更すると、" +
                    "ファイルが使えなくなる可能性があります。\r\n\r\n" +
                    "変更しますか？", "EasyFNSearch",
                    MessageBoxButtons.OKCancel, true)
                    == DialogResult.Cancel)
                {
                    FileEditEnd();

                    return;
                }
            }

            // ファイル名の変更
            try
            {
                // FileInfo.MoveTo with a path in the same folder renames the file; any exception
                // is shown with its message and the edit ends.
                FileInfo fi =
                    new FileInfo(currentFN);
                fi.MoveTo(renameFN);
            }
            catch (Exception er)
            {
                CustomMsgBox.Show(this, "エラーのため、ファイル名は変更できませんでした。\r\n\r\n" + er.Message,
          "EasyFNSearch", MessageBoxButtons.OK, true);

                FileEditEnd();

                return;
            }

            // ファイル情報を更新する
            FileInfo fiDT = new FileInfo(renameFN);
            // The row is refreshed from the renamed file. The size is padded to 20 characters with
            // leading spaces, which the size sums parse with AllowLeadingWhite; for example 1234
            // becomes "1,234" right-aligned.
            lvi.SubItems[(int)Col.File].Text = fiDT.Name;
            lvi.SubItems[(int)Col.Ext].Text = fiDT.Extension;
            lvi.SubItems[(int)Col.Size].Text = string.Format("{0:#,0}", fiDT.Length).PadLeft(20);
            // The slashes and colon are escaped in the format string so they stay literal instead
            // of being replaced by the culture's date and time separators.
            lvi.SubItems[(int)Col.Update].Text = fiDT.LastWriteTime.ToString(@"yyyy\/MM\/dd HH\:mm");
            lvi.SubItems[(int)Col.Create].Text = fiDT.CreationTime.ToString(@"yyyy\/MM\/dd HH\:mm");
            lvi.SubItems[(int)Col.Access].Text = fiDT.LastAccessTime.ToString(@"yyyy\/MM\/dd HH\:mm");
            // Each attribute column shows its letters when the flag is set and "_" when it is not.
            if ((fiDT.Attributes & FileAttributes.System) ==
                FileAttributes.System)
            {
                lvi.SubItems[(int)Col.S].Text = "S";
            }
            else
            {
                lvi.SubItems[(int)Col.S].Text = "_";
            }
            if ((fiDT.Attributes & FileAttributes.Hidden) ==
                FileAttributes.Hidden)
            {
                lvi.SubItems[(int)Col.H].Text = "H";
            }
            else
            {
                lvi.SubItems[(int)Col.H].Text = "_";
            }
            if ((fiDT.Attributes & FileAttributes.ReadOnly) ==
                FileAttributes.ReadOnly)
            {
                lvi.SubItems[(int)Col.R].Text = "R";
            }
            else
            {
                lvi.SubItems[(int)Col.R].Text = "_";
            }
            if ((fiDT.Attributes & FileAttributes.Directory) ==
                FileAttributes.Directory)
            {
                lvi.SubItems[(int)Col.Di].Text = "Di";
            }
            else
            {
                lvi.SubItems[(int)Col.Di].Text = "_";
            }
            if ((fiDT.Attributes & FileAttributes.ReparsePoint) ==
                FileAttributes.ReparsePoint)
            {
                lvi.SubItems[(int)Col.Rp].Text = "Rp";
            }
            else
            {
                lvi.SubItems[(int)Col.Rp].Text = "_";
            }

            FileEditEnd();
        }

        /// <summary>
        /// Hides the rename box and parks it at a fixed small rectangle, turns the search button,
        /// menus and window boxes back on, clears the status, and resets both fileRenameEnding and
        /// editingFilenameFlag. Every path of RenameResultFileLeave that passes its reentry guard
        /// ends here.
        /// </summary>
        private void FileEditEnd()
        {
            textBoxRename.Visible = false;
            textBoxRename.Bounds = new Rectangle(68, 8, 8, 12);
            buttonSearchStart.Enabled = true;
            menuItemFile.Enabled = true;
            menuItemTool.Enabled = true;
            menuItemHelp.Enabled = true;

            fileRenameEnding = false;

            MinimizeBox = true;
            MaximizeBox = true;

            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            Setting.editingFilenameFlag = false;
        }

        #endregion

        // クリップボードにコピー
        #region Event_Copy_Clipboard_Method

        // ファイルをクリップボードにコピー
        private void CopyFileToClipboard()
        {
            // The delete and clipboard flags keep this from running during a delete or another
            // copy, and copyingToClipboardFlag also makes the delete and size handlers wait.
            if (Setting.deletingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            Setting.copyingToClipboardFlag = true;

            // Folder rows are deselected first, so the helper below counts only file rows.
            FilesOnlySelection();

            // Passing true lets the helper report a missing or partly missing selection in the
            // status bar.
            if (!CopySelectedFilesToDic(out Dictionary<ListViewItem, string> itemDic, true))
            {
                Setting.copyingToClipboardFlag = false;

                return;
            }

            // ファイルをコピーする
            DataObject dataObject = new DataObject();
            string[] fnlist = new string[itemDic.Count];
            itemDic.Values.CopyTo(fnlist, 0);
            // The paths go on the clipboard in the FileDrop format with automatic conversion
            // allowed, so pasting in a file manager copies the files.
            dataObject.SetData(DataFormats.FileDrop, true, fnlist);
            try
            {
                // Clipboard.SetDataObject throws when the clipboard cannot be opened, for example
                // while another program holds it.
                Clipboard.SetDataObject(dataObject);
            }
            catch (Exception)
            {
                toolStripStatusLabel2.Text = "クリップボードへコピーできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.copyingToClipboardFlag = false;

                return;
            }

            // The reported count covers only files that exist, which can be fewer than the
            // selected rows.
            toolStripStatusLabel2.Text = fnlist.Length.ToString()
                + "個のファイルをクリップボードにコピーしました。";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            Setting.copyingToClipboardFlag = false;
        }

        /// <summary>
        /// ファイル名のない行の選択を解除する
        /// </summary>
        private void FilesOnlySelection()
        {
            // Rows with an empty file-name column are the folder rows, and this leaves only file
            // rows selected.
            foreach (ListViewItem item in listViewResult.SelectedItems)
            {
                if (item.SubItems[1].Text == string.Empty)
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// 選択された存在するファイルのフルパスを辞書に入れる
        /// </summary>
        private bool CopySelectedFilesToDic(
            out Dictionary<ListViewItem, string> itemDic, bool showStatusText)
        {
            // The out dictionary is always assigned, even when the method returns false, and it
            // maps each row to its full path.
            itemDic = new Dictionary<ListViewItem, string>();

            // When folder rows are still selected, as in a drag, they count toward this number but
            // never enter the dictionary, so the partial branch below is taken.
            int selectedFilesCount = listViewResult.SelectedItems.Count;
            if (selectedFilesCount == 0)
            {
                return false;
            }

            foreach (ListViewItem item in listViewResult.SelectedItems)
            {
                string name = item.SubItems[1].Text; // 子の場合は空
                if (!string.IsNullOrEmpty(name))
                {
                    string fn =
                        item.SubItems[0].Text + name;
                    if (File.Exists(fn))
                    {
                        // Assigning through the indexer stores each row once.
                        itemDic[item] = fn;
                    }
                }
            }

            if (itemDic.Count == 0)
            {
                if (showStatusText)
                {
                    toolStripStatusLabel2.Text =
                       "選択したファイルが存在しません。";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }

                return false;
            }

            // A partial result still returns true, so callers go on with the files that exist.
            if (itemDic.Count < selectedFilesCount)
            {
                if (showStatusText)
                {
                    toolStripStatusLabel2.Text =
                        "選択したファイルのいくつかが存在しませんでした。";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }

                return true;
            }

            if (showStatusText)
            {
                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            return true;
        }

        #endregion

        // クリップボードにコピー
        #region Event_Copy_Clipboard

        // 表形式でクリップボードにコピー
        private void CopyTableToClipboard()
        {
            if (Setting.deletingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            Setting.copyingToClipboardFlag = true;

            // With nothing selected there is nothing to copy, and the flag is released before
            // returning.
            if (listViewResult.SelectedItems.Count == 0)
            {
                Setting.copyingToClipboardFlag = false;

                return;
            }

            toolStripStatusLabel2.Text = "クリップボートにコピーしています。しばらくお待ちください…";
            toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

            bool resultCopying = true;
            try
            {
                // Method.CopySelectedItemsToCSV builds the data from the selected rows, and any
                // exception while building or placing it counts as a failed copy.
                Clipboard.SetDataObject(Method.CopySelectedItemsToCSV(listViewResult));
            }
            catch (Exception)
            {
                resultCopying = false;
            }

            if (resultCopying)
            {
                // The message counts selected rows, which can include folder rows, because this
                // copy does not filter them.
                toolStripStatusLabel2.Text =
                    listViewResult.SelectedItems.Count.ToString()
                    + "行を表形式でクリップボードにコピーしました。";

                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            else
            {
                toolStripStatusLabel2.Text = "クリップボードへコピーできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            Setting.copyingToClipboardFlag = false;
        }

        // フォルダー名をクリップボードにコピー
        private void CopyFolderNamesToClipboard()
        {
            // This uses the same guard flags as the file copies, so only one clipboard operation
            // runs at a time.
            if (Setting.deletingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            Setting.copyingToClipboardFlag = true;

            if (listViewFolder.SelectedItems.Count == 0)
            {
                Setting.copyingToClipboardFlag = false;

                return;
            }

            bool resultCopying;

            // A single selected folder is copied as its plain row text; two or more go through the
            // CSV helper.
            if (listViewFolder.SelectedItems.Count == 1)
            {
                resultCopying = true;
                try
                {
                    Clipboard.SetDataObject(listViewFolder.SelectedItems[0].Text);
                }
                catch (Exception)
                {
                    resultCopying = false;
                }

                if (resultCopying)
                {
                    toolStripStatusLabel2.Text = string.Empty;
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }
                else
                {
                    toolStripStatusLabel2.Text = "クリップボードへコピーできませんでした。";
                    toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
                }

                Setting.copyingToClipboardFlag = false;

                return;
            }

            resultCopying = true;
            try
            {
                Clipboard.SetDataObject(Method.CopySelectedItemsToCSV(listViewFolder));
            }
            catch (Exception)
            {
                resultCopying = false;
            }

            if (resultCopying)
            {
                toolStripStatusLabel2.Text = string.Empty;
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }
            else
            {
                toolStripStatusLabel2.Text = "クリップボードへコピーできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;
            }

            Setting.copyingToClipboardFlag = false;
        }

        // フォルダー名をクリップボードから貼り付け
        private void PasteFolderNamesFromClipboard()
        {
            if (Setting.deletingFileFlag || Setting.copyingToClipboardFlag)
            {
                return;
            }

            Setting.copyingToClipboardFlag = true;

            // Unicode text is preferred, and ANSI text is used as the fallback; anything else is
            // rejected with a status message.
            IDataObject obj = Clipboard.GetDataObject();

            string pasteStr;
            if (obj.GetDataPresent(DataFormats.UnicodeText))
            {
                pasteStr = (string)obj.GetData(DataFormats.UnicodeText);
            }
            else if (obj.GetDataPresent(DataFormats.Text))
            {
                pasteStr = (string)obj.GetData(DataFormats.StringFormat);
            }
            else
            {
                toolStripStatusLabel2.Text = "フォルダー名として貼り付けできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.copyingToClipboardFlag = false;

                return;
            }

            // Text is split on CRLF only, and empty lines are dropped, so "C:\a\r\n\r\nC:\b\r\n"
            // gives two names, while text separated by bare line feeds stays one entry.
            string[] folderNames =
                pasteStr.Split(new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries);
            if (folderNames.Length == 0)
            {
                toolStripStatusLabel2.Text = "フォルダー名として貼り付けできませんでした。";
                toolStripStatusLabel2.ToolTipText = toolStripStatusLabel2.Text;

                Setting.copyingToClipboardFlag = false;

                return;
            }

            // The names are handed on to PasteFolderNames while the clipboard flag is still set.
            PasteFolderNames(folderNames);

            Setting.copyingToClipboardFlag = false;
        }

        #endregion
    }
}
