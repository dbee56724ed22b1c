namespace EasyFNSearch
{
    partial class FormOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOption));
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxExts = new System.Windows.Forms.TextBox();
            this.contextMenuStripTextEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonDefaultExt = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxHiddenFileAndFolder = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxSystemFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.checkBoxSubFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxSearchReparsePoint = new System.Windows.Forms.CheckBox();
            this.checkBoxSearchFileNameFullPath = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitorClipboard = new System.Windows.Forms.CheckBox();
            this.labelMonitorExcludeRegex = new System.Windows.Forms.Label();
            this.textBoxMonitorExcludeRegex = new System.Windows.Forms.TextBox();
            this.panelExts = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStripTextEdit.SuspendLayout();
            this.panelExts.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(348, 640);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 39);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 619);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(597, 3);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox2";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 370);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(432, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "以下の拡張子を持つファイルは開くことができる";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxExts
            // 
            this.textBoxExts.ContextMenu = null;
            this.textBoxExts.ContextMenuStrip = this.contextMenuStripTextEdit;
            this.textBoxExts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExts.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxExts.Location = new System.Drawing.Point(0, 0);
            this.textBoxExts.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxExts.MaxLength = 500;
            this.textBoxExts.Multiline = true;
            this.textBoxExts.Name = "textBoxExts";
            this.textBoxExts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxExts.Size = new System.Drawing.Size(569, 184);
            this.textBoxExts.TabIndex = 11;
            // 
            // contextMenuStripTextEdit
            // 
            this.contextMenuStripTextEdit.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripTextEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUndo,
            this.toolStripSeparator1,
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItemDelete,
            this.toolStripSeparator2,
            this.menuItemAllSelect});
            this.contextMenuStripTextEdit.Name = "contextMenuStripTextEdit";
            this.contextMenuStripTextEdit.Size = new System.Drawing.Size(186, 208);
            this.contextMenuStripTextEdit.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuExt_Popup);
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Name = "menuItemUndo";
            this.menuItemUndo.Size = new System.Drawing.Size(185, 32);
            this.menuItemUndo.Text = "元に戻す(&U)";
            this.menuItemUndo.Click += new System.EventHandler(this.MenuItemUndo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // menuItemCut
            // 
            this.menuItemCut.Name = "menuItemCut";
            this.menuItemCut.Size = new System.Drawing.Size(185, 32);
            this.menuItemCut.Text = "切り取り(&T)";
            this.menuItemCut.Click += new System.EventHandler(this.MenuItemCut_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.Size = new System.Drawing.Size(185, 32);
            this.menuItemCopy.Text = "コピー(&C)";
            this.menuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.Size = new System.Drawing.Size(185, 32);
            this.menuItemPaste.Text = "貼り付け(&P)";
            this.menuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(185, 32);
            this.menuItemDelete.Text = "削除(&D)";
            this.menuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // menuItemAllSelect
            // 
            this.menuItemAllSelect.Name = "menuItemAllSelect";
            this.menuItemAllSelect.Size = new System.Drawing.Size(185, 32);
            this.menuItemAllSelect.Text = "すべて選択(&A)";
            this.menuItemAllSelect.Click += new System.EventHandler(this.MenuItemAllSelect_Click);
            // 
            // buttonDefaultExt
            // 
            this.buttonDefaultExt.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDefaultExt.Location = new System.Drawing.Point(486, 363);
            this.buttonDefaultExt.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDefaultExt.Name = "buttonDefaultExt";
            this.buttonDefaultExt.Size = new System.Drawing.Size(98, 38);
            this.buttonDefaultExt.TabIndex = 10;
            this.buttonDefaultExt.Text = "初期化";
            this.buttonDefaultExt.Click += new System.EventHandler(this.ButtonDefaultExt_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(3, 351);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(597, 3);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxHiddenFileAndFolder
            // 
            this.checkBoxHiddenFileAndFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxHiddenFileAndFolder.Location = new System.Drawing.Point(4, 40);
            this.checkBoxHiddenFileAndFolder.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxHiddenFileAndFolder.Name = "checkBoxHiddenFileAndFolder";
            this.checkBoxHiddenFileAndFolder.Size = new System.Drawing.Size(405, 28);
            this.checkBoxHiddenFileAndFolder.TabIndex = 3;
            this.checkBoxHiddenFileAndFolder.Text = "隠しファイルと隠しフォルダーの検索";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(472, 640);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 39);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // checkBoxSystemFolder
            // 
            this.checkBoxSystemFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxSystemFolder.Location = new System.Drawing.Point(4, 76);
            this.checkBoxSystemFolder.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSystemFolder.Name = "checkBoxSystemFolder";
            this.checkBoxSystemFolder.Size = new System.Drawing.Size(405, 28);
            this.checkBoxSystemFolder.TabIndex = 4;
            this.checkBoxSystemFolder.Text = "システムファイルとシステムフォルダーの検索";
            // 
            // checkBoxCaseSensitive
            // 
            this.checkBoxCaseSensitive.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxCaseSensitive.Location = new System.Drawing.Point(4, 148);
            this.checkBoxCaseSensitive.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCaseSensitive.Name = "checkBoxCaseSensitive";
            this.checkBoxCaseSensitive.Size = new System.Drawing.Size(405, 28);
            this.checkBoxCaseSensitive.TabIndex = 6;
            this.checkBoxCaseSensitive.Text = "大文字と小文字の区別";
            // 
            // checkBoxSubFolder
            // 
            this.checkBoxSubFolder.Checked = true;
            this.checkBoxSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSubFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxSubFolder.Location = new System.Drawing.Point(4, 4);
            this.checkBoxSubFolder.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSubFolder.Name = "checkBoxSubFolder";
            this.checkBoxSubFolder.Size = new System.Drawing.Size(405, 28);
            this.checkBoxSubFolder.TabIndex = 2;
            this.checkBoxSubFolder.Text = "サブフォルダー内の検索";
            // 
            // checkBoxSearchReparsePoint
            // 
            this.checkBoxSearchReparsePoint.Checked = true;
            this.checkBoxSearchReparsePoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSearchReparsePoint.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxSearchReparsePoint.Location = new System.Drawing.Point(4, 112);
            this.checkBoxSearchReparsePoint.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSearchReparsePoint.Name = "checkBoxSearchReparsePoint";
            this.checkBoxSearchReparsePoint.Size = new System.Drawing.Size(516, 28);
            this.checkBoxSearchReparsePoint.TabIndex = 5;
            this.checkBoxSearchReparsePoint.Text = "ジャンクション、シンボリックリンクの検索";
            // 
            // checkBoxSearchFileNameFullPath
            // 
            this.checkBoxSearchFileNameFullPath.Checked = true;
            this.checkBoxSearchFileNameFullPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSearchFileNameFullPath.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxSearchFileNameFullPath.Location = new System.Drawing.Point(4, 184);
            this.checkBoxSearchFileNameFullPath.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSearchFileNameFullPath.Name = "checkBoxSearchFileNameFullPath";
            this.checkBoxSearchFileNameFullPath.Size = new System.Drawing.Size(405, 28);
            this.checkBoxSearchFileNameFullPath.TabIndex = 7;
            this.checkBoxSearchFileNameFullPath.Text = "ファイル名はフルパスのファイル名で検索";
            // 
            // checkBoxMonitorClipboard
            // 
            this.checkBoxMonitorClipboard.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxMonitorClipboard.Location = new System.Drawing.Point(4, 220);
            this.checkBoxMonitorClipboard.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMonitorClipboard.Name = "checkBoxMonitorClipboard";
            this.checkBoxMonitorClipboard.Size = new System.Drawing.Size(418, 28);
            this.checkBoxMonitorClipboard.TabIndex = 8;
            this.checkBoxMonitorClipboard.Text = "クリップボードに文字列がコピーされたら検索を開始する";
            this.checkBoxMonitorClipboard.UseVisualStyleBackColor = true;
            this.checkBoxMonitorClipboard.CheckedChanged += new System.EventHandler(this.CheckBoxMonitorClipboard_CheckedChanged);
            // 
            // labelMonitorExcludeRegex
            // 
            this.labelMonitorExcludeRegex.AutoSize = true;
            this.labelMonitorExcludeRegex.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMonitorExcludeRegex.Location = new System.Drawing.Point(20, 4);
            this.labelMonitorExcludeRegex.Margin = new System.Windows.Forms.Padding(20, 4, 4, 0);
            this.labelMonitorExcludeRegex.Name = "labelMonitorExcludeRegex";
            this.labelMonitorExcludeRegex.Size = new System.Drawing.Size(136, 23);
            this.labelMonitorExcludeRegex.TabIndex = 0;
            this.labelMonitorExcludeRegex.Text = "除外用正規表現";
            // 
            // textBoxMonitorExcludeRegex
            // 
            this.textBoxMonitorExcludeRegex.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMonitorExcludeRegex.Location = new System.Drawing.Point(160, 0);
            this.textBoxMonitorExcludeRegex.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxMonitorExcludeRegex.Name = "textBoxMonitorExcludeRegex";
            this.textBoxMonitorExcludeRegex.Size = new System.Drawing.Size(415, 30);
            this.textBoxMonitorExcludeRegex.TabIndex = 9;
            // 
            // panelExts
            // 
            this.panelExts.Controls.Add(this.textBoxExts);
            this.panelExts.Location = new System.Drawing.Point(15, 408);
            this.panelExts.Margin = new System.Windows.Forms.Padding(0);
            this.panelExts.Name = "panelExts";
            this.panelExts.Size = new System.Drawing.Size(569, 184);
            this.panelExts.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSubFolder);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxHiddenFileAndFolder);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSystemFolder);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSearchReparsePoint);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxCaseSensitive);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSearchFileNameFullPath);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxMonitorClipboard);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(575, 282);
            this.flowLayoutPanel1.TabIndex = 13;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.labelMonitorExcludeRegex);
            this.flowLayoutPanel2.Controls.Add(this.textBoxMonitorExcludeRegex);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 252);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(575, 30);
            this.flowLayoutPanel2.TabIndex = 14;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // FormOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(606, 695);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panelExts);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonDefaultExt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(628, 751);
            this.Name = "FormOption";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "オプション";
            this.Activated += new System.EventHandler(this.FormOption_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOption_FormClosing);
            this.Load += new System.EventHandler(this.FormOption_Load);
            this.contextMenuStripTextEdit.ResumeLayout(false);
            this.panelExts.ResumeLayout(false);
            this.panelExts.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxExts;
        private System.Windows.Forms.Button buttonDefaultExt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxHiddenFileAndFolder;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxSystemFolder;
        private System.Windows.Forms.CheckBox checkBoxCaseSensitive;
        private System.Windows.Forms.CheckBox checkBoxSubFolder;
        private System.Windows.Forms.CheckBox checkBoxSearchReparsePoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTextEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemCut;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemAllSelect;
        private System.Windows.Forms.CheckBox checkBoxSearchFileNameFullPath;
        private System.Windows.Forms.CheckBox checkBoxMonitorClipboard;
        private System.Windows.Forms.Label labelMonitorExcludeRegex;
        private System.Windows.Forms.TextBox textBoxMonitorExcludeRegex;
        private System.Windows.Forms.Panel panelExts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    }
}
