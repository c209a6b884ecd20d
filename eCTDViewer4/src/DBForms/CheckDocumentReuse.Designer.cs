namespace eCTDViewer4.DBForms
{
    partial class CheckDocumentReuse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckDocumentReuse));
            this.lab_msg = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_choice = new System.Windows.Forms.Button();
            this.btn_find = new System.Windows.Forms.Button();
            this.text_path = new System.Windows.Forms.TextBox();
            this.lab_value = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lab_msg
            // 
            this.lab_msg.Location = new System.Drawing.Point(13, 9);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(623, 61);
            this.lab_msg.TabIndex = 25;
            this.lab_msg.Tag = "";
            this.lab_msg.Text = "Locating {0} in the following folder...";
            this.lab_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.Color.White;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Location = new System.Drawing.Point(556, 164);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 29);
            this.btn_Cancel.TabIndex = 24;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_choice
            // 
            this.btn_choice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_choice.Location = new System.Drawing.Point(644, 82);
            this.btn_choice.Name = "btn_choice";
            this.btn_choice.Size = new System.Drawing.Size(27, 26);
            this.btn_choice.TabIndex = 22;
            this.btn_choice.Text = "...";
            this.btn_choice.UseVisualStyleBackColor = true;
            this.btn_choice.Click += new System.EventHandler(this.btn_choice_Click);
            // 
            // btn_find
            // 
            this.btn_find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_find.BackColor = System.Drawing.Color.White;
            this.btn_find.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_find.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_find.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_find.Location = new System.Drawing.Point(457, 164);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(80, 29);
            this.btn_find.TabIndex = 23;
            this.btn_find.Tag = "btnFind";
            this.btn_find.Text = "Find";
            this.btn_find.UseVisualStyleBackColor = false;
            this.btn_find.Click += new System.EventHandler(this.btn_find_Click);
            // 
            // text_path
            // 
            this.text_path.BackColor = System.Drawing.Color.White;
            this.text_path.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text_path.ForeColor = System.Drawing.Color.Black;
            this.text_path.Location = new System.Drawing.Point(15, 82);
            this.text_path.Name = "text_path";
            this.text_path.ReadOnly = true;
            this.text_path.Size = new System.Drawing.Size(620, 23);
            this.text_path.TabIndex = 21;
            this.text_path.TabStop = false;
            this.text_path.Tag = "";
            // 
            // lab_value
            // 
            this.lab_value.AutoSize = true;
            this.lab_value.Location = new System.Drawing.Point(645, 130);
            this.lab_value.Name = "lab_value";
            this.lab_value.Size = new System.Drawing.Size(26, 17);
            this.lab_value.TabIndex = 27;
            this.lab_value.Text = "0%";
            this.lab_value.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Gold;
            this.progressBar.Location = new System.Drawing.Point(15, 127);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(620, 20);
            this.progressBar.TabIndex = 26;
            this.progressBar.Visible = false;
            // 
            // CheckDocumentReuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(681, 205);
            this.Controls.Add(this.lab_value);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_choice);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this.text_path);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckDocumentReuse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "labFindDoc";
            this.Text = "Locate the cross-referenced document";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckDocumentReuse_FormClosing);
            this.Load += new System.EventHandler(this.CheckDocumentReuse_Load);
            this.Shown += new System.EventHandler(this.CheckDocumentReuse_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_msg;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_choice;
        private System.Windows.Forms.Button btn_find;
        private System.Windows.Forms.TextBox text_path;
        private System.Windows.Forms.Label lab_value;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
