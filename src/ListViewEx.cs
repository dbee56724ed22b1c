/*
 * Extends ListView with a Scroll event, which it raises after the control has handled a scroll-bar
 * or mouse-wheel message. Handlers therefore see the view already moved. The event arguments carry
 * no direction or position.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EasyFNSearch
{
    public class ListViewEx : ListView
    {
        #region フィールドの初期化

        /// <summary>
        /// 276, 277 and 522 are the Win32 horizontal-scroll, vertical-scroll and mouse-wheel
        /// message numbers.
        /// </summary>
        private const int WM_HSCROLL = 276;
        private const int WM_VSCROLL = 277;
        private const int WM_MOUSEWHEEL = 522;
        private IContainer components = null;

        #endregion

        #region イベントの作成
        public event ScrollEventHandler Scroll;
        #endregion

        #region ListViewEx コンストラクタ
        public ListViewEx()
        {
            this.InitializeComponent();
        }
        #endregion

        #region OnPaint メソッド
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        #region OnScrollボックスの作成
        protected virtual void OnScroll(ScrollEventArgs e)
        {
            // With no subscribers the message is only handled by the base ListView.
            if (Scroll != null)
            {
                Scroll(this, e);
            }
        }
        #endregion

        #region WndProc メソッド
        protected override void WndProc(ref Message m)
        {
            // The base class handles the message first, so the view has already scrolled when the
            // event is raised.
            base.WndProc(ref m);

            if (m.Msg == WM_VSCROLL || m.Msg == WM_HSCROLL || m.Msg == WM_MOUSEWHEEL)
            {
                //イベント発生！
                this.OnScroll(new ScrollEventArgs(ScrollEventType.SmallIncrement, 0));
            }
        }
        #endregion


        #region STAやDesignerで自動生成されたコード
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ListViewEx
            // 
            this.ResumeLayout(false);

        }
        #endregion
    }
}
