 /*
  * Holds the program's shared state as static members of Setting: fixed limits, search options, UI
  * selections kept across control events, config-key mappings, folder groups, busy flags and regex
  * pattern strings. Most fields are plain mutable statics with no locking, read and written by
  * forms and helpers elsewhere. One of them, timerTick, is set from a timer thread by TimerClass.
  * The static initializers run when the type is first used. They build the invalid-file-name
  * lookups from Path.GetInvalidFileNameChars, read the system double-click time and measure screen
  * DPI through a hidden form, so that first use has to happen where a WinForms form can be
  * created.
  */
 using System;
 using System.Collections.Generic;
 using System.Drawing;
 using System.Globalization;
 using System.IO;
 using System.Text;
 using System.Text.RegularExpressions;
 using System.Windows.Forms;
 
 namespace EasyFNSearch
 {
     internal static class Setting
     {
         internal const string AppName = "EasyFNSearch";
         
         // 設定ファイル更新時のReadMe.txtなどにも追記
         internal static List<string> compatibleAppVersions = new List<string>() { "3.2.0" };
         
         // Form1起動フラグ
         internal static bool bootCancel = false;
         
         // Scale
         internal static readonly float DpiScale = GetDpiScale(); // 100%=96, 125%=120, 150%=144
         
         // 設定ファイル読み込みエラーフラグ
         internal static InfState infState = InfState.Old;
         
         // FormErrorListでの選択行取得に用いる
         internal static string searchTabName = "検索フォルダー";
 
         // 1度でも検索したらtrueにするフラグ
         internal static bool searchingFlag = false;
         
         // 1度でも検索が終了したらtrueにするフラグ
         internal static bool searchBreak = false;
         
         // 検索結果合計ファイルサイズ
         internal static long totalResultFileSize = 0;
         
         // 検索終了後再検索中断したときのコメント
         internal static string commentAfterSearch = "";
         
         /// <summary>
         /// Milliseconds between the single-shot ticks that TimerClass raises; System.Timers.Timer
         /// takes its interval as a double, which is why this is a double.
         /// </summary>
         internal const double TimerInterval = 200; // TimerClass.InitializeTimerで使用、デフォルト200
         /// <summary>
         /// Set to true by TimerClass.OnTimerEvent on a thread-pool thread when the interval
         /// elapses. The timer does not auto-reset, so the flag is raised once per TimerClass.Start
         /// call and stays true until other code clears it.
         /// </summary>
         internal static bool timerTick = false;
         /// <summary>
         /// Milliseconds to sleep per pass of the polling loop; at 50 ms against the 200 ms timer
         /// interval, about four passes go by per tick.
         /// </summary>
         internal const int SleepInterval = 50;     // メインスレッドでWhile内で使用、デフォルト50
         
         internal static bool progressBusy = false;
         /// <summary>
         /// Read once at type initialization; with the common 500 ms double-click time this is 900
         /// ms, and a later change to the system setting is not picked up.
         /// </summary>
         internal static int limitTime = SystemInformation.DoubleClickTime + 400;
         
         /// <summary>
         /// Hit counters for all items, folders and files; plain ints that start at zero and have
         /// no locking.
         /// </summary>
         internal static int findTotalCount = 0;
         internal static int findFolderCount = 0;
         internal static int findFileCount = 0;
         
         /// <summary>
         /// Matches a space or dot just before a separator or at the very end, a separator followed
         /// by a space, or a separator followed by dots and then a space. For example, "C:\dir.\a"
         /// matches at ".\" and "C:\a " matches at its final space. Its text is the same as
         /// FolderPathAntiPattern.
         /// </summary>
         internal const string InvalidPath = @"(?:[ \.][\\/]|[ \.]\z|[\\/] |[\\/]\.+ )";
         
         /// <summary>
         /// Sizes resultColumnSortOrders and resultColumnHeaderNames, so their valid indices run
         /// from 0 to 11.
         /// </summary>
         internal const int ColumnCount = 12; // 制御列以外
         
         /// <summary>
         /// Row cap on additions to the list view while a search is running.
         /// </summary>
         internal const int MaxFindCount = 20000; // 検索中ListViewへ追加最大行数
         
         internal const int MaxDropLines = 100;   // フォルダドロップ、フォルダリスト="登録"コンボ最大取得行数
         
         /// <summary>
         /// 10 × 1024^4 = 10,995,116,277,760 bytes. The L on the first factor makes the whole
         /// product long; the same product in int arithmetic would overflow.
         /// </summary>
         internal const long MaxFileSize = 10L * 1024 * 1024 * 1024 * 1024; // 10TB
         
         /// <summary>
         /// Bounds for the extension list: at most 500 entries, each up to 20 characters long.
         /// </summary>
         internal const int ExtensionsMaxCount = 500;  // 拡張子の登録最大数
         internal const int MaxExtensionLength = 20;  // 拡張子の最大長
         
         internal const string accessDeniedStr = "アクセスが拒否されました";
         
         // コンボボックス 
         internal static int comboBoxModeSelectedIndex = -1;
         
         // 複数キーワード過失択消去対策
         internal static bool radioButtonANDChecked = true;
         /// <summary>
         /// As with the other SelectedIndex fields here, -1 is the ComboBox value for no selection,
         /// so a stored -1 means nothing was chosen.
         /// </summary>
         internal static int comboBoxConditionSelectedIndex = -1;
         
         // コンボ変更イベントの直後に空白Textで再度コンボ変更イベント処理で折角保存したSelctedIndexが失われるので別途保存
         internal static int comboBoxDateModeSelectedIndex = -1;
         /// <summary>
         /// The date text is kept apart from the text box so that the typed value survives a change
         /// event that blanks the box.
         /// </summary>
         internal static string textBoxDate1Text = "";
         internal static int comboBoxDateConditionSelectedIndex = -1;
         
         // チェックボックスのチェックの状態が分かりにくい問題対策
         internal static bool checkBoxFolderPathChecked = false;
         
         // 背景色：未検索/検索中or完了/停止
         internal static Color ColorStart = System.Drawing.Color.LightSkyBlue;
         internal static Color ColorBreak = System.Drawing.Color.PaleGoldenrod;
         internal static Color ColorDisable = System.Drawing.Color.Silver;
         
         // ファイル名に使用できない文字
         internal static string[] InvalidFileNameArray = GetInvalidFileNameArray();
         /// <summary>
         /// Holds the same characters as InvalidFileNameArray, in the same order, joined into one
         /// string.
         /// </summary>
         internal static string InvalidFileNameString = GetInvalidFileNameString();
         // 危険文字列パターン
         internal static string DangerPattern = @"[\f\n\r\t\v\x85\p{Zl}\p{Zp}]+";
         // パスに使用できない文字
         internal static string InvalidPathCharPattern = @"[\\/\:\*\?\<\>\|" + "\"" + @"]+";
         // 拡張子に使用できない文字
         internal static string InvalidExtensionCharPattern = @"[\\/\:\*\?\<\>\|\." + "\"" + @"]+";
         
         // ドライブから始まるパスの場合
         // ネットワーク上のフォルダーを参照している場合
         // 区切り文字が / のマシンでは、/ から始まる絶対パスの場合
         internal static string FolderPathPattern = @"\A(?:[a-z]\:[\\/]|[a-z]\:(?:[\\/][^\\/\:\*\?\<\>\|" + "\"" + @"\f\n\r\t\v\x85\p{Zl}\p{Zp}]+)+[\\/]?|[\\/]([\\/][^\\/\:\*\?\<\>\|" + "\"" + @"\f\n\r\t\v\x85\p{Zl}\p{Zp}]+){2,}[\\/]?"
             + (Path.DirectorySeparatorChar == '/' ? @"|/(?:[^\\/\:\*\?\<\>\|" + "\"" + @"\f\n\r\t\v\x85\p{Zl}\p{Zp}]+/)*[^\\/\:\*\?\<\>\|" + "\"" + @"\f\n\r\t\v\x85\p{Zl}\p{Zp}]*" : "") + @")\z";
         
         // フォルダあるいはファイルパスの不正パターン 
         // or ドット、スペースで終わるファイル名 
         // or スペース、ドットから始まるファイル名
         internal static string FolderPathAntiPattern = @"(?:[ \.][\\/]|[ \.]\z|[\\/] |[\\/]\.+ )";
         
         /// <summary>
         /// When used with FolderPathPattern, IgnoreCase lets its [a-z] drive-letter classes accept
         /// upper case too, and ExplicitCapture turns its plain (...) group into a non-capturing
         /// one. Singleline makes '.' match newlines as well.
         /// </summary>
         internal static RegexOptions regexOptions = RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Singleline;
         /// <summary>
         /// Same options plus Compiled, which builds IL for the pattern: slower to construct but
         /// faster to run, so it suits patterns matched many times.
         /// </summary>
         internal static RegexOptions regexOptionsCompiled = RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline;
         
         // 戻り値：完了/中断
         internal static int Complete_Return = 1;
         internal static int Break_Return = -1;
         
         
         #region ソート
         /// <summary>
         /// Fixed layout values: the error list has two columns, and the group-name list's first
         /// column is 40 wide; the second column's width is kept in listViewGroupNameColumn1Width.
         /// </summary>
         internal const int listViewErrorColumnsCount = 2;
         internal const int listViewGroupNameColumn0Width = 40;
         
         // ソート順：なし/昇順/降順
         internal static SortOrder[] resultColumnSortOrders = new SortOrder[ColumnCount];
         /// <summary>
         /// new SortOrder[ColumnCount] starts every result column at SortOrder.None (0); the folder
         /// column keeps its own single sort state.
         /// </summary>
         internal static SortOrder folderColumnSortOrder = SortOrder.None;
         
         // ソートしたとき表示するカラム見出しにつける▲▼
         internal static string[] resultColumnHeaderNames = new string[ColumnCount];
         /// <summary>
         /// new string[ColumnCount] leaves every entry null until a header name is stored; the
         /// folder column's header name is kept separately and starts empty.
         /// </summary>
         internal static string folderColumnHeaderName = "";
         #endregion ソート
         
         #region 拡張子
         
         // 検索対象ファイル拡張子
         internal static List<string> ExtensionDefaultList = new List<string>()
         {
             "MPG", "MPEG", "AVI", "WMV", "ASF", "RM", "RMVB",
             "BMP", "JPG", "JPEG", "GIF", "PNG",
             "WAV", "MP3",
             "DOC", "TXT", "PDF", "XLS", "JTD",
         };
         
         /// <summary>
         /// Starts empty, separate from the 19 upper-case entries in ExtensionDefaultList.
         /// </summary>
         internal static List<string> ExtensionList = new List<string>();
         
         #endregion 拡張子
         
         #region フォームサイズ
         
         /// <summary>
         /// Saved window bounds keyed by form. The zero rectangles are placeholders: a zero width
         /// or height falls below any positive minimum, so UITools.SetFormRectangle replaces it
         /// with the minimum size if it reaches that method unchanged.
         /// </summary>
         internal static Dictionary<string, Rectangle> FormRectDic = new Dictionary<string, Rectangle>()
         {
             { "form1Rect", new Rectangle(0, 0, 0, 0) },
             { "formErrorListRect", new Rectangle(0, 0, 0, 0) },
             { "formOptionRect", new Rectangle(0, 0, 0, 0) },
             { "formMoveGroupRect", new Rectangle(0, 0, 0, 0) },
             { "formUsageRect", new Rectangle(0, 0, 0, 0) },
             { "formAboutRect", new Rectangle(0, 0, 0, 0) },
         };
         
         #endregion フォームサイズ
         
         #region コンフィグ
         
         /// <summary>
         /// Maps each key text of the config data to a ConfigName. The default string comparer
         /// makes lookups case-sensitive, and a duplicate key in this initializer would throw
         /// during type initialization. The indexed group-name and folder-group keys run from 0 to
         /// 49, which matches folderGroupMaxCount of 50.
         /// </summary>
         internal static Dictionary<string, ConfigName> ConfigNameToNum = new Dictionary<string, ConfigName>()
         {
             // Form.Location
             { "appVersion", ConfigName.appVersion },
             { "this.Location", ConfigName.thisLocation },
             { "this.Size", ConfigName.thisSize },
             { "formErrorList.Location", ConfigName.FormErrorListLocation },
             { "formErrorList.Size", ConfigName.FormErrorListSize },
             { "formOption.Location", ConfigName.FormOptionLocation },
             { "formMoveGroup.Location", ConfigName.FormMoveGroupLocation },
             { "formMoveGroup.Size", ConfigName.FormMoveGroupSize },
             { "formUsage.Location", ConfigName.FormUsageLocation },
             { "formUsage.Size", ConfigName.FormUsageSize },
             { "formAbout.Location", ConfigName.FormAboutLocation },
             { "formAbout.Size", ConfigName.FormAboutSize },
             
             // SelectedIndex
             { "comboBoxStr.Items", ConfigName.comboBoxStrItems },
             { "comboBoxMode.SelectedIndex", ConfigName.comboBoxModeSelectedIndex },
             // 複数キーワード過失択消去
             { "radioButtonWordAND.Checked", ConfigName.radioButtonWordANDChecked},
             // チェックボックスのチェック状態が分かりにくい問題
             { "checkBoxFolderPath.Checked", ConfigName.checkBoxFolderPathChecked},
             { "comboBoxSizeUnit.SelectedIndex", ConfigName.comboBoxSizeUnitSelectedIndex },
             { "comboBoxCondition.SelectedIndex", ConfigName.comboBoxConditionSelectedIndex },
             { "comboBoxRangeUnit.SelectedIndex", ConfigName.comboBoxRangeUnitSelectedIndex },
             // コンボ変更イベント直後textBoxDate.Text="";対策
             { "comboBoxDateMode.SelectedIndex", ConfigName.comboBoxDateModeSelectedIndex},
             { "comboBoxDateCondition.SelectedIndex", ConfigName.comboBoxDateConditionSelectedIndex },
             
             { "comboBoxGroupName.SelectedIndex", ConfigName.comboBoxGroupNameSelectedIndex },
             { "listViewResult.Columns[].Width", ConfigName.listViewResultColumnsWidth },
             { "listViewFolder.Columns[].Width", ConfigName.listViewFolderColumnsWidth },
             { "listViewError.Columns[].Width", ConfigName.listViewErrorColumnsWidth },
             { "listViewGroupName.Columns[].Width", ConfigName.listViewGroupNameColumnsWidth },
             
             { "searchSubFolder", ConfigName.searchSubFolder },
             { "searchHiddenFile_Folder", ConfigName.searchHiddenFile_Folder },
             { "searchSystemFile_Folder", ConfigName.searchSystemFile_Folder },
             { "caseSensitive", ConfigName.caseSensitive },
             { "searchReparsePoint", ConfigName.searchReparsePoint },
             { "searchFileNameFullPath", ConfigName.searchFileNameFullPath },
             { "monitorClipboard", ConfigName.monitorClipboard },
             { "monitorExcludeRegex", ConfigName.monitorExcludeRegex },
             { "ext[]", ConfigName.ext },
             { "saveCSV_Folder", ConfigName.saveCSV_Folder },
             
             { "comboBoxGroupName.Items[0]", ConfigName.comboBoxGroupNameItems0 },
             { "comboBoxGroupName.Items[1]", ConfigName.comboBoxGroupNameItems1 },
             { "comboBoxGroupName.Items[2]", ConfigName.comboBoxGroupNameItems2 },
             { "comboBoxGroupName.Items[3]", ConfigName.comboBoxGroupNameItems3 },
             { "comboBoxGroupName.Items[4]", ConfigName.comboBoxGroupNameItems4 },
             { "comboBoxGroupName.Items[5]", ConfigName.comboBoxGroupNameItems5 },
             { "comboBoxGroupName.Items[6]", ConfigName.comboBoxGroupNameItems6 },
             { "comboBoxGroupName.Items[7]", ConfigName.comboBoxGroupNameItems7 },
             { "comboBoxGroupName.Items[8]", ConfigName.comboBoxGroupNameItems8 },
             { "comboBoxGroupName.Items[9]", ConfigName.comboBoxGroupNameItems9 },
             { "comboBoxGroupName.Items[10]", ConfigName.comboBoxGroupNameItems10 },
             { "comboBoxGroupName.Items[11]", ConfigName.comboBoxGroupNameItems11 },
             { "comboBoxGroupName.Items[12]", ConfigName.comboBoxGroupNameItems12 },
             { "comboBoxGroupName.Items[13]", ConfigName.comboBoxGroupNameItems13 },
             { "comboBoxGroupName.Items[14]", ConfigName.comboBoxGroupNameItems14 },
             { "comboBoxGroupName.Items[15]", ConfigName.comboBoxGroupNameItems15 },
             { "comboBoxGroupName.Items[16]", ConfigName.comboBoxGroupNameItems16 },
             { "comboBoxGroupName.Items[17]", ConfigName.comboBoxGroupNameItems17 },
             { "comboBoxGroupName.Items[18]", ConfigName.comboBoxGroupNameItems18 },
             { "comboBoxGroupName.Items[19]", ConfigName.comboBoxGroupNameItems19 },
             { "comboBoxGroupName.Items[20]", ConfigName.comboBoxGroupNameItems20 },
             { "comboBoxGroupName.Items[21]", ConfigName.comboBoxGroupNameItems21 },
             { "comboBoxGroupName.Items[22]", ConfigName.comboBoxGroupNameItems22 },
             { "comboBoxGroupName.Items[23]", ConfigName.comboBoxGroupNameItems23 },
             { "comboBoxGroupName.Items[24]", ConfigName.comboBoxGroupNameItems24 },
             { "comboBoxGroupName.Items[25]", ConfigName.comboBoxGroupNameItems25 },
             { "comboBoxGroupName.Items[26]", ConfigName.comboBoxGroupNameItems26 },
             { "comboBoxGroupName.Items[27]", ConfigName.comboBoxGroupNameItems27 },
             { "comboBoxGroupName.Items[28]", ConfigName.comboBoxGroupNameItems28 },
             { "comboBoxGroupName.Items[29]", ConfigName.comboBoxGroupNameItems29 },
             { "comboBoxGroupName.Items[30]", ConfigName.comboBoxGroupNameItems30 },
             { "comboBoxGroupName.Items[31]", ConfigName.comboBoxGroupNameItems31 },
             { "comboBoxGroupName.Items[32]", ConfigName.comboBoxGroupNameItems32 },
             { "comboBoxGroupName.Items[33]", ConfigName.comboBoxGroupNameItems33 },
             { "comboBoxGroupName.Items[34]", ConfigName.comboBoxGroupNameItems34 },
             { "comboBoxGroupName.Items[35]", ConfigName.comboBoxGroupNameItems35 },
             { "comboBoxGroupName.Items[36]", ConfigName.comboBoxGroupNameItems36 },
             { "comboBoxGroupName.Items[37]", ConfigName.comboBoxGroupNameItems37 },
             { "comboBoxGroupName.Items[38]", ConfigName.comboBoxGroupNameItems38 },
             { "comboBoxGroupName.Items[39]", ConfigName.comboBoxGroupNameItems39 },
             { "comboBoxGroupName.Items[40]", ConfigName.comboBoxGroupNameItems40 },
             { "comboBoxGroupName.Items[41]", ConfigName.comboBoxGroupNameItems41 },
             { "comboBoxGroupName.Items[42]", ConfigName.comboBoxGroupNameItems42 },
             { "comboBoxGroupName.Items[43]", ConfigName.comboBoxGroupNameItems43 },
             { "comboBoxGroupName.Items[44]", ConfigName.comboBoxGroupNameItems44 },
             { "comboBoxGroupName.Items[45]", ConfigName.comboBoxGroupNameItems45 },
             { "comboBoxGroupName.Items[46]", ConfigName.comboBoxGroupNameItems46 },
             { "comboBoxGroupName.Items[47]", ConfigName.comboBoxGroupNameItems47 },
             { "comboBoxGroupName.Items[48]", ConfigName.comboBoxGroupNameItems48 },
             { "comboBoxGroupName.Items[49]", ConfigName.comboBoxGroupNameItems49 },
             
             { "folderGroups[0]", ConfigName.folderGroups0 },
             { "folderGroups[1]", ConfigName.folderGroups1 },
             { "folderGroups[2]", ConfigName.folderGroups2 },
             { "folderGroups[3]", ConfigName.folderGroups3 },
             { "folderGroups[4]", ConfigName.folderGroups4 },
             { "folderGroups[5]", ConfigName.folderGroups5 },
             { "folderGroups[6]", ConfigName.folderGroups6 },
             { "folderGroups[7]", ConfigName.folderGroups7 },
             { "folderGroups[8]", ConfigName.folderGroups8 },
             { "folderGroups[9]", ConfigName.folderGroups9 },
             { "folderGroups[10]", ConfigName.folderGroups10 },
             { "folderGroups[11]", ConfigName.folderGroups11 },
             { "folderGroups[12]", ConfigName.folderGroups12 },
             { "folderGroups[13]", ConfigName.folderGroups13 },
             { "folderGroups[14]", ConfigName.folderGroups14 },
             { "folderGroups[15]", ConfigName.folderGroups15 },
             { "folderGroups[16]", ConfigName.folderGroups16 },
             { "folderGroups[17]", ConfigName.folderGroups17 },
             { "folderGroups[18]", ConfigName.folderGroups18 },
             { "folderGroups[19]", ConfigName.folderGroups19 },
             { "folderGroups[20]", ConfigName.folderGroups20 },
             { "folderGroups[21]", ConfigName.folderGroups21 },
             { "folderGroups[22]", ConfigName.folderGroups22 },
             { "folderGroups[23]", ConfigName.folderGroups23 },
             { "folderGroups[24]", ConfigName.folderGroups24 },
             { "folderGroups[25]", ConfigName.folderGroups25 },
             { "folderGroups[26]", ConfigName.folderGroups26 },
             { "folderGroups[27]", ConfigName.folderGroups27 },
             { "folderGroups[28]", ConfigName.folderGroups28 },
             { "folderGroups[29]", ConfigName.folderGroups29 },
             { "folderGroups[30]", ConfigName.folderGroups30 },
             { "folderGroups[31]", ConfigName.folderGroups31 },
             { "folderGroups[32]", ConfigName.folderGroups32 },
             { "folderGroups[33]", ConfigName.folderGroups33 },
             { "folderGroups[34]", ConfigName.folderGroups34 },
             { "folderGroups[35]", ConfigName.folderGroups35 },
             { "folderGroups[36]", ConfigName.folderGroups36 },
             { "folderGroups[37]", ConfigName.folderGroups37 },
             { "folderGroups[38]", ConfigName.folderGroups38 },
             { "folderGroups[39]", ConfigName.folderGroups39 },
             { "folderGroups[40]", ConfigName.folderGroups40 },
             { "folderGroups[41]", ConfigName.folderGroups41 },
             { "folderGroups[42]", ConfigName.folderGroups42 },
             { "folderGroups[43]", ConfigName.folderGroups43 },
             { "folderGroups[44]", ConfigName.folderGroups44 },
             { "folderGroups[45]", ConfigName.folderGroups45 },
             { "folderGroups[46]", ConfigName.folderGroups46 },
             { "folderGroups[47]", ConfigName.folderGroups47 },
             { "folderGroups[48]", ConfigName.folderGroups48 },
             { "folderGroups[49]", ConfigName.folderGroups49 },
         };
         
         #endregion コンフィグ
         
         internal static int SettingItemsCount = 0;
         
         /// <summary>
         /// Three date-mode labels, in the same order as Col.Update, Col.Create and Col.Access.
         /// </summary>
         internal static string[] dateModeNames = { "更新", "作成", "ｱｸｾｽ" };
         
         internal static int listViewErrorTopMost = 0;  // フォルダ登録などListViewの先頭行
         
         internal static int ExtensionTextCursorPosition = 0;
         
         internal static int listViewGroupNameColumn1Width = 0;
         
         internal const int ReadTextMaxLength = 1000;
         
         // エラーテキストための変数
         internal static int listViewErrorSelectedIndex = -1;
         /// <summary>
         /// Error-list column widths, filled at run time; the list starts empty.
         /// </summary>
         internal static List<int> listViewErrorColumnWidthList = new List<int>();
         
         // CSV保存フォルダー
         internal static string saveCSV_Folder = @"C:\";
         
         // フォルダグループ
         internal const int folderGroupMaxCount = 50;   // フォルダグループの最大登録数（フォルダグループの配列数 0～49）
         /// <summary>
         /// Indexed like the folderGroups[0] to folderGroups[49] config keys, with each inner list
         /// holding one group's strings; both lists start empty.
         /// </summary>
         internal static List<List<string>> folderGroups = new List<List<string>>();
         internal static List<string> groupNames = new List<string>();
         /// <summary>
         /// Index of the group in use; 0 is a valid index only once at least one group exists.
         /// </summary>
         internal static int folderGroupIndexCurrent = 0;
         
         #region エラーリスト
         internal static bool newErrorListFlag = false;
         internal static List<ErrorResult> ErrorList = new List<ErrorResult>();
         #endregion エラーリスト
         
         // 検索パラメーター
         internal static bool searchSubFolder = true;
         /// <summary>
         /// Defaults for these options: hidden and system items excluded, reparse points included,
         /// case-insensitive matching, and names matched with their full path. Each option has a
         /// same-named key in ConfigNameToNum.
         /// </summary>
         internal static bool searchHiddenFile_Folder = false;
         internal static bool searchSystemFile_Folder = false;
         internal static bool searchReparsePoint = true;
         internal static bool caseSensitive = false;
         internal static bool searchFileNameFullPath = true;
         
         // クリップボード監視
         internal static bool monitorClipboard = false;
         internal static string monitorExcludeRegex = string.Empty;
         
         /// <summary>
         /// Both form references start null; each is paired with the index of its first visible
         /// text line.
         /// </summary>
         internal static FormUsage formUsage = null;
         internal static int UsageFirstVisibleLine = 0;
         internal static FormAboutSearchStr formAboutSearchStr = null;
         internal static int AboutFirstVisibleLine = 0;
         
         // 検索時アニメーション
         internal static int animeNum = 0;
         /// <summary>
         /// Four spinner frames in full-width characters; animeNum indexes them, so its valid range
         /// is 0 to 3.
         /// </summary>
         internal static string[] animeStr = { "｜", "／", "―", "＼" };
         
         
         /// <summary>
         /// Busy markers for long operations, all false at start; they are plain bools that are
         /// read and written without synchronization.
         /// </summary>
         internal static bool summingFileSizeFlag = false;   // ファイルサイズ集計中フラグ
         internal static bool editingFilenameFlag = false;   // ファイル名変更中フラグ
         internal static bool deletingFileFlag = false;      // ファイル削除中フラグ
         internal static bool selectingAllFileFlag = false;  // 全ファイル選択中フラグ
         internal static bool savingFileFlag = false;        // ファイル保存中フラグ
         internal static bool copyingToClipboardFlag = false; // クリップボードへコピー中フラグ
         internal static bool printingFileFlag = false;      // ファイル印刷中フラグ
         internal static bool printingFileBreakFlag = false; // ファイル印刷中止フラグ
         internal static bool draggingFileFlag = false;      // ファイルドラッグ中フラグ
         
         internal static bool openingFormAsDialogFlag = false;// FormAsDialog然らざるFormを先に開くフラグ
         
         internal static int renameItemIndex = -1;
         
         // ファイル名に使用できない文字が含まれているか
         internal static bool ContainsInvalidFileNameWord(string str)
         {
             // Walks the string by text elements, so a surrogate pair, or a base character
             // together with its combining marks, counts as one unit. For "a?b" the units are "a",
             // "?" and "b"; "?" is found, so the method returns true. A null str throws
             // ArgumentNullException here.
             TextElementEnumerator elements = StringInfo.GetTextElementEnumerator(str);
             // Reset places the enumerator before the first element, so the first MoveNext lands
             // on element 0.
             elements.Reset();
             while (elements.MoveNext())
             {
                 string element = elements.GetTextElement();
                 // Every array entry is one char long, so only single-character units can match
                 // it. An invalid char joined with a following combining mark forms a longer unit
                 // and is not found.
                 if (Array.IndexOf<string>(InvalidFileNameArray, element) >= 0)
                 {
                     return true;
                 }
             }
             // Reached when no unit matched, including for an empty string, where the loop never
             // runs.
             return false;
         }
         
         /// <summary>
         /// Wraps each char from Path.GetInvalidFileNameChars as a one-character string so it can
         /// be compared with text elements through Array.IndexOf, which uses string equality.
         /// </summary>
         private static string[] GetInvalidFileNameArray()
         {
             char[] invalidChars = Path.GetInvalidFileNameChars();
             List<string> list = new List<string>();
             foreach (char c in invalidChars)
             {
                 list.Add(c.ToString());
             }
             return list.ToArray();
         }
         
         /// <summary>
         /// Appends the same characters in the order the runtime returns them.
         /// </summary>
         private static string GetInvalidFileNameString()
         {
             char[] invalidChars = Path.GetInvalidFileNameChars();
             StringBuilder sb = new StringBuilder();
             foreach (char c in invalidChars)
             {
                 sb.Append(c);
             }
             return sb.ToString();
         }
         
         /// <summary>
         /// The form and its graphics serve only to read the DPI, so both are released at once.
         /// </summary>
         private static float GetDpiScale()
         {
             using (var form = new System.Windows.Forms.Form())
             using (Graphics graphics = form.CreateGraphics())
             {
                 // DpiX is the horizontal logical DPI, and dividing by 96 gives the scale factor,
                 // e.g. 120 gives 1.25 and 144 gives 1.5. This runs as the initializer of the
                 // readonly DpiScale during type initialization of Setting.
                 return graphics.DpiX / 96f;
             }
         }
     }
 }
