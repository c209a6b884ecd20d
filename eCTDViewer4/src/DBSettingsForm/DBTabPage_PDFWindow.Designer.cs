namespace eCTDViewer4.DBSettingsForm
{
    partial class DBTabPage_PDFWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucL_TableTitle1 = new UCL_TableTitle();
            this.ucL_TableTitle2 = new UCL_TableTitle();
            this.ckb_ShowAttachments = new System.Windows.Forms.CheckBox();
            this.lab_lNavigationTab = new System.Windows.Forms.Label();
            this.cbb_NavigationTab = new System.Windows.Forms.ComboBox();
            this.lab_lZoomLevel = new System.Windows.Forms.Label();
            this.cbb_ZommLevel = new System.Windows.Forms.ComboBox();
            this.lab_lPageLayout = new System.Windows.Forms.Label();
            this.cbb_PageLayout = new System.Windows.Forms.ComboBox();
            this.rb_PDFCustomView = new System.Windows.Forms.RadioButton();
            this.rb_PDFDefView = new System.Windows.Forms.RadioButton();
            this.rb_InDefaultPDFReader = new System.Windows.Forms.RadioButton();
            this.rb_InNewWindow = new System.Windows.Forms.RadioButton();
            this.rb_InNewTab = new System.Windows.Forms.RadioButton();
            this.rb_InCurrentTab = new System.Windows.Forms.RadioButton();
            this.dbPanel1 = new eCTDViewer4.DBControls.DBPanel();
            this.dbPanel2 = new eCTDViewer4.DBControls.DBPanel();
            this.dbPanel1.SuspendLayout();
            this.dbPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucL_TableTitle1
            // 
            this.ucL_TableTitle1.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle1.Location = new System.Drawing.Point(0, 0);
            this.ucL_TableTitle1.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle1.Name = "ucL_TableTitle1";
            this.ucL_TableTitle1.Size = new System.Drawing.Size(676, 30);
            this.ucL_TableTitle1.TabIndex = 0;
            this.ucL_TableTitle1.TabStop = false;
            this.ucL_TableTitle1.TitleTag = "grpPDFInit";
            this.ucL_TableTitle1.TitleText = "PDF Initial View";
            // 
            // ucL_TableTitle2
            // 
            this.ucL_TableTitle2.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle2.Location = new System.Drawing.Point(0, 253);
            this.ucL_TableTitle2.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle2.Name = "ucL_TableTitle2";
            this.ucL_TableTitle2.Size = new System.Drawing.Size(676, 30);
            this.ucL_TableTitle2.TabIndex = 1;
            this.ucL_TableTitle2.TabStop = false;
            this.ucL_TableTitle2.TitleTag = "gbOpenInWhichTab";
            this.ucL_TableTitle2.TitleText = "Open linked documents in PDF document";
            // 
            // ckb_ShowAttachments
            // 
            this.ckb_ShowAttachments.AutoSize = true;
            this.ckb_ShowAttachments.Location = new System.Drawing.Point(168, 180);
            this.ckb_ShowAttachments.Name = "ckb_ShowAttachments";
            this.ckb_ShowAttachments.Size = new System.Drawing.Size(133, 21);
            this.ckb_ShowAttachments.TabIndex = 18;
            this.ckb_ShowAttachments.Tag = "chkShowAttachments";
            this.ckb_ShowAttachments.Text = "Show Attachments";
            this.ckb_ShowAttachments.UseVisualStyleBackColor = true;
            // 
            // lab_lNavigationTab
            // 
            this.lab_lNavigationTab.Location = new System.Drawing.Point(21, 140);
            this.lab_lNavigationTab.Name = "lab_lNavigationTab";
            this.lab_lNavigationTab.Size = new System.Drawing.Size(135, 23);
            this.lab_lNavigationTab.TabIndex = 17;
            this.lab_lNavigationTab.Tag = "lblNavigationTab";
            this.lab_lNavigationTab.Text = "PDF Navigation Tab :";
            this.lab_lNavigationTab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_NavigationTab
            // 
            this.cbb_NavigationTab.BackColor = System.Drawing.Color.White;
            this.cbb_NavigationTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_NavigationTab.FormattingEnabled = true;
            this.cbb_NavigationTab.Items.AddRange(new object[] {
            "Original",
            "Page Only",
            "Bookmark Panel and Page",
            "Pages and Page",
            "Layer and Page",
            "Attachments and Page"});
            this.cbb_NavigationTab.Location = new System.Drawing.Point(168, 140);
            this.cbb_NavigationTab.Name = "cbb_NavigationTab";
            this.cbb_NavigationTab.Size = new System.Drawing.Size(133, 25);
            this.cbb_NavigationTab.TabIndex = 4;
            this.cbb_NavigationTab.Tag = "cbbNavigationTab";
            // 
            // lab_lZoomLevel
            // 
            this.lab_lZoomLevel.Location = new System.Drawing.Point(21, 100);
            this.lab_lZoomLevel.Name = "lab_lZoomLevel";
            this.lab_lZoomLevel.Size = new System.Drawing.Size(133, 23);
            this.lab_lZoomLevel.TabIndex = 15;
            this.lab_lZoomLevel.Tag = "lblZoomLevel";
            this.lab_lZoomLevel.Text = "Zoom Level :";
            this.lab_lZoomLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_ZommLevel
            // 
            this.cbb_ZommLevel.BackColor = System.Drawing.Color.White;
            this.cbb_ZommLevel.FormattingEnabled = true;
            this.cbb_ZommLevel.Items.AddRange(new object[] {
            "Original",
            "Actual Size",
            "Fit Page",
            "Fit Width",
            "25%",
            "50%",
            "75%",
            "100%",
            "200% "});
            this.cbb_ZommLevel.Location = new System.Drawing.Point(168, 100);
            this.cbb_ZommLevel.Name = "cbb_ZommLevel";
            this.cbb_ZommLevel.Size = new System.Drawing.Size(133, 25);
            this.cbb_ZommLevel.TabIndex = 3;
            this.cbb_ZommLevel.Tag = "cbbZommLevel";
            // 
            // lab_lPageLayout
            // 
            this.lab_lPageLayout.Location = new System.Drawing.Point(21, 60);
            this.lab_lPageLayout.Name = "lab_lPageLayout";
            this.lab_lPageLayout.Size = new System.Drawing.Size(131, 23);
            this.lab_lPageLayout.TabIndex = 13;
            this.lab_lPageLayout.Tag = "lblPageLayout";
            this.lab_lPageLayout.Text = "Page Layout :";
            this.lab_lPageLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_PageLayout
            // 
            this.cbb_PageLayout.BackColor = System.Drawing.Color.White;
            this.cbb_PageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_PageLayout.FormattingEnabled = true;
            this.cbb_PageLayout.Items.AddRange(new object[] {
            "Original",
            "Single Page",
            "Continuous",
            "Continuous-Facing",
            "Facing"});
            this.cbb_PageLayout.Location = new System.Drawing.Point(168, 60);
            this.cbb_PageLayout.Name = "cbb_PageLayout";
            this.cbb_PageLayout.Size = new System.Drawing.Size(133, 25);
            this.cbb_PageLayout.TabIndex = 2;
            this.cbb_PageLayout.Tag = "cbbPageLayout";
            // 
            // rb_PDFCustomView
            // 
            this.rb_PDFCustomView.AutoSize = true;
            this.rb_PDFCustomView.Location = new System.Drawing.Point(17, 26);
            this.rb_PDFCustomView.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.rb_PDFCustomView.Name = "rb_PDFCustomView";
            this.rb_PDFCustomView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.rb_PDFCustomView.Size = new System.Drawing.Size(174, 24);
            this.rb_PDFCustomView.TabIndex = 1;
            this.rb_PDFCustomView.Tag = "rbPDFCustomView";
            this.rb_PDFCustomView.Text = "Override original settings";
            this.rb_PDFCustomView.UseVisualStyleBackColor = true;
            // 
            // rb_PDFDefView
            // 
            this.rb_PDFDefView.AutoSize = true;
            this.rb_PDFDefView.Checked = true;
            this.rb_PDFDefView.Location = new System.Drawing.Point(17, 5);
            this.rb_PDFDefView.Name = "rb_PDFDefView";
            this.rb_PDFDefView.Size = new System.Drawing.Size(160, 21);
            this.rb_PDFDefView.TabIndex = 0;
            this.rb_PDFDefView.TabStop = true;
            this.rb_PDFDefView.Tag = "rbPDFDefView";
            this.rb_PDFDefView.Text = "Honor original settings";
            this.rb_PDFDefView.UseVisualStyleBackColor = true;
            this.rb_PDFDefView.CheckedChanged += new System.EventHandler(this.rb_PDFDefView_CheckedChanged);
            // 
            // rb_InDefaultPDFReader
            // 
            this.rb_InDefaultPDFReader.AutoSize = true;
            this.rb_InDefaultPDFReader.Location = new System.Drawing.Point(35, 84);
            this.rb_InDefaultPDFReader.Name = "rb_InDefaultPDFReader";
            this.rb_InDefaultPDFReader.Size = new System.Drawing.Size(150, 21);
            this.rb_InDefaultPDFReader.TabIndex = 9;
            this.rb_InDefaultPDFReader.Tag = "rbInDefaultPDFReader";
            this.rb_InDefaultPDFReader.Text = "In default PDF reader";
            this.rb_InDefaultPDFReader.UseVisualStyleBackColor = true;
            this.rb_InDefaultPDFReader.CheckedChanged += new System.EventHandler(this.rb_InCurrentTab_CheckedChanged);
            // 
            // rb_InNewWindow
            // 
            this.rb_InNewWindow.AutoSize = true;
            this.rb_InNewWindow.Location = new System.Drawing.Point(35, 57);
            this.rb_InNewWindow.Name = "rb_InNewWindow";
            this.rb_InNewWindow.Size = new System.Drawing.Size(123, 21);
            this.rb_InNewWindow.TabIndex = 8;
            this.rb_InNewWindow.Tag = "rbInNewWindow";
            this.rb_InNewWindow.Text = "In a new window";
            this.rb_InNewWindow.UseVisualStyleBackColor = true;
            this.rb_InNewWindow.CheckedChanged += new System.EventHandler(this.rb_InCurrentTab_CheckedChanged);
            // 
            // rb_InNewTab
            // 
            this.rb_InNewTab.AutoSize = true;
            this.rb_InNewTab.Location = new System.Drawing.Point(35, 30);
            this.rb_InNewTab.Name = "rb_InNewTab";
            this.rb_InNewTab.Size = new System.Drawing.Size(98, 21);
            this.rb_InNewTab.TabIndex = 7;
            this.rb_InNewTab.Tag = "rbInNewTab";
            this.rb_InNewTab.Text = "In a new tab";
            this.rb_InNewTab.UseVisualStyleBackColor = true;
            this.rb_InNewTab.CheckedChanged += new System.EventHandler(this.rb_InCurrentTab_CheckedChanged);
            // 
            // rb_InCurrentTab
            // 
            this.rb_InCurrentTab.AutoSize = true;
            this.rb_InCurrentTab.Checked = true;
            this.rb_InCurrentTab.Location = new System.Drawing.Point(35, 3);
            this.rb_InCurrentTab.Name = "rb_InCurrentTab";
            this.rb_InCurrentTab.Size = new System.Drawing.Size(117, 21);
            this.rb_InCurrentTab.TabIndex = 6;
            this.rb_InCurrentTab.TabStop = true;
            this.rb_InCurrentTab.Tag = "rbInCurrentTab";
            this.rb_InCurrentTab.Text = "In the same tab";
            this.rb_InCurrentTab.UseVisualStyleBackColor = true;
            this.rb_InCurrentTab.CheckedChanged += new System.EventHandler(this.rb_InCurrentTab_CheckedChanged);
            // 
            // dbPanel1
            // 
            this.dbPanel1.Controls.Add(this.rb_PDFDefView);
            this.dbPanel1.Controls.Add(this.rb_PDFCustomView);
            this.dbPanel1.Controls.Add(this.cbb_PageLayout);
            this.dbPanel1.Controls.Add(this.lab_lPageLayout);
            this.dbPanel1.Controls.Add(this.cbb_ZommLevel);
            this.dbPanel1.Controls.Add(this.lab_lZoomLevel);
            this.dbPanel1.Controls.Add(this.ckb_ShowAttachments);
            this.dbPanel1.Controls.Add(this.cbb_NavigationTab);
            this.dbPanel1.Controls.Add(this.lab_lNavigationTab);
            this.dbPanel1.Location = new System.Drawing.Point(3, 33);
            this.dbPanel1.Name = "dbPanel1";
            this.dbPanel1.Size = new System.Drawing.Size(664, 213);
            this.dbPanel1.TabIndex = 0;
            // 
            // dbPanel2
            // 
            this.dbPanel2.Controls.Add(this.rb_InCurrentTab);
            this.dbPanel2.Controls.Add(this.rb_InNewTab);
            this.dbPanel2.Controls.Add(this.rb_InNewWindow);
            this.dbPanel2.Controls.Add(this.rb_InDefaultPDFReader);
            this.dbPanel2.Location = new System.Drawing.Point(3, 287);
            this.dbPanel2.Name = "dbPanel2";
            this.dbPanel2.Size = new System.Drawing.Size(664, 204);
            this.dbPanel2.TabIndex = 1;
            // 
            // DBTabPage_PDFWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dbPanel2);
            this.Controls.Add(this.dbPanel1);
            this.Controls.Add(this.ucL_TableTitle2);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBTabPage_PDFWindow";
            this.Size = new System.Drawing.Size(680, 540);
            this.dbPanel1.ResumeLayout(false);
            this.dbPanel1.PerformLayout();
            this.dbPanel2.ResumeLayout(false);
            this.dbPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UCL_TableTitle ucL_TableTitle1;
        private UCL_TableTitle ucL_TableTitle2;
        private System.Windows.Forms.CheckBox ckb_ShowAttachments;
        private System.Windows.Forms.Label lab_lNavigationTab;
        private System.Windows.Forms.ComboBox cbb_NavigationTab;
        private System.Windows.Forms.Label lab_lZoomLevel;
        private System.Windows.Forms.ComboBox cbb_ZommLevel;
        private System.Windows.Forms.Label lab_lPageLayout;
        private System.Windows.Forms.ComboBox cbb_PageLayout;
        private System.Windows.Forms.RadioButton rb_PDFCustomView;
        private System.Windows.Forms.RadioButton rb_PDFDefView;
        private System.Windows.Forms.RadioButton rb_InDefaultPDFReader;
        private System.Windows.Forms.RadioButton rb_InNewWindow;
        private System.Windows.Forms.RadioButton rb_InNewTab;
        private System.Windows.Forms.RadioButton rb_InCurrentTab;
        private eCTDViewer4.DBControls.DBPanel dbPanel1;
        private eCTDViewer4.DBControls.DBPanel dbPanel2;
    }
}
