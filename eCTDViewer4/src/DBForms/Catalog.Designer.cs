namespace eCTDViewer4.DBForms
{
    partial class Catalog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Catalog));
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_create = new System.Windows.Forms.Button();
            this.gb_catalog = new System.Windows.Forms.GroupBox();
            this.btn_edit = new System.Windows.Forms.Button();
            this.ckb_all = new System.Windows.Forms.CheckBox();
            this.lv_autoDiscover = new eCTDViewer4.DBControls.DBListView();
            this.ch_refersh = new System.Windows.Forms.ColumnHeader();
            this.ch_discoverName = new System.Windows.Forms.ColumnHeader();
            this.ch_discoverPath = new System.Windows.Forms.ColumnHeader();
            this.ch_time = new System.Windows.Forms.ColumnHeader();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.ckb_autoRefresh = new System.Windows.Forms.CheckBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lab_msg = new System.Windows.Forms.Label();
            this.gb_catalog.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_delete
            // 
            this.btn_delete.BackColor = System.Drawing.Color.White;
            this.btn_delete.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_delete.Location = new System.Drawing.Point(760, 267);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(80, 26);
            this.btn_delete.TabIndex = 5;
            this.btn_delete.Tag = "tbtnDelete";
            this.btn_delete.Text = "delete";
            this.btn_delete.UseVisualStyleBackColor = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_create
            // 
            this.btn_create.BackColor = System.Drawing.Color.White;
            this.btn_create.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_create.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_create.Location = new System.Drawing.Point(447, 268);
            this.btn_create.Name = "btn_create";
            this.btn_create.Size = new System.Drawing.Size(80, 26);
            this.btn_create.TabIndex = 4;
            this.btn_create.Tag = "btnAddDiscover";
            this.btn_create.Text = "Create";
            this.btn_create.UseVisualStyleBackColor = false;
            this.btn_create.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // gb_catalog
            // 
            this.gb_catalog.Controls.Add(this.btn_edit);
            this.gb_catalog.Controls.Add(this.ckb_all);
            this.gb_catalog.Controls.Add(this.lv_autoDiscover);
            this.gb_catalog.Controls.Add(this.btn_refresh);
            this.gb_catalog.Controls.Add(this.btn_create);
            this.gb_catalog.Controls.Add(this.btn_delete);
            this.gb_catalog.Location = new System.Drawing.Point(12, 58);
            this.gb_catalog.Name = "gb_catalog";
            this.gb_catalog.Size = new System.Drawing.Size(846, 303);
            this.gb_catalog.TabIndex = 21;
            this.gb_catalog.TabStop = false;
            this.gb_catalog.Tag = "gbCatalog";
            this.gb_catalog.Text = "Catalog";
            // 
            // btn_edit
            // 
            this.btn_edit.BackColor = System.Drawing.Color.White;
            this.btn_edit.Enabled = false;
            this.btn_edit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_edit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_edit.Location = new System.Drawing.Point(549, 268);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(80, 26);
            this.btn_edit.TabIndex = 24;
            this.btn_edit.Tag = "tbtnEdit";
            this.btn_edit.Text = "Edit";
            this.btn_edit.UseVisualStyleBackColor = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // ckb_all
            // 
            this.ckb_all.AutoSize = true;
            this.ckb_all.Location = new System.Drawing.Point(13, 27);
            this.ckb_all.Name = "ckb_all";
            this.ckb_all.Size = new System.Drawing.Size(15, 14);
            this.ckb_all.TabIndex = 23;
            this.ckb_all.UseVisualStyleBackColor = true;
            this.ckb_all.CheckedChanged += new System.EventHandler(this.ckb_all_CheckedChanged);
            // 
            // lv_autoDiscover
            // 
            this.lv_autoDiscover.CheckBoxes = true;
            this.lv_autoDiscover.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_refersh,
            this.ch_discoverName,
            this.ch_discoverPath,
            this.ch_time});
            this.lv_autoDiscover.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_autoDiscover.FullRowSelect = true;
            this.lv_autoDiscover.GridLines = true;
            this.lv_autoDiscover.HideSelection = false;
            this.lv_autoDiscover.Location = new System.Drawing.Point(6, 21);
            this.lv_autoDiscover.Name = "lv_autoDiscover";
            this.lv_autoDiscover.OwnerDraw = true;
            this.lv_autoDiscover.ShowItemToolTips = true;
            this.lv_autoDiscover.Size = new System.Drawing.Size(834, 240);
            this.lv_autoDiscover.TabIndex = 22;
            this.lv_autoDiscover.Tag = "lvDiscoverList";
            this.lv_autoDiscover.UseCompatibleStateImageBehavior = false;
            this.lv_autoDiscover.View = System.Windows.Forms.View.Details;
            this.lv_autoDiscover.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_autoDiscover_ColumnClick);
            this.lv_autoDiscover.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_autoDiscover_DrawColumnHeader);
            this.lv_autoDiscover.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_autoDiscover_DrawSubItem);
            this.lv_autoDiscover.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_autoDiscover_ItemChecked);
            // 
            // ch_refersh
            // 
            this.ch_refersh.Text = "";
            this.ch_refersh.Width = 35;
            // 
            // ch_discoverName
            // 
            this.ch_discoverName.Text = "Catalog   Name";
            this.ch_discoverName.Width = 193;
            // 
            // ch_discoverPath
            // 
            this.ch_discoverPath.Text = "File Path";
            this.ch_discoverPath.Width = 411;
            // 
            // ch_time
            // 
            this.ch_time.Text = "Last Update";
            this.ch_time.Width = 200;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.White;
            this.btn_refresh.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_refresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_refresh.Location = new System.Drawing.Point(658, 268);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(80, 26);
            this.btn_refresh.TabIndex = 16;
            this.btn_refresh.Tag = "btnRefresh";
            this.btn_refresh.Text = "Refresh";
            this.btn_refresh.UseVisualStyleBackColor = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // ckb_autoRefresh
            // 
            this.ckb_autoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckb_autoRefresh.AutoSize = true;
            this.ckb_autoRefresh.Location = new System.Drawing.Point(18, 372);
            this.ckb_autoRefresh.Name = "ckb_autoRefresh";
            this.ckb_autoRefresh.Size = new System.Drawing.Size(295, 21);
            this.ckb_autoRefresh.TabIndex = 23;
            this.ckb_autoRefresh.Tag = "CatalogRefresh";
            this.ckb_autoRefresh.Text = "Auto refresh all catalogs when program starts";
            this.ckb_autoRefresh.UseVisualStyleBackColor = true;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.White;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.Location = new System.Drawing.Point(772, 368);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 26);
            this.btn_Close.TabIndex = 22;
            this.btn_Close.Tag = "btnClose";
            this.btn_Close.Text = "&Close";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lab_msg
            // 
            this.lab_msg.Location = new System.Drawing.Point(15, 9);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(843, 46);
            this.lab_msg.TabIndex = 24;
            this.lab_msg.Tag = "labGuide";
            this.lab_msg.Text = "Discover all eCTD submissions on your local drive or a network drive for quicker access. This step is essential to detect grouped submissions you may have.";
            // 
            // Catalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(864, 401);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.ckb_autoRefresh);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.gb_catalog);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Catalog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "appCatalog";
            this.Text = "Application Catalogs";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Catalog_FormClosed);
            this.Load += new System.EventHandler(this.Discover_Load);
            this.Shown += new System.EventHandler(this.Catalog_Shown);
            this.gb_catalog.ResumeLayout(false);
            this.gb_catalog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_create;
        private System.Windows.Forms.GroupBox gb_catalog;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_refresh;
        private eCTDViewer4.DBControls.DBListView lv_autoDiscover;
        private System.Windows.Forms.ColumnHeader ch_refersh;
        private System.Windows.Forms.ColumnHeader ch_discoverName;
        private System.Windows.Forms.ColumnHeader ch_discoverPath;
        private System.Windows.Forms.CheckBox ckb_autoRefresh;
        private System.Windows.Forms.ColumnHeader ch_time;
        private System.Windows.Forms.CheckBox ckb_all;
        private System.Windows.Forms.Button btn_edit;
        private System.Windows.Forms.Label lab_msg;
    }
}
