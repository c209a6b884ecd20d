namespace eCTDViewer4.HomePage
{
    partial class DBCatalogsList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pl_title = new System.Windows.Forms.Panel();
            this.pl_listInfo = new System.Windows.Forms.Panel();
            this.cms_catalog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_catalog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl_title
            // 
            this.pl_title.AutoScroll = true;
            this.pl_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pl_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_title.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pl_title.Location = new System.Drawing.Point(0, 0);
            this.pl_title.Margin = new System.Windows.Forms.Padding(4);
            this.pl_title.Name = "pl_title";
            this.pl_title.Size = new System.Drawing.Size(729, 36);
            this.pl_title.TabIndex = 0;
            // 
            // pl_listInfo
            // 
            this.pl_listInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_listInfo.Location = new System.Drawing.Point(0, 36);
            this.pl_listInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pl_listInfo.Name = "pl_listInfo";
            this.pl_listInfo.Size = new System.Drawing.Size(729, 319);
            this.pl_listInfo.TabIndex = 1;
            // 
            // cms_catalog
            // 
            this.cms_catalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_refresh,
            this.tsm_setting,
            this.tsm_delete});
            this.cms_catalog.Name = "cms_catalog";
            this.cms_catalog.Size = new System.Drawing.Size(123, 70);
            this.cms_catalog.Opening += new System.ComponentModel.CancelEventHandler(this.cms_catalog_Opening);
            // 
            // tsm_refresh
            // 
            this.tsm_refresh.Image = global::eCTDViewer4.Properties.Resources.btn_refresh;
            this.tsm_refresh.Name = "tsm_refresh";
            this.tsm_refresh.Size = new System.Drawing.Size(180, 22);
            this.tsm_refresh.Tag = "btnRefresh";
            this.tsm_refresh.Text = "Refresh";
            this.tsm_refresh.Click += new System.EventHandler(this.tsm_refresh_Click);
            // 
            // tsm_setting
            // 
            this.tsm_setting.Image = global::eCTDViewer4.Properties.Resources.option_new;
            this.tsm_setting.Name = "tsm_setting";
            this.tsm_setting.Size = new System.Drawing.Size(180, 22);
            this.tsm_setting.Tag = "FrmConfig";
            this.tsm_setting.Text = "Settings";
            this.tsm_setting.Click += new System.EventHandler(this.tsm_setting_Click);
            // 
            // tsm_delete
            // 
            this.tsm_delete.Image = global::eCTDViewer4.Properties.Resources.close_red;
            this.tsm_delete.Name = "tsm_delete";
            this.tsm_delete.Size = new System.Drawing.Size(180, 22);
            this.tsm_delete.Tag = "tbtnDelete";
            this.tsm_delete.Text = "Delete";
            this.tsm_delete.Click += new System.EventHandler(this.tsm_delete_Click);
            // 
            // DBCatalogsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pl_listInfo);
            this.Controls.Add(this.pl_title);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBCatalogsList";
            this.Size = new System.Drawing.Size(729, 355);
            this.Load += new System.EventHandler(this.DBCatalogsList_Load);
            this.cms_catalog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pl_title;
        private System.Windows.Forms.ContextMenuStrip cms_catalog;
        private System.Windows.Forms.ToolStripMenuItem tsm_delete;
        private System.Windows.Forms.ToolStripMenuItem tsm_setting;
        private System.Windows.Forms.ToolStripMenuItem tsm_refresh;
        private System.Windows.Forms.Panel pl_listInfo;
    }
}
