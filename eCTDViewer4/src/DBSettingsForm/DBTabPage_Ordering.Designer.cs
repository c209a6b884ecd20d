namespace eCTDViewer4.DBSettingsForm
{
    partial class DBTabPage_Ordering
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBTabPage_Ordering));
            this.ContentPanel = new LidorSystems.IntegralUI.ContentPanel();
            this.dbPanel4 = new eCTDViewer4.DBControls.DBPanel();
            this.rb_Descending_Keywords = new System.Windows.Forms.RadioButton();
            this.rb_Ascending_Keywords = new System.Windows.Forms.RadioButton();
            this.dbPanel3 = new eCTDViewer4.DBControls.DBPanel();
            this.rb_OrderDocTypeDefault = new System.Windows.Forms.RadioButton();
            this.rb_OrderDocTypeName = new System.Windows.Forms.RadioButton();
            this.panel_OrderDocTypeName = new System.Windows.Forms.Panel();
            this.rb_Ascending_DocTypeName = new System.Windows.Forms.RadioButton();
            this.rb_Descending_DocTypeName = new System.Windows.Forms.RadioButton();
            this.dbPanel2 = new eCTDViewer4.DBControls.DBPanel();
            this.rb_OrderStudyByDefault = new System.Windows.Forms.RadioButton();
            this.rb_OrderStudyByTitle = new System.Windows.Forms.RadioButton();
            this.panel_OrderStudyByTitle = new System.Windows.Forms.Panel();
            this.rb_Ascending_StudyTitle = new System.Windows.Forms.RadioButton();
            this.rb_Descending_StudyTitle = new System.Windows.Forms.RadioButton();
            this.dbPanel1 = new eCTDViewer4.DBControls.DBPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rb_documentsFirst = new System.Windows.Forms.RadioButton();
            this.rb_subsectionsFirst = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_OrderbyDefault = new System.Windows.Forms.Panel();
            this.rb_Descending_Default = new System.Windows.Forms.RadioButton();
            this.rb_Ascending_Default = new System.Windows.Forms.RadioButton();
            this.rb_OrderDefault = new System.Windows.Forms.RadioButton();
            this.rb_OrderbyFileName = new System.Windows.Forms.RadioButton();
            this.rb_OrderbyLeafTitle = new System.Windows.Forms.RadioButton();
            this.panel_OrderbyFileName = new System.Windows.Forms.Panel();
            this.rb_Descending_FileName = new System.Windows.Forms.RadioButton();
            this.rb_Ascending_FileName = new System.Windows.Forms.RadioButton();
            this.panel_OrderbyLeafTitle = new System.Windows.Forms.Panel();
            this.rb_Descending_DocTitle = new System.Windows.Forms.RadioButton();
            this.rb_Ascending_DocTitle = new System.Windows.Forms.RadioButton();
            this.ucL_TableTitle4 = new UCL_TableTitle();
            this.ucL_TableTitle3 = new UCL_TableTitle();
            this.ucL_TableTitle2 = new UCL_TableTitle();
            this.ucL_TableTitle1 = new UCL_TableTitle();
            this.dbPanel4.SuspendLayout();
            this.dbPanel3.SuspendLayout();
            this.panel_OrderDocTypeName.SuspendLayout();
            this.dbPanel2.SuspendLayout();
            this.panel_OrderStudyByTitle.SuspendLayout();
            this.dbPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_OrderbyDefault.SuspendLayout();
            this.panel_OrderbyFileName.SuspendLayout();
            this.panel_OrderbyLeafTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Location = new System.Drawing.Point(1, 1);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(98, 98);
            this.ContentPanel.TabIndex = 0;
            this.ContentPanel.TextBounds = ((System.Drawing.RectangleF)(resources.GetObject("ContentPanel.TextBounds")));
            this.ContentPanel.TextSize = new System.Drawing.SizeF(0F, 0F);
            // 
            // dbPanel4
            // 
            this.dbPanel4.Controls.Add(this.rb_Descending_Keywords);
            this.dbPanel4.Controls.Add(this.rb_Ascending_Keywords);
            this.dbPanel4.Location = new System.Drawing.Point(8, 559);
            this.dbPanel4.Name = "dbPanel4";
            this.dbPanel4.Size = new System.Drawing.Size(635, 34);
            this.dbPanel4.TabIndex = 3;
            // 
            // rb_Descending_Keywords
            // 
            this.rb_Descending_Keywords.AutoSize = true;
            this.rb_Descending_Keywords.Location = new System.Drawing.Point(138, 8);
            this.rb_Descending_Keywords.Name = "rb_Descending_Keywords";
            this.rb_Descending_Keywords.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_Keywords.TabIndex = 19;
            this.rb_Descending_Keywords.Tag = "rbDescending";
            this.rb_Descending_Keywords.Text = "Descending";
            this.rb_Descending_Keywords.UseVisualStyleBackColor = true;
            // 
            // rb_Ascending_Keywords
            // 
            this.rb_Ascending_Keywords.AccessibleName = "";
            this.rb_Ascending_Keywords.AutoSize = true;
            this.rb_Ascending_Keywords.Checked = true;
            this.rb_Ascending_Keywords.Location = new System.Drawing.Point(30, 8);
            this.rb_Ascending_Keywords.Name = "rb_Ascending_Keywords";
            this.rb_Ascending_Keywords.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_Keywords.TabIndex = 18;
            this.rb_Ascending_Keywords.TabStop = true;
            this.rb_Ascending_Keywords.Tag = "rbAscending";
            this.rb_Ascending_Keywords.Text = "Ascending";
            this.rb_Ascending_Keywords.UseVisualStyleBackColor = true;
            // 
            // dbPanel3
            // 
            this.dbPanel3.Controls.Add(this.rb_OrderDocTypeDefault);
            this.dbPanel3.Controls.Add(this.rb_OrderDocTypeName);
            this.dbPanel3.Controls.Add(this.panel_OrderDocTypeName);
            this.dbPanel3.Location = new System.Drawing.Point(10, 437);
            this.dbPanel3.Name = "dbPanel3";
            this.dbPanel3.Size = new System.Drawing.Size(635, 88);
            this.dbPanel3.TabIndex = 2;
            // 
            // rb_OrderDocTypeDefault
            // 
            this.rb_OrderDocTypeDefault.AccessibleName = "";
            this.rb_OrderDocTypeDefault.AutoSize = true;
            this.rb_OrderDocTypeDefault.Checked = true;
            this.rb_OrderDocTypeDefault.Location = new System.Drawing.Point(12, 6);
            this.rb_OrderDocTypeDefault.Name = "rb_OrderDocTypeDefault";
            this.rb_OrderDocTypeDefault.Size = new System.Drawing.Size(411, 21);
            this.rb_OrderDocTypeDefault.TabIndex = 0;
            this.rb_OrderDocTypeDefault.TabStop = true;
            this.rb_OrderDocTypeDefault.Tag = "rbDocumentTypeDefault";
            this.rb_OrderDocTypeDefault.Text = "Sort document type by the ICH E3 numbering convention (Default)";
            this.rb_OrderDocTypeDefault.UseVisualStyleBackColor = true;
            // 
            // rb_OrderDocTypeName
            // 
            this.rb_OrderDocTypeName.AutoSize = true;
            this.rb_OrderDocTypeName.Location = new System.Drawing.Point(13, 33);
            this.rb_OrderDocTypeName.Name = "rb_OrderDocTypeName";
            this.rb_OrderDocTypeName.Size = new System.Drawing.Size(195, 21);
            this.rb_OrderDocTypeName.TabIndex = 1;
            this.rb_OrderDocTypeName.Tag = "rbDocumentTypeName";
            this.rb_OrderDocTypeName.Text = "Sort document type by name";
            this.rb_OrderDocTypeName.UseVisualStyleBackColor = true;
            this.rb_OrderDocTypeName.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // panel_OrderDocTypeName
            // 
            this.panel_OrderDocTypeName.Controls.Add(this.rb_Ascending_DocTypeName);
            this.panel_OrderDocTypeName.Controls.Add(this.rb_Descending_DocTypeName);
            this.panel_OrderDocTypeName.Location = new System.Drawing.Point(29, 58);
            this.panel_OrderDocTypeName.Name = "panel_OrderDocTypeName";
            this.panel_OrderDocTypeName.Size = new System.Drawing.Size(264, 26);
            this.panel_OrderDocTypeName.TabIndex = 2;
            // 
            // rb_Ascending_DocTypeName
            // 
            this.rb_Ascending_DocTypeName.AccessibleName = "";
            this.rb_Ascending_DocTypeName.AutoSize = true;
            this.rb_Ascending_DocTypeName.Checked = true;
            this.rb_Ascending_DocTypeName.Location = new System.Drawing.Point(3, 1);
            this.rb_Ascending_DocTypeName.Name = "rb_Ascending_DocTypeName";
            this.rb_Ascending_DocTypeName.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_DocTypeName.TabIndex = 0;
            this.rb_Ascending_DocTypeName.TabStop = true;
            this.rb_Ascending_DocTypeName.Tag = "rbAscending";
            this.rb_Ascending_DocTypeName.Text = "Ascending";
            this.rb_Ascending_DocTypeName.UseVisualStyleBackColor = true;
            // 
            // rb_Descending_DocTypeName
            // 
            this.rb_Descending_DocTypeName.AutoSize = true;
            this.rb_Descending_DocTypeName.Location = new System.Drawing.Point(109, 3);
            this.rb_Descending_DocTypeName.Name = "rb_Descending_DocTypeName";
            this.rb_Descending_DocTypeName.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_DocTypeName.TabIndex = 1;
            this.rb_Descending_DocTypeName.Tag = "rbDescending";
            this.rb_Descending_DocTypeName.Text = "Descending";
            this.rb_Descending_DocTypeName.UseVisualStyleBackColor = true;
            // 
            // dbPanel2
            // 
            this.dbPanel2.Controls.Add(this.rb_OrderStudyByDefault);
            this.dbPanel2.Controls.Add(this.rb_OrderStudyByTitle);
            this.dbPanel2.Controls.Add(this.panel_OrderStudyByTitle);
            this.dbPanel2.Location = new System.Drawing.Point(10, 316);
            this.dbPanel2.Name = "dbPanel2";
            this.dbPanel2.Size = new System.Drawing.Size(657, 87);
            this.dbPanel2.TabIndex = 1;
            // 
            // rb_OrderStudyByDefault
            // 
            this.rb_OrderStudyByDefault.AccessibleName = "";
            this.rb_OrderStudyByDefault.AutoSize = true;
            this.rb_OrderStudyByDefault.Checked = true;
            this.rb_OrderStudyByDefault.Location = new System.Drawing.Point(12, 3);
            this.rb_OrderStudyByDefault.Name = "rb_OrderStudyByDefault";
            this.rb_OrderStudyByDefault.Size = new System.Drawing.Size(300, 21);
            this.rb_OrderStudyByDefault.TabIndex = 0;
            this.rb_OrderStudyByDefault.TabStop = true;
            this.rb_OrderStudyByDefault.Tag = "rbOrderStudyDefault";
            this.rb_OrderStudyByDefault.Text = "Sort studies by sponsor-defined order(Default)";
            this.rb_OrderStudyByDefault.UseVisualStyleBackColor = true;
            // 
            // rb_OrderStudyByTitle
            // 
            this.rb_OrderStudyByTitle.AutoSize = true;
            this.rb_OrderStudyByTitle.Location = new System.Drawing.Point(13, 30);
            this.rb_OrderStudyByTitle.Name = "rb_OrderStudyByTitle";
            this.rb_OrderStudyByTitle.Size = new System.Drawing.Size(224, 21);
            this.rb_OrderStudyByTitle.TabIndex = 1;
            this.rb_OrderStudyByTitle.Tag = "rbOrderStudyTitle";
            this.rb_OrderStudyByTitle.Text = "Sort studies by study id-study title";
            this.rb_OrderStudyByTitle.UseVisualStyleBackColor = true;
            this.rb_OrderStudyByTitle.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // panel_OrderStudyByTitle
            // 
            this.panel_OrderStudyByTitle.Controls.Add(this.rb_Ascending_StudyTitle);
            this.panel_OrderStudyByTitle.Controls.Add(this.rb_Descending_StudyTitle);
            this.panel_OrderStudyByTitle.Location = new System.Drawing.Point(29, 54);
            this.panel_OrderStudyByTitle.Name = "panel_OrderStudyByTitle";
            this.panel_OrderStudyByTitle.Size = new System.Drawing.Size(264, 26);
            this.panel_OrderStudyByTitle.TabIndex = 12;
            // 
            // rb_Ascending_StudyTitle
            // 
            this.rb_Ascending_StudyTitle.AccessibleName = "";
            this.rb_Ascending_StudyTitle.AutoSize = true;
            this.rb_Ascending_StudyTitle.Checked = true;
            this.rb_Ascending_StudyTitle.Location = new System.Drawing.Point(3, 1);
            this.rb_Ascending_StudyTitle.Name = "rb_Ascending_StudyTitle";
            this.rb_Ascending_StudyTitle.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_StudyTitle.TabIndex = 0;
            this.rb_Ascending_StudyTitle.TabStop = true;
            this.rb_Ascending_StudyTitle.Tag = "rbAscending";
            this.rb_Ascending_StudyTitle.Text = "Ascending";
            this.rb_Ascending_StudyTitle.UseVisualStyleBackColor = true;
            // 
            // rb_Descending_StudyTitle
            // 
            this.rb_Descending_StudyTitle.AutoSize = true;
            this.rb_Descending_StudyTitle.Location = new System.Drawing.Point(109, 3);
            this.rb_Descending_StudyTitle.Name = "rb_Descending_StudyTitle";
            this.rb_Descending_StudyTitle.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_StudyTitle.TabIndex = 1;
            this.rb_Descending_StudyTitle.Tag = "rbDescending";
            this.rb_Descending_StudyTitle.Text = "Descending";
            this.rb_Descending_StudyTitle.UseVisualStyleBackColor = true;
            // 
            // dbPanel1
            // 
            this.dbPanel1.Controls.Add(this.label2);
            this.dbPanel1.Controls.Add(this.panel1);
            this.dbPanel1.Controls.Add(this.label1);
            this.dbPanel1.Controls.Add(this.panel_OrderbyDefault);
            this.dbPanel1.Controls.Add(this.rb_OrderDefault);
            this.dbPanel1.Controls.Add(this.rb_OrderbyFileName);
            this.dbPanel1.Controls.Add(this.rb_OrderbyLeafTitle);
            this.dbPanel1.Controls.Add(this.panel_OrderbyFileName);
            this.dbPanel1.Controls.Add(this.panel_OrderbyLeafTitle);
            this.dbPanel1.Location = new System.Drawing.Point(10, 31);
            this.dbPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.dbPanel1.Name = "dbPanel1";
            this.dbPanel1.Size = new System.Drawing.Size(662, 250);
            this.dbPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 174);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 17);
            this.label2.TabIndex = 6;
            this.label2.Tag = "labSubAndDoc";
            this.label2.Text = "Documents vs. Subsections";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb_documentsFirst);
            this.panel1.Controls.Add(this.rb_subsectionsFirst);
            this.panel1.Location = new System.Drawing.Point(25, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 52);
            this.panel1.TabIndex = 5;
            // 
            // rb_documentsFirst
            // 
            this.rb_documentsFirst.AutoSize = true;
            this.rb_documentsFirst.Location = new System.Drawing.Point(7, 29);
            this.rb_documentsFirst.Name = "rb_documentsFirst";
            this.rb_documentsFirst.Size = new System.Drawing.Size(117, 21);
            this.rb_documentsFirst.TabIndex = 3;
            this.rb_documentsFirst.Tag = "rbDocumentsFrist";
            this.rb_documentsFirst.Text = "Documents first";
            this.rb_documentsFirst.UseVisualStyleBackColor = true;
            // 
            // rb_subsectionsFirst
            // 
            this.rb_subsectionsFirst.AccessibleName = "";
            this.rb_subsectionsFirst.AutoSize = true;
            this.rb_subsectionsFirst.Checked = true;
            this.rb_subsectionsFirst.Location = new System.Drawing.Point(7, 2);
            this.rb_subsectionsFirst.Name = "rb_subsectionsFirst";
            this.rb_subsectionsFirst.Size = new System.Drawing.Size(121, 21);
            this.rb_subsectionsFirst.TabIndex = 2;
            this.rb_subsectionsFirst.TabStop = true;
            this.rb_subsectionsFirst.Tag = "rbSubsectionsFrist";
            this.rb_subsectionsFirst.Text = "Subsections first";
            this.rb_subsectionsFirst.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(1, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(660, 1);
            this.label1.TabIndex = 4;
            // 
            // panel_OrderbyDefault
            // 
            this.panel_OrderbyDefault.Controls.Add(this.rb_Descending_Default);
            this.panel_OrderbyDefault.Controls.Add(this.rb_Ascending_Default);
            this.panel_OrderbyDefault.Location = new System.Drawing.Point(29, 29);
            this.panel_OrderbyDefault.Name = "panel_OrderbyDefault";
            this.panel_OrderbyDefault.Size = new System.Drawing.Size(354, 27);
            this.panel_OrderbyDefault.TabIndex = 3;
            // 
            // rb_Descending_Default
            // 
            this.rb_Descending_Default.AutoSize = true;
            this.rb_Descending_Default.Location = new System.Drawing.Point(111, 4);
            this.rb_Descending_Default.Name = "rb_Descending_Default";
            this.rb_Descending_Default.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_Default.TabIndex = 3;
            this.rb_Descending_Default.Tag = "rbDescending";
            this.rb_Descending_Default.Text = "Descending";
            this.rb_Descending_Default.UseVisualStyleBackColor = true;
            // 
            // rb_Ascending_Default
            // 
            this.rb_Ascending_Default.AccessibleName = "";
            this.rb_Ascending_Default.AutoSize = true;
            this.rb_Ascending_Default.Checked = true;
            this.rb_Ascending_Default.Location = new System.Drawing.Point(3, 2);
            this.rb_Ascending_Default.Name = "rb_Ascending_Default";
            this.rb_Ascending_Default.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_Default.TabIndex = 2;
            this.rb_Ascending_Default.TabStop = true;
            this.rb_Ascending_Default.Tag = "rbAscending";
            this.rb_Ascending_Default.Text = "Ascending";
            this.rb_Ascending_Default.UseVisualStyleBackColor = true;
            // 
            // rb_OrderDefault
            // 
            this.rb_OrderDefault.AccessibleName = "";
            this.rb_OrderDefault.AutoSize = true;
            this.rb_OrderDefault.Checked = true;
            this.rb_OrderDefault.Location = new System.Drawing.Point(13, 5);
            this.rb_OrderDefault.Name = "rb_OrderDefault";
            this.rb_OrderDefault.Size = new System.Drawing.Size(327, 21);
            this.rb_OrderDefault.TabIndex = 0;
            this.rb_OrderDefault.TabStop = true;
            this.rb_OrderDefault.Tag = "rbOrderDefault";
            this.rb_OrderDefault.Text = "Sort documents by sponsor-defined order (Default)";
            this.rb_OrderDefault.UseVisualStyleBackColor = true;
            this.rb_OrderDefault.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_OrderbyFileName
            // 
            this.rb_OrderbyFileName.AutoSize = true;
            this.rb_OrderbyFileName.Location = new System.Drawing.Point(13, 59);
            this.rb_OrderbyFileName.Name = "rb_OrderbyFileName";
            this.rb_OrderbyFileName.Size = new System.Drawing.Size(193, 21);
            this.rb_OrderbyFileName.TabIndex = 1;
            this.rb_OrderbyFileName.Tag = "rbOrderbyFileName";
            this.rb_OrderbyFileName.Text = "Sort documents by file name";
            this.rb_OrderbyFileName.UseVisualStyleBackColor = true;
            this.rb_OrderbyFileName.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_OrderbyLeafTitle
            // 
            this.rb_OrderbyLeafTitle.AutoSize = true;
            this.rb_OrderbyLeafTitle.Location = new System.Drawing.Point(13, 114);
            this.rb_OrderbyLeafTitle.Name = "rb_OrderbyLeafTitle";
            this.rb_OrderbyLeafTitle.Size = new System.Drawing.Size(223, 21);
            this.rb_OrderbyLeafTitle.TabIndex = 2;
            this.rb_OrderbyLeafTitle.Tag = "rbOrderbyLeafTitle";
            this.rb_OrderbyLeafTitle.Text = "Sort documents by document title";
            this.rb_OrderbyLeafTitle.UseVisualStyleBackColor = true;
            this.rb_OrderbyLeafTitle.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // panel_OrderbyFileName
            // 
            this.panel_OrderbyFileName.Controls.Add(this.rb_Descending_FileName);
            this.panel_OrderbyFileName.Controls.Add(this.rb_Ascending_FileName);
            this.panel_OrderbyFileName.Enabled = false;
            this.panel_OrderbyFileName.Location = new System.Drawing.Point(29, 84);
            this.panel_OrderbyFileName.Name = "panel_OrderbyFileName";
            this.panel_OrderbyFileName.Size = new System.Drawing.Size(354, 27);
            this.panel_OrderbyFileName.TabIndex = 0;
            // 
            // rb_Descending_FileName
            // 
            this.rb_Descending_FileName.AutoSize = true;
            this.rb_Descending_FileName.Location = new System.Drawing.Point(111, 4);
            this.rb_Descending_FileName.Name = "rb_Descending_FileName";
            this.rb_Descending_FileName.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_FileName.TabIndex = 3;
            this.rb_Descending_FileName.Tag = "rbDescending";
            this.rb_Descending_FileName.Text = "Descending";
            this.rb_Descending_FileName.UseVisualStyleBackColor = true;
            // 
            // rb_Ascending_FileName
            // 
            this.rb_Ascending_FileName.AccessibleName = "";
            this.rb_Ascending_FileName.AutoSize = true;
            this.rb_Ascending_FileName.Checked = true;
            this.rb_Ascending_FileName.Location = new System.Drawing.Point(3, 2);
            this.rb_Ascending_FileName.Name = "rb_Ascending_FileName";
            this.rb_Ascending_FileName.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_FileName.TabIndex = 2;
            this.rb_Ascending_FileName.TabStop = true;
            this.rb_Ascending_FileName.Tag = "rbAscending";
            this.rb_Ascending_FileName.Text = "Ascending";
            this.rb_Ascending_FileName.UseVisualStyleBackColor = true;
            // 
            // panel_OrderbyLeafTitle
            // 
            this.panel_OrderbyLeafTitle.Controls.Add(this.rb_Descending_DocTitle);
            this.panel_OrderbyLeafTitle.Controls.Add(this.rb_Ascending_DocTitle);
            this.panel_OrderbyLeafTitle.Location = new System.Drawing.Point(29, 139);
            this.panel_OrderbyLeafTitle.Name = "panel_OrderbyLeafTitle";
            this.panel_OrderbyLeafTitle.Size = new System.Drawing.Size(354, 25);
            this.panel_OrderbyLeafTitle.TabIndex = 1;
            // 
            // rb_Descending_DocTitle
            // 
            this.rb_Descending_DocTitle.AutoSize = true;
            this.rb_Descending_DocTitle.Location = new System.Drawing.Point(111, 3);
            this.rb_Descending_DocTitle.Name = "rb_Descending_DocTitle";
            this.rb_Descending_DocTitle.Size = new System.Drawing.Size(94, 21);
            this.rb_Descending_DocTitle.TabIndex = 3;
            this.rb_Descending_DocTitle.Tag = "rbDescending";
            this.rb_Descending_DocTitle.Text = "Descending";
            this.rb_Descending_DocTitle.UseVisualStyleBackColor = true;
            // 
            // rb_Ascending_DocTitle
            // 
            this.rb_Ascending_DocTitle.AccessibleName = "";
            this.rb_Ascending_DocTitle.AutoSize = true;
            this.rb_Ascending_DocTitle.Checked = true;
            this.rb_Ascending_DocTitle.Location = new System.Drawing.Point(3, 2);
            this.rb_Ascending_DocTitle.Name = "rb_Ascending_DocTitle";
            this.rb_Ascending_DocTitle.Size = new System.Drawing.Size(86, 21);
            this.rb_Ascending_DocTitle.TabIndex = 2;
            this.rb_Ascending_DocTitle.TabStop = true;
            this.rb_Ascending_DocTitle.Tag = "rbAscending";
            this.rb_Ascending_DocTitle.Text = "Ascending";
            this.rb_Ascending_DocTitle.UseVisualStyleBackColor = true;
            // 
            // ucL_TableTitle4
            // 
            this.ucL_TableTitle4.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle4.Location = new System.Drawing.Point(0, 527);
            this.ucL_TableTitle4.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle4.Name = "ucL_TableTitle4";
            this.ucL_TableTitle4.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle4.TabIndex = 17;
            this.ucL_TableTitle4.TabStop = false;
            this.ucL_TableTitle4.TitleTag = "gbOrderKeyword";
            this.ucL_TableTitle4.TitleText = "Ordering of Custom Nodes by Keyword Value";
            // 
            // ucL_TableTitle3
            // 
            this.ucL_TableTitle3.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle3.Location = new System.Drawing.Point(0, 405);
            this.ucL_TableTitle3.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle3.Name = "ucL_TableTitle3";
            this.ucL_TableTitle3.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle3.TabIndex = 13;
            this.ucL_TableTitle3.TabStop = false;
            this.ucL_TableTitle3.TitleTag = "gbDocumentType";
            this.ucL_TableTitle3.TitleText = "Ordering of document type elements within Study View";
            // 
            // ucL_TableTitle2
            // 
            this.ucL_TableTitle2.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle2.Location = new System.Drawing.Point(0, 284);
            this.ucL_TableTitle2.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle2.Name = "ucL_TableTitle2";
            this.ucL_TableTitle2.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle2.TabIndex = 1;
            this.ucL_TableTitle2.TabStop = false;
            this.ucL_TableTitle2.TitleTag = "grpOrderingStudies";
            this.ucL_TableTitle2.TitleText = "Ordering of studies within Study View";
            // 
            // ucL_TableTitle1
            // 
            this.ucL_TableTitle1.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle1.Location = new System.Drawing.Point(0, 0);
            this.ucL_TableTitle1.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle1.Name = "ucL_TableTitle1";
            this.ucL_TableTitle1.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle1.TabIndex = 0;
            this.ucL_TableTitle1.TabStop = false;
            this.ucL_TableTitle1.TitleTag = "gbOrderofLeaf";
            this.ucL_TableTitle1.TitleText = "Ordering of documents within TOC sections";
            // 
            // DBTabPage_Ordering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dbPanel4);
            this.Controls.Add(this.dbPanel3);
            this.Controls.Add(this.dbPanel2);
            this.Controls.Add(this.dbPanel1);
            this.Controls.Add(this.ucL_TableTitle4);
            this.Controls.Add(this.ucL_TableTitle3);
            this.Controls.Add(this.ucL_TableTitle2);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBTabPage_Ordering";
            this.Size = new System.Drawing.Size(675, 600);
            this.dbPanel4.ResumeLayout(false);
            this.dbPanel4.PerformLayout();
            this.dbPanel3.ResumeLayout(false);
            this.dbPanel3.PerformLayout();
            this.panel_OrderDocTypeName.ResumeLayout(false);
            this.panel_OrderDocTypeName.PerformLayout();
            this.dbPanel2.ResumeLayout(false);
            this.dbPanel2.PerformLayout();
            this.panel_OrderStudyByTitle.ResumeLayout(false);
            this.panel_OrderStudyByTitle.PerformLayout();
            this.dbPanel1.ResumeLayout(false);
            this.dbPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_OrderbyDefault.ResumeLayout(false);
            this.panel_OrderbyDefault.PerformLayout();
            this.panel_OrderbyFileName.ResumeLayout(false);
            this.panel_OrderbyFileName.PerformLayout();
            this.panel_OrderbyLeafTitle.ResumeLayout(false);
            this.panel_OrderbyLeafTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private UCL_TableTitle ucL_TableTitle1;
        private UCL_TableTitle ucL_TableTitle2;
        private System.Windows.Forms.Panel panel_OrderbyLeafTitle;
        private System.Windows.Forms.RadioButton rb_Descending_DocTitle;
        private System.Windows.Forms.RadioButton rb_Ascending_DocTitle;
        private System.Windows.Forms.Panel panel_OrderbyFileName;
        private System.Windows.Forms.RadioButton rb_Descending_FileName;
        private System.Windows.Forms.RadioButton rb_Ascending_FileName;
        private System.Windows.Forms.RadioButton rb_OrderbyLeafTitle;
        private System.Windows.Forms.RadioButton rb_OrderbyFileName;
        private System.Windows.Forms.RadioButton rb_OrderDefault;
        private System.Windows.Forms.Panel panel_OrderStudyByTitle;
        private System.Windows.Forms.RadioButton rb_Ascending_StudyTitle;
        private System.Windows.Forms.RadioButton rb_Descending_StudyTitle;
        private System.Windows.Forms.RadioButton rb_OrderStudyByTitle;
        private System.Windows.Forms.RadioButton rb_OrderStudyByDefault;
        private UCL_TableTitle ucL_TableTitle3;
        private System.Windows.Forms.Panel panel_OrderDocTypeName;
        private System.Windows.Forms.RadioButton rb_Ascending_DocTypeName;
        private System.Windows.Forms.RadioButton rb_Descending_DocTypeName;
        private System.Windows.Forms.RadioButton rb_OrderDocTypeName;
        private System.Windows.Forms.RadioButton rb_OrderDocTypeDefault;
        private UCL_TableTitle ucL_TableTitle4;
        private System.Windows.Forms.RadioButton rb_Descending_Keywords;
        private System.Windows.Forms.RadioButton rb_Ascending_Keywords;
        private eCTDViewer4.DBControls.DBPanel dbPanel1;
        private eCTDViewer4.DBControls.DBPanel dbPanel2;
        private eCTDViewer4.DBControls.DBPanel dbPanel3;
        private eCTDViewer4.DBControls.DBPanel dbPanel4;
        private System.Windows.Forms.Panel panel_OrderbyDefault;
        private System.Windows.Forms.RadioButton rb_Descending_Default;
        private System.Windows.Forms.RadioButton rb_Ascending_Default;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rb_documentsFirst;
        private System.Windows.Forms.RadioButton rb_subsectionsFirst;
        private LidorSystems.IntegralUI.ContentPanel ContentPanel;
    }
}
