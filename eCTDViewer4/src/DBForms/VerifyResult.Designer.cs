namespace eCTDViewer4.DBForms
{
    partial class VerifyResult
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerifyResult));
            this.lab_lStatus = new System.Windows.Forms.Label();
            this.lv_VerifyResult = new System.Windows.Forms.ListView();
            this.ch_image = new System.Windows.Forms.ColumnHeader();
            this.ch_Sequence = new System.Windows.Forms.ColumnHeader();
            this.ch_ID = new System.Windows.Forms.ColumnHeader();
            this.ch_status = new System.Windows.Forms.ColumnHeader();
            this.ch_Title = new System.Windows.Forms.ColumnHeader();
            this.ch_path = new System.Windows.Forms.ColumnHeader();
            this.ch_statedChecksum = new System.Windows.Forms.ColumnHeader();
            this.ch_calculatedChecksum = new System.Windows.Forms.ColumnHeader();
            this.imageState = new System.Windows.Forms.ImageList(this.components);
            this.gb_Detail = new System.Windows.Forms.GroupBox();
            this.lab_CS = new System.Windows.Forms.Label();
            this.text_statedChecksum = new System.Windows.Forms.TextBox();
            this.text_Title = new System.Windows.Forms.TextBox();
            this.lab_Title = new System.Windows.Forms.Label();
            this.text_calculatedChecksum = new System.Windows.Forms.TextBox();
            this.lab_CCS = new System.Windows.Forms.Label();
            this.text_Location = new System.Windows.Forms.TextBox();
            this.lab_Location = new System.Windows.Forms.Label();
            this.text_VResult = new System.Windows.Forms.TextBox();
            this.lab_VResult = new System.Windows.Forms.Label();
            this.text_ID = new System.Windows.Forms.TextBox();
            this.lab_ID = new System.Windows.Forms.Label();
            this.text_Sequence = new System.Windows.Forms.TextBox();
            this.lab_Sequence = new System.Windows.Forms.Label();
            this.btn_ReVerify = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btn_ExportList = new System.Windows.Forms.Button();
            this.lab_value = new System.Windows.Forms.Label();
            this.lab_noData = new System.Windows.Forms.Label();
            this.gb_Detail.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_lStatus
            // 
            this.lab_lStatus.AutoSize = true;
            this.lab_lStatus.Location = new System.Drawing.Point(14, 13);
            this.lab_lStatus.Name = "lab_lStatus";
            this.lab_lStatus.Size = new System.Drawing.Size(532, 17);
            this.lab_lStatus.TabIndex = 0;
            this.lab_lStatus.Tag = "LblStatus";
            this.lab_lStatus.Text = "You can minimize this window and continue your work while the verification is in progress.";
            // 
            // lv_VerifyResult
            // 
            this.lv_VerifyResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_VerifyResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image,
            this.ch_Sequence,
            this.ch_ID,
            this.ch_status,
            this.ch_Title,
            this.ch_path,
            this.ch_statedChecksum,
            this.ch_calculatedChecksum});
            this.lv_VerifyResult.FullRowSelect = true;
            this.lv_VerifyResult.GridLines = true;
            this.lv_VerifyResult.HideSelection = false;
            this.lv_VerifyResult.Location = new System.Drawing.Point(14, 34);
            this.lv_VerifyResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_VerifyResult.Name = "lv_VerifyResult";
            this.lv_VerifyResult.OwnerDraw = true;
            this.lv_VerifyResult.ShowItemToolTips = true;
            this.lv_VerifyResult.Size = new System.Drawing.Size(905, 252);
            this.lv_VerifyResult.StateImageList = this.imageState;
            this.lv_VerifyResult.TabIndex = 3;
            this.lv_VerifyResult.TabStop = false;
            this.lv_VerifyResult.Tag = "lvVerifyResult";
            this.lv_VerifyResult.UseCompatibleStateImageBehavior = false;
            this.lv_VerifyResult.View = System.Windows.Forms.View.Details;
            this.lv_VerifyResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_VerifyResult_ColumnClick);
            this.lv_VerifyResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_VerifyResult_DrawColumnHeader);
            this.lv_VerifyResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_VerifyResult_DrawSubItem);
            this.lv_VerifyResult.SelectedIndexChanged += new System.EventHandler(this.lv_VerifyResult_SelectedIndexChanged);
            // 
            // ch_image
            // 
            this.ch_image.Text = "";
            this.ch_image.Width = 48;
            // 
            // ch_Sequence
            // 
            this.ch_Sequence.Text = "Sequence";
            this.ch_Sequence.Width = 72;
            // 
            // ch_ID
            // 
            this.ch_ID.Text = "COU ID";
            this.ch_ID.Width = 260;
            // 
            // ch_status
            // 
            this.ch_status.Tag = "";
            this.ch_status.Text = "Verification Results";
            this.ch_status.Width = 123;
            // 
            // ch_Title
            // 
            this.ch_Title.Text = "Title";
            this.ch_Title.Width = 395;
            // 
            // ch_path
            // 
            this.ch_path.Width = 0;
            // 
            // ch_statedChecksum
            // 
            this.ch_statedChecksum.Width = 0;
            // 
            // ch_calculatedChecksum
            // 
            this.ch_calculatedChecksum.Width = 0;
            // 
            // imageState
            // 
            this.imageState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageState.ImageStream")));
            this.imageState.TransparentColor = System.Drawing.Color.Transparent;
            this.imageState.Images.SetKeyName(0, "checknum.png");
            this.imageState.Images.SetKeyName(1, "checksum_fail.png");
            // 
            // gb_Detail
            // 
            this.gb_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Detail.Controls.Add(this.lab_CS);
            this.gb_Detail.Controls.Add(this.text_statedChecksum);
            this.gb_Detail.Controls.Add(this.text_Title);
            this.gb_Detail.Controls.Add(this.lab_Title);
            this.gb_Detail.Controls.Add(this.text_calculatedChecksum);
            this.gb_Detail.Controls.Add(this.lab_CCS);
            this.gb_Detail.Controls.Add(this.text_Location);
            this.gb_Detail.Controls.Add(this.lab_Location);
            this.gb_Detail.Controls.Add(this.text_VResult);
            this.gb_Detail.Controls.Add(this.lab_VResult);
            this.gb_Detail.Controls.Add(this.text_ID);
            this.gb_Detail.Controls.Add(this.lab_ID);
            this.gb_Detail.Controls.Add(this.text_Sequence);
            this.gb_Detail.Controls.Add(this.lab_Sequence);
            this.gb_Detail.Location = new System.Drawing.Point(14, 294);
            this.gb_Detail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Detail.Name = "gb_Detail";
            this.gb_Detail.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Detail.Size = new System.Drawing.Size(907, 176);
            this.gb_Detail.TabIndex = 4;
            this.gb_Detail.TabStop = false;
            this.gb_Detail.Tag = "gbDetail";
            this.gb_Detail.Text = "Detail";
            // 
            // lab_CS
            // 
            this.lab_CS.Location = new System.Drawing.Point(37, 80);
            this.lab_CS.Name = "lab_CS";
            this.lab_CS.Size = new System.Drawing.Size(160, 24);
            this.lab_CS.TabIndex = 14;
            this.lab_CS.Tag = "lbVRCS";
            this.lab_CS.Text = "Stated Checksum:";
            this.lab_CS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_statedChecksum
            // 
            this.text_statedChecksum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_statedChecksum.Location = new System.Drawing.Point(203, 80);
            this.text_statedChecksum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_statedChecksum.Name = "text_statedChecksum";
            this.text_statedChecksum.Size = new System.Drawing.Size(678, 23);
            this.text_statedChecksum.TabIndex = 13;
            this.text_statedChecksum.TabStop = false;
            this.text_statedChecksum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // text_Title
            // 
            this.text_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_Title.Location = new System.Drawing.Point(203, 49);
            this.text_Title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Title.Name = "text_Title";
            this.text_Title.Size = new System.Drawing.Size(678, 23);
            this.text_Title.TabIndex = 12;
            this.text_Title.TabStop = false;
            this.text_Title.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_Title
            // 
            this.lab_Title.Location = new System.Drawing.Point(40, 49);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(157, 24);
            this.lab_Title.TabIndex = 11;
            this.lab_Title.Tag = "lbTitle";
            this.lab_Title.Text = "Title:";
            this.lab_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_calculatedChecksum
            // 
            this.text_calculatedChecksum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_calculatedChecksum.Location = new System.Drawing.Point(203, 111);
            this.text_calculatedChecksum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_calculatedChecksum.Multiline = true;
            this.text_calculatedChecksum.Name = "text_calculatedChecksum";
            this.text_calculatedChecksum.Size = new System.Drawing.Size(678, 23);
            this.text_calculatedChecksum.TabIndex = 10;
            this.text_calculatedChecksum.TabStop = false;
            this.text_calculatedChecksum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_CCS
            // 
            this.lab_CCS.Location = new System.Drawing.Point(34, 110);
            this.lab_CCS.Name = "lab_CCS";
            this.lab_CCS.Size = new System.Drawing.Size(163, 24);
            this.lab_CCS.TabIndex = 9;
            this.lab_CCS.Tag = "lbCCS";
            this.lab_CCS.Text = "Calculated Checksum:";
            this.lab_CCS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Location
            // 
            this.text_Location.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_Location.Location = new System.Drawing.Point(203, 142);
            this.text_Location.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Location.Name = "text_Location";
            this.text_Location.Size = new System.Drawing.Size(678, 23);
            this.text_Location.TabIndex = 8;
            this.text_Location.TabStop = false;
            this.text_Location.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_Location
            // 
            this.lab_Location.Location = new System.Drawing.Point(31, 141);
            this.lab_Location.Name = "lab_Location";
            this.lab_Location.Size = new System.Drawing.Size(166, 24);
            this.lab_Location.TabIndex = 7;
            this.lab_Location.Tag = "lbLocation";
            this.lab_Location.Text = "File Location:";
            this.lab_Location.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_VResult
            // 
            this.text_VResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.text_VResult.ForeColor = System.Drawing.Color.Black;
            this.text_VResult.Location = new System.Drawing.Point(769, 18);
            this.text_VResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_VResult.Name = "text_VResult";
            this.text_VResult.Size = new System.Drawing.Size(112, 23);
            this.text_VResult.TabIndex = 6;
            this.text_VResult.TabStop = false;
            this.text_VResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_VResult
            // 
            this.lab_VResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_VResult.Location = new System.Drawing.Point(618, 17);
            this.lab_VResult.Name = "lab_VResult";
            this.lab_VResult.Size = new System.Drawing.Size(145, 24);
            this.lab_VResult.TabIndex = 5;
            this.lab_VResult.Tag = "lbVResult";
            this.lab_VResult.Text = "Verification Result:";
            this.lab_VResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_ID
            // 
            this.text_ID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_ID.Location = new System.Drawing.Point(352, 18);
            this.text_ID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_ID.Name = "text_ID";
            this.text_ID.Size = new System.Drawing.Size(260, 23);
            this.text_ID.TabIndex = 4;
            this.text_ID.TabStop = false;
            this.text_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_ID
            // 
            this.lab_ID.Location = new System.Drawing.Point(282, 17);
            this.lab_ID.Name = "lab_ID";
            this.lab_ID.Size = new System.Drawing.Size(64, 24);
            this.lab_ID.TabIndex = 3;
            this.lab_ID.Tag = "";
            this.lab_ID.Text = "COU ID:";
            this.lab_ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Sequence
            // 
            this.text_Sequence.Location = new System.Drawing.Point(203, 18);
            this.text_Sequence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Sequence.Name = "text_Sequence";
            this.text_Sequence.Size = new System.Drawing.Size(73, 23);
            this.text_Sequence.TabIndex = 2;
            this.text_Sequence.TabStop = false;
            this.text_Sequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Sequence_KeyPress);
            // 
            // lab_Sequence
            // 
            this.lab_Sequence.Location = new System.Drawing.Point(43, 17);
            this.lab_Sequence.Name = "lab_Sequence";
            this.lab_Sequence.Size = new System.Drawing.Size(154, 24);
            this.lab_Sequence.TabIndex = 1;
            this.lab_Sequence.Tag = "lbSequence";
            this.lab_Sequence.Text = "Sequence：";
            this.lab_Sequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReVerify
            // 
            this.btn_ReVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReVerify.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ReVerify.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ReVerify.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ReVerify.Location = new System.Drawing.Point(607, 478);
            this.btn_ReVerify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ReVerify.Name = "btn_ReVerify";
            this.btn_ReVerify.Size = new System.Drawing.Size(80, 26);
            this.btn_ReVerify.TabIndex = 0;
            this.btn_ReVerify.Tag = "BtnReVerify";
            this.btn_ReVerify.Text = "Re-verify";
            this.btn_ReVerify.UseVisualStyleBackColor = false;
            this.btn_ReVerify.Visible = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Location = new System.Drawing.Point(839, 478);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar.Location = new System.Drawing.Point(14, 482);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(506, 23);
            this.progressBar.TabIndex = 8;
            this.progressBar.Visible = false;
            // 
            // btn_ExportList
            // 
            this.btn_ExportList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportList.AutoSize = true;
            this.btn_ExportList.BackColor = System.Drawing.Color.White;
            this.btn_ExportList.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ExportList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExportList.Location = new System.Drawing.Point(693, 478);
            this.btn_ExportList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ExportList.Name = "btn_ExportList";
            this.btn_ExportList.Size = new System.Drawing.Size(140, 26);
            this.btn_ExportList.TabIndex = 1;
            this.btn_ExportList.Tag = "btnExportList";
            this.btn_ExportList.Text = "&Export List";
            this.btn_ExportList.UseVisualStyleBackColor = false;
            this.btn_ExportList.Click += new System.EventHandler(this.btn_ExportList_Click);
            // 
            // lab_value
            // 
            this.lab_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_value.AutoSize = true;
            this.lab_value.Location = new System.Drawing.Point(526, 486);
            this.lab_value.Name = "lab_value";
            this.lab_value.Size = new System.Drawing.Size(26, 17);
            this.lab_value.TabIndex = 36;
            this.lab_value.Text = "0%";
            this.lab_value.Visible = false;
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(15, 64);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(900, 221);
            this.lab_noData.TabIndex = 37;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VerifyResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(933, 517);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.lab_value);
            this.Controls.Add(this.btn_ExportList);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gb_Detail);
            this.Controls.Add(this.lv_VerifyResult);
            this.Controls.Add(this.btn_ReVerify);
            this.Controls.Add(this.lab_lStatus);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VerifyResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmVerifyResult";
            this.Text = "Checksum Verification Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VerifyResult_FormClosing);
            this.Load += new System.EventHandler(this.VerifyResult_Load);
            this.Resize += new System.EventHandler(this.VerifyResult_Resize);
            this.gb_Detail.ResumeLayout(false);
            this.gb_Detail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_lStatus;
        private System.Windows.Forms.ListView lv_VerifyResult;
        private System.Windows.Forms.ColumnHeader ch_Sequence;
        private System.Windows.Forms.ColumnHeader ch_ID;
        private System.Windows.Forms.ColumnHeader ch_status;
        private System.Windows.Forms.GroupBox gb_Detail;
        private System.Windows.Forms.TextBox text_VResult;
        private System.Windows.Forms.Label lab_VResult;
        private System.Windows.Forms.TextBox text_ID;
        private System.Windows.Forms.Label lab_ID;
        private System.Windows.Forms.TextBox text_Sequence;
        private System.Windows.Forms.Label lab_Sequence;
        private System.Windows.Forms.Button btn_ReVerify;
        private System.Windows.Forms.Label lab_CS;
        private System.Windows.Forms.TextBox text_statedChecksum;
        private System.Windows.Forms.TextBox text_Title;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.TextBox text_calculatedChecksum;
        private System.Windows.Forms.Label lab_CCS;
        private System.Windows.Forms.TextBox text_Location;
        private System.Windows.Forms.Label lab_Location;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ColumnHeader ch_Title;
        private System.Windows.Forms.ColumnHeader ch_image;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ImageList imageState;
        private System.Windows.Forms.Button btn_ExportList;
        private System.Windows.Forms.Label lab_value;
        private System.Windows.Forms.ColumnHeader ch_statedChecksum;
        private System.Windows.Forms.ColumnHeader ch_calculatedChecksum;
        private System.Windows.Forms.ColumnHeader ch_path;
        private System.Windows.Forms.Label lab_noData;
    }
}
