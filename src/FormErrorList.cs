/*
 * Lists the entries of Setting.ErrorList as rows holding a path and a message. The window's layout
 * is kept in Setting across openings. Load restores the window rectangle, column widths, scroll
 * position and selection, and FormClosing writes them back. A context menu acts on the selected
 * rows: it can open the parent folder in Explorer, copy the rows as a table, or show the item's
 * properties. Its entries are enabled from the selection each time it opens. Clicking a column
 * header sorts by that column and marks the header with △ or ▽, using two static arrays. Short
 * status messages are cleared by a 5000 ms timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyFNSearch
{
    public class FormErrorList : Form
    {
        /// <summary>
        /// Plain header texts, captured on load. Sort marks are always built from these so that
        /// marks never pile up on a header.
        /// </summary>
        internal static string[] columnHeaderName = new string[Setting.listViewErrorColumnsCount];
        /// <summary>
        /// Sort state for each column. At most one column is not None after a header click.
        /// </summary>
        internal static SortOrder[] columnSortOrder = new SortOrder[Setting.listViewErrorColumnsCount];

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ListView listViewError;
        private ContextMenuStrip contextMenuStripView;
        private ToolStripMenuItem ToolStripMenuItemCopyTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ToolStripMenuItem toolStripMenuItemOpenFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ToolStripMenuItemFolderProperty;
        private Panel panelFooter;
        private Button buttonOK;
        private Label labelStatus;
        private System.Windows.Forms.Timer timerShowingMessage;

        public FormErrorList()
        {
            InitializeComponent();
        }

        //Formのイベント
        #region FormErrorリスト形式一覧画面でのカスタマイズメソッド

        /// <summary>
        /// リスト形式一覧画面のFormイベント、
        /// プロパティ等の設定値復元処理、エラーリスト初期化
        /// </summary>
        private void FormErrorList_Load(object sender, EventArgs e)
        {
            //フォーム座標、サイズを復元
            this.StartPosition = FormStartPosition.Manual;
            Rectangle RectRestore;

            // The saved rectangle is passed with the screen bounds and the size limits, and the
            // rectangle that comes back is applied.
            RectRestore = UITools.SetFormRectangle(Setting.FormRectDic["formErrorListRect"], Screen.GetBounds(this), this.MinimumSize, this.MaximumSize);

            this.Location = RectRestore.Location;
            this.Size = RectRestore.Size;


            //ビューの列幅復元
            if (Setting.listViewErrorColumnWidthList.Count == this.listViewError.Columns.Count)
            {
                // Reached only when the saved width count equals the column count; otherwise the
                // designer widths of 200 stay.
                for (int i = 0; i < this.listViewError.Columns.Count; i++)
                {
                    this.listViewError.Columns[i].Width = Setting.listViewErrorColumnWidthList[i];
                }
            }


            //ビュー列ヘッダー名記憶
            for (int i = 0; i < this.listViewError.Columns.Count; i++)
            {
                columnHeaderName[i] = this.listViewError.Columns[i].Text;
            }

            //ビュー列ソート情報初期化
            for (int i = 0; i < columnSortOrder.Length; i++)
            {
                // No sorter is set on load, so rows appear in Setting.ErrorList order and no
                // header carries a mark.
                columnSortOrder[i] = SortOrder.None;
            }


            //ステータス欄初期化
            this.labelStatus.BackColor = Color.FromArgb(252, 252, 252);
            this.labelStatus.Text = "";


            //エラー情報リストからビューへ追加
            foreach (ErrorResult item in Setting.ErrorList)
            {
                // The first column holds the path, which may end in "*"; the menu handlers strip
                // that "*".
                ListViewItem listViewItem = new ListViewItem(item.PathName);
                listViewItem.SubItems.Add(item.Message);
                this.listViewError.Items.Add(listViewItem);
            }


            //エラーリストの再表示フラグがオンなら一番上の行へ戻る。
            if (Setting.newErrorListFlag)
            {
                // For a new list the view stays at the top. The flag is cleared, so the next
                // opening of the same list restores the saved scroll position and selection
                // instead.
                Setting.newErrorListFlag = false;
            }
            else
            {
                if (Setting.ErrorList.Count > 0)
                {
                    // The saved indices are checked against the current count because the list may
                    // be shorter than when they were saved.
                    if (Setting.listViewErrorTopMost < Setting.ErrorList.Count)
                    {
                        this.listViewError.TopItem = this.listViewError.Items[Setting.listViewErrorTopMost];
                    }

                    if (Setting.listViewErrorSelectedIndex < Setting.ErrorList.Count && Setting.listViewErrorSelectedIndex >= 0)
                    {
                        this.listViewError.SelectedIndices.Add(Setting.listViewErrorSelectedIndex);
                        // Only one index was added, so this is that item. Scrolling it into view
                        // may move the view away from the TopItem set just before.
                        this.listViewError.SelectedItems[0].EnsureVisible();
                    }
                }
            }

            // Gives the OK button focus, so Enter closes the window.
            this.buttonOK.Select();
            this.Invalidate();
        }

        /// <summary>
        /// Form終了時に各種設定を記憶させておく
        /// </summary>
        private void FormErrorList_FormClosing(object sender, FormClosingEventArgs e)
        {
            //フォーム座標、サイズを記憶
            WindowState = FormWindowState.Normal;
            // The window state is reset first, so that the stored Location and Size are those of a
            // normal window.
            Setting.FormRectDic["formErrorListRect"] = new Rectangle(Location, Size);


            //Viewの列幅記憶
            Setting.listViewErrorColumnWidthList.Clear();
            for (int i = 0; i < this.listViewError.Columns.Count; i++)
            {
                Setting.listViewErrorColumnWidthList.Add(this.listViewError.Columns[i].Width);
            }


            //表示位置を記憶
            Setting.listViewErrorTopMost = this.listViewError.TopItem != null ? this.listViewError.TopItem.Index : 0;

            if (this.listViewError.SelectedIndices.Count > 0)
            {
                // -1 is stored when nothing is selected, and the range check on load then skips
                // restoring a selection.
                Setting.listViewErrorSelectedIndex = this.listViewError.SelectedIndices[0];
            }
            else
            {
                Setting.listViewErrorSelectedIndex = -1;
            }


            //表示中のメッセージを消す
            timerShowingMessage.Stop();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ListViewError_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem lv in this.listViewError.Items)
                {
                    lv.Selected = true;
                }
            }
        }






        //右クリックメニュー
        #region メニューの設定、動的メニュー表示など
        private void ContextMenuStripView_Opening(object sender, CancelEventArgs e)
        {
            //メニュー表示時の処理
            this.ContextMenuStripViewDisplay();
        }

        private void ContextMenuStripViewDisplay()
        {
            // "Open folder" needs CheckOpenFolder to pass. "Copy" needs one or more selected rows.
            // "Properties" needs exactly one selected row.
            int count = listViewError.SelectedItems.Count;

            //メニュー「フォルダーを開く」を状態に応じて有効化
            if (CheckOpenFolder(count))
            {
                this.toolStripMenuItemOpenFolder.Enabled = true;
            }
            else
            {
                this.toolStripMenuItemOpenFolder.Enabled = false;
            }


            //メニュー「表形式でコピー」を状態に応じて有効化
            if (count > 0)
            {
                this.ToolStripMenuItemCopyTable.Enabled = true;
            }
            else
            {
                this.ToolStripMenuItemCopyTable.Enabled = false;
            }


            //メニュー「プロパティ」を状態に応じて有効化
            if (count == 1)
            {
                this.ToolStripMenuItemFolderProperty.Enabled = true;
            }
            else
            {
                this.ToolStripMenuItemFolderProperty.Enabled = false;
            }
        }

        /// <summary>
        /// Accepts only one selected row whose path, after dropping a trailing "*", starts with a
        /// drive letter and ":\" or with "\\" followed by a non-backslash, or, where the path
        /// separator is "/", with "/". For example "C:\a" and "\\s\x" pass, "C:" and "\\\a" fail.
        /// The length check keeps the Substring calls in range.
        /// </summary>
        private bool CheckOpenFolder(int selectedItemsCount)
        {
            if (selectedItemsCount != 1)
            {
                return false;
            }

            //フルパス文字列を抽出、またその形式からファイルかフォルダか判定する。
            string itemText = listViewError.SelectedItems[0].Text;

            if (itemText.EndsWith("*"))
            {
                itemText = itemText.Substring(0, itemText.Length - 1);
            }

            if (itemText.Length < 4)
            {
                return false;
            }


            if ("z".CompareTo(itemText.Substring(0, 1)) >= 0 && itemText.Substring(0, 1).CompareTo("a") >= 0
                || "Z".CompareTo(itemText.Substring(0, 1)) >= 0 && itemText.Substring(0, 1).CompareTo("A") >= 0)
            {
                if (itemText.Substring(1, 2) == ":\\")
                {
                    return true;
                }
            }
            else if (itemText.StartsWith(@"\\") && itemText.Substring(2, 1) != @"\")
            {
                return true;
            }
            else if (Path.DirectorySeparatorChar == '/' && itemText.StartsWith("/"))
            {
                return true;
            }

            // A path that begins with a letter but lacks ":\" at positions 1–2, such as "ab\c",
            // ends here without trying the "\\" or "/" tests.
            return false;
        }
        #endregion

        //コンテキストメニュー「選択したフォルダーの親フォルダーを開く」
        private void ToolStripMenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            // The menu entry is enabled only when exactly one row is selected, so index 0 exists
            // here.
            string itemFullPath = listViewError.SelectedItems[0].Text;
            // A trailing "*" is dropped, as in CheckOpenFolder, before the parent is looked up.
            if (itemFullPath.EndsWith("*"))
            {
                itemFullPath = itemFullPath.Substring(0, itemFullPath.Length - 1);
            }
            string selectFullPath = string.Empty;
            DirectoryInfo di;


            //選択行のフォルダ親参照取得
            try
            {
                // An invalid path makes the constructor throw. The catch turns that into a null
                // di, and the user sees the status message below.
                di = new DirectoryInfo(itemFullPath);
                selectFullPath = di.FullName;
                di = di.Parent;
            }
            catch (Exception)
            {
                di = null;
            }


            if (di != null)
            {
                // Explorer opens the parent folder with the item itself selected. The quotes keep
                // paths that contain spaces as one argument. A root such as "C:\" has no parent,
                // so it goes to the else branch.
                Process.Start("explorer.exe", "/select,\"" + selectFullPath + "\"");
            }
            else
            {
                labelStatus.Text = "親フォルダーが開けませんでした。";
                // The timer clears the message after 5000 ms.
                timerShowingMessage.Start();
            }
        }

        private void ToolStripMenuItemCopyTable_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(Method.CopySelectedItemsToCSV(listViewError));
            // The message reports how many rows were selected when the copy was made.
            labelStatus.Text = listViewError.SelectedItems.Count.ToString() + "行を表形式でクリップボードにコピーしました。";
            timerShowingMessage.Start();
        }

        private void ToolStripMenuItemFolderProperty_Click(object sender, EventArgs e)
        {
            // SubItems[0] is the item's own text, which holds the path column.
            string itemFullPath = listViewError.SelectedItems[0].SubItems[0].Text;
            if (itemFullPath.EndsWith("*"))
            {
                itemFullPath = itemFullPath.Substring(0, itemFullPath.Length - 1);
            }
            if (!Win32.ShowPropertyDialogSub(itemFullPath))
            {
                labelStatus.Text = "プロパティが表示できません。";
            }
        }





        //ビューイベント
        #region ビューイベント

        private void ListViewError_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject data = new DataObject();

            // Dragging rows carries the same text that the copy menu puts on the clipboard.
            data.SetData(DataFormats.UnicodeText, true, Method.CopySelectedItemsToCSV(listViewError));
            listViewError.DoDragDrop(data, DragDropEffects.Copy);
        }

        private void TimerShowingMessage_Tick(object sender, EventArgs e)
        {
            this.labelStatus.Text = "";
            // Stopping the timer makes each Start show the message for a single interval.
            this.timerShowingMessage.Stop();
        }

        private void ListViewError_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking a header cycles its order None → Ascending → Descending → Ascending. A
            // column returns to None only when another column is clicked. For example, clicking
            // column 0 twice shows "パス名 ▽", and then clicking column 1 resets column 0's header to
            // "パス名".
            int iCol = e.Column;

            //カラム内の同じ場所をクリックするたびにソートの順序を逆にする
            if (columnSortOrder[iCol] == SortOrder.None)
            {
                columnSortOrder[iCol] = SortOrder.Ascending;
                this.listViewError.Columns[iCol].Text = columnHeaderName[iCol] + " △";
            }
            else if (columnSortOrder[iCol] == SortOrder.Ascending)
            {
                columnSortOrder[iCol] = SortOrder.Descending;
                this.listViewError.Columns[iCol].Text = columnHeaderName[iCol] + " ▽";
            }
            else if (columnSortOrder[iCol].Equals(SortOrder.Descending))
            {
                columnSortOrder[iCol] = SortOrder.Ascending;
                this.listViewError.Columns[iCol].Text = columnHeaderName[iCol] + " △";
            }


            //クリックしていないビューのカラムの表示をもとに戻す。
            for (int i = 0; i < this.listViewError.Columns.Count; i++)
            {
                if (i != iCol)
                {
                    columnSortOrder[i] = SortOrder.None;
                    this.listViewError.Columns[i].Text = columnHeaderName[i];
                }
            }


            //列ヘッダクリックでソートする設定
            this.listViewError.ListViewItemSorter = new ListViewItemComparer(iCol, columnSortOrder[iCol]);
            this.listViewError.Sort();
        }

        #endregion
        #endregion


        //Designerによる自動生成コード
        #region STAやDesignerによる自動生成コード
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorList));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewError = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemCopyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemFolderProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.timerShowingMessage = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStripView.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.listViewError, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelFooter, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(421, 261);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // listViewError
            // 
            this.listViewError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewError.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listViewError.ContextMenuStrip = this.contextMenuStripView;
            this.listViewError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewError.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewError.FullRowSelect = true;
            this.listViewError.GridLines = true;
            this.listViewError.HideSelection = false;
            this.listViewError.LabelWrap = false;
            this.listViewError.Location = new System.Drawing.Point(3, 3);
            this.listViewError.Name = "listViewError";
            this.listViewError.Size = new System.Drawing.Size(415, 220);
            this.listViewError.TabIndex = 0;
            this.listViewError.UseCompatibleStateImageBehavior = false;
            this.listViewError.View = System.Windows.Forms.View.Details;
            this.listViewError.ColumnClick += this.ListViewError_ColumnClick;
            this.listViewError.ItemDrag += this.ListViewError_ItemDrag;
            this.listViewError.KeyUp += this.ListViewError_KeyUp;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "パス名";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "エラー内容";
            this.columnHeader2.Width = 200;
            // 
            // contextMenuStripView
            // 
            this.contextMenuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemOpenFolder, this.toolStripSeparator1, this.ToolStripMenuItemCopyTable, this.toolStripSeparator2, this.ToolStripMenuItemFolderProperty });
            this.contextMenuStripView.Name = "contextMenuStripView";
            this.contextMenuStripView.Size = new System.Drawing.Size(243, 82);
            this.contextMenuStripView.Opening += this.ContextMenuStripView_Opening;
            // 
            // toolStripMenuItemOpenFolder
            // 
            this.toolStripMenuItemOpenFolder.Name = "toolStripMenuItemOpenFolder";
            this.toolStripMenuItemOpenFolder.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItemOpenFolder.Text = "このフォルダーの親フォルダーを開く(&F)";
            this.toolStripMenuItemOpenFolder.Click += this.ToolStripMenuItemOpenFolder_Click;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(239, 6);
            // 
            // ToolStripMenuItemCopyTable
            // 
            this.ToolStripMenuItemCopyTable.Name = "ToolStripMenuItemCopyTable";
            this.ToolStripMenuItemCopyTable.Size = new System.Drawing.Size(242, 22);
            this.ToolStripMenuItemCopyTable.Text = "コピー（表形式）(&T)";
            this.ToolStripMenuItemCopyTable.Click += this.ToolStripMenuItemCopyTable_Click;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
            // 
            // ToolStripMenuItemFolderProperty
            // 
            this.ToolStripMenuItemFolderProperty.Name = "ToolStripMenuItemFolderProperty";
            this.ToolStripMenuItemFolderProperty.Size = new System.Drawing.Size(242, 22);
            this.ToolStripMenuItemFolderProperty.Text = "プロパティ(&R)...";
            this.ToolStripMenuItemFolderProperty.Click += this.ToolStripMenuItemFolderProperty_Click;
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.SystemColors.Control;
            this.panelFooter.Controls.Add(this.labelStatus);
            this.panelFooter.Controls.Add(this.buttonOK);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFooter.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelFooter.Location = new System.Drawing.Point(0, 226);
            this.panelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(421, 35);
            this.panelFooter.TabIndex = 1;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelStatus.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelStatus.Location = new System.Drawing.Point(6, 4);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(328, 24);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "ステータス";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(340, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += this.ButtonOK_Click;
            // 
            // timerShowingMessage
            // 
            this.timerShowingMessage.Interval = 5000;
            this.timerShowingMessage.Tick += this.TimerShowingMessage_Tick;
            // 
            // FormErrorList
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(421, 261);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(200, 200);
            this.Name = "FormErrorList";
            this.ShowInTaskbar = false;
            this.Text = "エラーログ";
            this.FormClosing += this.FormErrorList_FormClosing;
            this.Load += this.FormErrorList_Load;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStripView.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
