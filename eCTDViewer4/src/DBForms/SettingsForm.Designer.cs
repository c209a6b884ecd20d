namespace eCTDViewer4.DBForms
{
    using eCTDViewer4.DBCommon;
    using System.Windows.Forms;
    using eCTDViewer4.DBControls;
    using System;
    using eCTDViewer4.DBSettingsForm;

    partial class SettingsForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lab_line = new System.Windows.Forms.Label();
            this.lab_underLine = new System.Windows.Forms.Label();
            this.pl_info = new DBPanel();
            this.pl_left = new DBPanel();
            this.lab_Log = new System.Windows.Forms.Label();
            this.lab_PDFWindow = new System.Windows.Forms.Label();
            this.lab_Ordering = new System.Windows.Forms.Label();
            this.lab_Bookmarks = new System.Windows.Forms.Label();
            this.lab_Display = new System.Windows.Forms.Label();
            this.lab_Language = new System.Windows.Forms.Label();
            this.pl_left.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_OK.Location = new System.Drawing.Point(640, 612);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(2);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(93, 29);
            this.btn_OK.TabIndex = 100;
            this.btn_OK.Tag = "btnOK";
            this.btn_OK.Text = "&OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_Cancel.Location = new System.Drawing.Point(739, 611);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(93, 29);
            this.btn_Cancel.TabIndex = 101;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lab_line
            // 
            this.lab_line.BackColor = System.Drawing.Color.Silver;
            this.lab_line.Location = new System.Drawing.Point(148, 1);
            this.lab_line.Name = "lab_line";
            this.lab_line.Size = new System.Drawing.Size(1, 611);
            this.lab_line.TabIndex = 9;
            // 
            // lab_underLine
            // 
            this.lab_underLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.lab_underLine.Location = new System.Drawing.Point(144, 1);
            this.lab_underLine.Name = "lab_underLine";
            this.lab_underLine.Size = new System.Drawing.Size(3, 35);
            this.lab_underLine.TabIndex = 10;
            // 
            // pl_info
            // 
            this.pl_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pl_info.Location = new System.Drawing.Point(152, 0);
            this.pl_info.Name = "pl_info";
            this.pl_info.Size = new System.Drawing.Size(690, 601);
            this.pl_info.TabIndex = 5;
            // 
            // pl_left
            // 
            this.pl_left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pl_left.Controls.Add(this.lab_Log);
            this.pl_left.Controls.Add(this.lab_PDFWindow);
            this.pl_left.Controls.Add(this.lab_Ordering);
            this.pl_left.Controls.Add(this.lab_Bookmarks);
            this.pl_left.Controls.Add(this.lab_Display);
            this.pl_left.Controls.Add(this.lab_Language);
            this.pl_left.Location = new System.Drawing.Point(1, 0);
            this.pl_left.Name = "pl_left";
            this.pl_left.Size = new System.Drawing.Size(140, 601);
            this.pl_left.TabIndex = 4;
            // 
            // lab_Log
            // 
            this.lab_Log.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Log.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Log.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_Log.Location = new System.Drawing.Point(0, 225);
            this.lab_Log.Name = "lab_Log";
            this.lab_Log.Size = new System.Drawing.Size(140, 45);
            this.lab_Log.TabIndex = 5;
            this.lab_Log.Tag = "tsLogger";
            this.lab_Log.Text = "System Log";
            this.lab_Log.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Log.Click += new System.EventHandler(this.lab_Log_Click);
            this.lab_Log.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_Log.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lab_PDFWindow
            // 
            this.lab_PDFWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_PDFWindow.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_PDFWindow.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_PDFWindow.Location = new System.Drawing.Point(0, 180);
            this.lab_PDFWindow.Name = "lab_PDFWindow";
            this.lab_PDFWindow.Size = new System.Drawing.Size(140, 45);
            this.lab_PDFWindow.TabIndex = 4;
            this.lab_PDFWindow.Tag = "tsPDF";
            this.lab_PDFWindow.Text = "PDF Window";
            this.lab_PDFWindow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_PDFWindow.Click += new System.EventHandler(this.lab_PDFWindow_Click);
            this.lab_PDFWindow.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_PDFWindow.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lab_Ordering
            // 
            this.lab_Ordering.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Ordering.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Ordering.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_Ordering.Location = new System.Drawing.Point(0, 135);
            this.lab_Ordering.Name = "lab_Ordering";
            this.lab_Ordering.Size = new System.Drawing.Size(140, 45);
            this.lab_Ordering.TabIndex = 3;
            this.lab_Ordering.Tag = "tsOrdering";
            this.lab_Ordering.Text = "Ordering";
            this.lab_Ordering.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Ordering.Click += new System.EventHandler(this.lab_Ordering_Click);
            this.lab_Ordering.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_Ordering.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lab_Bookmarks
            // 
            this.lab_Bookmarks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Bookmarks.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Bookmarks.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_Bookmarks.Location = new System.Drawing.Point(0, 90);
            this.lab_Bookmarks.Name = "lab_Bookmarks";
            this.lab_Bookmarks.Size = new System.Drawing.Size(140, 45);
            this.lab_Bookmarks.TabIndex = 2;
            this.lab_Bookmarks.Tag = "gbBriefCase";
            this.lab_Bookmarks.Text = "Bookmarks";
            this.lab_Bookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Bookmarks.Click += new System.EventHandler(this.lab_Bookmarks_Click);
            this.lab_Bookmarks.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_Bookmarks.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lab_Display
            // 
            this.lab_Display.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Display.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Display.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_Display.Location = new System.Drawing.Point(0, 45);
            this.lab_Display.Name = "lab_Display";
            this.lab_Display.Size = new System.Drawing.Size(140, 45);
            this.lab_Display.TabIndex = 1;
            this.lab_Display.Tag = "tsUsability";
            this.lab_Display.Text = "Display";
            this.lab_Display.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Display.Click += new System.EventHandler(this.lab_Display_Click);
            this.lab_Display.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_Display.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lab_Language
            // 
            this.lab_Language.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Language.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Language.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lab_Language.Location = new System.Drawing.Point(0, 0);
            this.lab_Language.Name = "lab_Language";
            this.lab_Language.Size = new System.Drawing.Size(140, 45);
            this.lab_Language.TabIndex = 0;
            this.lab_Language.Tag = "GBLanguages";
            this.lab_Language.Text = "Languages";
            this.lab_Language.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Language.Click += new System.EventHandler(this.lab_Language_Click);
            this.lab_Language.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lab_Language.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(846, 651);
            this.Controls.Add(this.lab_underLine);
            this.Controls.Add(this.lab_line);
            this.Controls.Add(this.pl_info);
            this.Controls.Add(this.pl_left);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmConfig";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            this.Resize += new System.EventHandler(this.Settings_Resize);
            this.pl_left.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Button btn_OK;
        private Button btn_Cancel;
        private DBPanel pl_left;
        private DBPanel pl_info;
        private Label lab_Language;
        private Label lab_Log;
        private Label lab_PDFWindow;
        private Label lab_Ordering;
        private Label lab_Bookmarks;
        private Label lab_Display;
        private Label lab_line;
        private Label lab_underLine;
    }
}
