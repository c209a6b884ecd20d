namespace eCTDViewer4.DBForms
{
    partial class StudyList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudyList));
            this.lv_studyList = new System.Windows.Forms.ListView();
            this.ch_image = new System.Windows.Forms.ColumnHeader();
            this.ch_studyType = new System.Windows.Forms.ColumnHeader();
            this.ch_title = new System.Windows.Forms.ColumnHeader();
            this.cms_NodeTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lab_AppInfo = new System.Windows.Forms.Label();
            this.lab_msg = new System.Windows.Forms.Label();
            this.ckb_NonClinical = new System.Windows.Forms.CheckBox();
            this.text_Search = new System.Windows.Forms.TextBox();
            this.lab_searchS = new System.Windows.Forms.Label();
            this.btn_search = new System.Windows.Forms.Button();
            this.ckb_Clinical = new System.Windows.Forms.CheckBox();
            this.btn_ExportList = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lab_noData = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cms_NodeTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_studyList
            // 
            this.lv_studyList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_studyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image,
            this.ch_studyType,
            this.ch_title});
            this.lv_studyList.ContextMenuStrip = this.cms_NodeTitle;
            this.lv_studyList.FullRowSelect = true;
            this.lv_studyList.GridLines = true;
            this.lv_studyList.HideSelection = false;
            this.lv_studyList.Location = new System.Drawing.Point(12, 71);
            this.lv_studyList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_studyList.Name = "lv_studyList";
            this.lv_studyList.OwnerDraw = true;
            this.lv_studyList.ShowItemToolTips = true;
            this.lv_studyList.Size = new System.Drawing.Size(761, 329);
            this.lv_studyList.SmallImageList = this.imageList;
            this.lv_studyList.TabIndex = 5;
            this.lv_studyList.Tag = "lvStudyList";
            this.lv_studyList.UseCompatibleStateImageBehavior = false;
            this.lv_studyList.View = System.Windows.Forms.View.Details;
            this.lv_studyList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_studyList_ColumnClick);
            this.lv_studyList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_studyList_DrawColumnHeader);
            this.lv_studyList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_studyList_DrawSubItem);
            this.lv_studyList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_studyList_MouseClick);
            this.lv_studyList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_studyList_MouseDoubleClick);
            // 
            // ch_image
            // 
            this.ch_image.Text = "";
            this.ch_image.Width = 27;
            // 
            // ch_studyType
            // 
            this.ch_studyType.Text = "Study Type";
            this.ch_studyType.Width = 140;
            // 
            // ch_title
            // 
            this.ch_title.Text = "Title";
            this.ch_title.Width = 584;
            // 
            // cms_NodeTitle
            // 
            this.cms_NodeTitle.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_NodeTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Export,
            this.tsm_properties});
            this.cms_NodeTitle.Name = "contextMenuStrip1";
            this.cms_NodeTitle.Size = new System.Drawing.Size(141, 56);
            this.cms_NodeTitle.Opening += new System.ComponentModel.CancelEventHandler(this.cms_NodeTitle_Opening);
            // 
            // tsm_Export
            // 
            this.tsm_Export.Name = "tsm_Export";
            this.tsm_Export.Size = new System.Drawing.Size(140, 26);
            this.tsm_Export.Tag = "BtnExport";
            this.tsm_Export.Text = "Export...";
            this.tsm_Export.Click += new System.EventHandler(this.tsm_Export_Click);
            // 
            // tsm_properties
            // 
            this.tsm_properties.Image = global::eCTDViewer4.Properties.Resources.properties;
            this.tsm_properties.Name = "tsm_properties";
            this.tsm_properties.Size = new System.Drawing.Size(140, 26);
            this.tsm_properties.Tag = "miAVProperties";
            this.tsm_properties.Text = "Properties";
            this.tsm_properties.Click += new System.EventHandler(this.tsm_Properties_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "study.png");
            this.imageList.Images.SetKeyName(1, "study_non.png");
            this.imageList.Images.SetKeyName(2, "group_c.png");
            // 
            // lab_AppInfo
            // 
            this.lab_AppInfo.AutoSize = true;
            this.lab_AppInfo.Location = new System.Drawing.Point(15, 9);
            this.lab_AppInfo.Name = "lab_AppInfo";
            this.lab_AppInfo.Size = new System.Drawing.Size(36, 17);
            this.lab_AppInfo.TabIndex = 10;
            this.lab_AppInfo.Tag = "";
            this.lab_AppInfo.Text = "       ";
            // 
            // lab_msg
            // 
            this.lab_msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_msg.AutoSize = true;
            this.lab_msg.Location = new System.Drawing.Point(15, 413);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(343, 17);
            this.lab_msg.TabIndex = 12;
            this.lab_msg.Tag = "lblhint";
            this.lab_msg.Text = "Click on a Study to see its content in the Study View Panel";
            // 
            // ckb_NonClinical
            // 
            this.ckb_NonClinical.AutoSize = true;
            this.ckb_NonClinical.Checked = true;
            this.ckb_NonClinical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_NonClinical.Location = new System.Drawing.Point(462, 5);
            this.ckb_NonClinical.Margin = new System.Windows.Forms.Padding(3, 5, 3, 4);
            this.ckb_NonClinical.Name = "ckb_NonClinical";
            this.ckb_NonClinical.Size = new System.Drawing.Size(95, 21);
            this.ckb_NonClinical.TabIndex = 3;
            this.ckb_NonClinical.Tag = "CBNonClinical";
            this.ckb_NonClinical.Text = "Non-clinical";
            this.ckb_NonClinical.UseVisualStyleBackColor = true;
            this.ckb_NonClinical.CheckedChanged += new System.EventHandler(this.ckb_NonClinical_CheckedChanged);
            // 
            // text_Search
            // 
            this.text_Search.BackColor = System.Drawing.Color.White;
            this.text_Search.ForeColor = System.Drawing.Color.Gray;
            this.text_Search.Location = new System.Drawing.Point(97, 3);
            this.text_Search.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
            this.text_Search.Name = "text_Search";
            this.text_Search.Size = new System.Drawing.Size(268, 23);
            this.text_Search.TabIndex = 1;
            this.text_Search.Tag = StudyTips;
            this.text_Search.Text = "Study ID,Study Title or Categories...";
            this.text_Search.DoubleClick += new System.EventHandler(this.text_Search_DoubleClick);
            this.text_Search.Enter += new System.EventHandler(this.text_Search_Enter);
            this.text_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_Search_KeyDown);
            this.text_Search.Leave += new System.EventHandler(this.text_Search_Leave);
            // 
            // lab_searchS
            // 
            this.lab_searchS.AutoSize = true;
            this.lab_searchS.Location = new System.Drawing.Point(3, 6);
            this.lab_searchS.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lab_searchS.Name = "lab_searchS";
            this.lab_searchS.Size = new System.Drawing.Size(88, 17);
            this.lab_searchS.TabIndex = 23;
            this.lab_searchS.Tag = "lbSearch";
            this.lab_searchS.Text = "Search String:";
            // 
            // btn_search
            // 
            this.btn_search.BackColor = System.Drawing.SystemColors.Control;
            this.btn_search.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_search.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_search.Location = new System.Drawing.Point(371, 2);
            this.btn_search.Margin = new System.Windows.Forms.Padding(3, 2, 3, 4);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(85, 26);
            this.btn_search.TabIndex = 2;
            this.btn_search.Tag = "btnSearch";
            this.btn_search.Text = "&Search";
            this.btn_search.UseVisualStyleBackColor = false;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // ckb_Clinical
            // 
            this.ckb_Clinical.AutoSize = true;
            this.ckb_Clinical.Checked = true;
            this.ckb_Clinical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Clinical.Location = new System.Drawing.Point(563, 5);
            this.ckb_Clinical.Margin = new System.Windows.Forms.Padding(3, 5, 3, 4);
            this.ckb_Clinical.Name = "ckb_Clinical";
            this.ckb_Clinical.Size = new System.Drawing.Size(67, 21);
            this.ckb_Clinical.TabIndex = 4;
            this.ckb_Clinical.Tag = "CBClinical";
            this.ckb_Clinical.Text = "Clinical";
            this.ckb_Clinical.UseVisualStyleBackColor = true;
            this.ckb_Clinical.CheckedChanged += new System.EventHandler(this.ckb_NonClinical_CheckedChanged);
            // 
            // btn_ExportList
            // 
            this.btn_ExportList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportList.BackColor = System.Drawing.Color.White;
            this.btn_ExportList.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ExportList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExportList.Location = new System.Drawing.Point(542, 408);
            this.btn_ExportList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ExportList.Name = "btn_ExportList";
            this.btn_ExportList.Size = new System.Drawing.Size(140, 26);
            this.btn_ExportList.TabIndex = 6;
            this.btn_ExportList.Tag = "btnExportList";
            this.btn_ExportList.Text = "&Export List";
            this.btn_ExportList.UseVisualStyleBackColor = false;
            this.btn_ExportList.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(693, 408);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.TabIndex = 7;
            this.button1.Tag = "BtnOK";
            this.button1.Text = "&OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(16, 104);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(753, 295);
            this.lab_noData.TabIndex = 24;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lab_searchS);
            this.flowLayoutPanel1.Controls.Add(this.text_Search);
            this.flowLayoutPanel1.Controls.Add(this.btn_search);
            this.flowLayoutPanel1.Controls.Add(this.ckb_NonClinical);
            this.flowLayoutPanel1.Controls.Add(this.ckb_Clinical);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 36);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(761, 30);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // StudyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 445);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_ExportList);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.lv_studyList);
            this.Controls.Add(this.lab_AppInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "StudyList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "mniExportStudyReport1";
            this.Text = "Study List";
            this.Load += new System.EventHandler(this.StudyList_Load);
            this.Resize += new System.EventHandler(this.StudyList_Resize);
            this.cms_NodeTitle.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lv_studyList;
        private System.Windows.Forms.ColumnHeader ch_image;
        private System.Windows.Forms.ColumnHeader ch_studyType;
        private System.Windows.Forms.ColumnHeader ch_title;
        private System.Windows.Forms.Label lab_AppInfo;
        private System.Windows.Forms.Label lab_msg;
        private System.Windows.Forms.CheckBox ckb_NonClinical;
        private System.Windows.Forms.TextBox text_Search;
        private System.Windows.Forms.Label lab_searchS;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.CheckBox ckb_Clinical;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btn_ExportList;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip cms_NodeTitle;
        private System.Windows.Forms.ToolStripMenuItem tsm_Export;
        private System.Windows.Forms.ToolStripMenuItem tsm_properties;
        private System.Windows.Forms.Label lab_noData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
