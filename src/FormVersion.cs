using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EasyFNSearch
{
    public partial class FormVersion : Form
    {
        public FormVersion()
        {
            InitializeComponent();
        }

        private void DialogVersion_Load(object sender, EventArgs e)
        {
            // 下地の色設定
            this.richTextBoxVersion.BackColor = Color.FromArgb(252, 252, 252);
            // バージョン情報の文字列作成
            Version appVer = new Version(Application.ProductVersion);
            StringBuilder versionInfo = new StringBuilder();
            versionInfo.Append("EasyFNSearch").Append("\n\n");
            versionInfo.Append("    Version ")
                .Append(appVer.Major).Append(".")
                .Append(appVer.Minor).Append(".")
                .Append(appVer.Build).Append("\n\n");
            versionInfo.Append("    Copyright(C)   2015   Example Author");
            // フォント書式の設定
            this.richTextBoxVersion.Text = versionInfo.ToString();
            // Text must be set before these selection steps. The first 12 characters, the product
            // name, get 11 pt bold sans serif, and everything after them gets 9 pt.
            this.richTextBoxVersion.SelectionStart = 0;
            this.richTextBoxVersion.SelectionLength = "EasyFNSearch".Length;
            this.richTextBoxVersion.SelectionFont = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);
            this.richTextBoxVersion.SelectionStart = "EasyFNSearch".Length;
            this.richTextBoxVersion.SelectionLength = richTextBoxVersion.Text.Length - "EasyFNSearch".Length;
            this.richTextBoxVersion.SelectionFont = new Font(FontFamily.GenericSansSerif, 9);

            // フォームを再描画対象にする
            this.Invalidate();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
