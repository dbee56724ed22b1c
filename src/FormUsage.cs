/*
 * Shows a usage text, passed to the constructor, in a read-only multiline text box, and keeps the
 * window's state across openings through Setting. Load restores the saved window rectangle and
 * scrolls the text box to the saved first visible line. FormClosing stores the current line and
 * rectangle, and clears Setting.formUsage. Scrolling works through the Win32 SendMessage call with
 * edit-control messages, because TextBox has no member for the first visible line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EasyFNSearch 
{
    public class FormUsage : Form
    {
        private TextBox textBoxUsage;
        private Button buttonOK;

        private readonly System.ComponentModel.Container components = null;
        /// <summary>
        /// Edit-control messages: one gets the index of the first visible line, and the other
        /// scrolls by a count of lines.
        /// </summary>
        const int EM_GETFIRSTVISIBLELINE = 0x00CE;
        const int EM_LINESCROLL = 0x00B6;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUsage));
            textBoxUsage = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // textBoxUsage
            // 
            textBoxUsage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            textBoxUsage.Font = new Font("Yu Gothic UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            textBoxUsage.Location = new Point(6, 8);
            textBoxUsage.Margin = new Padding(4);
            textBoxUsage.Multiline = true;
            textBoxUsage.Name = "textBoxUsage";
            textBoxUsage.ReadOnly = true;
            textBoxUsage.ScrollBars = ScrollBars.Vertical;
            textBoxUsage.Size = new Size(733, 392);
            textBoxUsage.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonOK.Location = new Point(618, 416);
            buttonOK.Margin = new Padding(4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(112, 34);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += ButtonOK_Click;
            // 
            // FormUsage
            // 
            AutoScaleDimensions = new SizeF(144F, 144F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(747, 462);
            Controls.Add(buttonOK);
            Controls.Add(textBoxUsage);
            Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(4);
            MinimumSize = new Size(439, 272);
            Name = "FormUsage";
            StartPosition = FormStartPosition.CenterParent;
            Text = "使用方法";
            FormClosing += FormUsage_FormClosing;
            Load += FormUsage_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        public FormUsage(string usageText)
        {
            InitializeComponent();

            textBoxUsage.Text = usageText;
        }

        private void FormUsage_Load(object sender, EventArgs e)
        {
            // Switches from CenterParent to Manual so that the restored Location is used instead
            // of the centred position.
            StartPosition = FormStartPosition.Manual;

            //フォーム座標、サイズを復元
            Rectangle RectRestore;

            RectRestore = UITools.SetFormRectangle(Setting.FormRectDic["formUsageRect"], Screen.GetBounds(this), this.MinimumSize, this.MaximumSize);

            this.Location = RectRestore.Location;
            this.Size = RectRestore.Size;

            textBoxUsage.Select();

            // The text box has just been selected, so its handle exists before the scroll messages
            // are sent to it.
            this.SetVerticalScrollPos(this.textBoxUsage, Setting.UsageFirstVisibleLine);
            this.textBoxUsage.Focus();
            // The call is queued rather than run now, so the selection is cleared after the
            // pending focus handling. Otherwise that handling could select the text again.
            this.textBoxUsage.BeginInvoke(new Action(() => { this.ClearSelection(this.textBoxUsage); }));
            Invalidate();
        }

        private void FormUsage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Read before the handle is destroyed, so that the next opening can scroll back to
            // this line.
            Setting.UsageFirstVisibleLine = this.GetVerticalScrollPos(this.textBoxUsage);

            //フォーム座標、サイズを記憶
            WindowState = FormWindowState.Normal;
            Setting.FormRectDic["formUsageRect"] = new Rectangle(Location, Size);
            Setting.formUsage = null;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private int GetVerticalScrollPos(TextBox tb)
        {
            return SendMessage(tb.Handle, EM_GETFIRSTVISIBLELINE, 0, 0);
        }

        private void SetVerticalScrollPos(TextBox tb, int line)
        {
            var cur = this.GetVerticalScrollPos(tb);

            var dif = line - cur;

            SendMessage(tb.Handle, EM_LINESCROLL, 0, dif);
        }

        //The selected textBox is deselected when the form is loaded.
        private void ClearSelection(TextBox tb)
        {
            //Returns the current selected START position in the TextBox.=the position where the selection STARTS.
            int selectPosition = tb.SelectionStart;

            //Removes the current selection from the given textbox,
            //it just become nothing selected status, the cursor do not move, and just before/after character become nothing selected.
            //Then the cursor in the textbox currentry shows the blinking.
            tb.SelectionStart = selectPosition;

            //Get or Sets the number of characters selected in the text box, it will be zero if no charasters are selected
            tb.SelectionLength = 0;
        }
    }
}
