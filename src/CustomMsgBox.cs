/*
 * Builds a modal dialog in code and sizes its label and buttons from the screen DPI. Show creates
 * an instance, runs it with ShowDialog and disposes it. The constructor does no layout. The Load
 * handler reads the DPI first, because Scale depends on it. It then measures the message, sizes
 * the window, adds and focuses the buttons, and only then starts the optional close timer, whose
 * Tick ends the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EasyFNSearch {
    // 他のフォームを親フォームにした場合でも正常にセンタリングするカスタムメッセージボックス
    public class CustomMsgBox : Form {
        private readonly string text;
        private readonly MessageBoxButtons buttons;
        private readonly bool closeAutomatically;
        /// <summary>
        /// Seconds before an auto-closing dialog closes itself; the constructor turns this into the
        /// timer interval, so 10 gives 10000 ms.
        /// </summary>
        private readonly int timeoutSeconds = 10;

        // closeAutomaticallyの値がtrueの場合、自動的に閉じるまでのタイマー
        private readonly System.Windows.Forms.Timer closeTimer;

        /// <summary>
        /// Vertical DPI, read in Load; it stays 0 until then, and Scale would return 0 for every
        /// value.
        /// </summary>
        private float currentDpi;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These settings replace those from InitializeComponent. AutoScaleMode None keeps WinForms
        /// from rescaling, so Scale alone handles DPI, and the owner form is what CenterParent
        /// centers on.
        /// </summary>
        public CustomMsgBox(Form form, string text, string caption, MessageBoxButtons buttons, bool closeAutomatically) {
            this.InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = false;
            Font = SystemFonts.MessageBoxFont;
            this.text = text;
            this.buttons = buttons;
            this.closeAutomatically = closeAutomatically;
            Owner = form;
            Text = caption;

            this.closeTimer = new Timer() {
                Interval = this.timeoutSeconds * 1000,
            };

            // Fires once: it stops itself, sets DialogResult to None and closes the dialog, which
            // ends ShowDialog in Show.
            this.closeTimer.Tick += (_, __) => {
                this.closeTimer.Stop();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                Close();
            };
        }

        /// <summary>
        /// Runs after the window handle exists, which CreateGraphics in GetDpi needs; the timer
        /// starts only when closeAutomatically was true.
        /// </summary>
        private void CustomMsgBox_Load(object sender, EventArgs e) {
            this.currentDpi = this.GetDpi();
            this.MakeUI();
            if (this.closeAutomatically) {
                this.closeTimer.Start();
            }
        }

        /// <summary>
        /// The using block disposes the dialog, and through Dispose its timer, once ShowDialog
        /// returns; the defaults give one OK button that closes itself after the timeout.
        /// </summary>
        public static DialogResult Show(Form form, string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, bool closeAutomatically = true) {
            using(var msg = new CustomMsgBox(form, text, caption, buttons, closeAutomatically)) {
                return msg.ShowDialog();
            }
        }

        /// <summary>
        /// Every size is a 96-DPI value passed through Scale. At 96 DPI the client width is 270 + 5
        /// * 2 = 280, and the height is the label height plus 3 + 24 + 10 for the gap, the button
        /// row and both margins.
        /// </summary>
        private void MakeUI() {
            int messageVerticalMargin = this.Scale(5);
            int messageButtonMargin = this.Scale(3);
            int messageMaxWidth = this.Scale(270);

            var buttonSize = new Size(this.Scale(80), this.Scale(24));
            var label = new Label() {
                UseCompatibleTextRendering = false,
                AutoSize = false,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Text = this.text,
                Location = new System.Drawing.Point(messageVerticalMargin, messageVerticalMargin),
            };

            // The text wraps at the maximum width; the label keeps that full width and gets one
            // extra margin of height below the text.
            var measuredLabelSize = this.MeasureMessageText(this.text, this.Font, messageMaxWidth);
            label.Size = new Size(messageMaxWidth, measuredLabelSize.Height + messageVerticalMargin);
            this.ClientSize = new Size(
                messageMaxWidth + (messageVerticalMargin * 2),
                label.Height + messageButtonMargin + buttonSize.Height + (messageVerticalMargin * 2)
            );
            this.Controls.Add(label);

            // The button row starts below the top margin, the label and the gap; the returned
            // right-most button gets the initial focus.
            var button0 = this.CreateButtons(
                this.buttons,
                buttonSize,
                heightOffset: messageVerticalMargin + label.Height + messageButtonMargin,
                clientWidth: this.ClientSize.Width,
                clientMargin: messageVerticalMargin
            );

            button0.Select();
        }

        /// <summary>
        /// Converts a 96-DPI length to pixels, rounding up: at 144 DPI, Scale(5) = ceil(7.5) = 8
        /// and Scale(270) = 405.
        /// </summary>
        private int Scale(int value) {
            return (int)Math.Ceiling(value * this.currentDpi / 96.0);
        }

        private float GetDpi() {
            float dpi;
            using(Graphics g = this.CreateGraphics()) {
                dpi = g.DpiY;
            }
            return dpi;
        }

        /// <summary>
        /// Places buttons right to left, starting at the right client margin, each one button width
        /// plus a 6-unit gap further left. At 96 DPI with width 280 and margin 5, the right-most x
        /// is 280 - 80 - 5 = 195 and the next is 280 - 160 - 6 - 5 = 109. Tab indexes run from 0 at
        /// the left-most button.
        /// </summary>
        private Button CreateButtons(MessageBoxButtons buttons, Size buttonSize, int heightOffset, int clientWidth, int clientMargin) {
            var list = new List<Button>();
            // Adds each button both to the form and to the list that is searched for the accept
            // and cancel buttons.
            Button RegisterButtonSet(string text, Point leftTop, DialogResult result, int tabIndex) {
                var button = new Button() {
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    AutoSize = false,
                    Size = buttonSize,
                    Text = text,
                    Location = leftTop,
                    DialogResult = result,
                    TabIndex = tabIndex,
                };
                list.Add(button);
                this.Controls.Add(button);
                return button;
            };

            Button mostRightButton;
            int buttonMargin = this.Scale(6);
            switch(buttons) {
                case MessageBoxButtons.OK:
                    mostRightButton = RegisterButtonSet("OK",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.OK, 0);
                    break;

                case MessageBoxButtons.OKCancel:
                    mostRightButton = RegisterButtonSet("キャンセル",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.Cancel, 1);
                    RegisterButtonSet("OK",
                        new Point(clientWidth - (buttonSize.Width * 2) - buttonMargin - clientMargin, heightOffset),
                        DialogResult.OK, 0);
                    break;

                case MessageBoxButtons.YesNo:
                    mostRightButton = RegisterButtonSet("No",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.No, 1);
                    RegisterButtonSet("Yes",
                        new Point(clientWidth - (buttonSize.Width * 2) - buttonMargin - clientMargin, heightOffset),
                        DialogResult.Yes, 0);
                    break;

                case MessageBoxButtons.YesNoCancel:
                    mostRightButton = RegisterButtonSet("キャンセル",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.Cancel, 2);
                    RegisterButtonSet("No",
                        new Point(clientWidth - (buttonSize.Width * 2) - buttonMargin - clientMargin, heightOffset),
                        DialogResult.No, 1);
                    RegisterButtonSet("Yes",
                        new Point(clientWidth - (buttonSize.Width * 3) - (buttonMargin * 2) - clientMargin, heightOffset),
                        DialogResult.Yes, 0);
                    break;

                case MessageBoxButtons.RetryCancel:
                    mostRightButton = RegisterButtonSet("キャンセル",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.Cancel, 1);
                    RegisterButtonSet("Retry",
                        new Point(clientWidth - (buttonSize.Width * 2) - buttonMargin - clientMargin, heightOffset),
                        DialogResult.Retry, 0);
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                    mostRightButton = RegisterButtonSet("Ignore",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.Ignore, 2);
                    RegisterButtonSet("Retry",
                        new Point(clientWidth - (buttonSize.Width * 2) - buttonMargin - clientMargin, heightOffset),
                        DialogResult.Retry, 1);
                    RegisterButtonSet("Abort",
                        new Point(clientWidth - (buttonSize.Width * 3) - (buttonMargin * 2) - clientMargin, heightOffset),
                        DialogResult.Abort, 0);
                    break;

                // Any other MessageBoxButtons value falls back to a single OK button.
                default:
                    mostRightButton = RegisterButtonSet("OK",
                        new Point(clientWidth - buttonSize.Width - clientMargin, heightOffset), DialogResult.OK, 0);
                    break;
            }

            // Left null when no button carries OK or Cancel; YesNo, for example, sets neither.
            this.AcceptButton = list.FirstOrDefault(b => b.DialogResult == DialogResult.OK);
            this.CancelButton = list.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel);
            return mostRightButton;
        }

        /// <summary>
        /// NoPrefix keeps '&amp;' as literal text, WordBreak wraps at maxWidth, and int.MaxValue
        /// leaves the height open, so the result covers every wrapped line, measured with GDI like
        /// the label draws.
        /// </summary>
        private Size MeasureMessageText(string text, Font font, int maxWidth) {
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
            return TextRenderer.MeasureText(text, font, new Size(maxWidth, int.MaxValue), flags);
        }

        /// <summary>
        /// The timer is not in components, so it is disposed on its own.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                this.closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Defaults that the constructor and MakeUI later replace, such as the font, the client
        /// size and the box options; the Load handler is wired here.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMsgBox));
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 200);
            this.ControlBox = false;
            this.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomMsgBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CustomMsgBox";
            this.Load += new EventHandler(this.CustomMsgBox_Load);
            this.ResumeLayout(false);
        }
    }
}
