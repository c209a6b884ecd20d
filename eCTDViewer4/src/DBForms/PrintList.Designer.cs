namespace eCTDViewer4.DBForms
{
    partial class PrintList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintList));
            this.lab_PrinterName = new System.Windows.Forms.Label();
            this.lv_PrintList = new eCTDViewer4.DBControls.DBListView();
            this.ch_check = new System.Windows.Forms.ColumnHeader();
            this.ch_Sequence = new System.Windows.Forms.ColumnHeader();
            this.ch_DocTitle = new System.Windows.Forms.ColumnHeader();
            this.ch_FileSize = new System.Windows.Forms.ColumnHeader();
            this.ch_Pages = new System.Windows.Forms.ColumnHeader();
            this.ch_FilePath = new System.Windows.Forms.ColumnHeader();
            this.cms_NodeTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_print = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btn_PrintSetup = new System.Windows.Forms.Button();
            this.lab_Printer = new System.Windows.Forms.Label();
            this.btn_Print = new System.Windows.Forms.Button();
            this.lab_documents = new System.Windows.Forms.Label();
            this.ckb_all = new System.Windows.Forms.CheckBox();
            this.lab_noData = new System.Windows.Forms.Label();
            this.cms_NodeTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_PrinterName
            // 
            this.lab_PrinterName.AutoSize = true;
            this.lab_PrinterName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_PrinterName.Location = new System.Drawing.Point(14, 14);
            this.lab_PrinterName.Name = "lab_PrinterName";
            this.lab_PrinterName.Size = new System.Drawing.Size(85, 17);
            this.lab_PrinterName.TabIndex = 0;
            this.lab_PrinterName.Tag = "lblPrintertitle";
            this.lab_PrinterName.Text = "Printer Name";
            // 
            // lv_PrintList
            // 
            this.lv_PrintList.AllowDrop = true;
            this.lv_PrintList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_PrintList.CheckBoxes = true;
            this.lv_PrintList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_check,
            this.ch_Sequence,
            this.ch_DocTitle,
            this.ch_FileSize,
            this.ch_Pages,
            this.ch_FilePath});
            this.lv_PrintList.ContextMenuStrip = this.cms_NodeTitle;
            this.lv_PrintList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_PrintList.FullRowSelect = true;
            this.lv_PrintList.GridLines = true;
            this.lv_PrintList.HideSelection = false;
            this.lv_PrintList.Location = new System.Drawing.Point(12, 62);
            this.lv_PrintList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_PrintList.MultiSelect = false;
            this.lv_PrintList.Name = "lv_PrintList";
            this.lv_PrintList.OwnerDraw = true;
            this.lv_PrintList.ShowItemToolTips = true;
            this.lv_PrintList.Size = new System.Drawing.Size(1048, 399);
            this.lv_PrintList.TabIndex = 2;
            this.lv_PrintList.Tag = "lvPrintList";
            this.lv_PrintList.UseCompatibleStateImageBehavior = false;
            this.lv_PrintList.View = System.Windows.Forms.View.Details;
            this.lv_PrintList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_PrintList_ColumnClick);
            this.lv_PrintList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_PrintList_DrawColumnHeader);
            this.lv_PrintList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_PrintList_DrawSubItem);
            this.lv_PrintList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_PrintList_ItemChecked);
            this.lv_PrintList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lv_PrintList_ItemDrag);
            this.lv_PrintList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lv_PrintList_DragDrop);
            this.lv_PrintList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lv_PrintList_DragEnter);
            this.lv_PrintList.DragOver += new System.Windows.Forms.DragEventHandler(this.lv_PrintList_DragOver);
            this.lv_PrintList.DragLeave += new System.EventHandler(this.lv_PrintList_DragLeave);
            // 
            // ch_check
            // 
            this.ch_check.Text = "";
            this.ch_check.Width = 35;
            // 
            // ch_Sequence
            // 
            this.ch_Sequence.Text = "Sequence";
            this.ch_Sequence.Width = 98;
            // 
            // ch_DocTitle
            // 
            this.ch_DocTitle.Text = "Document Title";
            this.ch_DocTitle.Width = 373;
            // 
            // ch_FileSize
            // 
            this.ch_FileSize.Text = "File Size";
            this.ch_FileSize.Width = 98;
            // 
            // ch_Pages
            // 
            this.ch_Pages.Text = "Pages";
            this.ch_Pages.Width = 85;
            // 
            // ch_FilePath
            // 
            this.ch_FilePath.Tag = "";
            this.ch_FilePath.Text = "File Location";
            this.ch_FilePath.Width = 649;
            // 
            // cms_NodeTitle
            // 
            this.cms_NodeTitle.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_NodeTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_print,
            this.tsm_remove});
            this.cms_NodeTitle.Name = "contextMenuStrip1";
            this.cms_NodeTitle.Size = new System.Drawing.Size(124, 48);
            // 
            // tsm_print
            // 
            this.tsm_print.Name = "tsm_print";
            this.tsm_print.Size = new System.Drawing.Size(123, 22);
            this.tsm_print.Tag = "Print1";
            this.tsm_print.Text = "Print";
            this.tsm_print.Click += new System.EventHandler(this.tsm_print_Click);
            // 
            // tsm_remove
            // 
            this.tsm_remove.Name = "tsm_remove";
            this.tsm_remove.Size = new System.Drawing.Size(123, 22);
            this.tsm_remove.Tag = "Remove1";
            this.tsm_remove.Text = "Remove";
            this.tsm_remove.Click += new System.EventHandler(this.tsm_remove_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.Location = new System.Drawing.Point(966, 468);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(95, 29);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Tag = "btnClose";
            this.btn_Close.Text = "&Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnDel.Enabled = false;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.Location = new System.Drawing.Point(12, 468);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(100, 29);
            this.btnDel.TabIndex = 3;
            this.btnDel.Tag = "Remove1";
            this.btnDel.Text = "Remove";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btn_PrintSetup
            // 
            this.btn_PrintSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PrintSetup.AutoSize = true;
            this.btn_PrintSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_PrintSetup.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_PrintSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PrintSetup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PrintSetup.Location = new System.Drawing.Point(931, 13);
            this.btn_PrintSetup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_PrintSetup.Name = "btn_PrintSetup";
            this.btn_PrintSetup.Size = new System.Drawing.Size(130, 29);
            this.btn_PrintSetup.TabIndex = 0;
            this.btn_PrintSetup.Tag = "btnPrintSetup";
            this.btn_PrintSetup.Text = "Printer S&ettings ";
            this.btn_PrintSetup.UseVisualStyleBackColor = false;
            this.btn_PrintSetup.Click += new System.EventHandler(this.btn_PrintSetup_Click);
            // 
            // lab_Printer
            // 
            this.lab_Printer.AutoSize = true;
            this.lab_Printer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Printer.Location = new System.Drawing.Point(105, 13);
            this.lab_Printer.Name = "lab_Printer";
            this.lab_Printer.Size = new System.Drawing.Size(48, 17);
            this.lab_Printer.TabIndex = 13;
            this.lab_Printer.Text = "          ";
            // 
            // btn_Print
            // 
            this.btn_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Print.AutoSize = true;
            this.btn_Print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btn_Print.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Print.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Print.Image = global::eCTDViewer4.Properties.Resources.print_2;
            this.btn_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Print.Location = new System.Drawing.Point(862, 468);
            this.btn_Print.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(95, 29);
            this.btn_Print.TabIndex = 4;
            this.btn_Print.Tag = "Print1";
            this.btn_Print.Text = "Print";
            this.btn_Print.UseVisualStyleBackColor = false;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // lab_documents
            // 
            this.lab_documents.AutoSize = true;
            this.lab_documents.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_documents.Location = new System.Drawing.Point(14, 41);
            this.lab_documents.Name = "lab_documents";
            this.lab_documents.Size = new System.Drawing.Size(176, 17);
            this.lab_documents.TabIndex = 14;
            this.lab_documents.Tag = "";
            this.lab_documents.Text = "[0] Document(s) in the queue";
            // 
            // ckb_all
            // 
            this.ckb_all.AutoSize = true;
            this.ckb_all.Location = new System.Drawing.Point(18, 68);
            this.ckb_all.Name = "ckb_all";
            this.ckb_all.Size = new System.Drawing.Size(15, 14);
            this.ckb_all.TabIndex = 1;
            this.ckb_all.UseVisualStyleBackColor = true;
            this.ckb_all.CheckedChanged += new System.EventHandler(this.ckb_all_CheckedChanged);
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(21, 101);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(1028, 356);
            this.lab_noData.TabIndex = 22;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrintList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1071, 504);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.ckb_all);
            this.Controls.Add(this.lab_documents);
            this.Controls.Add(this.lab_Printer);
            this.Controls.Add(this.btn_PrintSetup);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lv_PrintList);
            this.Controls.Add(this.lab_PrinterName);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "PrintList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmPrintList";
            this.Text = "Print Job";
            this.Load += new System.EventHandler(this.PrintList_Load);
            this.Resize += new System.EventHandler(this.PrintList_Resize);
            this.cms_NodeTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lab_PrinterName;
        private eCTDViewer4.DBControls.DBListView lv_PrintList;
        private System.Windows.Forms.ColumnHeader ch_Sequence;
        private System.Windows.Forms.ColumnHeader ch_DocTitle;
        private System.Windows.Forms.ColumnHeader ch_FilePath;
        private System.Windows.Forms.ColumnHeader ch_FileSize;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btn_PrintSetup;
        private System.Windows.Forms.ColumnHeader ch_Pages;
        private System.Windows.Forms.Label lab_Printer;
        private System.Windows.Forms.ContextMenuStrip cms_NodeTitle;
        private System.Windows.Forms.ToolStripMenuItem tsm_print;
        private System.Windows.Forms.ToolStripMenuItem tsm_remove;
        private System.Windows.Forms.Label lab_documents;
        private System.Windows.Forms.ColumnHeader ch_check;
        private System.Windows.Forms.CheckBox ckb_all;
        private System.Windows.Forms.Label lab_noData;
    }
}
