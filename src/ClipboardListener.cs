/*
 * Declares the clipboard-update window message number and the user32 functions that add or remove
 * a window handle as a clipboard format listener.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EasyFNSearch {
    // クリップボードが更新された時に通知するためのクラス
    // https://stackoverflow.com/questions/26033966
    class ClipboardListener : NativeWindow {
        internal const int WM_CLIPBOARDUPDATE = 0x031D;

        [DllImport("user32.dll")]
        internal static extern bool AddClipboardFormatListener(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool RemoveClipboardFormatListener(IntPtr hWnd);
    }
}
