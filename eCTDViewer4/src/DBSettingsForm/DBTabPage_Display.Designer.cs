namespace eCTDViewer4.DBSettingsForm
{
    partial class DBTabPage_Display
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.bud_fontSize = new System.Windows.Forms.NumericUpDown();
            this.btn_DefaultSize = new System.Windows.Forms.Button();
            this.richText = new System.Windows.Forms.RichTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ckb_ShowSequence = new System.Windows.Forms.CheckBox();
            this.color_Sequence = new eCTDViewer4.DBControls.ColorComboBox();
            this.ckb_ShowSubmissionUnitType = new System.Windows.Forms.CheckBox();
            this.color_Type = new eCTDViewer4.DBControls.ColorComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.color_Cross = new eCTDViewer4.DBControls.ColorComboBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lab_RepeatingSections = new System.Windows.Forms.Label();
            this.color_RepeatSects = new eCTDViewer4.DBControls.ColorComboBox();
            this.ckb_SectionLogicalOrder = new System.Windows.Forms.CheckBox();
            this.ckb_ShowEmptySections = new System.Windows.Forms.CheckBox();
            this.ckb_SaveRibbon = new System.Windows.Forms.CheckBox();
            this.ckb_SaveDoc = new System.Windows.Forms.CheckBox();
            this.title_closeOptions = new UCL_TableTitle();
            this.ucL_TableTitle3 = new UCL_TableTitle();
            this.ucL_TableTitle4 = new UCL_TableTitle();
            this.ucL_TableTitle2 = new UCL_TableTitle();
            this.ucL_TableTitle1 = new UCL_TableTitle();
            this.ckb_AlertOrphan = new System.Windows.Forms.CheckBox();
            this.ckb_longPath = new System.Windows.Forms.CheckBox();
            this.pl_down = new System.Windows.Forms.Panel();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bud_fontSize)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pl_down.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.label1);
            this.flowLayoutPanel6.Controls.Add(this.bud_fontSize);
            this.flowLayoutPanel6.Controls.Add(this.btn_DefaultSize);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(20, 37);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(570, 30);
            this.flowLayoutPanel6.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 17);
            this.label1.TabIndex = 7;
            this.label1.Tag = "lblTreeFontSize";
            this.label1.Text = "Tree View Font Size";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bud_fontSize
            // 
            this.bud_fontSize.Location = new System.Drawing.Point(130, 5);
            this.bud_fontSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.bud_fontSize.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.bud_fontSize.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.bud_fontSize.Name = "bud_fontSize";
            this.bud_fontSize.Size = new System.Drawing.Size(48, 23);
            this.bud_fontSize.TabIndex = 1;
            this.bud_fontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // btn_DefaultSize
            // 
            this.btn_DefaultSize.AutoSize = true;
            this.btn_DefaultSize.BackColor = System.Drawing.Color.White;
            this.btn_DefaultSize.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_DefaultSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_DefaultSize.Location = new System.Drawing.Point(184, 3);
            this.btn_DefaultSize.Name = "btn_DefaultSize";
            this.btn_DefaultSize.Size = new System.Drawing.Size(102, 26);
            this.btn_DefaultSize.TabIndex = 2;
            this.btn_DefaultSize.Tag = "btnDefFontSize";
            this.btn_DefaultSize.Text = "Default Szie";
            this.btn_DefaultSize.UseVisualStyleBackColor = false;
            this.btn_DefaultSize.Click += new System.EventHandler(this.btn_DefaultSize_Click);
            // 
            // richText
            // 
            this.richText.BackColor = System.Drawing.Color.White;
            this.richText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richText.Cursor = System.Windows.Forms.Cursors.Default;
            this.richText.Location = new System.Drawing.Point(20, 148);
            this.richText.Margin = new System.Windows.Forms.Padding(0);
            this.richText.Name = "richText";
            this.richText.ReadOnly = true;
            this.richText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richText.Size = new System.Drawing.Size(649, 24);
            this.richText.TabIndex = 15;
            this.richText.TabStop = false;
            this.richText.Text = "";
            this.richText.WordWrap = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ckb_ShowSequence);
            this.flowLayoutPanel1.Controls.Add(this.color_Sequence);
            this.flowLayoutPanel1.Controls.Add(this.ckb_ShowSubmissionUnitType);
            this.flowLayoutPanel1.Controls.Add(this.color_Type);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.color_Cross);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(17, 110);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(660, 30);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // ckb_ShowSequence
            // 
            this.ckb_ShowSequence.AutoSize = true;
            this.ckb_ShowSequence.Location = new System.Drawing.Point(3, 3);
            this.ckb_ShowSequence.Name = "ckb_ShowSequence";
            this.ckb_ShowSequence.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ckb_ShowSequence.Size = new System.Drawing.Size(83, 23);
            this.ckb_ShowSequence.TabIndex = 4;
            this.ckb_ShowSequence.Tag = "CBShowSequence";
            this.ckb_ShowSequence.Text = "Sequence";
            this.ckb_ShowSequence.UseVisualStyleBackColor = true;
            this.ckb_ShowSequence.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // color_Sequence
            // 
            this.color_Sequence.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.color_Sequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.color_Sequence.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.color_Sequence.FormattingEnabled = true;
            this.color_Sequence.Location = new System.Drawing.Point(92, 3);
            this.color_Sequence.Name = "color_Sequence";
            this.color_Sequence.Size = new System.Drawing.Size(91, 23);
            this.color_Sequence.TabIndex = 5;
            this.color_Sequence.SelectedIndexChanged += new System.EventHandler(this.ColorCombox_SelectedIndexChanged);
            // 
            // ckb_ShowSubmissionUnitType
            // 
            this.ckb_ShowSubmissionUnitType.AutoSize = true;
            this.ckb_ShowSubmissionUnitType.Location = new System.Drawing.Point(191, 3);
            this.ckb_ShowSubmissionUnitType.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.ckb_ShowSubmissionUnitType.Name = "ckb_ShowSubmissionUnitType";
            this.ckb_ShowSubmissionUnitType.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ckb_ShowSubmissionUnitType.Size = new System.Drawing.Size(152, 23);
            this.ckb_ShowSubmissionUnitType.TabIndex = 6;
            this.ckb_ShowSubmissionUnitType.Tag = "ectd.subm.unit.type";
            this.ckb_ShowSubmissionUnitType.Text = "Submission Unit Type";
            this.ckb_ShowSubmissionUnitType.UseVisualStyleBackColor = true;
            this.ckb_ShowSubmissionUnitType.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // color_Type
            // 
            this.color_Type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.color_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.color_Type.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.color_Type.FormattingEnabled = true;
            this.color_Type.Location = new System.Drawing.Point(349, 3);
            this.color_Type.Name = "color_Type";
            this.color_Type.Size = new System.Drawing.Size(91, 23);
            this.color_Type.TabIndex = 7;
            this.color_Type.SelectedIndexChanged += new System.EventHandler(this.ColorCombox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(446, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 29);
            this.label8.TabIndex = 20;
            this.label8.Tag = "labCrossColor";
            this.label8.Text = "Cross References";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // color_Cross
            // 
            this.color_Cross.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.color_Cross.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.color_Cross.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.color_Cross.FormattingEnabled = true;
            this.color_Cross.Location = new System.Drawing.Point(561, 3);
            this.color_Cross.Name = "color_Cross";
            this.color_Cross.Size = new System.Drawing.Size(91, 23);
            this.color_Cross.TabIndex = 8;
            this.color_Cross.SelectedIndexChanged += new System.EventHandler(this.ColorCombox_SelectedIndexChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lab_RepeatingSections);
            this.flowLayoutPanel2.Controls.Add(this.color_RepeatSects);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(17, 213);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(556, 28);
            this.flowLayoutPanel2.TabIndex = 9;
            // 
            // lab_RepeatingSections
            // 
            this.lab_RepeatingSections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_RepeatingSections.AutoSize = true;
            this.lab_RepeatingSections.Location = new System.Drawing.Point(3, 0);
            this.lab_RepeatingSections.Name = "lab_RepeatingSections";
            this.lab_RepeatingSections.Size = new System.Drawing.Size(179, 29);
            this.lab_RepeatingSections.TabIndex = 17;
            this.lab_RepeatingSections.Tag = "lbRepeatingSections";
            this.lab_RepeatingSections.Text = "Display repeating sections in ";
            this.lab_RepeatingSections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // color_RepeatSects
            // 
            this.color_RepeatSects.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.color_RepeatSects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.color_RepeatSects.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.color_RepeatSects.FormattingEnabled = true;
            this.color_RepeatSects.Location = new System.Drawing.Point(188, 3);
            this.color_RepeatSects.Name = "color_RepeatSects";
            this.color_RepeatSects.Size = new System.Drawing.Size(91, 23);
            this.color_RepeatSects.TabIndex = 10;
            this.color_RepeatSects.SelectedIndexChanged += new System.EventHandler(this.ColorCombox_SelectedIndexChanged);
            // 
            // ckb_SectionLogicalOrder
            // 
            this.ckb_SectionLogicalOrder.AutoSize = true;
            this.ckb_SectionLogicalOrder.Location = new System.Drawing.Point(20, 245);
            this.ckb_SectionLogicalOrder.Name = "ckb_SectionLogicalOrder";
            this.ckb_SectionLogicalOrder.Size = new System.Drawing.Size(454, 21);
            this.ckb_SectionLogicalOrder.TabIndex = 11;
            this.ckb_SectionLogicalOrder.Tag = "cbSectionLogicalOrder";
            this.ckb_SectionLogicalOrder.Text = "Merge repeating sections and append attribute values to document titles";
            this.ckb_SectionLogicalOrder.UseVisualStyleBackColor = true;
            // 
            // ckb_ShowEmptySections
            // 
            this.ckb_ShowEmptySections.AutoSize = true;
            this.ckb_ShowEmptySections.Location = new System.Drawing.Point(20, 41);
            this.ckb_ShowEmptySections.Name = "ckb_ShowEmptySections";
            this.ckb_ShowEmptySections.Size = new System.Drawing.Size(513, 21);
            this.ckb_ShowEmptySections.TabIndex = 12;
            this.ckb_ShowEmptySections.Tag = "cbShowEmptySections";
            this.ckb_ShowEmptySections.Text = "Display empty sections as place holders when there are no doucments under them ";
            this.ckb_ShowEmptySections.UseVisualStyleBackColor = true;
            // 
            // ckb_SaveRibbon
            // 
            this.ckb_SaveRibbon.AutoSize = true;
            this.ckb_SaveRibbon.Location = new System.Drawing.Point(26, 516);
            this.ckb_SaveRibbon.Name = "ckb_SaveRibbon";
            this.ckb_SaveRibbon.Size = new System.Drawing.Size(323, 21);
            this.ckb_SaveRibbon.TabIndex = 14;
            this.ckb_SaveRibbon.Tag = "ckbSaveRibbon";
            this.ckb_SaveRibbon.Text = "Remember the display or hide status of the ribbon";
            this.ckb_SaveRibbon.UseVisualStyleBackColor = true;
            this.ckb_SaveRibbon.Visible = false;
            // 
            // ckb_SaveDoc
            // 
            this.ckb_SaveDoc.AutoSize = true;
            this.ckb_SaveDoc.Location = new System.Drawing.Point(20, 186);
            this.ckb_SaveDoc.Name = "ckb_SaveDoc";
            this.ckb_SaveDoc.Size = new System.Drawing.Size(563, 21);
            this.ckb_SaveDoc.TabIndex = 13;
            this.ckb_SaveDoc.Tag = "chkReminderSaveDoc";
            this.ckb_SaveDoc.Text = "Save currently opened documents and the active view state when the eCTD Viewer is" +
    " closed.";
            this.ckb_SaveDoc.UseVisualStyleBackColor = true;
            // 
            // title_closeOptions
            // 
            this.title_closeOptions.BackColor = System.Drawing.Color.White;
            this.title_closeOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title_closeOptions.Location = new System.Drawing.Point(0, 78);
            this.title_closeOptions.Margin = new System.Windows.Forms.Padding(4);
            this.title_closeOptions.Name = "title_closeOptions";
            this.title_closeOptions.Size = new System.Drawing.Size(680, 30);
            this.title_closeOptions.TabIndex = 23;
            this.title_closeOptions.TabStop = false;
            this.title_closeOptions.TitleTag = "lblDialog";
            this.title_closeOptions.TitleText = "Dialog Display Settings";
            // 
            // ucL_TableTitle3
            // 
            this.ucL_TableTitle3.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle3.Location = new System.Drawing.Point(0, 4);
            this.ucL_TableTitle3.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle3.Name = "ucL_TableTitle3";
            this.ucL_TableTitle3.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle3.TabIndex = 3;
            this.ucL_TableTitle3.TabStop = false;
            this.ucL_TableTitle3.TitleTag = "gbShowEmptySections";
            this.ucL_TableTitle3.TitleText = "Empty sections";
            // 
            // ucL_TableTitle4
            // 
            this.ucL_TableTitle4.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle4.Location = new System.Drawing.Point(0, 176);
            this.ucL_TableTitle4.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle4.Name = "ucL_TableTitle4";
            this.ucL_TableTitle4.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle4.TabIndex = 2;
            this.ucL_TableTitle4.TabStop = false;
            this.ucL_TableTitle4.TitleTag = "gbSectionLogicalOrder";
            this.ucL_TableTitle4.TitleText = "Display of repeating sections (sections with attribute values)";
            // 
            // ucL_TableTitle2
            // 
            this.ucL_TableTitle2.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle2.Location = new System.Drawing.Point(0, 73);
            this.ucL_TableTitle2.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle2.Name = "ucL_TableTitle2";
            this.ucL_TableTitle2.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle2.TabIndex = 1;
            this.ucL_TableTitle2.TabStop = false;
            this.ucL_TableTitle2.TitleTag = "gbDisplay";
            this.ucL_TableTitle2.TitleText = "Append selected information to document titles";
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
            this.ucL_TableTitle1.TitleTag = "pcTopNavigation";
            this.ucL_TableTitle1.TitleText = "Navigation Pane";
            // 
            // ckb_AlertOrphan
            // 
            this.ckb_AlertOrphan.AutoSize = true;
            this.ckb_AlertOrphan.Location = new System.Drawing.Point(20, 115);
            this.ckb_AlertOrphan.Name = "ckb_AlertOrphan";
            this.ckb_AlertOrphan.Size = new System.Drawing.Size(421, 21);
            this.ckb_AlertOrphan.TabIndex = 24;
            this.ckb_AlertOrphan.Tag = "cbAlertOrphan";
            this.ckb_AlertOrphan.Text = "Show an alert when the hyperlink target file is an orphan document.";
            this.ckb_AlertOrphan.UseVisualStyleBackColor = true;
            // 
            // ckb_longPath
            // 
            this.ckb_longPath.Location = new System.Drawing.Point(20, 142);
            this.ckb_longPath.Name = "ckb_longPath";
            this.ckb_longPath.Size = new System.Drawing.Size(654, 38);
            this.ckb_longPath.TabIndex = 25;
            this.ckb_longPath.Tag = "chkPDFOpenDialog";
            this.ckb_longPath.Text = "When opening a PDF file with a long path (more than 260 characters), a confirmati" +
    "on dialog box is displayed to open the file with the system\'s default PDF reade" +
    "r.";
            this.ckb_longPath.UseVisualStyleBackColor = true;
            // 
            // pl_down
            // 
            this.pl_down.Controls.Add(this.ucL_TableTitle3);
            this.pl_down.Controls.Add(this.ckb_longPath);
            this.pl_down.Controls.Add(this.ckb_ShowEmptySections);
            this.pl_down.Controls.Add(this.ckb_AlertOrphan);
            this.pl_down.Controls.Add(this.title_closeOptions);
            this.pl_down.Controls.Add(this.ckb_SaveDoc);
            this.pl_down.Location = new System.Drawing.Point(0, 272);
            this.pl_down.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pl_down.Name = "pl_down";
            this.pl_down.Size = new System.Drawing.Size(680, 233);
            this.pl_down.TabIndex = 26;
            // 
            // DBTabPage_Display
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pl_down);
            this.Controls.Add(this.ckb_SaveRibbon);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.ckb_SectionLogicalOrder);
            this.Controls.Add(this.richText);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel6);
            this.Controls.Add(this.ucL_TableTitle4);
            this.Controls.Add(this.ucL_TableTitle2);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBTabPage_Display";
            this.Size = new System.Drawing.Size(680, 540);
            this.Load += new System.EventHandler(this.DBTabPage_Display_Load);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bud_fontSize)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.pl_down.ResumeLayout(false);
            this.pl_down.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCL_TableTitle ucL_TableTitle1;  
        private UCL_TableTitle ucL_TableTitle2;
        private UCL_TableTitle ucL_TableTitle3;
        private UCL_TableTitle ucL_TableTitle4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown bud_fontSize;
        private System.Windows.Forms.Button btn_DefaultSize;
        private System.Windows.Forms.RichTextBox richText;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox ckb_ShowSequence;
        private DBControls.ColorComboBox color_Sequence;
        private System.Windows.Forms.CheckBox ckb_ShowSubmissionUnitType;
        private DBControls.ColorComboBox color_Type;
        private System.Windows.Forms.Label label8;
        private DBControls.ColorComboBox color_Cross;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lab_RepeatingSections;
        private DBControls.ColorComboBox color_RepeatSects;
        private System.Windows.Forms.CheckBox ckb_SectionLogicalOrder;
        private System.Windows.Forms.CheckBox ckb_ShowEmptySections;
        private System.Windows.Forms.CheckBox ckb_SaveRibbon;
        private System.Windows.Forms.CheckBox ckb_SaveDoc;
        private UCL_TableTitle title_closeOptions;
        private System.Windows.Forms.CheckBox ckb_AlertOrphan;
        private System.Windows.Forms.CheckBox ckb_longPath;
        private System.Windows.Forms.Panel pl_down;
    }
}
