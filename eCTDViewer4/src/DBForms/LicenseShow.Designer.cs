namespace eCTDViewer4.DBForms
{
    partial class LicenseShow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseShow));
            this.lab_Copyright = new System.Windows.Forms.Label();
            this.pic_back = new System.Windows.Forms.PictureBox();
            this.lab_license = new System.Windows.Forms.Label();
            this.lab_foxit = new System.Windows.Forms.Label();
            this.panel_remind = new System.Windows.Forms.Panel();
            this.ckb_1 = new System.Windows.Forms.CheckBox();
            this.ckb_5 = new System.Windows.Forms.CheckBox();
            this.ckb_15 = new System.Windows.Forms.CheckBox();
            this.ckb_30 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).BeginInit();
            this.panel_remind.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_Copyright
            // 
            this.lab_Copyright.AutoSize = true;
            this.lab_Copyright.BackColor = System.Drawing.Color.White;
            this.lab_Copyright.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.lab_Copyright.Location = new System.Drawing.Point(253, 244);
            this.lab_Copyright.Name = "lab_Copyright";
            this.lab_Copyright.Size = new System.Drawing.Size(139, 16);
            this.lab_Copyright.TabIndex = 10;
            this.lab_Copyright.Text = "Copyright@2004 - 2024";
            // 
            // pic_back
            // 
            this.pic_back.Image = global::eCTDViewer4.Properties.Resources.bg;
            this.pic_back.Location = new System.Drawing.Point(0, 0);
            this.pic_back.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_back.Name = "pic_back";
            this.pic_back.Size = new System.Drawing.Size(520, 270);
            this.pic_back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_back.TabIndex = 9;
            this.pic_back.TabStop = false;
            // 
            // lab_license
            // 
            this.lab_license.AutoSize = true;
            this.lab_license.BackColor = System.Drawing.Color.White;
            this.lab_license.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_license.Location = new System.Drawing.Point(12, 204);
            this.lab_license.Name = "lab_license";
            this.lab_license.Size = new System.Drawing.Size(0, 16);
            this.lab_license.TabIndex = 11;
            // 
            // lab_foxit
            // 
            this.lab_foxit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_foxit.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lab_foxit.Location = new System.Drawing.Point(1, 271);
            this.lab_foxit.Name = "lab_foxit";
            this.lab_foxit.Size = new System.Drawing.Size(518, 32);
            this.lab_foxit.TabIndex = 12;
            this.lab_foxit.Text = "PDF Reader Powered by Foxit. Copyright  2003-2020 by Foxit Software lncorporated";
            this.lab_foxit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_remind
            // 
            this.panel_remind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_remind.Controls.Add(this.ckb_1);
            this.panel_remind.Controls.Add(this.ckb_5);
            this.panel_remind.Controls.Add(this.ckb_15);
            this.panel_remind.Controls.Add(this.ckb_30);
            this.panel_remind.Controls.Add(this.label1);
            this.panel_remind.Controls.Add(this.btn_Cancel);
            this.panel_remind.Location = new System.Drawing.Point(1, 305);
            this.panel_remind.Name = "panel_remind";
            this.panel_remind.Size = new System.Drawing.Size(518, 136);
            this.panel_remind.TabIndex = 13;
            this.panel_remind.Visible = false;
            // 
            // ckb_1
            // 
            this.ckb_1.AutoSize = true;
            this.ckb_1.Checked = true;
            this.ckb_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_1.Location = new System.Drawing.Point(18, 105);
            this.ckb_1.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_1.Name = "ckb_1";
            this.ckb_1.Size = new System.Drawing.Size(191, 21);
            this.ckb_1.TabIndex = 4;
            this.ckb_1.Text = "1 day before license expires";
            this.ckb_1.UseVisualStyleBackColor = true;
            // 
            // ckb_5
            // 
            this.ckb_5.AutoSize = true;
            this.ckb_5.Checked = true;
            this.ckb_5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_5.Location = new System.Drawing.Point(18, 79);
            this.ckb_5.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_5.Name = "ckb_5";
            this.ckb_5.Size = new System.Drawing.Size(201, 21);
            this.ckb_5.TabIndex = 3;
            this.ckb_5.Text = "5 days before license expires ";
            this.ckb_5.UseVisualStyleBackColor = true;
            // 
            // ckb_15
            // 
            this.ckb_15.AutoSize = true;
            this.ckb_15.Checked = true;
            this.ckb_15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_15.Location = new System.Drawing.Point(18, 54);
            this.ckb_15.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_15.Name = "ckb_15";
            this.ckb_15.Size = new System.Drawing.Size(208, 21);
            this.ckb_15.TabIndex = 2;
            this.ckb_15.Text = "15 days before license expires ";
            this.ckb_15.UseVisualStyleBackColor = true;
            // 
            // ckb_30
            // 
            this.ckb_30.AutoSize = true;
            this.ckb_30.Checked = true;
            this.ckb_30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_30.Location = new System.Drawing.Point(18, 29);
            this.ckb_30.Margin = new System.Windows.Forms.Padding(2);
            this.ckb_30.Name = "ckb_30";
            this.ckb_30.Size = new System.Drawing.Size(204, 21);
            this.ckb_30.TabIndex = 1;
            this.ckb_30.Text = "30 days before license expires";
            this.ckb_30.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 17);
            this.label1.TabIndex = 11;
            this.label1.Tag = "lab_licenseRemind";
            this.label1.Text = "Remind me about license expiration:";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(425, 100);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // LicenseShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 443);
            this.Controls.Add(this.panel_remind);
            this.Controls.Add(this.lab_foxit);
            this.Controls.Add(this.lab_license);
            this.Controls.Add(this.lab_Copyright);
            this.Controls.Add(this.pic_back);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LicenseShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LicenseShow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenseShow_FormClosed);
            this.Load += new System.EventHandler(this.LicenseShow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).EndInit();
            this.panel_remind.ResumeLayout(false);
            this.panel_remind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_Copyright;
        private System.Windows.Forms.PictureBox pic_back;
        private System.Windows.Forms.Label lab_license;
        private System.Windows.Forms.Label lab_foxit;
        private System.Windows.Forms.Panel panel_remind;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.CheckBox ckb_1;
        private System.Windows.Forms.CheckBox ckb_5;
        private System.Windows.Forms.CheckBox ckb_15;
        private System.Windows.Forms.CheckBox ckb_30;
        private System.Windows.Forms.Label label1;
    }
}
