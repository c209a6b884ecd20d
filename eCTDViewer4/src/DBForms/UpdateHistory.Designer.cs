namespace eCTDViewer4.DBForms
{
    partial class UpdateHistory
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox gb_title;
        private System.Windows.Forms.GroupBox gb_keyword;
        private System.Windows.Forms.GroupBox gb_language;
        private System.Windows.Forms.ListView lv_docTitle;
        private System.Windows.Forms.ColumnHeader ch_doc_seq;
        private System.Windows.Forms.ColumnHeader ch_title;
        private System.Windows.Forms.ListView lv_keyword;
        private System.Windows.Forms.ColumnHeader ch_key_seq;
        private System.Windows.Forms.ColumnHeader ch_value;
        private System.Windows.Forms.ListView lv_language;
        private System.Windows.Forms.ColumnHeader ch_lang_seq;
        private System.Windows.Forms.ColumnHeader ch_language;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ColumnHeader ch_Attribute;
        private System.Windows.Forms.ContextMenuStrip cms_tool;
        private System.Windows.Forms.ToolStripMenuItem tsm_copy;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateHistory));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_title = new System.Windows.Forms.GroupBox();
            this.lv_docTitle = new System.Windows.Forms.ListView();
            this.ch_doc_seq = new System.Windows.Forms.ColumnHeader();
            this.ch_title = new System.Windows.Forms.ColumnHeader();
            this.cms_tool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_keyword = new System.Windows.Forms.GroupBox();
            this.lv_keyword = new System.Windows.Forms.ListView();
            this.ch_key_seq = new System.Windows.Forms.ColumnHeader();
            this.ch_Attribute = new System.Windows.Forms.ColumnHeader();
            this.ch_value = new System.Windows.Forms.ColumnHeader();
            this.gb_language = new System.Windows.Forms.GroupBox();
            this.lv_language = new System.Windows.Forms.ListView();
            this.ch_lang_seq = new System.Windows.Forms.ColumnHeader();
            this.ch_language = new System.Windows.Forms.ColumnHeader();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.gb_title.SuspendLayout();
            this.cms_tool.SuspendLayout();
            this.gb_keyword.SuspendLayout();
            this.gb_language.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.gb_title);
            this.flowLayoutPanel1.Controls.Add(this.gb_keyword);
            this.flowLayoutPanel1.Controls.Add(this.gb_language);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(745, 572);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // gb_title
            // 
            this.gb_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_title.Controls.Add(this.lv_docTitle);
            this.gb_title.Location = new System.Drawing.Point(3, 3);
            this.gb_title.Name = "gb_title";
            this.gb_title.Size = new System.Drawing.Size(735, 185);
            this.gb_title.TabIndex = 0;
            this.gb_title.TabStop = false;
            this.gb_title.Tag = "msg.mainunit.upper.title";
            this.gb_title.Text = "Document Title";
            this.gb_title.Visible = false;
            // 
            // lv_docTitle
            // 
            this.lv_docTitle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_doc_seq,
            this.ch_title});
            this.lv_docTitle.ContextMenuStrip = this.cms_tool;
            this.lv_docTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_docTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_docTitle.FullRowSelect = true;
            this.lv_docTitle.GridLines = true;
            this.lv_docTitle.HideSelection = false;
            this.lv_docTitle.Location = new System.Drawing.Point(3, 19);
            this.lv_docTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_docTitle.Name = "lv_docTitle";
            this.lv_docTitle.OwnerDraw = true;
            this.lv_docTitle.ShowItemToolTips = true;
            this.lv_docTitle.Size = new System.Drawing.Size(729, 163);
            this.lv_docTitle.TabIndex = 1;
            this.lv_docTitle.Tag = "lvDocumentTitle";
            this.lv_docTitle.UseCompatibleStateImageBehavior = false;
            this.lv_docTitle.View = System.Windows.Forms.View.Details;
            this.lv_docTitle.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_docTitle_ColumnClick);
            this.lv_docTitle.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_docTitle_DrawColumnHeader);
            this.lv_docTitle.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_docTitle_DrawSubItem);
            // 
            // ch_doc_seq
            // 
            this.ch_doc_seq.Text = "Sequence";
            this.ch_doc_seq.Width = 94;
            // 
            // ch_title
            // 
            this.ch_title.Tag = "";
            this.ch_title.Text = "Title";
            this.ch_title.Width = 625;
            // 
            // cms_tool
            // 
            this.cms_tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_copy});
            this.cms_tool.Name = "cms_tool";
            this.cms_tool.Size = new System.Drawing.Size(107, 26);
            this.cms_tool.Opening += new System.ComponentModel.CancelEventHandler(this.cms_tool_Opening);
            // 
            // tsm_copy
            // 
            this.tsm_copy.Image = global::eCTDViewer4.Properties.Resources.copyLink;
            this.tsm_copy.Name = "tsm_copy";
            this.tsm_copy.Size = new System.Drawing.Size(106, 22);
            this.tsm_copy.Tag = "btnCopyClipboard";
            this.tsm_copy.Text = "Copy";
            // 
            // gb_keyword
            // 
            this.gb_keyword.Controls.Add(this.lv_keyword);
            this.gb_keyword.Location = new System.Drawing.Point(3, 194);
            this.gb_keyword.Name = "gb_keyword";
            this.gb_keyword.Size = new System.Drawing.Size(732, 185);
            this.gb_keyword.TabIndex = 1;
            this.gb_keyword.TabStop = false;
            this.gb_keyword.Tag = "strKeyword";
            this.gb_keyword.Text = "Keywords";
            this.gb_keyword.Visible = false;
            // 
            // lv_keyword
            // 
            this.lv_keyword.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_key_seq,
            this.ch_Attribute,
            this.ch_value});
            this.lv_keyword.ContextMenuStrip = this.cms_tool;
            this.lv_keyword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_keyword.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_keyword.FullRowSelect = true;
            this.lv_keyword.GridLines = true;
            this.lv_keyword.HideSelection = false;
            this.lv_keyword.Location = new System.Drawing.Point(3, 19);
            this.lv_keyword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_keyword.Name = "lv_keyword";
            this.lv_keyword.OwnerDraw = true;
            this.lv_keyword.ShowItemToolTips = true;
            this.lv_keyword.Size = new System.Drawing.Size(726, 163);
            this.lv_keyword.TabIndex = 2;
            this.lv_keyword.Tag = "lvKeywords";
            this.lv_keyword.UseCompatibleStateImageBehavior = false;
            this.lv_keyword.View = System.Windows.Forms.View.Details;
            this.lv_keyword.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_docTitle_ColumnClick);
            this.lv_keyword.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_docTitle_DrawColumnHeader);
            this.lv_keyword.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_docTitle_DrawSubItem);
            // 
            // ch_key_seq
            // 
            this.ch_key_seq.Text = "Sequence";
            this.ch_key_seq.Width = 96;
            // 
            // ch_Attribute
            // 
            this.ch_Attribute.Text = "Attribute";
            this.ch_Attribute.Width = 150;
            // 
            // ch_value
            // 
            this.ch_value.Tag = "";
            this.ch_value.Text = "Value";
            this.ch_value.Width = 470;
            // 
            // gb_language
            // 
            this.gb_language.Controls.Add(this.lv_language);
            this.gb_language.Location = new System.Drawing.Point(3, 385);
            this.gb_language.Name = "gb_language";
            this.gb_language.Size = new System.Drawing.Size(729, 185);
            this.gb_language.TabIndex = 2;
            this.gb_language.TabStop = false;
            this.gb_language.Tag = "GBLanguages";
            this.gb_language.Text = "Languages";
            this.gb_language.Visible = false;
            // 
            // lv_language
            // 
            this.lv_language.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_lang_seq,
            this.ch_language});
            this.lv_language.ContextMenuStrip = this.cms_tool;
            this.lv_language.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_language.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_language.FullRowSelect = true;
            this.lv_language.GridLines = true;
            this.lv_language.HideSelection = false;
            this.lv_language.Location = new System.Drawing.Point(3, 19);
            this.lv_language.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_language.Name = "lv_language";
            this.lv_language.OwnerDraw = true;
            this.lv_language.ShowItemToolTips = true;
            this.lv_language.Size = new System.Drawing.Size(723, 163);
            this.lv_language.TabIndex = 3;
            this.lv_language.Tag = "lvLanguages";
            this.lv_language.UseCompatibleStateImageBehavior = false;
            this.lv_language.View = System.Windows.Forms.View.Details;
            this.lv_language.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_docTitle_ColumnClick);
            this.lv_language.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_docTitle_DrawColumnHeader);
            this.lv_language.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_docTitle_DrawSubItem);
            // 
            // ch_lang_seq
            // 
            this.ch_lang_seq.Text = "Sequence";
            this.ch_lang_seq.Width = 98;
            // 
            // ch_language
            // 
            this.ch_language.Tag = "";
            this.ch_language.Text = "Language";
            this.ch_language.Width = 617;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(658, 584);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // UpdateHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 619);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "btnUpdateHistory";
            this.Text = "Update History";
            this.Load += new System.EventHandler(this.UpdateHistory_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gb_title.ResumeLayout(false);
            this.cms_tool.ResumeLayout(false);
            this.gb_keyword.ResumeLayout(false);
            this.gb_language.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
