/*
 * A dialog for reordering and clearing folder groups. On load it copies Setting.groupNames and
 * Setting.folderGroups into new local lists, so the Up/Down buttons and the Delete key change only
 * those copies. OK writes the selected index and the local lists back to Setting, and Cancel just
 * closes. CheckSelection must succeed before any move or delete, because it sets selectionStart
 * and selectionCount. Each row's number column holds index+1, which ShowGroupTooltip parses back
 * into a folderGroups index. The window rectangle and the name column width are saved on every
 * close, whether by OK or Cancel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EasyFNSearch
{
	public class FormMoveGroup : Form
	{
		public FormMoveGroup()
		{
			this.InitializeComponent();
		}

		private void FormMoveGroup_Load(object sender, System.EventArgs e)
		{
			// Manual placement is needed for the Location assigned below to take effect; the
			// stored rectangle first passes through UITools.SetFormRectangle with the screen
			// bounds and the size limits.
			this.StartPosition = FormStartPosition.Manual;
			Rectangle rect = UITools.SetFormRectangle(Setting.FormRectDic["formMoveGroupRect"],
				Screen.GetBounds(this), this.MinimumSize, this.MaximumSize);
			this.Location = rect.Location;
			this.Size = rect.Size;

			// グループ一覧の各項目を初期化
			this.listViewGroupName.Columns[0].Width = Setting.listViewGroupNameColumn0Width;
			// Saved widths below 5 are ignored, so the name column keeps its designer width of
			// 200.
			if (Setting.listViewGroupNameColumn1Width >= 5)
			{
				this.listViewGroupName.Columns[1].Width = Setting.listViewGroupNameColumn1Width;
			}
			this.groupIndexCurrent = Setting.folderGroupIndexCurrent;

			// New lists and string copies are built here, so edits made before Cancel never reach
			// the Setting collections.
			this.groupNames.Clear();
			foreach (string name in Setting.groupNames)
			{
				this.groupNames.Add(string.Copy(name));
			}
			this.folderGroups.Clear();
			foreach (List<string> group in Setting.folderGroups)
			{
				List<string> list = new List<string>();
				foreach (string item in group)
				{
					list.Add(string.Copy(item));
				}
				this.folderGroups.Add(list);
			}

			this.listViewGroupName.Items.Clear();
			for (int i = 0; i < this.groupNames.Count; i++)
			{
				// PadLeft gives rows like " 1" through "10"; int.Parse in ShowGroupTooltip accepts
				// the leading space.
				ListViewItem item = new ListViewItem((i + 1).ToString().PadLeft(2, ' '));
				item.SubItems.Add(this.groupNames[i]);
				this.listViewGroupName.Items.Add(item);
			}
			this.listViewGroupName.SelectedIndices.Add(this.groupIndexCurrent);
			this.listViewGroupName.EnsureVisible(this.groupIndexCurrent);

			// カーソルをキャンセルボタンに持っていく
			this.buttonCancel.Select();
			this.Invalidate();
		}

		private void FormMoveGroup_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Restores the normal window state before reading Location and Size, so the saved
			// rectangle is the normal bounds.
			this.WindowState = FormWindowState.Normal;
			Setting.FormRectDic["formMoveGroupRect"] = new Rectangle(this.Location, this.Size);
			Setting.listViewGroupNameColumn1Width = this.listViewGroupName.Columns[1].Width;
		}

		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// If nothing is selected, group 0 becomes the current group.
			if (this.listViewGroupName.SelectedItems.Count == 0)
			{
				Setting.folderGroupIndexCurrent = 0;
			}
			else
			{
				Setting.folderGroupIndexCurrent = this.listViewGroupName.SelectedIndices[0];
			}
			// Setting now holds references to this form's lists rather than copies of them.
			Setting.groupNames = this.groupNames;
			Setting.folderGroups = this.folderGroups;
			this.Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ButtonUp_Click(object sender, System.EventArgs e)
		{
			if (!this.CheckSelection()) { return; }

			// Rebuilding the items loses the scroll position, so the bottom visible row is
			// recorded before the move and scrolled back into view at the end.
			int visibleBottomIndex = this.GetVisibleBottomIndex(this.listViewGroupName);

			// 選択範囲の最上点がNo.1の位置なら何もしない。
			if (this.selectionStart == 0) { return; }
			// 項目の全て（１～最終）が選択されているならば、処理しない
			if (this.selectionCount == this.listViewGroupName.Items.Count) { return; }
			// 選択した範囲のリストデータを退避
			List<string> saveGroupNames = this.groupNames.GetRange(this.selectionStart, this.selectionCount);
			// 選択した範囲のリストデータを削除
			this.groupNames.RemoveRange(this.selectionStart, this.selectionCount);
			// 選択範囲の一つ上にリストデータを挿入
			this.groupNames.InsertRange(this.selectionStart - 1, saveGroupNames);
			// 選択した範囲のリストデータを退避
			List<List<string>> saveFolderGroup = this.folderGroups.GetRange(this.selectionStart, this.selectionCount);
			// 選択した範囲のリストデータを削除
			this.folderGroups.RemoveRange(this.selectionStart, this.selectionCount);
			// 選択範囲の一つ上にリストデータを挿入
			this.folderGroups.InsertRange(this.selectionStart - 1, saveFolderGroup);

			this.ReDrawListViewGroupName();
			this.listViewGroupName.SelectedItems.Clear();
			this.listViewGroupName.Focus();
			// Reselects the moved block one row higher. Example: with rows 2 and 3 selected, start
			// is 2 and count is 2; they move to 1 and 2, the old row 1 drops to 3, and the loop
			// selects 1 and 2.
			for (int i = this.selectionStart - 1; i < this.selectionStart - 1 + this.selectionCount; i++)
			{
				this.listViewGroupName.Items[i].Selected = true;
			}
			this.listViewGroupName.EnsureVisible(visibleBottomIndex);
		}

		private void ButtonDown_Click(object sender, System.EventArgs e)
		{
			if (!this.CheckSelection()) { return; }

			int visibleBottomIndex = this.GetVisibleBottomIndex(this.listViewGroupName);

			// 選択範囲の最下点が最下位の位置なら何もしない
			if (this.selectionStart + this.selectionCount - 1 == this.listViewGroupName.Items.Count - 1) { return; }
			// 項目の全て（１～最終）が選択されているならば、処理しない
			if (this.selectionCount == this.listViewGroupName.Items.Count) { return; }
			// 選択した範囲のリストデータを退避
			List<string> saveGroupNames = this.groupNames.GetRange(this.selectionStart, this.selectionCount);
			// 選択した範囲のリストデータを削除
			this.groupNames.RemoveRange(this.selectionStart, this.selectionCount);
			// 選択範囲の一つ下にリストデータを挿入
			this.groupNames.InsertRange(this.selectionStart + 1, saveGroupNames);
			// 選択した範囲のリストデータを退避
			List<List<string>> saveFolderGroup = this.folderGroups.GetRange(this.selectionStart, this.selectionCount);
			// 選択した範囲のリストデータを削除
			this.folderGroups.RemoveRange(this.selectionStart, this.selectionCount);
			// 選択範囲の一つ下にリストデータを挿入
			this.folderGroups.InsertRange(this.selectionStart + 1, saveFolderGroup);

			this.ReDrawListViewGroupName();
			this.listViewGroupName.SelectedItems.Clear();
			this.listViewGroupName.Focus();
			// Example: start 1 and count 2 are reinserted at index 2, so the loop selects rows 2
			// and 3.
			for (int i = this.selectionStart + 1; i < this.selectionStart + 1 + this.selectionCount; i++)
			{
				this.listViewGroupName.Items[i].Selected = true;
			}
			this.listViewGroupName.EnsureVisible(visibleBottomIndex);
		}

		/// <summary>
		/// Finds the row that straddles the control's bottom edge (listView.Height in client
		/// coordinates). Example: a row with Top 300 and Height 20 in a 305-high control has its
		/// bottom half hidden, since 305 &lt;= 310, so the previous row is returned. If no row
		/// reaches the edge, the result is 0.
		/// </summary>
		private int GetVisibleBottomIndex(ListView listView)
		{
			// 表示されている一番下の行が、他の上下の行のうち、少しでも表示されていれば、その行のインデックスを返す
			// 注）VirtualModeがTrue（つまり高度な方法での初期化設定のリスト）の場合はうまく機能しないと思うが、そうではないので
			//     VirtualModeはFalseであり、List内の要素の個数は動的に変わるノーマルリスト。
			int visibleBottomIndex = 0;
			for (int i = 0; i < listView.Items.Count; i++)
			{
				Rectangle rect = listView.Items[i].Bounds;
				if (rect.Top <= listView.Height && listView.Height <= rect.Bottom)
				{
					if (listView.Height <= rect.Top + (rect.Height / 2))
					{
						// 下半分が隠れている場合は上の行を選択
						visibleBottomIndex = i - 1;
						if (visibleBottomIndex < 0) { visibleBottomIndex = 0; }
					}
					else
					{
						// 上半分が隠れている場合はその行を指定
						visibleBottomIndex = i;
					}
					break;
				}
			}
			return visibleBottomIndex;
		}

		private void ListViewGroupName_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (!this.CheckSelection()) { return; }

				// TopItem is read before the redraw so the same scroll position can be restored
				// afterwards.
				int visibleTopIndex = this.listViewGroupName.TopItem.Index;
				for (int i = this.selectionStart; i < this.selectionStart + this.selectionCount; i++)
				{
					// Rows are emptied rather than removed, so the group count and the numbering
					// stay the same.
					this.groupNames[i] = string.Empty;
					this.folderGroups[i] = new List<string>();
				}

				this.ReDrawListViewGroupName();
				this.listViewGroupName.SelectedItems.Clear();
				this.listViewGroupName.TopItem = listViewGroupName.Items[visibleTopIndex];
			}
		}

		private void ListViewGroupName_MouseMove(object sender, MouseEventArgs e)
		{
			ListView listView = (ListView)sender;
			ListViewItem item = listView.GetItemAt(e.X, e.Y); // マウス位置のアイテム
			if (item == null)
			{
				// アイテム上でない場合はツールチップを閉じる
				this.groupToolTip.Hide(listView);
				this.showingTooltip = false;
				return;
			}

			// ShowGroupTooltip hides and reshows the tip, so it is called only when the pointer
			// enters the name cell, not on every move within it. After a redraw the items are new
			// objects, so the first move over one of them takes the changed-item branch.
			if (item == this.lastItem)
			{
				if (item.SubItems[1].Bounds.Contains(e.Location))
				{
					if (!this.showingTooltip)
					{
						// 表示を切り替えたときのみ ToolTip を表示
						this.ShowGroupTooltip(listView, item);
						this.showingTooltip = true;
						return;
					}
				}
				else
				{
					this.groupToolTip.Hide(listView);
					this.showingTooltip = false;
					return;
				}
			}
			else
			{
				// アイテムが変わった場合
				if (item.SubItems[1].Bounds.Contains(e.Location))
				{
					this.ShowGroupTooltip(listView, item);
					this.showingTooltip = true;
				}
				else
				{
					this.groupToolTip.Hide(listView);
					this.showingTooltip = false;
				}

				this.lastItem = item;
			}
		}

		private void ShowGroupTooltip(ListView listView, ListViewItem item)
		{
			this.groupToolTip.Hide(listView);
			// Example: the number text " 3" gives index 2.
			int folderGroupIndex = int.Parse(item.SubItems[0].Text) - 1;
			StringBuilder sb = new StringBuilder();
			foreach (string item_ in this.folderGroups[folderGroupIndex])
			{
				sb.Append(item_).Append("\n");
			}
			// Shows each folder on its own line, offset from the name cell, for 5000 ms.
			this.groupToolTip.Show(sb.ToString(), listView, item.SubItems[1].Bounds.X + 60, item.SubItems[1].Bounds.Y + 20, 5000);
		}

		/// <summary>
		/// Returns false and sets a status message if the selection is empty or not contiguous. The
		/// loop expects the selected indices to increase by exactly one. Example: indices 2, 3, 5
		/// stop at 5 because the expected value is 4.
		/// </summary>
		private bool CheckSelection()
		{
			// 選択された項目が無い場合の処理
			if (this.listViewGroupName.SelectedItems.Count == 0)
			{
				this.toolStripStatusLabel1.Text = "グループ名を選択してください。";
				return false;
			}
			// 1つのみ選択の場合、その時の処理
			if (this.listViewGroupName.SelectedItems.Count == 1)
			{
				this.selectionStart = this.listViewGroupName.SelectedIndices[0];
				this.selectionCount = 1;
				return true;
			}
			// 複数選択の場合、その時の処理
			this.selectionStart = this.listViewGroupName.SelectedIndices[0];
			int count = this.selectionStart;
			this.consecutiveFlag = true;
			for (int i = 1; i < this.listViewGroupName.SelectedIndices.Count; i++)
			{
				count += 1;
				if (this.listViewGroupName.SelectedIndices[i] != count)
				{
					this.consecutiveFlag = false;
					break;
				}
			}
			if (this.consecutiveFlag == false)
			{
				this.toolStripStatusLabel1.Text = "選択範囲が連続していません。";
				return false;
			}
			this.selectionCount = this.listViewGroupName.SelectedIndices.Count;
			return true;
		}

		/// <summary>
		/// Rebuilds every row from groupNames and clears the status text. ListView item objects are
		/// replaced, not reused.
		/// </summary>
		private void ReDrawListViewGroupName()
		{
			this.listViewGroupName.Items.Clear();
			for (int i = 0; i < this.groupNames.Count; i++)
			{
				ListViewItem item = new ListViewItem((i + 1).ToString().PadLeft(2, ' '));
				item.SubItems.Add(this.groupNames[i]);
				this.listViewGroupName.Items.Add(item);
			}
			this.toolStripStatusLabel1.Text = string.Empty;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) { this.components.Dispose(); }
			// groupToolTip is created in a field initializer, not inside components, so it is
			// disposed separately.
			if (disposing) { this.groupToolTip.Dispose(); }
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout has two columns (the list, and a 60-pixel column for the arrow buttons) and
		/// three rows (the list, a 52-pixel OK/Cancel row, and a 33-pixel status row).
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMoveGroup));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.panelOKCancel = new Panel();
			this.buttonCancel = new Button();
			this.buttonOK = new Button();
			this.panelOperation = new Panel();
			this.buttonDown = new Button();
			this.buttonUp = new Button();
			this.listViewGroupName = new ListView();
			this.columnHeaderNum = new ColumnHeader();
			this.columnHeaderGroupName = new ColumnHeader();
			this.tableLayoutPanel1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panelOKCancel.SuspendLayout();
			this.panelOperation.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.panelOKCancel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panelOperation, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.listViewGroupName, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
			this.tableLayoutPanel1.Size = new Size(578, 394);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// statusStrip1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.statusStrip1, 2);
			this.statusStrip1.ImageScalingSize = new Size(24, 24);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
			this.statusStrip1.Location = new Point(0, 362);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new Padding(2, 0, 21, 0);
			this.statusStrip1.Size = new Size(578, 32);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new Size(449, 25);
			this.toolStripStatusLabel1.Text = "グループを選択し、右側の矢印ボタンで移動、DELキーで削除。";
			// 
			// panelOKCancel
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panelOKCancel, 2);
			this.panelOKCancel.Controls.Add(this.buttonCancel);
			this.panelOKCancel.Controls.Add(this.buttonOK);
			this.panelOKCancel.Dock = DockStyle.Fill;
			this.panelOKCancel.Location = new Point(0, 309);
			this.panelOKCancel.Margin = new Padding(0);
			this.panelOKCancel.Name = "panelOKCancel";
			this.panelOKCancel.Size = new Size(578, 52);
			this.panelOKCancel.TabIndex = 2;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.Location = new Point(458, 12);
			this.buttonCancel.Margin = new Padding(4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(112, 34);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.Location = new Point(344, 12);
			this.buttonOK.Margin = new Padding(4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(112, 34);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// panelOperation
			// 
			this.panelOperation.Controls.Add(this.buttonDown);
			this.panelOperation.Controls.Add(this.buttonUp);
			this.panelOperation.Dock = DockStyle.Fill;
			this.panelOperation.Location = new Point(518, 0);
			this.panelOperation.Margin = new Padding(0);
			this.panelOperation.Name = "panelOperation";
			this.panelOperation.Size = new Size(60, 309);
			this.panelOperation.TabIndex = 1;
			// 
			// buttonDown
			// 
			this.buttonDown.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.buttonDown.Location = new Point(6, 72);
			this.buttonDown.Margin = new Padding(0);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new Size(45, 45);
			this.buttonDown.TabIndex = 1;
			this.buttonDown.Text = "↓";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.buttonUp.Location = new Point(6, 24);
			this.buttonUp.Margin = new Padding(0);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new Size(45, 45);
			this.buttonUp.TabIndex = 0;
			this.buttonUp.Text = "↑";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// listViewGroupName
			// 
			this.listViewGroupName.BorderStyle = BorderStyle.None;
			this.listViewGroupName.Columns.AddRange(new ColumnHeader[] {
			this.columnHeaderNum,
			this.columnHeaderGroupName});
			this.listViewGroupName.Dock = DockStyle.Fill;
			this.listViewGroupName.FullRowSelect = true;
			this.listViewGroupName.GridLines = true;
			this.listViewGroupName.HideSelection = false;
			this.listViewGroupName.LabelWrap = false;
			this.listViewGroupName.Location = new Point(0, 0);
			this.listViewGroupName.Margin = new Padding(0);
			this.listViewGroupName.Name = "listViewGroupName";
			this.listViewGroupName.Size = new Size(518, 309);
			this.listViewGroupName.TabIndex = 0;
			this.listViewGroupName.UseCompatibleStateImageBehavior = false;
			this.listViewGroupName.View = View.Details;
			this.listViewGroupName.KeyUp += new KeyEventHandler(this.ListViewGroupName_KeyUp);
			this.listViewGroupName.MouseMove += new MouseEventHandler(this.ListViewGroupName_MouseMove);
			// 
			// columnHeaderNum
			// 
			this.columnHeaderNum.Text = "No";
			this.columnHeaderNum.Width = 30;
			// 
			// columnHeaderGroupName
			// 
			this.columnHeaderGroupName.Text = "グループ名";
			this.columnHeaderGroupName.Width = 200;
			// 
			// FormMoveGroup
			// 
			this.AutoScaleDimensions = new SizeF(144F, 144F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(578, 394);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(600, 450);
			this.Name = "FormMoveGroup";
			this.ShowInTaskbar = false;
			this.Text = "グループの操作";
			this.FormClosing += new FormClosingEventHandler(this.FormMoveGroup_FormClosing);
			this.Load += new System.EventHandler(this.FormMoveGroup_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panelOKCancel.ResumeLayout(false);
			this.panelOperation.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// groupNames and folderGroups are parallel: the name at index i belongs to the folder list
		/// at index i, and every edit changes both at the same index.
		/// </summary>
		private readonly List<string> groupNames = new List<string>();
		private readonly List<List<string>> folderGroups = new List<List<string>>();
		private readonly ToolTip groupToolTip = new ToolTip();
		private int groupIndexCurrent;
		/// <summary>
		/// selectionStart and selectionCount are set only by a successful CheckSelection and read
		/// by the move and delete handlers right after it.
		/// </summary>
		private int selectionStart;
		private int selectionCount;
		private bool consecutiveFlag;
		private ListViewItem lastItem = null; // 前回のアイテムを保持
		/// <summary>
		/// Tells whether the tooltip is currently showing for lastItem, so repeated mouse moves do
		/// not reshow it.
		/// </summary>
		private bool showingTooltip = false;  // ツールチップ表示フラグ
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private Panel panelOKCancel;
		private Button buttonCancel;
		private Button buttonOK;
		private Panel panelOperation;
		private Button buttonDown;
		private Button buttonUp;
		private ListView listViewGroupName;
		private ColumnHeader columnHeaderNum;
		private ColumnHeader columnHeaderGroupName;
	}
}
