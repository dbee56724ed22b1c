namespace EasyFNSearch
{
    partial class FormVersion
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVersion;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RichTextBox richTextBoxVersion;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersion));
            this.tableLayoutPanelVersion = new System.Windows.Forms.TableLayoutPanel();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.richTextBoxVersion = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanelVersion.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelVersion
            // 
            this.tableLayoutPanelVersion.ColumnCount = 1;
            this.tableLayoutPanelVersion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVersion.Controls.Add(this.panelFooter, 0, 1);
            this.tableLayoutPanelVersion.Controls.Add(this.richTextBoxVersion, 0, 0);
            this.tableLayoutPanelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelVersion.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelVersion.Name = "tableLayoutPanelVersion";
            this.tableLayoutPanelVersion.RowCount = 2;
            this.tableLayoutPanelVersion.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVersion.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelVersion.Size = new System.Drawing.Size(220, 147);
            this.tableLayoutPanelVersion.TabIndex = 0;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.buttonOK);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFooter.Location = new System.Drawing.Point(0, 113);
            this.panelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(220, 34);
            this.panelFooter.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(71, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 24);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // richTextBoxVersion
            // 
            this.richTextBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxVersion.Location = new System.Drawing.Point(10, 10);
            this.richTextBoxVersion.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.richTextBoxVersion.Name = "richTextBoxVersion";
            this.richTextBoxVersion.ReadOnly = true;
            this.richTextBoxVersion.Size = new System.Drawing.Size(200, 100);
            this.richTextBoxVersion.TabIndex = 2;
            this.richTextBoxVersion.Text = "";
            // 
            // FormVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(220, 147);
            this.Controls.Add(this.tableLayoutPanelVersion);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVersion";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.DialogVersion_Load);
            this.tableLayoutPanelVersion.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
