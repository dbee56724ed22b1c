 /*
  * Helpers for placing forms on screen. GetScreenScale reads the screen's DPI through GDI, and
  * SetFormRectangle checks saved bounds against the screen and size limits before they are
  * applied.
  */
 using System;
 using System.Drawing;
 using System.Runtime.InteropServices;
 
 namespace EasyFNSearch
 {
     internal class UITools
     {
         /// <summary>
         /// GetDeviceCaps indexes for horizontal and vertical logical pixels per inch; only the
         /// horizontal one is read.
         /// </summary>
         private const int LOGPIXELSX = 88;
         private const int LOGPIXELSY = 90;
         
         [DllImport("user32.dll")]
         private static extern IntPtr GetDC(IntPtr hWnd);
         
         [DllImport("user32.dll")]
         private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
         
         [DllImport("gdi32.dll")]
         private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
         
         internal static float GetScreenScale()
         {
             // The screen DC from GetDC is released once the DPI is read.
             IntPtr hdc = GetDC(IntPtr.Zero);
             int DPI = GetDeviceCaps(hdc, LOGPIXELSX); //画面のDPIを取得
             ReleaseDC(IntPtr.Zero, hdc);
             // Ratio to the 96 DPI baseline, e.g. 120 gives 1.25.
             return DPI / 96f;   // 100%=96, 125%=120, 150%=144
         }
         
         /// <summary>
         /// Checks X, Y, width and height each on its own, and resets an out-of-range value to the
         /// screen origin or to minSize rather than clamping it. With screen (0,0,1920,1080), min
         /// 400×300, max 0×0 and loaded (2500,100,2000,600), X becomes 0, Y stays 100, width
         /// becomes 400 and height stays 600. A zero maxSize component lifts only that dimension's
         /// cap.
         /// </summary>
         internal static Rectangle SetFormRectangle(Rectangle loadedRect, Rectangle screenRect, Size minSize, Size maxSize /* maxSize.Width,maxSize.Heightが両方0のときは無限 */)
         {
             Rectangle newRect = new Rectangle(0, 0, 0, 0);
             //ロードした値が異常でないか確認
             if (loadedRect.X < screenRect.X || loadedRect.X > screenRect.Right)
             {
                 //異常な範囲
                 newRect.X = screenRect.X;
             }
             else
             {
                 newRect.X = loadedRect.X;
             }
             
             // The bounds are inclusive: a Y equal to screenRect.Bottom is kept.
             if (loadedRect.Y < screenRect.Y || screenRect.Bottom < loadedRect.Y)
             {
                 //異常な範囲
                 newRect.Y = screenRect.Y;
             }
             else
             {
                 newRect.Y = loadedRect.Y;
             }
             
             if (loadedRect.Width < minSize.Width || loadedRect.Width > screenRect.Width
                    || maxSize.Width != 0 && loadedRect.Width > maxSize.Width)
             {
                 //異常な範囲
                 newRect.Width = minSize.Width;
             }
             else
             {
                 newRect.Width = loadedRect.Width;
             }
             
             if (loadedRect.Height < minSize.Height || loadedRect.Height > screenRect.Height
                 || maxSize.Height != 0 && loadedRect.Height > maxSize.Height)
             {
                 //異常な範囲
                 newRect.Height = minSize.Height;
             }
             else
             {
                 newRect.Height = loadedRect.Height;
             }
             
             return newRect;
         }
     }
 }
