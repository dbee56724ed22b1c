namespace EasyFNSearch
{
    partial class FormRename
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelFind;
        private System.Windows.Forms.Label LabelReplace;
        private System.Windows.Forms.ComboBox ComboBoxFindName;
        private System.Windows.Forms.ComboBox ComboBoxReplaceName;
        private System.Windows.Forms.CheckBox CheckBoxRegEx;
        private System.Windows.Forms.CheckBox CheckBoxCaseSensitive;
        private System.Windows.Forms.CheckBox CheckBoxFilenameContainsExtension;
        private System.Windows.Forms.ListView ListViewRename;
        private System.Windows.Forms.ColumnHeader ColFolder;
        private System.Windows.Forms.ColumnHeader ColFilePre;
        private System.Windows.Forms.ColumnHeader ColFilePost;
        private System.Windows.Forms.ColumnHeader ColComment;
        private System.Windows.Forms.TextBox TextBoxStatus;
        private System.Windows.Forms.Button ButtonBulkRename;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonUndoRename;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRename));
            this.LabelFind = new System.Windows.Forms.Label();
            this.LabelReplace = new System.Windows.Forms.Label();
            this.ComboBoxFindName = new System.Windows.Forms.ComboBox();
            this.ComboBoxReplaceName = new System.Windows.Forms.ComboBox();
            this.CheckBoxRegEx = new System.Windows.Forms.CheckBox();
            this.CheckBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.CheckBoxFilenameContainsExtension = new System.Windows.Forms.CheckBox();
            this.ListViewRename = new System.Windows.Forms.ListView();
            this.ColFolder = new System.Windows.Forms.ColumnHeader();
            this.ColFilePre = new System.Windows.Forms.ColumnHeader();
            this.ColFilePost = new System.Windows.Forms.ColumnHeader();
            this.ColComment = new System.Windows.Forms.ColumnHeader();
            this.TextBoxStatus = new System.Windows.Forms.TextBox();
            this.ButtonBulkRename = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonUndoRename = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // LabelFind
            // 
            this.LabelFind.AutoSize = true;
            this.LabelFind.Location = new System.Drawing.Point(12, 11);
            this.LabelFind.Name = "LabelFind";
            this.LabelFind.Size = new System.Drawing.Size(55, 15);
            this.LabelFind.TabIndex = 0;
            this.LabelFind.Text = "検索語句";
            // 
            // LabelReplace
            // 
            this.LabelReplace.AutoSize = true;
            this.LabelReplace.Location = new System.Drawing.Point(12, 37);
            this.LabelReplace.Name = "LabelReplace";
            this.LabelReplace.Size = new System.Drawing.Size(77, 15);
            this.LabelReplace.TabIndex = 1;
            this.LabelReplace.Text = "置換後の語句";
            // 
            // ComboBoxFindName
            // 
            this.ComboBoxFindName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxFindName.FormattingEnabled = true;
            this.ComboBoxFindName.Location = new System.Drawing.Point(92, 8);
            this.ComboBoxFindName.Name = "ComboBoxFindName";
            this.ComboBoxFindName.Size = new System.Drawing.Size(172, 23);
            this.ComboBoxFindName.TabIndex = 0;
            // 
            // ComboBoxReplaceName
            // 
            this.ComboBoxReplaceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxReplaceName.FormattingEnabled = true;
            this.ComboBoxReplaceName.Location = new System.Drawing.Point(92, 34);
            this.ComboBoxReplaceName.Name = "ComboBoxReplaceName";
            this.ComboBoxReplaceName.Size = new System.Drawing.Size(172, 23);
            this.ComboBoxReplaceName.TabIndex = 1;
            // 
            // CheckBoxRegEx
            // 
            this.CheckBoxRegEx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxRegEx.AutoSize = true;
            this.CheckBoxRegEx.Location = new System.Drawing.Point(285, 8);
            this.CheckBoxRegEx.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxRegEx.Name = "CheckBoxRegEx";
            this.CheckBoxRegEx.Size = new System.Drawing.Size(126, 19);
            this.CheckBoxRegEx.TabIndex = 2;
            this.CheckBoxRegEx.Text = "正規表現を使用する";
            this.CheckBoxRegEx.UseVisualStyleBackColor = true;
            // 
            // CheckBoxCaseSensitive
            // 
            this.CheckBoxCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxCaseSensitive.AutoSize = true;
            this.CheckBoxCaseSensitive.Location = new System.Drawing.Point(285, 24);
            this.CheckBoxCaseSensitive.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxCaseSensitive.Name = "CheckBoxCaseSensitive";
            this.CheckBoxCaseSensitive.Size = new System.Drawing.Size(213, 19);
            this.CheckBoxCaseSensitive.TabIndex = 3;
            this.CheckBoxCaseSensitive.Text = "大文字と小文字の区別（検索語句）";
            this.CheckBoxCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // CheckBoxFilenameContainsExtension
            // 
            this.CheckBoxFilenameContainsExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxFilenameContainsExtension.AutoSize = true;
            this.CheckBoxFilenameContainsExtension.Location = new System.Drawing.Point(285, 40);
            this.CheckBoxFilenameContainsExtension.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxFilenameContainsExtension.Name = "CheckBoxFilenameContainsExtension";
            this.CheckBoxFilenameContainsExtension.Size = new System.Drawing.Size(102, 19);
            this.CheckBoxFilenameContainsExtension.TabIndex = 4;
            this.CheckBoxFilenameContainsExtension.Text = "拡張子を含める";
            this.CheckBoxFilenameContainsExtension.UseVisualStyleBackColor = true;
            // 
            // ListViewRename
            // 
            this.ListViewRename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewRename.CheckBoxes = true;
            this.ListViewRename.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColFolder,
            this.ColFilePre,
            this.ColFilePost,
            this.ColComment});
            this.ListViewRename.FullRowSelect = true;
            this.ListViewRename.GridLines = true;
            this.ListViewRename.HideSelection = false;
            this.ListViewRename.Location = new System.Drawing.Point(3, 68);
            this.ListViewRename.Name = "ListViewRename";
            this.ListViewRename.Size = new System.Drawing.Size(482, 159);
            this.ListViewRename.TabIndex = 5;
            this.ListViewRename.UseCompatibleStateImageBehavior = false;
            this.ListViewRename.View = System.Windows.Forms.View.Details;
            this.ListViewRename.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListViewRename_MouseMove);
            // 
            // ColFolder
            // 
            this.ColFolder.Text = " \u3000 フォルダー";
            this.ColFolder.Width = 120;
            // 
            // ColFilePre
            // 
            this.ColFilePre.Text = "ファイル（変更前）";
            this.ColFilePre.Width = 120;
            // 
            // ColFilePost
            // 
            this.ColFilePost.Text = "ファイル（変更後）";
            this.ColFilePost.Width = 120;
            // 
            // ColComment
            // 
            this.ColComment.Text = "コメント";
            this.ColComment.Width = 120;
            // 
            // TextBoxStatus
            // 
            this.TextBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxStatus.Location = new System.Drawing.Point(5, 241);
            this.TextBoxStatus.Name = "TextBoxStatus";
            this.TextBoxStatus.ReadOnly = true;
            this.TextBoxStatus.Size = new System.Drawing.Size(211, 16);
            this.TextBoxStatus.TabIndex = 6;
            // 
            // ButtonBulkRename
            // 
            this.ButtonBulkRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonBulkRename.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ButtonBulkRename.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ButtonBulkRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonBulkRename.Location = new System.Drawing.Point(216, 233);
            this.ButtonBulkRename.Name = "ButtonBulkRename";
            this.ButtonBulkRename.Size = new System.Drawing.Size(105, 26);
            this.ButtonBulkRename.TabIndex = 7;
            this.ButtonBulkRename.Text = "一括変更を実行";
            this.ButtonBulkRename.UseVisualStyleBackColor = false;
            this.ButtonBulkRename.Click += new System.EventHandler(this.ButtonBulkRename_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.BackColor = System.Drawing.Color.LightGray;
            this.ButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel.Location = new System.Drawing.Point(323, 233);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(64, 26);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            // 
            // ButtonUndoRename
            // 
            this.ButtonUndoRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUndoRename.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ButtonUndoRename.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ButtonUndoRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonUndoRename.Image = global::EasyFNSearch.Properties.Resources.Refresh_grey_16xMD;
            this.ButtonUndoRename.Location = new System.Drawing.Point(389, 233);
            this.ButtonUndoRename.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ButtonUndoRename.Name = "ButtonUndoRename";
            this.ButtonUndoRename.Size = new System.Drawing.Size(26, 26);
            this.ButtonUndoRename.TabIndex = 9;
            this.ButtonUndoRename.UseVisualStyleBackColor = false;
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.BackColor = System.Drawing.Color.LightGray;
            this.ButtonClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.Location = new System.Drawing.Point(432, 233);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(52, 26);
            this.ButtonClose.TabIndex = 10;
            this.ButtonClose.Text = "閉じる";
            this.ButtonClose.UseVisualStyleBackColor = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 500;
            // 
            // FormRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(489, 265);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonUndoRename);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonBulkRename);
            this.Controls.Add(this.TextBoxStatus);
            this.Controls.Add(this.ListViewRename);
            this.Controls.Add(this.CheckBoxFilenameContainsExtension);
            this.Controls.Add(this.CheckBoxCaseSensitive);
            this.Controls.Add(this.CheckBoxRegEx);
            this.Controls.Add(this.ComboBoxReplaceName);
            this.Controls.Add(this.ComboBoxFindName);
            this.Controls.Add(this.LabelReplace);
            this.Controls.Add(this.LabelFind);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(505, 304);
            this.Name = "FormRename";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ファイル名の一括変更";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
