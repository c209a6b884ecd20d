namespace eCTDViewer4.DBForms
{
    partial class ChronologyReport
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

        #region Windows 窗体设计器生成的代码
      
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChronologyReport));
            this.lv_chronology = new System.Windows.Forms.ListView();
            this.ch_subTime = new System.Windows.Forms.ColumnHeader();
            this.ch_Sequence = new System.Windows.Forms.ColumnHeader();
            this.ch_description = new System.Windows.Forms.ColumnHeader();
            this.ch_subType = new System.Windows.Forms.ColumnHeader();
            this.ch_CompanyName = new System.Windows.Forms.ColumnHeader();
            this.lab_AppInfo = new System.Windows.Forms.Label();
            this.btn_ExportList = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lab_noData = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lv_chronology
            // 
            this.lv_chronology.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_chronology.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_subTime,
            this.ch_Sequence,
            this.ch_description,
            this.ch_subType,
            this.ch_CompanyName});
            this.lv_chronology.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_chronology.FullRowSelect = true;
            this.lv_chronology.GridLines = true;
            this.lv_chronology.HideSelection = false;
            this.lv_chronology.Location = new System.Drawing.Point(8, 30);
            this.lv_chronology.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_chronology.Name = "lv_chronology";
            this.lv_chronology.OwnerDraw = true;
            this.lv_chronology.ShowItemToolTips = true;
            this.lv_chronology.Size = new System.Drawing.Size(751, 349);
            this.lv_chronology.TabIndex = 0;
            this.lv_chronology.TabStop = false;
            this.lv_chronology.Tag = "lbReport";
            this.lv_chronology.UseCompatibleStateImageBehavior = false;
            this.lv_chronology.View = System.Windows.Forms.View.Details;
            this.lv_chronology.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_chronology_ColumnClick);
            this.lv_chronology.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_chronology_DrawColumnHeader);
            this.lv_chronology.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_chronology_DrawSubItem);
            // 
            // ch_subTime
            // 
            this.ch_subTime.Text = "Sunmission DataTime";
            this.ch_subTime.Width = 0;
            // 
            // ch_Sequence
            // 
            this.ch_Sequence.Text = "Sequence";
            this.ch_Sequence.Width = 90;
            // 
            // ch_description
            // 
            this.ch_description.Text = "description";
            this.ch_description.Width = 261;
            // 
            // ch_subType
            // 
            this.ch_subType.Tag = "";
            this.ch_subType.Text = "Submission Type";
            this.ch_subType.Width = 245;
            // 
            // ch_CompanyName
            // 
            this.ch_CompanyName.Text = "Company Name";
            this.ch_CompanyName.Width = 154;
            // 
            // lab_AppInfo
            // 
            this.lab_AppInfo.AutoSize = true;
            this.lab_AppInfo.Location = new System.Drawing.Point(12, 9);
            this.lab_AppInfo.Name = "lab_AppInfo";
            this.lab_AppInfo.Size = new System.Drawing.Size(120, 17);
            this.lab_AppInfo.TabIndex = 20;
            this.lab_AppInfo.Tag = "";
            this.lab_AppInfo.Text = "Chronology Report";
            // 
            // btn_ExportList
            // 
            this.btn_ExportList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportList.AutoSize = true;
            this.btn_ExportList.BackColor = System.Drawing.Color.White;
            this.btn_ExportList.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ExportList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExportList.Location = new System.Drawing.Point(533, 387);
            this.btn_ExportList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ExportList.Name = "btn_ExportList";
            this.btn_ExportList.Size = new System.Drawing.Size(140, 26);
            this.btn_ExportList.TabIndex = 1;
            this.btn_ExportList.Tag = "btnExportList";
            this.btn_ExportList.Text = "&Export List";
            this.btn_ExportList.UseVisualStyleBackColor = false;
            this.btn_ExportList.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(679, 387);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(12, 73);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(744, 295);
            this.lab_noData.TabIndex = 21;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChronologyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 426);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ExportList);
            this.Controls.Add(this.lab_AppInfo);
            this.Controls.Add(this.lv_chronology);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChronologyReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmSubmissionInfoList";
            this.Text = "Chronology Report";
            this.Load += new System.EventHandler(this.ChronologyReport_Load);
            this.Resize += new System.EventHandler(this.ChronologyReport_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lv_chronology;
        private System.Windows.Forms.ColumnHeader ch_subTime;
        private System.Windows.Forms.ColumnHeader ch_Sequence;
        private System.Windows.Forms.ColumnHeader ch_description;
        private System.Windows.Forms.ColumnHeader ch_subType;
        private System.Windows.Forms.ColumnHeader ch_CompanyName;
        private System.Windows.Forms.Label lab_AppInfo;
        private System.Windows.Forms.Button btn_ExportList;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lab_noData;
    }
}
