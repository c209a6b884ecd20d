namespace eCTDViewer4.DBForms
{
    partial class ActivationFail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationFail));
            this.lab_failed = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_support = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.lab_key = new System.Windows.Forms.Label();
            this.lab_number = new System.Windows.Forms.Label();
            this.lab_msg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_failed
            // 
            this.lab_failed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_failed.ForeColor = System.Drawing.Color.Red;
            this.lab_failed.Location = new System.Drawing.Point(61, 7);
            this.lab_failed.Name = "lab_failed";
            this.lab_failed.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lab_failed.Size = new System.Drawing.Size(489, 26);
            this.lab_failed.TabIndex = 40;
            this.lab_failed.Tag = "msg.activate.phoenix.not.activated";
            this.lab_failed.Text = "ROSETTA eCTD Viewer activation failed.";
            this.lab_failed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Location = new System.Drawing.Point(469, 314);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 26);
            this.btn_OK.TabIndex = 44;
            this.btn_OK.Tag = "btnOK";
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_support
            // 
            this.btn_support.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_support.AutoSize = true;
            this.btn_support.BackColor = System.Drawing.Color.White;
            this.btn_support.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_support.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_support.Location = new System.Drawing.Point(327, 314);
            this.btn_support.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_support.Name = "btn_support";
            this.btn_support.Size = new System.Drawing.Size(136, 26);
            this.btn_support.TabIndex = 43;
            this.btn_support.Tag = "btnSupport";
            this.btn_support.Text = "Contact &Support";
            this.btn_support.UseVisualStyleBackColor = false;
            this.btn_support.Click += new System.EventHandler(this.btn_support_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_copy.AutoSize = true;
            this.btn_copy.BackColor = System.Drawing.Color.White;
            this.btn_copy.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_copy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_copy.Location = new System.Drawing.Point(173, 314);
            this.btn_copy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(148, 26);
            this.btn_copy.TabIndex = 42;
            this.btn_copy.Tag = "btnCopyURL";
            this.btn_copy.Text = "&Copy Activate URL";
            this.btn_copy.UseVisualStyleBackColor = false;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.BackgroundImage = global::eCTDViewer4.Properties.Resources.fail;
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox.Location = new System.Drawing.Point(12, 9);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(36, 36);
            this.pictureBox.TabIndex = 41;
            this.pictureBox.TabStop = false;
            // 
            // lab_key
            // 
            this.lab_key.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_key.ForeColor = System.Drawing.Color.Black;
            this.lab_key.Location = new System.Drawing.Point(61, 33);
            this.lab_key.Name = "lab_key";
            this.lab_key.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lab_key.Size = new System.Drawing.Size(489, 26);
            this.lab_key.TabIndex = 45;
            this.lab_key.Tag = "";
            this.lab_key.Text = "License Key:";
            this.lab_key.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_number
            // 
            this.lab_number.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_number.ForeColor = System.Drawing.Color.Black;
            this.lab_number.Location = new System.Drawing.Point(61, 59);
            this.lab_number.Name = "lab_number";
            this.lab_number.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lab_number.Size = new System.Drawing.Size(489, 26);
            this.lab_number.TabIndex = 46;
            this.lab_number.Tag = "";
            this.lab_number.Text = "Serial Number:";
            this.lab_number.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_msg
            // 
            this.lab_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_msg.ForeColor = System.Drawing.Color.Black;
            this.lab_msg.Location = new System.Drawing.Point(61, 88);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lab_msg.Size = new System.Drawing.Size(502, 210);
            this.lab_msg.TabIndex = 47;
            this.lab_msg.Tag = "";
            this.lab_msg.Text = resources.GetString("lab_msg.Text");
            // 
            // ActivationFail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 349);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.lab_number);
            this.Controls.Add(this.lab_key);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_support);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.lab_failed);
            this.Controls.Add(this.pictureBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationFail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ROSETTA eCTD Viewer Desktop Edition";
            this.Load += new System.EventHandler(this.ActivationFail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_failed;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_support;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Label lab_key;
        private System.Windows.Forms.Label lab_number;
        private System.Windows.Forms.Label lab_msg;
    }
}
