namespace EasyFNSearch
{
    partial class Form1
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainMenu1 = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemClearSearchHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMoveGroupName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDisplayErrorLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAboutSearchStr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.labelSearch = new System.Windows.Forms.Label();
            this.comboBoxStr = new System.Windows.Forms.ComboBox();
            this.contextMenuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemContextEdit_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemContextEdit_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemContextEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemContextEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemContextEdit_PasteSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemContextEdit_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemContextEdit_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemContext_RemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemContext_MoveGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSearchMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelAnd_Or = new System.Windows.Forms.Label();
            this.panelAnd_Or = new System.Windows.Forms.Panel();
            this.radioButtonAND = new System.Windows.Forms.RadioButton();
            this.radioButtonOR = new System.Windows.Forms.RadioButton();
            this.labelMultiWord2 = new System.Windows.Forms.Label();
            this.checkBoxFolderPath = new System.Windows.Forms.CheckBox();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.textBoxSize = new System.Windows.Forms.TextBox();
            this.comboBoxSizeUnit = new System.Windows.Forms.ComboBox();
            this.labelFileSizeDisplay = new System.Windows.Forms.Label();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.textBoxRange = new System.Windows.Forms.TextBox();
            this.comboBoxRangeUnit = new System.Windows.Forms.ComboBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDateMode = new System.Windows.Forms.ComboBox();
            this.textBoxDate1 = new System.Windows.Forms.TextBox();
            this.buttonDate1 = new System.Windows.Forms.Button();
            this.comboBoxDateCondition = new System.Windows.Forms.ComboBox();
            this.textBoxDate2 = new System.Windows.Forms.TextBox();
            this.buttonDate2 = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.buttonSearchStart = new System.Windows.Forms.Button();
            this.buttonSearchBreak = new System.Windows.Forms.Button();
            this.buttonOptionOpen = new System.Windows.Forms.Button();
            this.buttonErrorLog = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.labelSelectedBytes = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxRename = new System.Windows.Forms.TextBox();
            this.listViewResult = new EasyFNSearch.ListViewEx();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1A = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1B = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1C = new System.Windows.Forms.ColumnHeader();
            this.contextMenuResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemResult_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_OpenFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_PrintFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_PrintFileBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_OpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_OpenParentFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_CopyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_CopyFolderName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_CopyFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_CopyPathName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_CopyFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_DeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorR6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemResult_RenameFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemResult_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listViewFolder = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemFolder_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFolder_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFolder_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFolder_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFolder_AddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFolder_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonAddFolder = new System.Windows.Forms.Button();
            this.buttonRemoveFolder = new System.Windows.Forms.Button();
            this.buttonAddFromIE = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panelFolderGroup = new System.Windows.Forms.Panel();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.comboBoxGroupName = new System.Windows.Forms.ComboBox();
            this.panelGroupNumber = new System.Windows.Forms.Panel();
            this.textBoxGroupNumber = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelRotate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMonitorStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMonitorStop = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTipGroupName = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipError = new System.Windows.Forms.ToolTip(this.components);
            this.mainMenu1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.contextMenuEdit.SuspendLayout();
            this.panelAnd_Or.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuResult.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuFolder.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelFolderGroup.SuspendLayout();
            this.panelGroupNumber.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemTool,
            this.menuItemHelp});
            this.mainMenu1.Location = new System.Drawing.Point(0, 0);
            this.mainMenu1.Name = "mainMenu1";
            this.mainMenu1.Size = new System.Drawing.Size(944, 24);
            this.mainMenu1.TabIndex = 0;
            this.mainMenu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu1_MouseDown);
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSaveCSV,
            this.toolStripSeparator1,
            this.menuItemExit});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(67, 20);
            this.menuItemFile.Text = "ファイル(&F)";
            this.menuItemFile.DropDownOpening += new System.EventHandler(this.MenuItemFile_Popup);
            // 
            // menuItemSaveCSV
            // 
            this.menuItemSaveCSV.Name = "menuItemSaveCSV";
            this.menuItemSaveCSV.Size = new System.Drawing.Size(220, 22);
            this.menuItemSaveCSV.Text = "検索結果をCSVで保存(&S)...";
            this.menuItemSaveCSV.Click += new System.EventHandler(this.MenuItemSaveCSV_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(220, 22);
            this.menuItemExit.Text = "終了(&X)";
            this.menuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUndo,
            this.toolStripSeparator2,
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItemDelete,
            this.toolStripSeparator3,
            this.menuItemAllSelect,
            this.toolStripSeparator4,
            this.menuItemClearSearchHistory});
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(57, 20);
            this.menuItemEdit.Text = "編集(&E)";
            this.menuItemEdit.DropDownOpening += new System.EventHandler(this.MenuItemEdit_Popup);
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Name = "menuItemUndo";
            this.menuItemUndo.Size = new System.Drawing.Size(240, 22);
            this.menuItemUndo.Text = "元に戻す(&U)";
            this.menuItemUndo.Click += new System.EventHandler(this.MenuItemContextEdit_Undo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemCut
            // 
            this.menuItemCut.Name = "menuItemCut";
            this.menuItemCut.Size = new System.Drawing.Size(240, 22);
            this.menuItemCut.Text = "切り取り(&T)";
            this.menuItemCut.Click += new System.EventHandler(this.MenuItemContextEdit_Cut_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.Size = new System.Drawing.Size(240, 22);
            this.menuItemCopy.Text = "コピー(&C)";
            this.menuItemCopy.Click += new System.EventHandler(this.MenuItemContextEdit_Copy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.Size = new System.Drawing.Size(240, 22);
            this.menuItemPaste.Text = "貼り付け(&P)";
            this.menuItemPaste.Click += new System.EventHandler(this.MenuItemContextEdit_Paste_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(240, 22);
            this.menuItemDelete.Text = "削除(&D)";
            this.menuItemDelete.Click += new System.EventHandler(this.MenuItemContextEdit_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemAllSelect
            // 
            this.menuItemAllSelect.Name = "menuItemAllSelect";
            this.menuItemAllSelect.Size = new System.Drawing.Size(240, 22);
            this.menuItemAllSelect.Text = "すべて選択(&A)";
            this.menuItemAllSelect.Click += new System.EventHandler(this.MenuItemContextEdit_SelectAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemClearSearchHistory
            // 
            this.menuItemClearSearchHistory.Name = "menuItemClearSearchHistory";
            this.menuItemClearSearchHistory.Size = new System.Drawing.Size(240, 22);
            this.menuItemClearSearchHistory.Text = "検索文字の履歴をすべて削除(&H)";
            this.menuItemClearSearchHistory.Click += new System.EventHandler(this.MenuItemClearSearchHistory_Click);
            // 
            // menuItemTool
            // 
            this.menuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOption,
            this.menuItemMoveGroupName,
            this.menuItemDisplayErrorLog});
            this.menuItemTool.Name = "menuItemTool";
            this.menuItemTool.Size = new System.Drawing.Size(60, 20);
            this.menuItemTool.Text = "ツール(&T)";
            this.menuItemTool.DropDownOpening += new System.EventHandler(this.MenuItemTool_Popup);
            // 
            // menuItemOption
            // 
            this.menuItemOption.Name = "menuItemOption";
            this.menuItemOption.Size = new System.Drawing.Size(200, 22);
            this.menuItemOption.Text = "オプション(&O)...";
            this.menuItemOption.Click += new System.EventHandler(this.MenuItemOption_Click);
            // 
            // menuItemMoveGroupName
            // 
            this.menuItemMoveGroupName.Name = "menuItemMoveGroupName";
            this.menuItemMoveGroupName.Size = new System.Drawing.Size(200, 22);
            this.menuItemMoveGroupName.Text = "グループの操作(&G)...";
            this.menuItemMoveGroupName.Click += new System.EventHandler(this.MenuItemMoveGroupName_Click);
            // 
            // menuItemDisplayErrorLog
            // 
            this.menuItemDisplayErrorLog.Name = "menuItemDisplayErrorLog";
            this.menuItemDisplayErrorLog.Size = new System.Drawing.Size(200, 22);
            this.menuItemDisplayErrorLog.Text = "エラーログ(&E)...";
            this.menuItemDisplayErrorLog.Click += new System.EventHandler(this.MenuItemDisplayErrorLog_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUsage,
            this.menuItemAboutSearchStr,
            this.menuItemVersion});
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.Size = new System.Drawing.Size(65, 20);
            this.menuItemHelp.Text = "ヘルプ(&H)";
            this.menuItemHelp.DropDownOpening += new System.EventHandler(this.MenuItemHelp_Popup);
            // 
            // menuItemUsage
            // 
            this.menuItemUsage.Name = "menuItemUsage";
            this.menuItemUsage.Size = new System.Drawing.Size(200, 22);
            this.menuItemUsage.Text = "使用方法(&U)";
            this.menuItemUsage.Click += new System.EventHandler(this.MenuItemUsage_Click);
            // 
            // menuItemAboutSearchStr
            // 
            this.menuItemAboutSearchStr.Name = "menuItemAboutSearchStr";
            this.menuItemAboutSearchStr.Size = new System.Drawing.Size(200, 22);
            this.menuItemAboutSearchStr.Text = "検索文字について(&S)";
            this.menuItemAboutSearchStr.Click += new System.EventHandler(this.MenuItemAboutSearchStr_Click);
            // 
            // menuItemVersion
            // 
            this.menuItemVersion.Name = "menuItemVersion";
            this.menuItemVersion.Size = new System.Drawing.Size(200, 22);
            this.menuItemVersion.Text = "バージョン情報(&A)";
            this.menuItemVersion.Click += new System.EventHandler(this.MenuItemVersion_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelResult, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSelectedBytes, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(944, 515);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel11
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel11, 2);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.pictureBox1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(944, 146);
            this.panel11.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.labelSearch);
            this.panel12.Controls.Add(this.comboBoxStr);
            this.panel12.Controls.Add(this.labelSearchMode);
            this.panel12.Controls.Add(this.comboBoxMode);
            this.panel12.Controls.Add(this.labelAnd_Or);
            this.panel12.Controls.Add(this.panelAnd_Or);
            this.panel12.Controls.Add(this.labelMultiWord2);
            this.panel12.Controls.Add(this.checkBoxFolderPath);
            this.panel12.Controls.Add(this.labelFileSize);
            this.panel12.Controls.Add(this.textBoxSize);
            this.panel12.Controls.Add(this.comboBoxSizeUnit);
            this.panel12.Controls.Add(this.labelFileSizeDisplay);
            this.panel12.Controls.Add(this.comboBoxCondition);
            this.panel12.Controls.Add(this.textBoxRange);
            this.panel12.Controls.Add(this.comboBoxRangeUnit);
            this.panel12.Controls.Add(this.labelRange);
            this.panel12.Controls.Add(this.label5);
            this.panel12.Controls.Add(this.comboBoxDateMode);
            this.panel12.Controls.Add(this.textBoxDate1);
            this.panel12.Controls.Add(this.buttonDate1);
            this.panel12.Controls.Add(this.comboBoxDateCondition);
            this.panel12.Controls.Add(this.textBoxDate2);
            this.panel12.Controls.Add(this.buttonDate2);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(820, 144);
            this.panel12.TabIndex = 0;
            // 
            // labelSearch
            // 
            this.labelSearch.Location = new System.Drawing.Point(8, 10);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(78, 23);
            this.labelSearch.TabIndex = 0;
            this.labelSearch.Text = "検索文字";
            this.labelSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxStr
            // 
            this.comboBoxStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxStr.ContextMenuStrip = this.contextMenuEdit;
            this.comboBoxStr.Location = new System.Drawing.Point(90, 10);
            this.comboBoxStr.MaxDropDownItems = 20;
            this.comboBoxStr.Name = "comboBoxStr";
            this.comboBoxStr.Size = new System.Drawing.Size(470, 23);
            this.comboBoxStr.TabIndex = 1;
            this.comboBoxStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxStr_KeyDown);
            this.comboBoxStr.Leave += new System.EventHandler(this.ComboBoxStr_Leave);
            // 
            // contextMenuEdit
            // 
            this.contextMenuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemContextEdit_Undo,
            this.toolStripSeparator10,
            this.menuItemContextEdit_Cut,
            this.menuItemContextEdit_Copy,
            this.menuItemContextEdit_Paste,
            this.menuItemContextEdit_PasteSearch,
            this.menuItemContextEdit_Delete,
            this.toolStripSeparator11,
            this.menuItemContextEdit_SelectAll,
            this.toolStripSeparator12,
            this.menuItemContext_RemoveItem,
            this.menuItemContext_MoveGroup});
            this.contextMenuEdit.Name = "contextMenuEdit";
            this.contextMenuEdit.Size = new System.Drawing.Size(241, 220);
            this.contextMenuEdit.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuEdit_Popup);
            // 
            // menuItemContextEdit_Undo
            // 
            this.menuItemContextEdit_Undo.Name = "menuItemContextEdit_Undo";
            this.menuItemContextEdit_Undo.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_Undo.Text = "元に戻す(&U)";
            this.menuItemContextEdit_Undo.Click += new System.EventHandler(this.MenuItemContextEdit_Undo_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemContextEdit_Cut
            // 
            this.menuItemContextEdit_Cut.Name = "menuItemContextEdit_Cut";
            this.menuItemContextEdit_Cut.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_Cut.Text = "切り取り(&T)";
            this.menuItemContextEdit_Cut.Click += new System.EventHandler(this.MenuItemContextEdit_Cut_Click);
            // 
            // menuItemContextEdit_Copy
            // 
            this.menuItemContextEdit_Copy.Name = "menuItemContextEdit_Copy";
            this.menuItemContextEdit_Copy.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_Copy.Text = "コピー(&C)";
            this.menuItemContextEdit_Copy.Click += new System.EventHandler(this.MenuItemContextEdit_Copy_Click);
            // 
            // menuItemContextEdit_Paste
            // 
            this.menuItemContextEdit_Paste.Name = "menuItemContextEdit_Paste";
            this.menuItemContextEdit_Paste.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_Paste.Text = "貼り付け(&P)";
            this.menuItemContextEdit_Paste.Click += new System.EventHandler(this.MenuItemContextEdit_Paste_Click);
            // 
            // menuItemContextEdit_PasteSearch
            // 
            this.menuItemContextEdit_PasteSearch.Name = "menuItemContextEdit_PasteSearch";
            this.menuItemContextEdit_PasteSearch.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_PasteSearch.Text = "貼り付けて検索(&S)";
            this.menuItemContextEdit_PasteSearch.Click += new System.EventHandler(this.MenuItemContextEdit_PasteSearch_Click);
            // 
            // menuItemContextEdit_Delete
            // 
            this.menuItemContextEdit_Delete.Name = "menuItemContextEdit_Delete";
            this.menuItemContextEdit_Delete.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_Delete.Text = "削除(&D)";
            this.menuItemContextEdit_Delete.Click += new System.EventHandler(this.MenuItemContextEdit_Delete_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemContextEdit_SelectAll
            // 
            this.menuItemContextEdit_SelectAll.Name = "menuItemContextEdit_SelectAll";
            this.menuItemContextEdit_SelectAll.Size = new System.Drawing.Size(240, 22);
            this.menuItemContextEdit_SelectAll.Text = "すべて選択(&A)";
            this.menuItemContextEdit_SelectAll.Click += new System.EventHandler(this.MenuItemContextEdit_SelectAll_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(237, 6);
            // 
            // menuItemContext_RemoveItem
            // 
            this.menuItemContext_RemoveItem.Name = "menuItemContext_RemoveItem";
            this.menuItemContext_RemoveItem.Size = new System.Drawing.Size(240, 22);
            this.menuItemContext_RemoveItem.Text = "この検索文字を履歴から削除(&R)";
            this.menuItemContext_RemoveItem.Click += new System.EventHandler(this.MenuItemContext_RemoveItem_Click);
            // 
            // menuItemContext_MoveGroup
            // 
            this.menuItemContext_MoveGroup.Name = "menuItemContext_MoveGroup";
            this.menuItemContext_MoveGroup.Size = new System.Drawing.Size(240, 22);
            this.menuItemContext_MoveGroup.Text = "グループの操作(&G)...";
            this.menuItemContext_MoveGroup.Click += new System.EventHandler(this.MenuItemContext_MoveGroup_Click);
            // 
            // labelSearchMode
            // 
            this.labelSearchMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSearchMode.Location = new System.Drawing.Point(570, 10);
            this.labelSearchMode.Name = "labelSearchMode";
            this.labelSearchMode.Size = new System.Drawing.Size(64, 23);
            this.labelSearchMode.TabIndex = 2;
            this.labelSearchMode.Text = "検索方法";
            this.labelSearchMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] {
            "ワイルドカード（* ?）",
            "文字列そのまま",
            "正規表現"});
            this.comboBoxMode.Location = new System.Drawing.Point(638, 10);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(170, 23);
            this.comboBoxMode.TabIndex = 3;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMode_SelectedIndexChanged);
            this.comboBoxMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxMode_KeyDown);
            this.comboBoxMode.Leave += new System.EventHandler(this.ComboBoxMode_Leave);
            // 
            // labelAnd_Or
            // 
            this.labelAnd_Or.Location = new System.Drawing.Point(8, 42);
            this.labelAnd_Or.Name = "labelAnd_Or";
            this.labelAnd_Or.Size = new System.Drawing.Size(78, 23);
            this.labelAnd_Or.TabIndex = 4;
            this.labelAnd_Or.Text = "複数の文字";
            this.labelAnd_Or.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelAnd_Or
            // 
            this.panelAnd_Or.Controls.Add(this.radioButtonAND);
            this.panelAnd_Or.Controls.Add(this.radioButtonOR);
            this.panelAnd_Or.Location = new System.Drawing.Point(90, 42);
            this.panelAnd_Or.Name = "panelAnd_Or";
            this.panelAnd_Or.Size = new System.Drawing.Size(290, 23);
            this.panelAnd_Or.TabIndex = 5;
            // 
            // radioButtonAND
            // 
            this.radioButtonAND.Checked = true;
            this.radioButtonAND.Location = new System.Drawing.Point(0, 0);
            this.radioButtonAND.Name = "radioButtonAND";
            this.radioButtonAND.Size = new System.Drawing.Size(140, 23);
            this.radioButtonAND.TabIndex = 0;
            this.radioButtonAND.TabStop = true;
            this.radioButtonAND.Text = "AND（すべて含む）";
            this.radioButtonAND.UseVisualStyleBackColor = true;
            this.radioButtonAND.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButtonWordAND_KeyDown);
            this.radioButtonAND.Leave += new System.EventHandler(this.RadioButtonWordAND_Leave);
            // 
            // radioButtonOR
            // 
            this.radioButtonOR.Location = new System.Drawing.Point(145, 0);
            this.radioButtonOR.Name = "radioButtonOR";
            this.radioButtonOR.Size = new System.Drawing.Size(145, 23);
            this.radioButtonOR.TabIndex = 1;
            this.radioButtonOR.Text = "OR（どれかを含む）";
            this.radioButtonOR.UseVisualStyleBackColor = true;
            this.radioButtonOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButtonWordOR_KeyDown);
            this.radioButtonOR.Leave += new System.EventHandler(this.RadioButtonWordOR_Leave);
            // 
            // labelMultiWord2
            // 
            this.labelMultiWord2.Location = new System.Drawing.Point(384, 42);
            this.labelMultiWord2.Name = "labelMultiWord2";
            this.labelMultiWord2.Size = new System.Drawing.Size(176, 23);
            this.labelMultiWord2.TabIndex = 6;
            this.labelMultiWord2.Text = "（空白で区切って指定）";
            this.labelMultiWord2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxFolderPath
            // 
            this.checkBoxFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxFolderPath.Location = new System.Drawing.Point(638, 42);
            this.checkBoxFolderPath.Name = "checkBoxFolderPath";
            this.checkBoxFolderPath.Size = new System.Drawing.Size(170, 23);
            this.checkBoxFolderPath.TabIndex = 7;
            this.checkBoxFolderPath.Text = "フォルダーも検索する";
            this.checkBoxFolderPath.UseVisualStyleBackColor = true;
            this.checkBoxFolderPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckBoxFolderPath_KeyDown);
            this.checkBoxFolderPath.Leave += new System.EventHandler(this.CheckBoxFolderPath_Leave);
            // 
            // labelFileSize
            // 
            this.labelFileSize.Location = new System.Drawing.Point(8, 74);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(78, 23);
            this.labelFileSize.TabIndex = 8;
            this.labelFileSize.Text = "サイズ";
            this.labelFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSize
            // 
            this.textBoxSize.ContextMenu = null;
            this.textBoxSize.ContextMenuStrip = this.contextMenuEdit;
            this.textBoxSize.Location = new System.Drawing.Point(90, 74);
            this.textBoxSize.MaxLength = 20;
            this.textBoxSize.Name = "textBoxSize";
            this.textBoxSize.Size = new System.Drawing.Size(80, 23);
            this.textBoxSize.TabIndex = 9;
            this.textBoxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSize.TextChanged += new System.EventHandler(this.TextBoxSize_TextChanged);
            this.textBoxSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxSize_KeyDown);
            this.textBoxSize.Leave += new System.EventHandler(this.TextBoxSize_Leave);
            // 
            // comboBoxSizeUnit
            // 
            this.comboBoxSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSizeUnit.Items.AddRange(new object[] {
            "B",
            "KB",
            "MB",
            "GB"});
            this.comboBoxSizeUnit.Location = new System.Drawing.Point(174, 74);
            this.comboBoxSizeUnit.Name = "comboBoxSizeUnit";
            this.comboBoxSizeUnit.Size = new System.Drawing.Size(56, 23);
            this.comboBoxSizeUnit.TabIndex = 10;
            this.comboBoxSizeUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSizeUnit_SelectedIndexChanged);
            this.comboBoxSizeUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxSizeUnit_KeyDown);
            this.comboBoxSizeUnit.Leave += new System.EventHandler(this.ComboBoxSizeUnit_Leave);
            // 
            // labelFileSizeDisplay
            // 
            this.labelFileSizeDisplay.Location = new System.Drawing.Point(232, 74);
            this.labelFileSizeDisplay.Name = "labelFileSizeDisplay";
            this.labelFileSizeDisplay.Size = new System.Drawing.Size(130, 23);
            this.labelFileSizeDisplay.TabIndex = 11;
            this.labelFileSizeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Items.AddRange(new object[] {
            "付近（± 幅）",
            "範囲（最小～最大）",
            "等しい",
            "以下",
            "以上"});
            this.comboBoxCondition.Location = new System.Drawing.Point(364, 74);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(140, 23);
            this.comboBoxCondition.TabIndex = 12;
            this.comboBoxCondition.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCondition_SelectedIndexChanged);
            this.comboBoxCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxCondition_KeyDown);
            this.comboBoxCondition.Leave += new System.EventHandler(this.ComboBoxCondition_Leave);
            // 
            // textBoxRange
            // 
            this.textBoxRange.ContextMenu = null;
            this.textBoxRange.ContextMenuStrip = this.contextMenuEdit;
            this.textBoxRange.Location = new System.Drawing.Point(508, 74);
            this.textBoxRange.MaxLength = 20;
            this.textBoxRange.Name = "textBoxRange";
            this.textBoxRange.Size = new System.Drawing.Size(70, 23);
            this.textBoxRange.TabIndex = 13;
            this.textBoxRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRange.TextChanged += new System.EventHandler(this.TextBoxRange_TextChanged);
            this.textBoxRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxRange_KeyDown);
            this.textBoxRange.Leave += new System.EventHandler(this.TextBoxRange_Leave);
            // 
            // comboBoxRangeUnit
            // 
            this.comboBoxRangeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRangeUnit.Items.AddRange(new object[] {
            "%",
            "B",
            "KB",
            "MB",
            "GB"});
            this.comboBoxRangeUnit.Location = new System.Drawing.Point(582, 74);
            this.comboBoxRangeUnit.Name = "comboBoxRangeUnit";
            this.comboBoxRangeUnit.Size = new System.Drawing.Size(56, 23);
            this.comboBoxRangeUnit.TabIndex = 14;
            this.comboBoxRangeUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRangeUnit_SelectedIndexChanged);
            this.comboBoxRangeUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxRangeUnit_KeyDown);
            this.comboBoxRangeUnit.Leave += new System.EventHandler(this.ComboBoxRangeUnit_Leave);
            // 
            // labelRange
            // 
            this.labelRange.Location = new System.Drawing.Point(640, 74);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(168, 23);
            this.labelRange.TabIndex = 15;
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 23);
            this.label5.TabIndex = 16;
            this.label5.Text = "日付";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDateMode
            // 
            this.comboBoxDateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateMode.Items.AddRange(new object[] {
            "更新",
            "作成",
            "ｱｸｾｽ"});
            this.comboBoxDateMode.Location = new System.Drawing.Point(90, 106);
            this.comboBoxDateMode.Name = "comboBoxDateMode";
            this.comboBoxDateMode.Size = new System.Drawing.Size(70, 23);
            this.comboBoxDateMode.TabIndex = 17;
            this.comboBoxDateMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxDateMode_KeyDown);
            this.comboBoxDateMode.Leave += new System.EventHandler(this.ComboBoxDateMode_Leave);
            // 
            // textBoxDate1
            // 
            this.textBoxDate1.ContextMenu = null;
            this.textBoxDate1.ContextMenuStrip = this.contextMenuEdit;
            this.textBoxDate1.Location = new System.Drawing.Point(164, 106);
            this.textBoxDate1.MaxLength = 20;
            this.textBoxDate1.Name = "textBoxDate1";
            this.textBoxDate1.Size = new System.Drawing.Size(96, 23);
            this.textBoxDate1.TabIndex = 18;
            this.textBoxDate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxDate1_KeyDown);
            this.textBoxDate1.Leave += new System.EventHandler(this.TextBoxDate1_Leave);
            // 
            // buttonDate1
            // 
            this.buttonDate1.Location = new System.Drawing.Point(262, 105);
            this.buttonDate1.Name = "buttonDate1";
            this.buttonDate1.Size = new System.Drawing.Size(28, 25);
            this.buttonDate1.TabIndex = 19;
            this.buttonDate1.Text = "▼";
            this.buttonDate1.UseVisualStyleBackColor = true;
            this.buttonDate1.Click += new System.EventHandler(this.ButtonDate1_Click);
            // 
            // comboBoxDateCondition
            // 
            this.comboBoxDateCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateCondition.Items.AddRange(new object[] {
            "～（範囲）",
            "当日",
            "以前",
            "以降"});
            this.comboBoxDateCondition.Location = new System.Drawing.Point(294, 106);
            this.comboBoxDateCondition.Name = "comboBoxDateCondition";
            this.comboBoxDateCondition.Size = new System.Drawing.Size(100, 23);
            this.comboBoxDateCondition.TabIndex = 20;
            this.comboBoxDateCondition.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDateCondition_SelectedIndexChanged);
            this.comboBoxDateCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxDateCondition_KeyDown);
            this.comboBoxDateCondition.Leave += new System.EventHandler(this.ComboBoxDateCondition_Leave);
            // 
            // textBoxDate2
            // 
            this.textBoxDate2.ContextMenu = null;
            this.textBoxDate2.ContextMenuStrip = this.contextMenuEdit;
            this.textBoxDate2.Location = new System.Drawing.Point(398, 106);
            this.textBoxDate2.MaxLength = 20;
            this.textBoxDate2.Name = "textBoxDate2";
            this.textBoxDate2.Size = new System.Drawing.Size(96, 23);
            this.textBoxDate2.TabIndex = 21;
            this.textBoxDate2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxDate2_KeyDown);
            this.textBoxDate2.Leave += new System.EventHandler(this.TextBoxDate2_Leave);
            // 
            // buttonDate2
            // 
            this.buttonDate2.Location = new System.Drawing.Point(496, 105);
            this.buttonDate2.Name = "buttonDate2";
            this.buttonDate2.Size = new System.Drawing.Size(28, 25);
            this.buttonDate2.TabIndex = 22;
            this.buttonDate2.Text = "▼";
            this.buttonDate2.UseVisualStyleBackColor = true;
            this.buttonDate2.Click += new System.EventHandler(this.ButtonDate2_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.buttonSearchStart);
            this.panel13.Controls.Add(this.buttonSearchBreak);
            this.panel13.Controls.Add(this.buttonOptionOpen);
            this.panel13.Controls.Add(this.buttonErrorLog);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(820, 0);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(124, 144);
            this.panel13.TabIndex = 1;
            // 
            // buttonSearchStart
            // 
            this.buttonSearchStart.Location = new System.Drawing.Point(4, 8);
            this.buttonSearchStart.Name = "buttonSearchStart";
            this.buttonSearchStart.Size = new System.Drawing.Size(112, 44);
            this.buttonSearchStart.TabIndex = 0;
            this.buttonSearchStart.Text = "検索開始";
            this.buttonSearchStart.UseVisualStyleBackColor = false;
            this.buttonSearchStart.Click += new System.EventHandler(this.ButtonSearchStart_Click);
            // 
            // buttonSearchBreak
            // 
            this.buttonSearchBreak.Enabled = false;
            this.buttonSearchBreak.Location = new System.Drawing.Point(4, 56);
            this.buttonSearchBreak.Name = "buttonSearchBreak";
            this.buttonSearchBreak.Size = new System.Drawing.Size(112, 26);
            this.buttonSearchBreak.TabIndex = 1;
            this.buttonSearchBreak.Text = "中断";
            this.buttonSearchBreak.UseVisualStyleBackColor = false;
            this.buttonSearchBreak.Click += new System.EventHandler(this.ButtonSearchBreak_Click);
            // 
            // buttonOptionOpen
            // 
            this.buttonOptionOpen.Location = new System.Drawing.Point(4, 86);
            this.buttonOptionOpen.Name = "buttonOptionOpen";
            this.buttonOptionOpen.Size = new System.Drawing.Size(112, 26);
            this.buttonOptionOpen.TabIndex = 2;
            this.buttonOptionOpen.Text = "オプション";
            this.buttonOptionOpen.UseVisualStyleBackColor = true;
            this.buttonOptionOpen.Click += new System.EventHandler(this.ButtonOptionOpen_Click);
            // 
            // buttonErrorLog
            // 
            this.buttonErrorLog.Location = new System.Drawing.Point(4, 114);
            this.buttonErrorLog.Name = "buttonErrorLog";
            this.buttonErrorLog.Size = new System.Drawing.Size(112, 26);
            this.buttonErrorLog.TabIndex = 3;
            this.buttonErrorLog.Text = "エラーログ";
            this.toolTipError.SetToolTip(this.buttonErrorLog, "エラーの記録はありません。");
            this.buttonErrorLog.UseVisualStyleBackColor = true;
            this.buttonErrorLog.Click += new System.EventHandler(this.ButtonErrorLog_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 144);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(944, 2);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // labelResult
            // 
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResult.Location = new System.Drawing.Point(3, 146);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(466, 24);
            this.labelResult.TabIndex = 1;
            this.labelResult.Text = "ダブルクリックで開く／右クリックでメニュー";
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSelectedBytes
            // 
            this.labelSelectedBytes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSelectedBytes.Location = new System.Drawing.Point(475, 146);
            this.labelSelectedBytes.Name = "labelSelectedBytes";
            this.labelSelectedBytes.Size = new System.Drawing.Size(466, 24);
            this.labelSelectedBytes.TabIndex = 2;
            this.labelSelectedBytes.Text = "選択 --- B / 合計 --- B";
            this.labelSelectedBytes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tabControl1, 2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 173);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(938, 339);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxRename);
            this.tabPage1.Controls.Add(this.listViewResult);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(930, 311);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "　検索結果　";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxRename
            // 
            this.textBoxRename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRename.Location = new System.Drawing.Point(68, 8);
            this.textBoxRename.Name = "textBoxRename";
            this.textBoxRename.Size = new System.Drawing.Size(8, 12);
            this.textBoxRename.TabIndex = 1;
            this.textBoxRename.Visible = false;
            this.textBoxRename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxRename_KeyPress);
            this.textBoxRename.Leave += new System.EventHandler(this.TextBoxRename_Leave);
            // 
            // listViewResult
            // 
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader1A,
            this.columnHeader1B,
            this.columnHeader1C});
            this.listViewResult.ContextMenuStrip = this.contextMenuResult;
            this.listViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.HideSelection = false;
            this.listViewResult.Location = new System.Drawing.Point(0, 0);
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Size = new System.Drawing.Size(930, 311);
            this.listViewResult.TabIndex = 0;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            this.listViewResult.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ListViewResult_Scroll);
            this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewResult_ColumnClick);
            this.listViewResult.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ListViewResult_ItemDrag);
            this.listViewResult.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ListViewResult_QueryContinueDrag);
            this.listViewResult.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListViewResult_KeyUp);
            this.listViewResult.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewResult_MouseDown);
            this.listViewResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListViewResult_MouseUp);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "フォルダー";
            this.columnHeader11.Width = 220;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "ファイル名";
            this.columnHeader12.Width = 200;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "拡張子";
            this.columnHeader13.Width = 60;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "サイズ";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "更新日時";
            this.columnHeader15.Width = 120;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "作成日時";
            this.columnHeader16.Width = 120;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "アクセス日時";
            this.columnHeader17.Width = 120;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "S";
            this.columnHeader18.Width = 30;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "H";
            this.columnHeader19.Width = 30;
            // 
            // columnHeader1A
            // 
            this.columnHeader1A.Text = "R";
            this.columnHeader1A.Width = 30;
            // 
            // columnHeader1B
            // 
            this.columnHeader1B.Text = "Di";
            this.columnHeader1B.Width = 30;
            // 
            // columnHeader1C
            // 
            this.columnHeader1C.Text = "Rp";
            this.columnHeader1C.Width = 30;
            // 
            // contextMenuResult
            // 
            this.contextMenuResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemResult_OpenFile,
            this.menuItemResult_OpenFileAs,
            this.toolStripSeparatorR1,
            this.menuItemResult_PrintFile,
            this.menuItemResult_PrintFileBreak,
            this.toolStripSeparatorR2,
            this.menuItemResult_OpenFolder,
            this.menuItemResult_OpenParentFolder,
            this.toolStripSeparatorR3,
            this.menuItemResult_CopyTable,
            this.menuItemResult_CopyFolderName,
            this.menuItemResult_CopyFileName,
            this.menuItemResult_CopyPathName,
            this.toolStripSeparatorR4,
            this.menuItemResult_CopyFile,
            this.toolStripSeparatorR5,
            this.menuItemResult_DeleteFile,
            this.toolStripSeparatorR6,
            this.menuItemResult_RenameFile,
            this.menuItemResult_Property});
            this.contextMenuResult.Name = "contextMenuResult";
            this.contextMenuResult.Size = new System.Drawing.Size(281, 370);
            this.contextMenuResult.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuResult_Popup);
            // 
            // menuItemResult_OpenFile
            // 
            this.menuItemResult_OpenFile.Name = "menuItemResult_OpenFile";
            this.menuItemResult_OpenFile.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_OpenFile.Text = "ファイルを開く(&O)";
            this.menuItemResult_OpenFile.Click += new System.EventHandler(this.MenuItemResult_OpenFile_Click);
            // 
            // menuItemResult_OpenFileAs
            // 
            this.menuItemResult_OpenFileAs.Name = "menuItemResult_OpenFileAs";
            this.menuItemResult_OpenFileAs.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_OpenFileAs.Text = "プログラムを選択して開く(&W)...";
            this.menuItemResult_OpenFileAs.Click += new System.EventHandler(this.MenuItemResult_OpenFileAs_Click);
            // 
            // toolStripSeparatorR1
            // 
            this.toolStripSeparatorR1.Name = "toolStripSeparatorR1";
            this.toolStripSeparatorR1.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_PrintFile
            // 
            this.menuItemResult_PrintFile.Name = "menuItemResult_PrintFile";
            this.menuItemResult_PrintFile.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_PrintFile.Text = "ファイルを印刷(&P)";
            this.menuItemResult_PrintFile.Click += new System.EventHandler(this.MenuItemResult_PrintFile_Click);
            // 
            // menuItemResult_PrintFileBreak
            // 
            this.menuItemResult_PrintFileBreak.Name = "menuItemResult_PrintFileBreak";
            this.menuItemResult_PrintFileBreak.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_PrintFileBreak.Text = "印刷を中止(&B)";
            this.menuItemResult_PrintFileBreak.Click += new System.EventHandler(this.MenuItemResult_PrintFileBreak_Click);
            // 
            // toolStripSeparatorR2
            // 
            this.toolStripSeparatorR2.Name = "toolStripSeparatorR2";
            this.toolStripSeparatorR2.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_OpenFolder
            // 
            this.menuItemResult_OpenFolder.Name = "menuItemResult_OpenFolder";
            this.menuItemResult_OpenFolder.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_OpenFolder.Text = "選択したファイルのフォルダーを開く(&F)";
            this.menuItemResult_OpenFolder.Click += new System.EventHandler(this.MenuItemResult_OpenFolder_Click);
            // 
            // menuItemResult_OpenParentFolder
            // 
            this.menuItemResult_OpenParentFolder.Name = "menuItemResult_OpenParentFolder";
            this.menuItemResult_OpenParentFolder.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_OpenParentFolder.Text = "選択したファイルの親フォルダーを開く(&E)";
            this.menuItemResult_OpenParentFolder.Click += new System.EventHandler(this.MenuItemResult_OpenParentFolder_Click);
            // 
            // toolStripSeparatorR3
            // 
            this.toolStripSeparatorR3.Name = "toolStripSeparatorR3";
            this.toolStripSeparatorR3.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_CopyTable
            // 
            this.menuItemResult_CopyTable.Name = "menuItemResult_CopyTable";
            this.menuItemResult_CopyTable.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_CopyTable.Text = "コピー（表形式）(&T)";
            this.menuItemResult_CopyTable.Click += new System.EventHandler(this.MenuItemResult_CopyTable_Click);
            // 
            // menuItemResult_CopyFolderName
            // 
            this.menuItemResult_CopyFolderName.Name = "menuItemResult_CopyFolderName";
            this.menuItemResult_CopyFolderName.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_CopyFolderName.Text = "フォルダーパスをコピー(&D)";
            this.menuItemResult_CopyFolderName.Click += new System.EventHandler(this.MenuItemResult_CopyFolderName_Click);
            // 
            // menuItemResult_CopyFileName
            // 
            this.menuItemResult_CopyFileName.Name = "menuItemResult_CopyFileName";
            this.menuItemResult_CopyFileName.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_CopyFileName.Text = "ファイル名をコピー(&N)";
            this.menuItemResult_CopyFileName.Click += new System.EventHandler(this.MenuItemResult_CopyFileName_Click);
            // 
            // menuItemResult_CopyPathName
            // 
            this.menuItemResult_CopyPathName.Name = "menuItemResult_CopyPathName";
            this.menuItemResult_CopyPathName.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_CopyPathName.Text = "パス＋ファイル名をコピー(&L)";
            this.menuItemResult_CopyPathName.Click += new System.EventHandler(this.MenuItemResult_CopyPathName_Click);
            // 
            // toolStripSeparatorR4
            // 
            this.toolStripSeparatorR4.Name = "toolStripSeparatorR4";
            this.toolStripSeparatorR4.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_CopyFile
            // 
            this.menuItemResult_CopyFile.Name = "menuItemResult_CopyFile";
            this.menuItemResult_CopyFile.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_CopyFile.Text = "ファイルをコピー(&C)";
            this.menuItemResult_CopyFile.Click += new System.EventHandler(this.MenuItemResult_CopyFile_Click);
            // 
            // toolStripSeparatorR5
            // 
            this.toolStripSeparatorR5.Name = "toolStripSeparatorR5";
            this.toolStripSeparatorR5.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_DeleteFile
            // 
            this.menuItemResult_DeleteFile.Name = "menuItemResult_DeleteFile";
            this.menuItemResult_DeleteFile.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_DeleteFile.Text = "ファイルを削除(&X)";
            this.menuItemResult_DeleteFile.Click += new System.EventHandler(this.MenuItemResult_DeleteFile_Click);
            // 
            // toolStripSeparatorR6
            // 
            this.toolStripSeparatorR6.Name = "toolStripSeparatorR6";
            this.toolStripSeparatorR6.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemResult_RenameFile
            // 
            this.menuItemResult_RenameFile.Name = "menuItemResult_RenameFile";
            this.menuItemResult_RenameFile.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_RenameFile.Text = "ファイル名を変更(&M)";
            this.menuItemResult_RenameFile.Click += new System.EventHandler(this.MenuItemResult_RenameFile_Click);
            // 
            // menuItemResult_Property
            // 
            this.menuItemResult_Property.Name = "menuItemResult_Property";
            this.menuItemResult_Property.Size = new System.Drawing.Size(280, 22);
            this.menuItemResult_Property.Text = "プロパティ(&R)...";
            this.menuItemResult_Property.Click += new System.EventHandler(this.MenuItemResult_Property_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listViewFolder);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(930, 311);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "　検索フォルダー　";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listViewFolder
            // 
            this.listViewFolder.AllowDrop = true;
            this.listViewFolder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21});
            this.listViewFolder.ContextMenuStrip = this.contextMenuFolder;
            this.listViewFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFolder.FullRowSelect = true;
            this.listViewFolder.HideSelection = false;
            this.listViewFolder.Location = new System.Drawing.Point(0, 36);
            this.listViewFolder.Name = "listViewFolder";
            this.listViewFolder.Size = new System.Drawing.Size(930, 275);
            this.listViewFolder.TabIndex = 1;
            this.listViewFolder.UseCompatibleStateImageBehavior = false;
            this.listViewFolder.View = System.Windows.Forms.View.Details;
            this.listViewFolder.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewFolder_ColumnClick);
            this.listViewFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListViewFolder_DragDrop);
            this.listViewFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListViewFolder_DragEnter);
            this.listViewFolder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewFolder_KeyDown);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "検索フォルダー";
            this.columnHeader21.Width = 700;
            // 
            // contextMenuFolder
            // 
            this.contextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFolder_Open,
            this.toolStripSeparator13,
            this.menuItemFolder_Cut,
            this.menuItemFolder_Copy,
            this.menuItemFolder_Paste,
            this.toolStripSeparator14,
            this.menuItemFolder_AddNew,
            this.menuItemFolder_Remove});
            this.contextMenuFolder.Name = "contextMenuFolder";
            this.contextMenuFolder.Size = new System.Drawing.Size(201, 148);
            this.contextMenuFolder.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuFolder_Popup);
            // 
            // menuItemFolder_Open
            // 
            this.menuItemFolder_Open.Name = "menuItemFolder_Open";
            this.menuItemFolder_Open.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_Open.Text = "開く(&O)";
            this.menuItemFolder_Open.Click += new System.EventHandler(this.MenuItemFolder_Open_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(197, 6);
            // 
            // menuItemFolder_Cut
            // 
            this.menuItemFolder_Cut.Name = "menuItemFolder_Cut";
            this.menuItemFolder_Cut.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_Cut.Text = "切り取り(&T)";
            this.menuItemFolder_Cut.Click += new System.EventHandler(this.MenuItemFolder_Cut_Click);
            // 
            // menuItemFolder_Copy
            // 
            this.menuItemFolder_Copy.Name = "menuItemFolder_Copy";
            this.menuItemFolder_Copy.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_Copy.Text = "コピー(&C)";
            this.menuItemFolder_Copy.Click += new System.EventHandler(this.MenuItemFolder_Copy_Click);
            // 
            // menuItemFolder_Paste
            // 
            this.menuItemFolder_Paste.Name = "menuItemFolder_Paste";
            this.menuItemFolder_Paste.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_Paste.Text = "貼り付け(&P)";
            this.menuItemFolder_Paste.Click += new System.EventHandler(this.MenuItemFolder_Paste_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(197, 6);
            // 
            // menuItemFolder_AddNew
            // 
            this.menuItemFolder_AddNew.Name = "menuItemFolder_AddNew";
            this.menuItemFolder_AddNew.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_AddNew.Text = "新規登録(&N)...";
            this.menuItemFolder_AddNew.Click += new System.EventHandler(this.MenuItemFolder_AddNew_Click);
            // 
            // menuItemFolder_Remove
            // 
            this.menuItemFolder_Remove.Name = "menuItemFolder_Remove";
            this.menuItemFolder_Remove.Size = new System.Drawing.Size(200, 22);
            this.menuItemFolder_Remove.Text = "リストから外す(&D)";
            this.menuItemFolder_Remove.Click += new System.EventHandler(this.MenuItemFolder_Remove_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonAddFolder);
            this.panel2.Controls.Add(this.buttonRemoveFolder);
            this.panel2.Controls.Add(this.buttonAddFromIE);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panelFolderGroup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(930, 36);
            this.panel2.TabIndex = 0;
            // 
            // buttonAddFolder
            // 
            this.buttonAddFolder.Location = new System.Drawing.Point(4, 5);
            this.buttonAddFolder.Name = "buttonAddFolder";
            this.buttonAddFolder.Size = new System.Drawing.Size(90, 26);
            this.buttonAddFolder.TabIndex = 0;
            this.buttonAddFolder.Text = "追加...";
            this.buttonAddFolder.UseVisualStyleBackColor = true;
            this.buttonAddFolder.Click += new System.EventHandler(this.ButtonAddFolder_Click);
            // 
            // buttonRemoveFolder
            // 
            this.buttonRemoveFolder.Location = new System.Drawing.Point(98, 5);
            this.buttonRemoveFolder.Name = "buttonRemoveFolder";
            this.buttonRemoveFolder.Size = new System.Drawing.Size(100, 26);
            this.buttonRemoveFolder.TabIndex = 1;
            this.buttonRemoveFolder.Text = "リストから外す";
            this.buttonRemoveFolder.UseVisualStyleBackColor = true;
            this.buttonRemoveFolder.Click += new System.EventHandler(this.ButtonRemoveFolder_Click);
            // 
            // buttonAddFromIE
            // 
            this.buttonAddFromIE.Location = new System.Drawing.Point(202, 5);
            this.buttonAddFromIE.Name = "buttonAddFromIE";
            this.buttonAddFromIE.Size = new System.Drawing.Size(112, 26);
            this.buttonAddFromIE.TabIndex = 2;
            this.buttonAddFromIE.Text = "エクスプローラー";
            this.buttonAddFromIE.UseVisualStyleBackColor = true;
            this.buttonAddFromIE.Click += new System.EventHandler(this.ButtonAddFromIE_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(318, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 26);
            this.label2.TabIndex = 3;
            this.label2.Text = "（ドラッグ＆ドロップでも追加）";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFolderGroup
            // 
            this.panelFolderGroup.Controls.Add(this.labelGroupName);
            this.panelFolderGroup.Controls.Add(this.comboBoxGroupName);
            this.panelFolderGroup.Controls.Add(this.panelGroupNumber);
            this.panelFolderGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFolderGroup.Location = new System.Drawing.Point(530, 0);
            this.panelFolderGroup.Name = "panelFolderGroup";
            this.panelFolderGroup.Size = new System.Drawing.Size(400, 36);
            this.panelFolderGroup.TabIndex = 4;
            // 
            // labelGroupName
            // 
            this.labelGroupName.Location = new System.Drawing.Point(0, 6);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(72, 23);
            this.labelGroupName.TabIndex = 0;
            this.labelGroupName.Text = "グループ名";
            this.labelGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxGroupName
            // 
            this.comboBoxGroupName.ContextMenuStrip = this.contextMenuEdit;
            this.comboBoxGroupName.Location = new System.Drawing.Point(76, 6);
            this.comboBoxGroupName.MaxDropDownItems = 20;
            this.comboBoxGroupName.MaxLength = 100;
            this.comboBoxGroupName.Name = "comboBoxGroupName";
            this.comboBoxGroupName.Size = new System.Drawing.Size(270, 23);
            this.comboBoxGroupName.TabIndex = 1;
            this.comboBoxGroupName.DropDown += new System.EventHandler(this.ComboBoxGroupName_DropDown);
            this.comboBoxGroupName.SelectedIndexChanged += new System.EventHandler(this.ComboBoxGroupName_SelectedIndexChanged);
            this.comboBoxGroupName.TextUpdate += new System.EventHandler(this.ComboBoxGroupName_TextUpdate);
            this.comboBoxGroupName.Leave += new System.EventHandler(this.ComboBoxGroupName_Leave);
            // 
            // panelGroupNumber
            // 
            this.panelGroupNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGroupNumber.Controls.Add(this.textBoxGroupNumber);
            this.panelGroupNumber.Location = new System.Drawing.Point(350, 6);
            this.panelGroupNumber.Name = "panelGroupNumber";
            this.panelGroupNumber.Size = new System.Drawing.Size(40, 23);
            this.panelGroupNumber.TabIndex = 2;
            // 
            // textBoxGroupNumber
            // 
            this.textBoxGroupNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGroupNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGroupNumber.Location = new System.Drawing.Point(0, 0);
            this.textBoxGroupNumber.Name = "textBoxGroupNumber";
            this.textBoxGroupNumber.ReadOnly = true;
            this.textBoxGroupNumber.Size = new System.Drawing.Size(38, 21);
            this.textBoxGroupNumber.TabIndex = 0;
            this.textBoxGroupNumber.TabStop = false;
            this.textBoxGroupNumber.Text = "1";
            this.textBoxGroupNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelRotate,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(944, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabelRotate
            // 
            this.toolStripStatusLabelRotate.AutoSize = false;
            this.toolStripStatusLabelRotate.Name = "toolStripStatusLabelRotate";
            this.toolStripStatusLabelRotate.Size = new System.Drawing.Size(20, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(280, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(629, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripTray;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "EasyFNSearch";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStripTray
            // 
            this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMonitorStart,
            this.toolStripMenuItemMonitorStop});
            this.contextMenuStripTray.Name = "contextMenuStripTray";
            this.contextMenuStripTray.Size = new System.Drawing.Size(241, 48);
            this.contextMenuStripTray.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripTray_Opening);
            // 
            // toolStripMenuItemMonitorStart
            // 
            this.toolStripMenuItemMonitorStart.Name = "toolStripMenuItemMonitorStart";
            this.toolStripMenuItemMonitorStart.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemMonitorStart.Text = "クリップボードの監視を開始";
            this.toolStripMenuItemMonitorStart.Click += new System.EventHandler(this.ToolStripMenuItemMonitorStart_Click);
            // 
            // toolStripMenuItemMonitorStop
            // 
            this.toolStripMenuItemMonitorStop.Name = "toolStripMenuItemMonitorStop";
            this.toolStripMenuItemMonitorStop.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemMonitorStop.Text = "クリップボードの監視を停止";
            this.toolStripMenuItemMonitorStop.Click += new System.EventHandler(this.ToolStripMenuItemMonitorStop_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "検索フォルダーを選択してください。";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(944, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mainMenu1);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu1;
            this.MinimumSize = new System.Drawing.Size(900, 560);
            this.Name = "Form1";
            this.Text = "EasyFNSearch";
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.mainMenu1.ResumeLayout(false);
            this.mainMenu1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.contextMenuEdit.ResumeLayout(false);
            this.panelAnd_Or.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuResult.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.contextMenuFolder.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelFolderGroup.ResumeLayout(false);
            this.panelGroupNumber.ResumeLayout(false);
            this.panelGroupNumber.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripTray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
