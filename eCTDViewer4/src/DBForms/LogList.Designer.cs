namespace eCTDViewer4.DBForms {
    partial class LogList {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogList));
            this.lv_logs = new System.Windows.Forms.ListView();
            this.ch_image = new System.Windows.Forms.ColumnHeader();
            this.ch_Time = new System.Windows.Forms.ColumnHeader();
            this.ch_level = new System.Windows.Forms.ColumnHeader();
            this.ch_description = new System.Windows.Forms.ColumnHeader();
            this.ch_content = new System.Windows.Forms.ColumnHeader();
            this.cms_tool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ckb_showError = new System.Windows.Forms.CheckBox();
            this.ckb_showWarning = new System.Windows.Forms.CheckBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lab_noData = new System.Windows.Forms.Label();
            this.cms_tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_logs
            // 
            this.lv_logs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_logs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image,
            this.ch_Time,
            this.ch_level,
            this.ch_description,
            this.ch_content});
            this.lv_logs.ContextMenuStrip = this.cms_tool;
            this.lv_logs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_logs.FullRowSelect = true;
            this.lv_logs.GridLines = true;
            this.lv_logs.HideSelection = false;
            this.lv_logs.LargeImageList = this.imageList;
            this.lv_logs.Location = new System.Drawing.Point(12, 73);
            this.lv_logs.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lv_logs.Name = "lv_logs";
            this.lv_logs.OwnerDraw = true;
            this.lv_logs.ShowItemToolTips = true;
            this.lv_logs.Size = new System.Drawing.Size(921, 351);
            this.lv_logs.SmallImageList = this.imageList;
            this.lv_logs.TabIndex = 3;
            this.lv_logs.Tag = "lvLogs";
            this.lv_logs.UseCompatibleStateImageBehavior = false;
            this.lv_logs.View = System.Windows.Forms.View.Details;
            this.lv_logs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_logs_ColumnClick);
            this.lv_logs.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_logs_DrawColumnHeader);
            this.lv_logs.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_logs_DrawSubItem);
            // 
            // ch_image
            // 
            this.ch_image.Text = "";
            this.ch_image.Width = 40;
            // 
            // ch_Time
            // 
            this.ch_Time.Text = "Time";
            this.ch_Time.Width = 200;
            // 
            // ch_level
            // 
            this.ch_level.Text = "Level";
            this.ch_level.Width = 80;
            // 
            // ch_description
            // 
            this.ch_description.Text = "Description";
            this.ch_description.Width = 350;
            // 
            // ch_content
            // 
            this.ch_content.Tag = "";
            this.ch_content.Text = "Content";
            this.ch_content.Width = 350;
            // 
            // cms_tool
            // 
            this.cms_tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_copy,
            this.tsm_clear});
            this.cms_tool.Name = "cms_tool";
            this.cms_tool.Size = new System.Drawing.Size(107, 48);
            // 
            // tsm_copy
            // 
            this.tsm_copy.Image = global::eCTDViewer4.Properties.Resources.copyLink;
            this.tsm_copy.Name = "tsm_copy";
            this.tsm_copy.Size = new System.Drawing.Size(106, 22);
            this.tsm_copy.Tag = "btnCopyClipboard";
            this.tsm_copy.Text = "Copy";
            this.tsm_copy.Click += new System.EventHandler(this.tsm_copy_Click);
            // 
            // tsm_clear
            // 
            this.tsm_clear.Name = "tsm_clear";
            this.tsm_clear.Size = new System.Drawing.Size(106, 22);
            this.tsm_clear.Tag = "sbtnClearAllResults";
            this.tsm_clear.Text = "Clear";
            this.tsm_clear.Click += new System.EventHandler(this.tsm_clear_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "error.png");
            this.imageList.Images.SetKeyName(1, "warning.png");
            // 
            // ckb_showError
            // 
            this.ckb_showError.AutoSize = true;
            this.ckb_showError.Checked = true;
            this.ckb_showError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_showError.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckb_showError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ckb_showError.Location = new System.Drawing.Point(29, 13);
            this.ckb_showError.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_showError.Name = "ckb_showError";
            this.ckb_showError.Size = new System.Drawing.Size(153, 21);
            this.ckb_showError.TabIndex = 1;
            this.ckb_showError.Tag = "ckb_showErrorMsg";
            this.ckb_showError.Text = "Show Error Message ";
            this.ckb_showError.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ckb_showError.UseVisualStyleBackColor = true;
            this.ckb_showError.CheckedChanged += new System.EventHandler(this.ckb_showError_CheckedChanged);
            // 
            // ckb_showWarning
            // 
            this.ckb_showWarning.AutoSize = true;
            this.ckb_showWarning.Checked = true;
            this.ckb_showWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_showWarning.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ckb_showWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ckb_showWarning.Location = new System.Drawing.Point(29, 38);
            this.ckb_showWarning.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_showWarning.Name = "ckb_showWarning";
            this.ckb_showWarning.Size = new System.Drawing.Size(168, 21);
            this.ckb_showWarning.TabIndex = 2;
            this.ckb_showWarning.Tag = "ckb_showWarningMsg";
            this.ckb_showWarning.Text = "Show Warning Message";
            this.ckb_showWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ckb_showWarning.UseVisualStyleBackColor = true;
            this.ckb_showWarning.CheckedChanged += new System.EventHandler(this.ckb_showWarning_CheckedChanged);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.White;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.Location = new System.Drawing.Point(853, 433);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 26);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Tag = "btnClose";
            this.btn_Close.Text = "&Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(16, 109);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(908, 315);
            this.lab_noData.TabIndex = 22;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 465);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.ckb_showWarning);
            this.Controls.Add(this.ckb_showError);
            this.Controls.Add(this.lv_logs);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "LogList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "frmLogs";
            this.Text = "Log Message";
            this.Load += new System.EventHandler(this.LogList_Load);
            this.Resize += new System.EventHandler(this.LogList_Resize);
            this.cms_tool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.ListView lv_logs;
        private System.Windows.Forms.ColumnHeader ch_Time;
        private System.Windows.Forms.ColumnHeader ch_level;
        private System.Windows.Forms.ColumnHeader ch_description;
        private System.Windows.Forms.ColumnHeader ch_content;
        private System.Windows.Forms.ColumnHeader ch_image;
        private System.Windows.Forms.CheckBox ckb_showError;
        private System.Windows.Forms.CheckBox ckb_showWarning;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.ContextMenuStrip cms_tool;
        private System.Windows.Forms.ToolStripMenuItem tsm_copy;
        private System.Windows.Forms.ToolStripMenuItem tsm_clear;
        private System.Windows.Forms.Label lab_noData;
    }
}
