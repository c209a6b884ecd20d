namespace eCTDViewer4.DBForms
{
    partial class ActivateApp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateApp));
            this.lab_License = new System.Windows.Forms.Label();
            this.richText_Agree = new System.Windows.Forms.RichTextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Activate = new System.Windows.Forms.Button();
            this.ckb_Agree = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tp_online = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.text_SerialNumber = new System.Windows.Forms.TextBox();
            this.lab_SerialNumber = new System.Windows.Forms.Label();
            this.text_LKey = new System.Windows.Forms.TextBox();
            this.lab_LKey = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tp_offline = new System.Windows.Forms.TabPage();
            this.lab_company = new System.Windows.Forms.Label();
            this.btn_BrowseLF = new System.Windows.Forms.Button();
            this.lab_ImportLF = new System.Windows.Forms.Label();
            this.text_email = new System.Windows.Forms.TextBox();
            this.lab_Email = new System.Windows.Forms.Label();
            this.lab_LicensedTo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_productStatus = new System.Windows.Forms.Label();
            this.lab_licenseKey = new System.Windows.Forms.Label();
            this.lab_serial = new System.Windows.Forms.Label();
            this.lab_To = new System.Windows.Forms.Label();
            this.lab_date = new System.Windows.Forms.Label();
            this.pl_product = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tp_online.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tp_offline.SuspendLayout();
            this.pl_product.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_License
            // 
            this.lab_License.Location = new System.Drawing.Point(6, 4);
            this.lab_License.Name = "lab_License";
            this.lab_License.Size = new System.Drawing.Size(150, 20);
            this.lab_License.TabIndex = 0;
            this.lab_License.Tag = "lblProjectStatus";
            this.lab_License.Text = "Product Status:";
            this.lab_License.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // richText_Agree
            // 
            this.richText_Agree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.richText_Agree.BackColor = System.Drawing.Color.White;
            this.richText_Agree.DetectUrls = false;
            this.richText_Agree.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richText_Agree.Location = new System.Drawing.Point(8, 332);
            this.richText_Agree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richText_Agree.Name = "richText_Agree";
            this.richText_Agree.ReadOnly = true;
            this.richText_Agree.Size = new System.Drawing.Size(560, 210);
            this.richText_Agree.TabIndex = 11;
            this.richText_Agree.TabStop = false;
            this.richText_Agree.Text = "";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.Color.White;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Location = new System.Drawing.Point(487, 588);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 26);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Activate
            // 
            this.btn_Activate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Activate.AutoSize = true;
            this.btn_Activate.BackColor = System.Drawing.Color.White;
            this.btn_Activate.Enabled = false;
            this.btn_Activate.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Activate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Activate.Location = new System.Drawing.Point(396, 588);
            this.btn_Activate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Activate.Name = "btn_Activate";
            this.btn_Activate.Size = new System.Drawing.Size(85, 26);
            this.btn_Activate.TabIndex = 7;
            this.btn_Activate.Tag = "BtnActivate";
            this.btn_Activate.Text = "&Activate";
            this.btn_Activate.UseVisualStyleBackColor = false;
            this.btn_Activate.Click += new System.EventHandler(this.btn_Activate_Click);
            // 
            // ckb_Agree
            // 
            this.ckb_Agree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckb_Agree.AutoSize = true;
            this.ckb_Agree.Location = new System.Drawing.Point(8, 550);
            this.ckb_Agree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_Agree.Name = "ckb_Agree";
            this.ckb_Agree.Size = new System.Drawing.Size(291, 21);
            this.ckb_Agree.TabIndex = 6;
            this.ckb_Agree.Tag = "cbAgree";
            this.ckb_Agree.Text = "I agree with the End-user License Agreement.";
            this.ckb_Agree.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl.Controls.Add(this.tp_online);
            this.tabControl.Controls.Add(this.tp_offline);
            this.tabControl.Location = new System.Drawing.Point(8, 138);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(560, 187);
            this.tabControl.TabIndex = 1;
            // 
            // tp_online
            // 
            this.tp_online.Controls.Add(this.panel1);
            this.tp_online.Controls.Add(this.label2);
            this.tp_online.Location = new System.Drawing.Point(4, 26);
            this.tp_online.Name = "tp_online";
            this.tp_online.Padding = new System.Windows.Forms.Padding(3);
            this.tp_online.Size = new System.Drawing.Size(552, 157);
            this.tp_online.TabIndex = 0;
            this.tp_online.Tag = "ts1";
            this.tp_online.Text = "Online Activation";
            this.tp_online.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.text_SerialNumber);
            this.panel1.Controls.Add(this.lab_SerialNumber);
            this.panel1.Controls.Add(this.text_LKey);
            this.panel1.Controls.Add(this.lab_LKey);
            this.panel1.Location = new System.Drawing.Point(6, 69);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 85);
            this.panel1.TabIndex = 9;
            // 
            // text_SerialNumber
            // 
            this.text_SerialNumber.Location = new System.Drawing.Point(137, 45);
            this.text_SerialNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_SerialNumber.Name = "text_SerialNumber";
            this.text_SerialNumber.Size = new System.Drawing.Size(326, 23);
            this.text_SerialNumber.TabIndex = 3;
            this.text_SerialNumber.TextChanged += new System.EventHandler(this.text_LKey_TextChanged);
            // 
            // lab_SerialNumber
            // 
            this.lab_SerialNumber.Location = new System.Drawing.Point(25, 45);
            this.lab_SerialNumber.Name = "lab_SerialNumber";
            this.lab_SerialNumber.Size = new System.Drawing.Size(106, 24);
            this.lab_SerialNumber.TabIndex = 9;
            this.lab_SerialNumber.Tag = "lbLAutoNumber";
            this.lab_SerialNumber.Text = "Serial Number:";
            this.lab_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_LKey
            // 
            this.text_LKey.ForeColor = System.Drawing.Color.Gray;
            this.text_LKey.Location = new System.Drawing.Point(137, 9);
            this.text_LKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_LKey.Name = "text_LKey";
            this.text_LKey.Size = new System.Drawing.Size(326, 23);
            this.text_LKey.TabIndex = 2;
            this.text_LKey.Text = "XXXX-XXXX-XXXX-XXXX-XXXX";
            this.text_LKey.TextChanged += new System.EventHandler(this.text_LKey_TextChanged);
            this.text_LKey.Enter += new System.EventHandler(this.text_LKey_Enter);
            this.text_LKey.Leave += new System.EventHandler(this.text_LKey_Leave);
            // 
            // lab_LKey
            // 
            this.lab_LKey.Location = new System.Drawing.Point(25, 9);
            this.lab_LKey.Name = "lab_LKey";
            this.lab_LKey.Size = new System.Drawing.Size(106, 24);
            this.lab_LKey.TabIndex = 7;
            this.lab_LKey.Tag = "lbLKey";
            this.lab_LKey.Text = "License Key:";
            this.lab_LKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(538, 55);
            this.label2.TabIndex = 8;
            this.label2.Tag = "lbPrivacy";
            this.label2.Text = "Your computer must be connected to the Internet to activate the software. No personal information, except those typically transmitted by a web browser, is collected during the activation process.";
            // 
            // tp_offline
            // 
            this.tp_offline.Controls.Add(this.lab_company);
            this.tp_offline.Controls.Add(this.btn_BrowseLF);
            this.tp_offline.Controls.Add(this.lab_ImportLF);
            this.tp_offline.Controls.Add(this.text_email);
            this.tp_offline.Controls.Add(this.lab_Email);
            this.tp_offline.Controls.Add(this.lab_LicensedTo);
            this.tp_offline.Location = new System.Drawing.Point(4, 26);
            this.tp_offline.Name = "tp_offline";
            this.tp_offline.Padding = new System.Windows.Forms.Padding(3);
            this.tp_offline.Size = new System.Drawing.Size(552, 157);
            this.tp_offline.TabIndex = 1;
            this.tp_offline.Tag = "ts2";
            this.tp_offline.Text = "Offline Activation";
            this.tp_offline.UseVisualStyleBackColor = true;
            // 
            // lab_company
            // 
            this.lab_company.AutoEllipsis = true;
            this.lab_company.Location = new System.Drawing.Point(179, 109);
            this.lab_company.Name = "lab_company";
            this.lab_company.Size = new System.Drawing.Size(360, 24);
            this.lab_company.TabIndex = 29;
            this.lab_company.Tag = "";
            this.lab_company.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_BrowseLF
            // 
            this.btn_BrowseLF.AutoSize = true;
            this.btn_BrowseLF.BackColor = System.Drawing.Color.White;
            this.btn_BrowseLF.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_BrowseLF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_BrowseLF.Location = new System.Drawing.Point(181, 20);
            this.btn_BrowseLF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_BrowseLF.Name = "btn_BrowseLF";
            this.btn_BrowseLF.Size = new System.Drawing.Size(150, 26);
            this.btn_BrowseLF.TabIndex = 4;
            this.btn_BrowseLF.Tag = "btnBrowseLF";
            this.btn_BrowseLF.Text = "Import License File";
            this.btn_BrowseLF.UseVisualStyleBackColor = false;
            this.btn_BrowseLF.Click += new System.EventHandler(this.btn_BrowseLF_Click);
            // 
            // lab_ImportLF
            // 
            this.lab_ImportLF.Location = new System.Drawing.Point(4, 21);
            this.lab_ImportLF.Name = "lab_ImportLF";
            this.lab_ImportLF.Size = new System.Drawing.Size(171, 24);
            this.lab_ImportLF.TabIndex = 27;
            this.lab_ImportLF.Tag = "lbImportLF";
            this.lab_ImportLF.Text = "1. Click the button to ";
            this.lab_ImportLF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_email
            // 
            this.text_email.Location = new System.Drawing.Point(179, 65);
            this.text_email.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_email.Name = "text_email";
            this.text_email.Size = new System.Drawing.Size(291, 23);
            this.text_email.TabIndex = 5;
            // 
            // lab_Email
            // 
            this.lab_Email.Location = new System.Drawing.Point(2, 64);
            this.lab_Email.Name = "lab_Email";
            this.lab_Email.Size = new System.Drawing.Size(171, 24);
            this.lab_Email.TabIndex = 25;
            this.lab_Email.Tag = "lbEmail";
            this.lab_Email.Text = "2. Your email address:";
            this.lab_Email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_LicensedTo
            // 
            this.lab_LicensedTo.Location = new System.Drawing.Point(30, 108);
            this.lab_LicensedTo.Name = "lab_LicensedTo";
            this.lab_LicensedTo.Size = new System.Drawing.Size(143, 24);
            this.lab_LicensedTo.TabIndex = 23;
            this.lab_LicensedTo.Tag = "lbLicensedTo";
            this.lab_LicensedTo.Text = "Licensed to: ";
            this.lab_LicensedTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(5, 575);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(555, 1);
            this.label1.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 25;
            this.label3.Tag = "lblLicenseKEY";
            this.label3.Text = "License Key:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 26;
            this.label4.Tag = "lblserial";
            this.label4.Text = "Serial Number:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 27;
            this.label5.Tag = "lbLicenseInfo";
            this.label5.Text = "Licensed to:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 28;
            this.label6.Tag = "lbExpiration";
            this.label6.Text = "Expiration Date:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_productStatus
            // 
            this.lab_productStatus.Location = new System.Drawing.Point(160, 4);
            this.lab_productStatus.Name = "lab_productStatus";
            this.lab_productStatus.Size = new System.Drawing.Size(398, 20);
            this.lab_productStatus.TabIndex = 29;
            this.lab_productStatus.Tag = "str.ps.Activated";
            this.lab_productStatus.Text = "Activated";
            this.lab_productStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_licenseKey
            // 
            this.lab_licenseKey.Location = new System.Drawing.Point(160, 27);
            this.lab_licenseKey.Name = "lab_licenseKey";
            this.lab_licenseKey.Size = new System.Drawing.Size(398, 20);
            this.lab_licenseKey.TabIndex = 30;
            this.lab_licenseKey.Tag = "";
            this.lab_licenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_serial
            // 
            this.lab_serial.Location = new System.Drawing.Point(160, 50);
            this.lab_serial.Name = "lab_serial";
            this.lab_serial.Size = new System.Drawing.Size(398, 20);
            this.lab_serial.TabIndex = 31;
            this.lab_serial.Tag = "";
            this.lab_serial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_To
            // 
            this.lab_To.AutoEllipsis = true;
            this.lab_To.Location = new System.Drawing.Point(160, 73);
            this.lab_To.Name = "lab_To";
            this.lab_To.Size = new System.Drawing.Size(398, 20);
            this.lab_To.TabIndex = 32;
            this.lab_To.Tag = "";
            this.lab_To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_date
            // 
            this.lab_date.Location = new System.Drawing.Point(160, 96);
            this.lab_date.Name = "lab_date";
            this.lab_date.Size = new System.Drawing.Size(398, 20);
            this.lab_date.TabIndex = 33;
            this.lab_date.Tag = "";
            this.lab_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pl_product
            // 
            this.pl_product.Controls.Add(this.lab_serial);
            this.pl_product.Controls.Add(this.lab_date);
            this.pl_product.Controls.Add(this.lab_License);
            this.pl_product.Controls.Add(this.lab_To);
            this.pl_product.Controls.Add(this.label3);
            this.pl_product.Controls.Add(this.label4);
            this.pl_product.Controls.Add(this.lab_licenseKey);
            this.pl_product.Controls.Add(this.label5);
            this.pl_product.Controls.Add(this.lab_productStatus);
            this.pl_product.Controls.Add(this.label6);
            this.pl_product.Location = new System.Drawing.Point(8, 4);
            this.pl_product.Name = "pl_product";
            this.pl_product.Size = new System.Drawing.Size(560, 128);
            this.pl_product.TabIndex = 34;
            // 
            // ActivateApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(582, 621);
            this.Controls.Add(this.pl_product);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.ckb_Agree);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Activate);
            this.Controls.Add(this.richText_Agree);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateApp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmActivateApp";
            this.Text = "PRIRAVEL eCTD Viewer Desktop Edition Activation (Win)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActivateApp_FormClosed);
            this.Load += new System.EventHandler(this.ActivateApp_Load);
            this.tabControl.ResumeLayout(false);
            this.tp_online.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tp_offline.ResumeLayout(false);
            this.tp_offline.PerformLayout();
            this.pl_product.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_License;
        private System.Windows.Forms.RichTextBox richText_Agree;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Activate;
        private System.Windows.Forms.CheckBox ckb_Agree;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tp_online;
        private System.Windows.Forms.TabPage tp_offline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox text_SerialNumber;
        private System.Windows.Forms.Label lab_SerialNumber;
        private System.Windows.Forms.TextBox text_LKey;
        private System.Windows.Forms.Label lab_LKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_BrowseLF;
        private System.Windows.Forms.Label lab_ImportLF;
        private System.Windows.Forms.TextBox text_email;
        private System.Windows.Forms.Label lab_Email;
        private System.Windows.Forms.Label lab_LicensedTo;
        private System.Windows.Forms.Label lab_company;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_productStatus;
        private System.Windows.Forms.Label lab_licenseKey;
        private System.Windows.Forms.Label lab_serial;
        private System.Windows.Forms.Label lab_To;
        private System.Windows.Forms.Label lab_date;
        private System.Windows.Forms.Panel pl_product;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
