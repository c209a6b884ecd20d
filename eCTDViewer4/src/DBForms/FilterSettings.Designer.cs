namespace eCTDViewer4.DBForms
{
    partial class FilterSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.ToolTipStyle toolTipStyle1 = new LidorSystems.IntegralUI.Controls.Style.ToolTipStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSettings));
            this.cms_section = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_back = new eCTDViewer4.DBControls.DBPanel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lab_Note = new System.Windows.Forms.Label();
            this.flPanel_left = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_SequencesToDisp = new System.Windows.Forms.GroupBox();
            this.clb_SequencesFilter = new System.Windows.Forms.CheckedListBox();
            this.ckb_All_sequence = new System.Windows.Forms.CheckBox();
            this.gb_time = new System.Windows.Forms.GroupBox();
            this.dateTime_to = new System.Windows.Forms.DateTimePicker();
            this.dateTime_from = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_SubmType = new System.Windows.Forms.GroupBox();
            this.clb_submissionType = new System.Windows.Forms.CheckedListBox();
            this.ckb_All_subType = new System.Windows.Forms.CheckBox();
            this.gb_Modules = new System.Windows.Forms.GroupBox();
            this.ckb_M5 = new System.Windows.Forms.CheckBox();
            this.ckb_M4 = new System.Windows.Forms.CheckBox();
            this.ckb_M3 = new System.Windows.Forms.CheckBox();
            this.ckb_M2 = new System.Windows.Forms.CheckBox();
            this.ckb_M1 = new System.Windows.Forms.CheckBox();
            this.panel_right = new System.Windows.Forms.Panel();
            this.gb_Section = new System.Windows.Forms.GroupBox();
            this.tv_section = new LidorSystems.IntegralUI.Lists.TreeView();
            this.gb_EUCountry = new System.Windows.Forms.GroupBox();
            this.clb_country = new System.Windows.Forms.CheckedListBox();
            this.ckb_All_country = new System.Windows.Forms.CheckBox();
            this.cms_section.SuspendLayout();
            this.panel_back.SuspendLayout();
            this.flPanel_left.SuspendLayout();
            this.gb_SequencesToDisp.SuspendLayout();
            this.gb_time.SuspendLayout();
            this.gb_SubmType.SuspendLayout();
            this.gb_Modules.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.gb_Section.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_section)).BeginInit();
            this.gb_EUCountry.SuspendLayout();
            this.SuspendLayout();
            // 
            // cms_section
            // 
            this.cms_section.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cms_section.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllToolStripMenuItem,
            this.expandCloseToolStripMenuItem});
            this.cms_section.Name = "cms_Folder";
            this.cms_section.Size = new System.Drawing.Size(153, 64);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Image = global::eCTDViewer4.Properties.Resources.expandAll;
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(152, 30);
            this.expandAllToolStripMenuItem.Tag = "miAVExpandAll";
            this.expandAllToolStripMenuItem.Text = "Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // expandCloseToolStripMenuItem
            // 
            this.expandCloseToolStripMenuItem.Image = global::eCTDViewer4.Properties.Resources.collapseAll;
            this.expandCloseToolStripMenuItem.Name = "expandCloseToolStripMenuItem";
            this.expandCloseToolStripMenuItem.Size = new System.Drawing.Size(152, 30);
            this.expandCloseToolStripMenuItem.Tag = "miAVCollapseAll";
            this.expandCloseToolStripMenuItem.Text = "Collapse All";
            this.expandCloseToolStripMenuItem.Click += new System.EventHandler(this.expandCloseToolStripMenuItem_Click);
            // 
            // panel_back
            // 
            this.panel_back.AutoScroll = true;
            this.panel_back.AutoSize = true;
            this.panel_back.Controls.Add(this.btn_Cancel);
            this.panel_back.Controls.Add(this.btn_Reset);
            this.panel_back.Controls.Add(this.btn_OK);
            this.panel_back.Controls.Add(this.lab_Note);
            this.panel_back.Controls.Add(this.flPanel_left);
            this.panel_back.Controls.Add(this.panel_right);
            this.panel_back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_back.Location = new System.Drawing.Point(0, 0);
            this.panel_back.Name = "panel_back";
            this.panel_back.Size = new System.Drawing.Size(724, 671);
            this.panel_back.TabIndex = 11;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Location = new System.Drawing.Point(627, 637);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 26);
            this.btn_Cancel.TabIndex = 17;
            this.btn_Cancel.Tag = "btnCancel";
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Reset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Reset.Location = new System.Drawing.Point(445, 637);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(85, 26);
            this.btn_Reset.TabIndex = 15;
            this.btn_Reset.Tag = "btnReset";
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = false;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Location = new System.Drawing.Point(536, 637);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 26);
            this.btn_OK.TabIndex = 16;
            this.btn_OK.Tag = "btnOK";
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lab_Note
            // 
            this.lab_Note.AutoSize = true;
            this.lab_Note.Location = new System.Drawing.Point(14, 13);
            this.lab_Note.Name = "lab_Note";
            this.lab_Note.Size = new System.Drawing.Size(431, 17);
            this.lab_Note.TabIndex = 0;
            this.lab_Note.Tag = "pnlNote";
            this.lab_Note.Text = "The filter settings will be saved when you exit the PRIRAVEL eCTD Viewer.";
            // 
            // flPanel_left
            // 
            this.flPanel_left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flPanel_left.AutoScroll = true;
            this.flPanel_left.BackColor = System.Drawing.Color.Transparent;
            this.flPanel_left.Controls.Add(this.gb_SequencesToDisp);
            this.flPanel_left.Controls.Add(this.gb_time);
            this.flPanel_left.Controls.Add(this.gb_SubmType);
            this.flPanel_left.Controls.Add(this.gb_Modules);
            this.flPanel_left.Location = new System.Drawing.Point(11, 45);
            this.flPanel_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flPanel_left.Name = "flPanel_left";
            this.flPanel_left.Size = new System.Drawing.Size(350, 590);
            this.flPanel_left.TabIndex = 9;
            // 
            // gb_SequencesToDisp
            // 
            this.gb_SequencesToDisp.BackColor = System.Drawing.Color.Transparent;
            this.gb_SequencesToDisp.Controls.Add(this.clb_SequencesFilter);
            this.gb_SequencesToDisp.Controls.Add(this.ckb_All_sequence);
            this.gb_SequencesToDisp.Location = new System.Drawing.Point(2, 2);
            this.gb_SequencesToDisp.Margin = new System.Windows.Forms.Padding(2);
            this.gb_SequencesToDisp.Name = "gb_SequencesToDisp";
            this.gb_SequencesToDisp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_SequencesToDisp.Size = new System.Drawing.Size(339, 165);
            this.gb_SequencesToDisp.TabIndex = 5;
            this.gb_SequencesToDisp.TabStop = false;
            this.gb_SequencesToDisp.Tag = "gbSequencesToDisp";
            this.gb_SequencesToDisp.Text = "Sequence(s) to display";
            // 
            // clb_SequencesFilter
            // 
            this.clb_SequencesFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clb_SequencesFilter.CheckOnClick = true;
            this.clb_SequencesFilter.FormattingEnabled = true;
            this.clb_SequencesFilter.HorizontalScrollbar = true;
            this.clb_SequencesFilter.Location = new System.Drawing.Point(5, 42);
            this.clb_SequencesFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.clb_SequencesFilter.Name = "clb_SequencesFilter";
            this.clb_SequencesFilter.Size = new System.Drawing.Size(328, 112);
            this.clb_SequencesFilter.TabIndex = 4;
            this.clb_SequencesFilter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_SequencesFilter_ItemCheck);
            // 
            // ckb_All_sequence
            // 
            this.ckb_All_sequence.AutoSize = true;
            this.ckb_All_sequence.Checked = true;
            this.ckb_All_sequence.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_All_sequence.Location = new System.Drawing.Point(8, 20);
            this.ckb_All_sequence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_All_sequence.Name = "ckb_All_sequence";
            this.ckb_All_sequence.Size = new System.Drawing.Size(41, 21);
            this.ckb_All_sequence.TabIndex = 3;
            this.ckb_All_sequence.Tag = "cbAll1";
            this.ckb_All_sequence.Text = "All";
            this.ckb_All_sequence.UseVisualStyleBackColor = true;
            this.ckb_All_sequence.CheckedChanged += new System.EventHandler(this.ckb_All_sequence_CheckedChanged);
            // 
            // gb_time
            // 
            this.gb_time.BackColor = System.Drawing.Color.Transparent;
            this.gb_time.Controls.Add(this.dateTime_to);
            this.gb_time.Controls.Add(this.dateTime_from);
            this.gb_time.Controls.Add(this.label2);
            this.gb_time.Controls.Add(this.label1);
            this.gb_time.Location = new System.Drawing.Point(2, 171);
            this.gb_time.Margin = new System.Windows.Forms.Padding(2);
            this.gb_time.Name = "gb_time";
            this.gb_time.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_time.Size = new System.Drawing.Size(339, 88);
            this.gb_time.TabIndex = 10;
            this.gb_time.TabStop = false;
            this.gb_time.Tag = "gbSubmissionDateRange";
            this.gb_time.Text = "Submission Date";
            this.gb_time.Visible = false;
            // 
            // dateTime_to
            // 
            this.dateTime_to.Location = new System.Drawing.Point(84, 58);
            this.dateTime_to.Name = "dateTime_to";
            this.dateTime_to.Size = new System.Drawing.Size(200, 23);
            this.dateTime_to.TabIndex = 3;
            // 
            // dateTime_from
            // 
            this.dateTime_from.Location = new System.Drawing.Point(84, 25);
            this.dateTime_from.Name = "dateTime_from";
            this.dateTime_from.Size = new System.Drawing.Size(200, 23);
            this.dateTime_from.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 1;
            this.label2.Tag = "lbTo";
            this.label2.Text = "To:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.TabIndex = 0;
            this.label1.Tag = "lbFrom";
            this.label1.Text = "From:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_SubmType
            // 
            this.gb_SubmType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_SubmType.BackColor = System.Drawing.Color.Transparent;
            this.gb_SubmType.Controls.Add(this.clb_submissionType);
            this.gb_SubmType.Controls.Add(this.ckb_All_subType);
            this.gb_SubmType.Location = new System.Drawing.Point(3, 265);
            this.gb_SubmType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_SubmType.Name = "gb_SubmType";
            this.gb_SubmType.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_SubmType.Size = new System.Drawing.Size(338, 165);
            this.gb_SubmType.TabIndex = 18;
            this.gb_SubmType.TabStop = false;
            this.gb_SubmType.Tag = "gbSubmType";
            this.gb_SubmType.Text = "Submission type(s) to display";
            // 
            // clb_submissionType
            // 
            this.clb_submissionType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clb_submissionType.CheckOnClick = true;
            this.clb_submissionType.FormattingEnabled = true;
            this.clb_submissionType.HorizontalScrollbar = true;
            this.clb_submissionType.Location = new System.Drawing.Point(3, 46);
            this.clb_submissionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clb_submissionType.Name = "clb_submissionType";
            this.clb_submissionType.Size = new System.Drawing.Size(329, 112);
            this.clb_submissionType.TabIndex = 6;
            this.clb_submissionType.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_submissionType_ItemCheck);
            // 
            // ckb_All_subType
            // 
            this.ckb_All_subType.AutoSize = true;
            this.ckb_All_subType.Checked = true;
            this.ckb_All_subType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_All_subType.Location = new System.Drawing.Point(7, 26);
            this.ckb_All_subType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_All_subType.Name = "ckb_All_subType";
            this.ckb_All_subType.Size = new System.Drawing.Size(41, 21);
            this.ckb_All_subType.TabIndex = 5;
            this.ckb_All_subType.Tag = "cbAll1";
            this.ckb_All_subType.Text = "All";
            this.ckb_All_subType.UseVisualStyleBackColor = true;
            this.ckb_All_subType.CheckedChanged += new System.EventHandler(this.ckb_All_subType_CheckedChanged);
            // 
            // gb_Modules
            // 
            this.gb_Modules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Modules.BackColor = System.Drawing.Color.Transparent;
            this.gb_Modules.Controls.Add(this.ckb_M5);
            this.gb_Modules.Controls.Add(this.ckb_M4);
            this.gb_Modules.Controls.Add(this.ckb_M3);
            this.gb_Modules.Controls.Add(this.ckb_M2);
            this.gb_Modules.Controls.Add(this.ckb_M1);
            this.gb_Modules.Location = new System.Drawing.Point(2, 436);
            this.gb_Modules.Margin = new System.Windows.Forms.Padding(2);
            this.gb_Modules.Name = "gb_Modules";
            this.gb_Modules.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Modules.Size = new System.Drawing.Size(339, 150);
            this.gb_Modules.TabIndex = 19;
            this.gb_Modules.TabStop = false;
            this.gb_Modules.Tag = "GBModules";
            this.gb_Modules.Text = "Module(s) to display";
            // 
            // ckb_M5
            // 
            this.ckb_M5.Checked = true;
            this.ckb_M5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_M5.Location = new System.Drawing.Point(14, 118);
            this.ckb_M5.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_M5.Name = "ckb_M5";
            this.ckb_M5.Size = new System.Drawing.Size(300, 20);
            this.ckb_M5.TabIndex = 11;
            this.ckb_M5.Tag = "cbM5";
            this.ckb_M5.Text = "M5. Clinical Study Reports";
            this.ckb_M5.UseVisualStyleBackColor = true;
            this.ckb_M5.CheckedChanged += new System.EventHandler(this.ckb_M5_CheckedChanged);
            // 
            // ckb_M4
            // 
            this.ckb_M4.Checked = true;
            this.ckb_M4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_M4.Location = new System.Drawing.Point(14, 94);
            this.ckb_M4.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_M4.Name = "ckb_M4";
            this.ckb_M4.Size = new System.Drawing.Size(300, 20);
            this.ckb_M4.TabIndex = 10;
            this.ckb_M4.Tag = "cbM4";
            this.ckb_M4.Text = "M4. Non-clinical Study Reports";
            this.ckb_M4.UseVisualStyleBackColor = true;
            this.ckb_M4.CheckedChanged += new System.EventHandler(this.ckb_M4_CheckedChanged);
            // 
            // ckb_M3
            // 
            this.ckb_M3.Checked = true;
            this.ckb_M3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_M3.Location = new System.Drawing.Point(14, 70);
            this.ckb_M3.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_M3.Name = "ckb_M3";
            this.ckb_M3.Size = new System.Drawing.Size(300, 20);
            this.ckb_M3.TabIndex = 9;
            this.ckb_M3.Tag = "cbM3";
            this.ckb_M3.Text = "M3. Quality";
            this.ckb_M3.UseVisualStyleBackColor = true;
            this.ckb_M3.CheckedChanged += new System.EventHandler(this.ckb_M3_CheckedChanged);
            // 
            // ckb_M2
            // 
            this.ckb_M2.Checked = true;
            this.ckb_M2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_M2.Location = new System.Drawing.Point(14, 46);
            this.ckb_M2.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_M2.Name = "ckb_M2";
            this.ckb_M2.Size = new System.Drawing.Size(314, 20);
            this.ckb_M2.TabIndex = 8;
            this.ckb_M2.Tag = "cbM2";
            this.ckb_M2.Text = "M2. Common Technical Document Summaries";
            this.ckb_M2.UseVisualStyleBackColor = true;
            this.ckb_M2.CheckedChanged += new System.EventHandler(this.ckb_M2_CheckedChanged);
            // 
            // ckb_M1
            // 
            this.ckb_M1.Checked = true;
            this.ckb_M1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_M1.Location = new System.Drawing.Point(14, 22);
            this.ckb_M1.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_M1.Name = "ckb_M1";
            this.ckb_M1.Size = new System.Drawing.Size(300, 20);
            this.ckb_M1.TabIndex = 7;
            this.ckb_M1.Tag = "cbM1";
            this.ckb_M1.Text = "M1. Regional Administrative Information";
            this.ckb_M1.UseVisualStyleBackColor = true;
            this.ckb_M1.CheckedChanged += new System.EventHandler(this.ckb_M1_CheckedChanged);
            // 
            // panel_right
            // 
            this.panel_right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_right.Controls.Add(this.gb_Section);
            this.panel_right.Controls.Add(this.gb_EUCountry);
            this.panel_right.Location = new System.Drawing.Point(362, 45);
            this.panel_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(350, 586);
            this.panel_right.TabIndex = 10;
            // 
            // gb_Section
            // 
            this.gb_Section.BackColor = System.Drawing.Color.Transparent;
            this.gb_Section.Controls.Add(this.tv_section);
            this.gb_Section.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Section.Location = new System.Drawing.Point(0, 220);
            this.gb_Section.Margin = new System.Windows.Forms.Padding(2);
            this.gb_Section.Name = "gb_Section";
            this.gb_Section.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Section.Size = new System.Drawing.Size(350, 366);
            this.gb_Section.TabIndex = 11;
            this.gb_Section.TabStop = false;
            this.gb_Section.Tag = "gbSection";
            this.gb_Section.Text = "Section(s) to display";
            // 
            // tv_section
            // 
            this.tv_section.CheckBoxes = true;
            // 
            // 
            // 
            this.tv_section.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_section.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.tv_section.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tv_section.ContentPanel.Name = "";
            this.tv_section.ContentPanel.Size = new System.Drawing.Size(338, 336);
            this.tv_section.ContentPanel.TabIndex = 3;
            this.tv_section.ContentPanel.TabStop = false;
            this.tv_section.ContextMenuStrip = this.cms_section;
            this.tv_section.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_section.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_section.Location = new System.Drawing.Point(3, 20);
            this.tv_section.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tv_section.MouseWheelSpeed = ((LidorSystems.IntegralUI.Controls.WheelSpeed)(0));
            this.tv_section.Name = "tv_section";
            listItemFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tv_section.NodeFormatStyle = listItemFormatStyle1;
            this.tv_section.ShowToolTips = true;
            this.tv_section.Size = new System.Drawing.Size(344, 342);
            this.tv_section.TabIndex = 14;
            this.tv_section.Text = "treeView";
            toolTipStyle1.DisplayPosition = ((LidorSystems.IntegralUI.Controls.ToolTipDisplayPosition)(2));
            toolTipStyle1.FillStyle = ((LidorSystems.IntegralUI.Style.FillStyle)(0));
            toolTipStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_section.ToolTipStyle = toolTipStyle1;
            this.tv_section.AfterCheck += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_section_AfterCheck);
            // 
            // gb_EUCountry
            // 
            this.gb_EUCountry.BackColor = System.Drawing.Color.Transparent;
            this.gb_EUCountry.Controls.Add(this.clb_country);
            this.gb_EUCountry.Controls.Add(this.ckb_All_country);
            this.gb_EUCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_EUCountry.Location = new System.Drawing.Point(0, 0);
            this.gb_EUCountry.Margin = new System.Windows.Forms.Padding(2);
            this.gb_EUCountry.Name = "gb_EUCountry";
            this.gb_EUCountry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_EUCountry.Size = new System.Drawing.Size(350, 220);
            this.gb_EUCountry.TabIndex = 9;
            this.gb_EUCountry.TabStop = false;
            this.gb_EUCountry.Tag = "GBEUCountry";
            this.gb_EUCountry.Text = "Country/Governing Authority to display";
            // 
            // clb_country
            // 
            this.clb_country.CheckOnClick = true;
            this.clb_country.FormattingEnabled = true;
            this.clb_country.HorizontalScrollbar = true;
            this.clb_country.Location = new System.Drawing.Point(2, 44);
            this.clb_country.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clb_country.Name = "clb_country";
            this.clb_country.Size = new System.Drawing.Size(344, 166);
            this.clb_country.TabIndex = 13;
            this.clb_country.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_country_ItemCheck);
            // 
            // ckb_All_country
            // 
            this.ckb_All_country.AutoSize = true;
            this.ckb_All_country.Checked = true;
            this.ckb_All_country.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_All_country.Location = new System.Drawing.Point(5, 22);
            this.ckb_All_country.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_All_country.Name = "ckb_All_country";
            this.ckb_All_country.Size = new System.Drawing.Size(41, 21);
            this.ckb_All_country.TabIndex = 12;
            this.ckb_All_country.Tag = "cbAll1";
            this.ckb_All_country.Text = "All";
            this.ckb_All_country.UseVisualStyleBackColor = true;
            this.ckb_All_country.CheckedChanged += new System.EventHandler(this.ckb_All_country_CheckedChanged);
            // 
            // FilterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(724, 671);
            this.Controls.Add(this.panel_back);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmFiltersSetting";
            this.Text = "Filter Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FilterSettings_FormClosed);
            this.Load += new System.EventHandler(this.FilterSettings_Load);
            this.Resize += new System.EventHandler(this.FilterSettings_Resize);
            this.cms_section.ResumeLayout(false);
            this.panel_back.ResumeLayout(false);
            this.panel_back.PerformLayout();
            this.flPanel_left.ResumeLayout(false);
            this.gb_SequencesToDisp.ResumeLayout(false);
            this.gb_SequencesToDisp.PerformLayout();
            this.gb_time.ResumeLayout(false);
            this.gb_SubmType.ResumeLayout(false);
            this.gb_SubmType.PerformLayout();
            this.gb_Modules.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.gb_Section.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_section)).EndInit();
            this.gb_EUCountry.ResumeLayout(false);
            this.gb_EUCountry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_Note;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.FlowLayoutPanel flPanel_left;
        private System.Windows.Forms.GroupBox gb_SequencesToDisp;
        private System.Windows.Forms.CheckedListBox clb_SequencesFilter;
        private System.Windows.Forms.CheckBox ckb_All_sequence;
        private System.Windows.Forms.GroupBox gb_SubmType;
        private System.Windows.Forms.CheckedListBox clb_submissionType;
        private System.Windows.Forms.CheckBox ckb_All_subType;
        private System.Windows.Forms.GroupBox gb_Modules;
        private System.Windows.Forms.CheckBox ckb_M5;
        private System.Windows.Forms.CheckBox ckb_M4;
        private System.Windows.Forms.CheckBox ckb_M3;
        private System.Windows.Forms.CheckBox ckb_M2;
        private System.Windows.Forms.CheckBox ckb_M1;
        private System.Windows.Forms.ContextMenuStrip cms_section;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandCloseToolStripMenuItem;
        private System.Windows.Forms.GroupBox gb_EUCountry;
        private System.Windows.Forms.CheckedListBox clb_country;
        private System.Windows.Forms.CheckBox ckb_All_country;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.GroupBox gb_Section;
        private LidorSystems.IntegralUI.Lists.TreeView tv_section;
        private eCTDViewer4.DBControls.DBPanel panel_back;
        private System.Windows.Forms.GroupBox gb_time;
        private System.Windows.Forms.DateTimePicker dateTime_to;
        private System.Windows.Forms.DateTimePicker dateTime_from;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
