/*
 * Shows a borderless month calendar as a popup and sends the picked date back to the calling Form1
 * as text. The date goes back only on a double click: MonthCalendar1_MouseDown times the gap
 * between two presses using the phase, timeStart and timeSpan fields. ProcessEnding then passes
 * the date and the datePosition given to the constructor to form.InputDate, and closes the popup.
 * Escape on either the form or the calendar also closes it, and so does the form losing
 * activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyFNSearch
{
    public class FormCalendar : Form
    {
        private MonthCalendar monthCalendar1;
        private readonly System.ComponentModel.Container components = null;
        private readonly Form1 form;
        private readonly int datePosition;
        /// <summary>
        /// 0 means no press is being timed; 1 means a first press was seen and timeStart holds its
        /// time.
        /// </summary>
        private int phase;
        private DateTime timeStart;
        private TimeSpan timeSpan;

        /// <summary>
        /// Bounds of the accepted gap between the two presses. Only their Milliseconds parts are
        /// compared, and those equal the whole gap because gaps of one second or more are handled
        /// earlier.
        /// </summary>
        private TimeSpan durationMin = new TimeSpan(0, 0, 0, 0, 50);    //判定の最小時間
        private TimeSpan durationMax = new TimeSpan(0, 0, 0, 0, 300);   //判定の最大時間

        public FormCalendar(Form1 form1, int datePos, Point location)
        {
            InitializeComponent();
            form = form1;
            datePosition = datePos;
            // The popup's right edge is placed at the given point, using the size set by
            // InitializeComponent. For example, a point (500, 100) and a width of 300 give a
            // location of (200, 100).
            Location = new Point(location.X - this.Size.Width, location.Y);
            phase = 0;
        }

        private void FormCalendar_Load(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalendar));
            this.monthCalendar1 = new MonthCalendar();
            this.SuspendLayout();
            //
            // monthCalendar1
            //
            this.monthCalendar1.Location = new Point(0, 0);
            this.monthCalendar1.Margin = new Padding(0);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.KeyDown += this.MonthCalendar1_KeyDown;
            this.monthCalendar1.MouseDown += this.MonthCalendar1_MouseDown;
            //
            // FormCalendar
            //
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new Size(300, 255);
            this.ControlBox = false;
            this.Controls.Add(this.monthCalendar1);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 255);
            this.Name = "FormCalendar";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FormCalendar";
            this.Deactivate += this.FormCalendar_Deactivate;
            this.Load += this.FormCalendar_Load;
            this.KeyDown += this.FormCalendar_KeyDown;
            this.ResumeLayout(false);

        }
        #endregion 

        private void FormCalendar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The calendar usually has keyboard focus, so Escape is handled here as well as on the
        /// form.
        /// </summary>
        private void MonthCalendar1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clicking anywhere outside the popup deactivates it, which closes it without sending a
        /// date.
        /// </summary>
        private void FormCalendar_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Detects a double click. The first press starts timing. A second press accepts only when
        /// 50 to 300 ms have passed. A gap of one second or more restarts timing from this press.
        /// Any other gap drops back to phase 0. The gap is compared in total seconds, so 1.1 s and
        /// 60.1 s both count as a restart.
        /// </summary>
        private void MonthCalendar1_MouseDown(object sender, MouseEventArgs e)
        {
            if (phase == 0)
            {
                timeStart = DateTime.Now;   //判定開始時刻
                phase = 1;
            }
            else if (phase == 1)
            {
                timeSpan = DateTime.Now - timeStart;
                if (timeSpan.TotalSeconds >= 1)
                {
                    timeStart = DateTime.Now;   //0秒でないとき判定開始時刻を更新
                }
                else if (timeSpan.Milliseconds >= durationMin.Milliseconds && timeSpan.Milliseconds <= durationMax.Milliseconds)
                {
                    // phase is left at 1 here, but the form is closed at once, so no further
                    // presses reach this handler.
                    ProcessEnding();
                }
                else
                {
                    phase = 0;
                }
            }
        }


        private void ProcessEnding()
        {
            // The escaped slashes are written literally, whatever the culture's date separator.
            // Month and day have no leading zeros.
            form.InputDate(datePosition, monthCalendar1.SelectionStart.ToString("yyyy\\/M\\/d"));
            this.Close();
        }

    }
}
