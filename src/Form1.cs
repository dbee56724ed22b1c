/*
 * Main search window of the program. The constructor builds the designer controls, a background
 * worker, an overwrite timer and a 100 ms timer used to detect double clicks. Load restores the
 * saved window rectangle, sets the idle state of the start and break buttons, hooks session ending
 * and optionally listens for clipboard changes. Closing and session ending both read static busy
 * flags on Setting and cancel while work is in progress. Printing is the one case where closing
 * offers a dialog that lets the user stop the work first. Cleanup in FormClosing runs only after
 * ProcessEnding returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using EasyFNSearch;

namespace EasyFNSearch
{
  /// <summary>
  /// Form1 の概要の説明です。
  /// </summary>
  public partial class Form1 : Form
  {
    //ウィンドウタイトル表示用
    public static string globalAppName;

    public bool loadInfSuccess = false;
    public bool loadExtSuccess = false;
        
    /// <summary>
    /// When true, SystemEvents_SessionEnding asks Windows to cancel the session end, even if none
    /// of the Setting busy flags is set.
    /// </summary>
    public bool folderGroupEventFlag = false;

    public bool fileRenameCanceled = false;
    public bool fileRenameEnding = false;

    public int printCount = 0;

    /// <summary>
    /// Win32 shell file operation, which returns 0 on success; CharSet.Auto binds the Unicode entry
    /// point on NT-based Windows, so the strings in SHFILEOPSTRUCT are marshalled as UTF-16.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("shell32.Dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);
    /// <summary>
    /// FO_ values are mutually exclusive operation codes for the wFunc member of SHFILEOPSTRUCT, so
    /// exactly one of them is used per call.
    /// </summary>
    public const uint FO_MOVE = 0x0001;
    public const uint FO_COPY = 0x0002;
    public const uint FO_DELETE = 0x0003;
    public const uint FO_RENAME = 0x0004;
    /// <summary>
    /// FOF_ values are single bits for the fFlags member and are combined with bitwise OR, e.g.
    /// FOF_ALLOWUNDO | FOF_NOCONFIRMATION = 0x0040 | 0x0010 = 0x0050.
    /// </summary>
    public const int FOF_MULTIDESTFILES = 0x0001;
    public const int FOF_CONFIRMMOUSE = 0x0002;
    public const int FOF_SILENT = 0x0004;
    public const int FOF_RENAMEONCOLLISION = 0x0008;
    public const int FOF_NOCONFIRMATION = 0x0010;
    public const int FOF_WANTMAPPINGHANDLE = 0x0020;
    public const int FOF_ALLOWUNDO = 0x0040;
    public const int FOF_FILESONLY = 0x0080;
    public const int FOF_SIMPLEPROGRESS = 0x0100;
    public const int FOF_NOCONFIRMMKDIR = 0x0200;
    public const int FOF_NOERRORUI = 0x0400;
    public const int FOF_NOCOPYSECURITYATTRIBS = 0x0800;
    
    //ステータスステージを0にした時の検索結果表示エリアの左端座標
    private readonly int statusLabel1ScaledWidth = (int)Math.Ceiling(statusLabel1Width * Setting.DpiScale);
    /// <summary>
    /// Unscaled base width of the first status label. The readonly field above multiplies it by the
    /// DPI scale and rounds up, so 280 × 1.25 = 350 and 280 × 1.75 = 490. A const can be read by an
    /// instance field initializer regardless of declaration order.
    /// </summary>
    private const int statusLabel1Width = 280;
    public const string MessageHeader = "検索中… ";
    public const string MessageFooter = "個発見";
    public string loadInfMessage = "";

    public Thread printThread;

    public List<string> searchList = new List<string>();
    public List<String> printFileNames = new List<string>();
		/// <summary>
		/// A null initial value gives an empty builder, and 20 is only the starting capacity, which
		/// grows as text is appended.
		/// </summary>
		private readonly StringBuilder strBuilder = new StringBuilder(null, 20);
    /// <summary>
    /// A Windows Forms timer, so Tick runs on the UI thread and can touch controls directly. The
    /// constructor sets its interval and handler but does not start it.
    /// </summary>
    private readonly System.Windows.Forms.Timer doubleClickTimer = new System.Windows.Forms.Timer();
    
		private Control lastFocusedControl = null;
    private bool validatingInput = false;

    private static System.Threading.Mutex mtx;

    //クリック時間とクリック座標から、ダブルクリックを判定する
    private Rectangle clickAllowableRect;
    /// <summary>
    /// Elapsed click time, the number of clicks counted so far and the previously selected item,
    /// which together with clickAllowableRect decide whether two clicks form a double click.
    /// </summary>
    private int interClickTime = 0;
    private int clickCount = 0;
    /// <summary>
    /// -1 matches no ListView item, because item indices start at 0, so the first click never
    /// counts as a repeat on the same item.
    /// </summary>
    private int prevSelectedIndex = -1;

    private Regex regexMonitor;

    private Label labelSearch;
    private Button buttonSearchStart;
    private MenuStrip mainMenu1;
    private ToolStripMenuItem menuItemFile;
    private Panel panel11;
    private Panel panel2;
    private ToolStripMenuItem menuItemExit;
    private ToolStripMenuItem menuItemEdit;
    private ToolStripMenuItem menuItemHelp;
    private ToolStripMenuItem menuItemUsage;
    private ToolStripMenuItem menuItemVersion;
    private ToolStripMenuItem menuItemTool;
    private ToolStripMenuItem menuItemOption;
    private ToolStripMenuItem menuItemCut;
    private ToolStripMenuItem menuItemCopy;
    private ToolStripMenuItem menuItemPaste;
    private ToolStripMenuItem menuItemDelete;
    private ToolStripMenuItem menuItemClearSearchHistory;
    private Label labelFileSize;
    private Label labelResult;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private ColumnHeader columnHeader21;
    private ColumnHeader columnHeader11;
    private ColumnHeader columnHeader12;
    private ColumnHeader columnHeader14;
    private ColumnHeader columnHeader15;
    private ColumnHeader columnHeader13;
    private Label label2;
    private Button buttonAddFromIE;
    private Label labelFileSizeDisplay;
    private Label labelAnd_Or;
    private Panel panelAnd_Or;
    private RadioButton radioButtonAND;
    private RadioButton radioButtonOR;
    private ComboBox comboBoxCondition;
    private ComboBox comboBoxStr;
    private TextBox textBoxSize;
    private ComboBox comboBoxSizeUnit;
    private TextBox textBoxRange;
    private ComboBox comboBoxRangeUnit;
    public ListViewEx listViewResult;
    private ListView listViewFolder;
    private Label labelRange;
    private CheckBox checkBoxFolderPath;
    private Label label5;
    private TextBox textBoxDate1;
    private TextBox textBoxDate2;
    private ComboBox comboBoxDateCondition;
    private Button buttonDate1;
    private Button buttonDate2;
    private ContextMenuStrip contextMenuResult;
    private ComboBox comboBoxMode;
    private Label labelSearchMode;
    private Label labelMultiWord2;
    private Button buttonOptionOpen;
    private ToolStripMenuItem menuItemUndo;
    private ContextMenuStrip contextMenuEdit;
    private ToolStripMenuItem menuItemAllSelect;
    private ToolStripMenuItem menuItemContextEdit_Undo;
    private ToolStripMenuItem menuItemContextEdit_Cut;
    private ToolStripMenuItem menuItemContextEdit_Copy;
    private ToolStripMenuItem menuItemContextEdit_Paste;
    private ToolStripMenuItem menuItemContextEdit_Delete;
    private ToolStripMenuItem menuItemContextEdit_SelectAll;
    private ToolStripMenuItem menuItemResult_CopyFileName;
    private ToolStripMenuItem menuItemResult_CopyPathName;
    private ContextMenuStrip contextMenuFolder;
    private ToolStripMenuItem menuItemFolder_Remove;
    private ToolStripMenuItem menuItemResult_OpenFolder;
    private ToolStripMenuItem menuItemResult_OpenFile;
    private FolderBrowserDialog folderBrowserDialog1;
    private Button buttonAddFolder;
    private Button buttonRemoveFolder;
    private ComboBox comboBoxDateMode;
    private ComboBox comboBoxGroupName;
    private Label labelGroupName;
    private Panel panelFolderGroup;
    private ToolStripMenuItem menuItemResult_DeleteFile;
    private ToolStripMenuItem menuItemResult_CopyFile;
    private ToolStripMenuItem menuItemResult_RenameFile;
    private ToolStripMenuItem menuItemResult_PrintFile;
    private ToolStripMenuItem menuItemResult_PrintFileBreak;
    private ToolStripMenuItem menuItemSaveCSV;
    private ToolStripMenuItem menuItemResult_OpenFileAs;
    private ToolStripMenuItem menuItemResult_Property;
    private ToolStripMenuItem menuItemResult_CopyTable;
    private TextBox textBoxRename;
    private ColumnHeader columnHeader16;
    private ColumnHeader columnHeader17;
    private ColumnHeader columnHeader18;
    internal ToolTip toolTipGroupName;
    private Label labelSelectedBytes;
    internal Button buttonErrorLog;
    private ToolStripMenuItem menuItemResult_CopyFolderName;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabelRotate;
    internal ToolStripStatusLabel toolStripStatusLabel1;
    internal ToolStripStatusLabel toolStripStatusLabel2;
    private ColumnHeader columnHeader19;
    private ColumnHeader columnHeader1A;
    private ColumnHeader columnHeader1B;
    private ColumnHeader columnHeader1C;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel12;
    private PictureBox pictureBox1;
    private Panel panel13;
    private Button buttonSearchBreak;
    private ToolStripMenuItem menuItemFolder_Open;
    private ToolStripMenuItem menuItemFolder_Copy;
    private ToolStripMenuItem menuItemFolder_AddNew;
    private ToolStripMenuItem menuItemFolder_Paste;
    private ToolStripMenuItem menuItemContext_MoveGroup;
    private ToolStripMenuItem menuItemMoveGroupName;
    private ToolStripMenuItem menuItemDisplayErrorLog;
    private ToolStripMenuItem menuItemResult_OpenParentFolder;
    internal ToolTip toolTipError;
    private NotifyIcon notifyIcon1;
    private ContextMenuStrip contextMenuStripTray;
    private ToolStripMenuItem toolStripMenuItemMonitorStart;
    private ToolStripMenuItem toolStripMenuItemMonitorStop;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripSeparator toolStripSeparator10;
    private ToolStripSeparator toolStripSeparator11;
    private ToolStripSeparator toolStripSeparator12;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparatorR1;
    private ToolStripSeparator toolStripSeparatorR2;
    private ToolStripSeparator toolStripSeparatorR3;
    private ToolStripSeparator toolStripSeparatorR4;
    private ToolStripSeparator toolStripSeparatorR5;
    private ToolStripSeparator toolStripSeparator13;
    private ToolStripMenuItem menuItemFolder_Cut;
    private ToolStripSeparator toolStripSeparator14;
    private ToolStripMenuItem menuItemContext_RemoveItem;
    private ToolStripMenuItem menuItemContextEdit_PasteSearch;
    private Panel panelGroupNumber;
    private TextBox textBoxGroupNumber;
    private ToolStripSeparator toolStripSeparatorR6;
    private ToolStripMenuItem menuItemAboutSearchStr;
    private ToolStripSeparator toolStripSeparator4;
    private System.ComponentModel.IContainer components;

    public Form1()
    {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
      InitializeComponent();

      //BackgroundWorkerの初期化
      InitializeBackgroundWorker();

      //上書きタイマーのインスタンス化とイベントハンドラ登録
      TimerClass.InitializeTimer();

      //ダブルクリック判定用タイマー
      doubleClickTimer.Interval = 100;  //100 = DoubleClickTimeが1000msとして判定
      // The handler is only attached here; the timer stays stopped until other code calls Start or
      // sets Enabled.
      doubleClickTimer.Tick += new EventHandler(DoubleClickTimer_Tick);
		}

		/// <summary> 
		/// 使用されているリソースに対するクリーンアップを実行します。
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        // Owned components are disposed only on an explicit Dispose (disposing == true), not from
        // the finalizer path, while base.Dispose runs in both cases.
        if (disposing)
        {
          if (components != null)
          {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
		}
     
		private void Form1_Load(object sender, System.EventArgs e)
		{
      //タブコントロールのタブ状態を通常表示の矩形にする設定
      tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
      // With OwnerDrawFixed the control no longer draws the tab headers itself, so
      // TabControl1_DrawItem must paint every tab or the headers stay blank.
      tabControl1.DrawItem += new DrawItemEventHandler(TabControl1_DrawItem);

			//初期化
			Init();

      // Init may set bootCancel. Returning right after Application.Exit skips the rest of setup,
      // and FormClosing also returns early on this flag, so ProcessEnding never runs for a
      // canceled start.
      if (Setting.bootCancel)
      {
        Application.Exit();
        return;
      }

      // Idle state: Start is enabled and Break is disabled, each given its color from Setting.
      buttonSearchStart.Enabled = true;
      buttonSearchStart.BackColor = Setting.ColorStart;
      buttonSearchBreak.Enabled = false;
      buttonSearchBreak.BackColor = Setting.ColorDisable;

      //前回終了時のサイズと位置を元にフォーム初期表示(ディスプレイ数取得失敗時はデフォルト)
      this.StartPosition = FormStartPosition.Manual;

      Rectangle setRect = UITools.SetFormRectangle(
                          Setting.FormRectDic["form1Rect"],
                          Screen.GetBounds(this),
                          this.MinimumSize,
                          this.MaximumSize);
      // These values are honoured only because StartPosition was set to Manual; otherwise Windows
      // would choose its own default location.
      this.Location = setRect.Location;
      this.Size = setRect.Size;

      //ステータスラベル表示サイズ初期化
      toolTipGroupName.SetToolTip(comboBoxGroupName, comboBoxGroupName.SelectedItem.ToString());
      // Uses the DPI-scaled width computed from statusLabel1Width, and both status texts start out
      // empty.
      toolStripStatusLabel1.Width = this.statusLabel1ScaledWidth;
      toolStripStatusLabel1.Text = "";
      toolStripStatusLabel2.Text = "";

      //セッションの終了をキャッチしたらフォームクローズ(再起動のダイアログをキャンセルに変更する)、デフォルトは5秒で再起動
      Microsoft.Win32.SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

      //クリップボードの監視を設定で選択されていれば起動する
      if (Setting.monitorClipboard)
      {
        // Reading Handle creates the window handle if it does not exist yet. The matching
        // RemoveClipboardFormatListener call is in FormClosing, after ProcessEnding has succeeded.
        ClipboardListener.AddClipboardFormatListener(this.Handle);
      }

      this.Invalidate();
    }

    private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // A canceled start closes without the busy checks, the ending process or the cleanup below.
      if (Setting.bootCancel)
      {
        return;
      }

      // Any running operation silently blocks the close, with no dialog; the user has to wait or
      // stop it first.
      if (Setting.searchingFlag ||
        Setting.editingFilenameFlag ||
        Setting.summingFileSizeFlag ||
        Setting.selectingAllFileFlag ||
        Setting.deletingFileFlag ||
        Setting.savingFileFlag ||
        Setting.copyingToClipboardFlag)
      {
        e.Cancel = true;
        return;
      }

      // Printing is the only busy state that asks the user. OK goes on to stop printing, and
      // Cancel keeps the window open while printing continues.
      if (Setting.printingFileFlag)
      {
        if (CustomMsgBox.Show(this,
            "印刷処理中です。\n印刷を中止して終了しますか？",
            "EasyFNSearch",
            MessageBoxButtons.OKCancel,
            false)
            == DialogResult.OK)
        {
          // The flag is checked again because printing may have finished while the modal dialog
          // was open, in which case there is nothing left to stop.
          if (!Setting.printingFileFlag)
          {
            //印刷処理から復帰してもダイアログ中断だったら既に終了処理が完了しているはず
            if (!ProcessEnding())
            {
              e.Cancel = true;
              return;
            }
          }
          else
          {
            // The break flag asks the print thread to stop. Disabling the form blocks user input
            // while DoEvents pumps messages, and the loop has no timeout, so it ends only when the
            // print thread clears printingFileFlag.
            Setting.printingFileBreakFlag = true;
            this.Enabled = false;

            //非同期処理中だがしばらく印刷処理スレッドが終わるの待つ
            while (Setting.printingFileFlag)
            {
              Application.DoEvents();
            }

            if (!ProcessEnding())
            {
              e.Cancel = true;
              return;
            }
          }
        }
        else
        {
          e.Cancel = true;
          return;
        }
      }
      else
      {
        // No operation is running. If ProcessEnding returns false, the close is canceled and the
        // window stays open.
        if (!ProcessEnding())
        {
          e.Cancel = true;
          return;
        }
      }

      // Reached only when ProcessEnding returned true, so the clipboard listener, tray icon and
      // helper forms are released only on a close that will actually happen.
      ClipboardListener.RemoveClipboardFormatListener(this.Handle);
      notifyIcon1.Dispose();
      
      // The null-conditional calls skip helper forms that were never created.
      Setting.formUsage?.Close();
      Setting.formAboutSearchStr?.Dispose();
    }

    private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      try
      {
        // A new delegate for the same target and method is equal to the one added in Load, so this
        // removes that subscription. The form must unsubscribe because a static SystemEvents event
        // would otherwise keep it referenced.
        Microsoft.Win32.SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
      }
      catch (Exception)
      {
        //終了確認でキャンセル等した場合は登録解除でエラーになることがあるので無視する
      }
    }

    private void Form1_Deactivate(object sender, EventArgs e)
    {
			// Losing activation while a result file name is being edited ends the in-place edit
			// through RenameResultFileLeave.
			if (Setting.editingFilenameFlag)
			{
				RenameResultFileLeave();
			}
    }

		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			if (Setting.editingFilenameFlag)
			{
				// A resize, or a mouse press on the menu bar below, during a rename moves
				// selection and focus back to the result list.
				listViewResult.Select();
				listViewResult.Focus();
			}
		}

		private void MainMenu1_MouseDown(object sender, MouseEventArgs e)
		{
			if (Setting.editingFilenameFlag)
			{
				listViewResult.Select();
				listViewResult.Focus();
			}
		}

    private void SystemEvents_SessionEnding(object sender,
                                        Microsoft.Win32.SessionEndingEventArgs e)
    {
      // Same busy flags as FormClosing plus printing. No dialog can be shown here, so any running
      // operation simply requests that the session not end.
      if (Setting.searchingFlag ||
        Setting.editingFilenameFlag ||
        Setting.summingFileSizeFlag ||
        Setting.selectingAllFileFlag ||
        Setting.deletingFileFlag ||
        Setting.savingFileFlag ||
        Setting.copyingToClipboardFlag ||
        Setting.printingFileFlag)
      {
        e.Cancel = true;
        return;
      }

      // Also refuses the session end while a folder group event is being handled.
      if (folderGroupEventFlag)
      {
        e.Cancel = true;
        return;
      }
    }
	}
}
