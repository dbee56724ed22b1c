/*
 * Shows a read-only, resizable text passed in by the caller and keeps its state between openings.
 * Load places the window from Setting.FormRectDic["formAboutRect"] through
 * UITools.SetFormRectangle and scrolls to Setting.AboutFirstVisibleLine. FormClosing writes both
 * values back and sets Setting.formAboutSearchStr to null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EasyFNSearch {
    public class FormAboutSearchStr : Form {
        private const int EM_GETFIRSTVISIBLELINE = 0xCE;
        private const int EM_LINESCROLL = 0xB6;

        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxAbout;
        private Button buttonOK;

        /// <summary>
        /// These values replace the designer settings, including MS Gothic instead of Yu Gothic UI
        /// for the text.
        /// </summary>
        public FormAboutSearchStr(string aboutText) {
            InitializeComponent();
            // 検索文字の説明内容を設定
            textBoxAbout.Font = new Font("MS Gothic", 9F);
            textBoxAbout.Multiline = true;
            textBoxAbout.ReadOnly = true;
            textBoxAbout.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            textBoxAbout.Location = new Point(6, 8);
            textBoxAbout.Margin = new Padding(4);
            textBoxAbout.ScrollBars = ScrollBars.Vertical;
            textBoxAbout.TabIndex = 0;
            textBoxAbout.Text = aboutText;
        }

        private void FormAboutSearchStr_Load(object sender, EventArgs e) {
            // 位置とサイズを復元
            StartPosition = FormStartPosition.Manual;
            Rectangle rect = UITools.SetFormRectangle(Setting.FormRectDic["formAboutRect"],
                Screen.GetBounds(this), MinimumSize, MaximumSize);

            Location = rect.Location;
            Size = rect.Size;

            textBoxAbout.Select();
            SetVerticalScrollPos(textBoxAbout, Setting.AboutFirstVisibleLine);

            // ダイアログが開いた時に[OK]ボタンをアクティベートする場合はLoadイベントではダメ
            textBoxAbout.Focus();

            // 表示タイミングによって、範囲選択状態になるのでTextBoxがアクティベートされた後で範囲選択を解除する
            textBoxAbout.BeginInvoke(new Action(() => ClearSelection(textBoxAbout)));

            Invalidate();
        }

        private void FormAboutSearchStr_FormClosing(object sender, FormClosingEventArgs e) {
            // The top line is read while the text box handle still exists, before the window state
            // is reset.
            Setting.AboutFirstVisibleLine = GetVerticalScrollPos(textBoxAbout);

            // 位置とサイズを保存
            WindowState = FormWindowState.Normal;
            Setting.FormRectDic["formAboutRect"] = new Rectangle(Location, Size);
            Setting.formAboutSearchStr = null;
        }

        private void ButtonOK_Click(object sender, EventArgs e) {
            Close();
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        // TextBoxを渡すと、TextBoxコントロール内の垂直スクロール位置を行単位で取得する
        private int GetVerticalScrollPos(TextBox tb) {
            // EM_GETFIRSTVISIBLELINE returns the zero-based index of the top visible line.
            return (SendMessage(tb.Handle, EM_GETFIRSTVISIBLELINE, 0, 0));
        }

        // TextBoxと行数を渡すと、TextBox内を設定の行数分だけスクロールする
        private void SetVerticalScrollPos(TextBox tb, int line) {
            int currentPos = GetVerticalScrollPos(tb);
            int countLine = line - currentPos;
            SendMessage(tb.Handle, EM_LINESCROLL, 0, countLine);
        }

        /// <summary>
        /// Assigning SelectionStart its own value and setting the length to 0 collapses any
        /// selection without moving the caret.
        /// </summary>
        private void ClearSelection(TextBox tb) {
            int pos = tb.SelectionStart;
            tb.SelectionStart = pos;
            tb.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAboutSearchStr));
            this.textBoxAbout = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // textBoxAbout
            // 
            this.textBoxAbout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxAbout.Font = new Font("Yu Gothic UI", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textBoxAbout.Location = new Point(6, 8);
            this.textBoxAbout.Margin = new Padding(4);
            this.textBoxAbout.Multiline = true;
            this.textBoxAbout.Name = "textBoxAbout";
            this.textBoxAbout.ReadOnly = true;
            this.textBoxAbout.ScrollBars = ScrollBars.Vertical;
            this.textBoxAbout.Size = new Size(733, 392);
            this.textBoxAbout.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new Point(618, 416);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(112, 34);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // FormAboutSearchStr
            // 
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(747, 462);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAbout);
            this.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(439, 272);
            this.Name = "FormAboutSearchStr";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "検索文字について";
            this.FormClosing += new FormClosingEventHandler(this.FormAboutSearchStr_FormClosing);
            this.Load += new EventHandler(this.FormAboutSearchStr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
