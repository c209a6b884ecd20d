namespace eCTDViewer4.HomePage
{
    partial class DBListItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab_region = new System.Windows.Forms.Label();
            this.lab_path = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.cms_AppList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_openNewW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_local_app = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lab_appInfo = new System.Windows.Forms.Label();
            this.lab_des = new System.Windows.Forms.Label();
            this.tsm_open = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_addToF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_removeList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Shortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.pic_pin = new System.Windows.Forms.PictureBox();
            this.pic_region = new System.Windows.Forms.PictureBox();
            this.cms_AppList.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_pin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_region)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_region
            // 
            this.lab_region.BackColor = System.Drawing.Color.Transparent;
            this.lab_region.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_region.Location = new System.Drawing.Point(80, 14);
            this.lab_region.Name = "lab_region";
            this.lab_region.Size = new System.Drawing.Size(45, 19);
            this.lab_region.TabIndex = 1;
            this.lab_region.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_path
            // 
            this.lab_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_path.AutoEllipsis = true;
            this.lab_path.BackColor = System.Drawing.Color.Transparent;
            this.lab_path.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lab_path.Location = new System.Drawing.Point(80, 39);
            this.lab_path.Name = "lab_path";
            this.lab_path.Size = new System.Drawing.Size(437, 19);
            this.lab_path.TabIndex = 5;
            // 
            // lab_time
            // 
            this.lab_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_time.BackColor = System.Drawing.Color.Transparent;
            this.lab_time.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_time.Location = new System.Drawing.Point(547, 28);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(141, 19);
            this.lab_time.TabIndex = 7;
            // 
            // cms_AppList
            // 
            this.cms_AppList.BackColor = System.Drawing.Color.White;
            this.cms_AppList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_AppList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_open,
            this.tsm_openNewW,
            this.tsm_addToF,
            this.tsm_removeList,
            this.tsm_local_app,
            this.tsm_Shortcut});
            this.cms_AppList.Name = "cms_Filter";
            this.cms_AppList.Size = new System.Drawing.Size(243, 160);
            this.cms_AppList.Opening += new System.ComponentModel.CancelEventHandler(this.cms_AppList_Opening);
            // 
            // tsm_openNewW
            // 
            this.tsm_openNewW.BackColor = System.Drawing.Color.Transparent;
            this.tsm_openNewW.Name = "tsm_openNewW";
            this.tsm_openNewW.Size = new System.Drawing.Size(242, 26);
            this.tsm_openNewW.Tag = "miOpenInNewWindow";
            this.tsm_openNewW.Text = "Open in New Window";
            this.tsm_openNewW.Click += new System.EventHandler(this.tsm_openNewW_Click);
            // 
            // tsm_local_app
            // 
            this.tsm_local_app.BackColor = System.Drawing.Color.Transparent;
            this.tsm_local_app.Name = "tsm_local_app";
            this.tsm_local_app.Size = new System.Drawing.Size(242, 26);
            this.tsm_local_app.Tag = "mniLocateInWindowsExplore1";
            this.tsm_local_app.Text = "Locate in Windows Explorer";
            this.tsm_local_app.Click += new System.EventHandler(this.tsm_local_app_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 98F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.Controls.Add(this.lab_appInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_des, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(125, 14);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(386, 20);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // lab_appInfo
            // 
            this.lab_appInfo.AutoEllipsis = true;
            this.lab_appInfo.BackColor = System.Drawing.Color.Transparent;
            this.lab_appInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_appInfo.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_appInfo.Location = new System.Drawing.Point(3, 0);
            this.lab_appInfo.Name = "lab_appInfo";
            this.lab_appInfo.Size = new System.Drawing.Size(372, 20);
            this.lab_appInfo.TabIndex = 1;
            // 
            // lab_des
            // 
            this.lab_des.AutoEllipsis = true;
            this.lab_des.BackColor = System.Drawing.Color.Transparent;
            this.lab_des.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_des.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lab_des.Location = new System.Drawing.Point(381, 0);
            this.lab_des.Name = "lab_des";
            this.lab_des.Size = new System.Drawing.Size(2, 20);
            this.lab_des.TabIndex = 4;
            this.lab_des.Visible = false;
            // 
            // tsm_open
            // 
            this.tsm_open.BackColor = System.Drawing.Color.Transparent;
            this.tsm_open.Image = global::eCTDViewer4.Properties.Resources.openApp;
            this.tsm_open.Name = "tsm_open";
            this.tsm_open.Size = new System.Drawing.Size(242, 26);
            this.tsm_open.Tag = "btnOpenSelect";
            this.tsm_open.Text = "Open";
            this.tsm_open.Click += new System.EventHandler(this.tsm_open_Click);
            // 
            // tsm_addToF
            // 
            this.tsm_addToF.BackColor = System.Drawing.Color.Transparent;
            this.tsm_addToF.Image = global::eCTDViewer4.Properties.Resources.home_pin;
            this.tsm_addToF.Name = "tsm_addToF";
            this.tsm_addToF.Size = new System.Drawing.Size(242, 26);
            this.tsm_addToF.Tag = "btnPin";
            this.tsm_addToF.Text = "Pin";
            this.tsm_addToF.Click += new System.EventHandler(this.tsm_addToF_Click);
            // 
            // tsm_removeList
            // 
            this.tsm_removeList.BackColor = System.Drawing.Color.Transparent;
            this.tsm_removeList.Image = global::eCTDViewer4.Properties.Resources.close_red;
            this.tsm_removeList.Name = "tsm_removeList";
            this.tsm_removeList.Size = new System.Drawing.Size(242, 26);
            this.tsm_removeList.Tag = "Removefromlist1";
            this.tsm_removeList.Text = "Remove from this list";
            this.tsm_removeList.Click += new System.EventHandler(this.tsm_removeList_Click);
            // 
            // tsm_Shortcut
            // 
            this.tsm_Shortcut.BackColor = System.Drawing.Color.Transparent;
            this.tsm_Shortcut.Image = global::eCTDViewer4.Properties.Resources.Shortcuts;
            this.tsm_Shortcut.Name = "tsm_Shortcut";
            this.tsm_Shortcut.Size = new System.Drawing.Size(242, 26);
            this.tsm_Shortcut.Tag = "mniShortCut1";
            this.tsm_Shortcut.Text = "Create a desktop shortcut";
            this.tsm_Shortcut.Click += new System.EventHandler(this.tsm_Shortcut_Click);
            // 
            // pic_pin
            // 
            this.pic_pin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_pin.BackColor = System.Drawing.Color.Transparent;
            this.pic_pin.BackgroundImage = global::eCTDViewer4.Properties.Resources.home_pin;
            this.pic_pin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_pin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_pin.Location = new System.Drawing.Point(515, 25);
            this.pic_pin.Margin = new System.Windows.Forms.Padding(4);
            this.pic_pin.Name = "pic_pin";
            this.pic_pin.Size = new System.Drawing.Size(20, 20);
            this.pic_pin.TabIndex = 41;
            this.pic_pin.TabStop = false;
            this.pic_pin.Tag = "btnPin";
            this.pic_pin.Click += new System.EventHandler(this.btn_pin_Click);
            // 
            // pic_region
            // 
            this.pic_region.BackColor = System.Drawing.Color.Transparent;
            this.pic_region.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_region.Location = new System.Drawing.Point(21, 16);
            this.pic_region.Margin = new System.Windows.Forms.Padding(4);
            this.pic_region.Name = "pic_region";
            this.pic_region.Size = new System.Drawing.Size(48, 40);
            this.pic_region.TabIndex = 0;
            this.pic_region.TabStop = false;
            // 
            // DBListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.cms_AppList;
            this.Controls.Add(this.pic_pin);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lab_region);
            this.Controls.Add(this.lab_time);
            this.Controls.Add(this.lab_path);
            this.Controls.Add(this.pic_region);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBListItem";
            this.Size = new System.Drawing.Size(770, 70);
            this.Load += new System.EventHandler(this.DBListItem_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DBListItem_Paint);
            this.DoubleClick += new System.EventHandler(this.DBListItem_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DBListItem_KeyDown);
            this.MouseEnter += new System.EventHandler(this.DBListItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DBListItem_MouseLeave);
            this.cms_AppList.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_pin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_region)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_region;
        private System.Windows.Forms.Label lab_region;
        private System.Windows.Forms.Label lab_path;
        private System.Windows.Forms.Label lab_time;
        private System.Windows.Forms.ContextMenuStrip cms_AppList;
        private System.Windows.Forms.ToolStripMenuItem tsm_open;
        private System.Windows.Forms.ToolStripMenuItem tsm_openNewW;
        private System.Windows.Forms.ToolStripMenuItem tsm_addToF;
        private System.Windows.Forms.ToolStripMenuItem tsm_removeList;
        private System.Windows.Forms.ToolStripMenuItem tsm_Shortcut;
        private System.Windows.Forms.ToolStripMenuItem tsm_local_app;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lab_des;
        private System.Windows.Forms.PictureBox pic_pin;
        private System.Windows.Forms.Label lab_appInfo;
    }
}
