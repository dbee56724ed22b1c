 /*
  * Declares Win32 entry points through P/Invoke and wraps a few of them. The wrapped tasks are
  * per-monitor DPI awareness, the shell's file properties dialog, restoring and raising a window,
  * and finding another running copy of this executable. SendMessage is declared with a combo-box
  * scroll message. The wrappers pass arguments straight through and return the native result
  * without checking for errors.
  */
 using System;
 using System.Diagnostics;
 using System.Runtime.InteropServices;
 using System.Text;
 using System.Windows.Forms;
 using System.Security.Principal;
 
 namespace EasyFNSearch
 {
     internal static class Win32
     {
         #region 共通
         /// <summary>
         /// The DPI awareness context handle -4 stands for per-monitor v2. It is passed to
         /// SetProcessDpiAwarenessContext, which affects windows created after the call.
         /// </summary>
         internal static readonly IntPtr DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = new IntPtr(-4);
 
         [DllImport("user32.dll", SetLastError = true)]
         internal static extern bool SetProcessDpiAwarenessContext(IntPtr value);
         #endregion 共通
         
         #region SHObjectProperties
         private const uint SHOP_FILEPATH = 0x00000002;
         [DllImport("shell32.dll")]
         static extern bool SHObjectProperties(IntPtr hwnd, uint shopObjectType, [MarshalAs (UnmanagedType.LPWStr)] string pszObjectName, [MarshalAs (UnmanagedType.LPWStr)] string pszPropertyPage);
 
         /// <summary>
         /// SHOP_FILEPATH tells the shell that path names a file or folder. An empty page name
         /// opens the default page, and IntPtr.Zero gives the dialog no owner window.
         /// </summary>
         internal static bool ShowPropertyDialogSub(string path)
         {
             return SHObjectProperties(IntPtr.Zero, SHOP_FILEPATH, path, string.Empty);
         }
         #endregion SHObjectProperties
         
         #region WakeupWindow
         private const Int32 SW_RESTORE = 9;
         [DllImport("user32.dll")]
         extern static Boolean SetForegroundWindow(IntPtr hWnd);
         [DllImport("user32.dll")]
         extern static Boolean ShowWindowAsync(IntPtr hWnd, Int32 nCmdShow);
         [DllImport("user32.dll")]
         extern static Boolean IsIconic(IntPtr hWnd);
         
         /// <summary>
         /// ウィンドウを元に戻し、前面化する。
         /// (特殊なケースだけかもしれないが)アイコン化されたウィンドウを元に戻す為にShowWindowAsyncを呼び出しておく
         /// </summary>
         /// <param name="hWnd"></param>
         public static void WakeupWindow(IntPtr hWnd)
         {
             // ウィンドウがアイコン化されていたら元に戻す。
             if (IsIconic(hWnd))
             {
                 // ShowWindowAsync posts the restore and returns at once, so the foreground call
                 // below can run before the window has finished restoring.
                 ShowWindowAsync(hWnd, SW_RESTORE);
             }
         
             SetForegroundWindow(hWnd);
         }
         #endregion WakeupWindow
         
         #region GetPreviousProcess
         /// <summary>
         /// Finds another process that has the same process name and the same executable path,
         /// compared case-insensitively, and skips the current process by Id. Returns the first
         /// match, or null when there is none.
         /// </summary>
         public static Process GetPreviousProcess()
         {
             Process currentProcess = Process.GetCurrentProcess();
             Process[] processList = Process.GetProcessesByName(currentProcess.ProcessName);
             
             foreach (Process runningProcess in processList)
             {
                 // 実行中のプロセスのファイル名が、自分自身のファイル名と一致した場合。
                 if ((runningProcess.Id != currentProcess.Id)
                     && (string.Compare(runningProcess.MainModule.FileName, currentProcess.MainModule.FileName, true) == 0))
                 {
                     return runningProcess;
                 }
             }
             
             return null;
         }
         #endregion GetPreviousProcess
         
         #region GetLongPathName
         /// <summary>
         /// 指定したファイル名を元に、パスの大文字・小文字を本来の名前にして返す
         /// </summary>
         /// <param name="lpszShortPath">短い形式のパスを指定</param>
         /// <param name="lpszLongPath">本来の大文字・小文字の形式のパスが返される</param>
         /// <param name="cchBuffer">バッファのサイズ</param>
         /// <returns>パスの文字数</returns>
         [DllImport("Kernel32.dll")]
         private static extern uint GetLongPathName(
             string lpszShortPath, StringBuilder lpszLongPath, uint cchBuffer);
         #endregion GetLongPathName
         
         #region FormatMessage
         /// <summary>
         /// エラーメッセージを取得
         /// </summary>
         [DllImport("Kernel32.dll")]
         private static extern uint FormatMessage(
             uint dwFlags,
             IntPtr lpSource,
             uint dwMessageId,
             uint dwLanguageId,
             StringBuilder lpBuffer,
             int nSize,
             IntPtr Arguments
         );
         #endregion FormatMessage
         
         #region SendMessage
         /// <summary>
         /// IntPtr wParam and lParam carry either integers or handles at pointer width;
         /// CharSet.Auto picks the Unicode entry point on current Windows.
         /// </summary>
         [DllImport("user32.dll", CharSet = CharSet.Auto)]
         internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
         /// <summary>
         /// Combo-box message that scrolls the drop-down list so the item whose index is in wParam
         /// becomes the top visible item.
         /// </summary>
         internal const int CB_SETTOPINDEX = 0x015c;
         #endregion SendMessage
     }
 }
