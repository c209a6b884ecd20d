namespace eCTDViewer4.DBForms
{
    partial class CrossReferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossReferences));
            this.btn_OpenDoc = new System.Windows.Forms.Button();
            this.tv_Cross = new LidorSystems.IntegralUI.Lists.TreeView();
            this.cms_NodeTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_expandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_collapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_openDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lab_AppInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Cross)).BeginInit();
            this.cms_NodeTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OpenDoc
            // 
            this.btn_OpenDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OpenDoc.BackColor = System.Drawing.Color.White;
            this.btn_OpenDoc.Enabled = false;
            this.btn_OpenDoc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OpenDoc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OpenDoc.Location = new System.Drawing.Point(507, 404);
            this.btn_OpenDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_OpenDoc.Name = "btn_OpenDoc";
            this.btn_OpenDoc.Size = new System.Drawing.Size(80, 26);
            this.btn_OpenDoc.TabIndex = 2;
            this.btn_OpenDoc.Tag = "btnOpenSelect";
            this.btn_OpenDoc.Text = "Open";
            this.btn_OpenDoc.UseVisualStyleBackColor = false;
            this.btn_OpenDoc.Click += new System.EventHandler(this.btn_OpenDoc_Click);
            // 
            // tv_Cross
            // 
            this.tv_Cross.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tv_Cross.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_Cross.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.tv_Cross.ContentPanel.Name = "";
            this.tv_Cross.ContentPanel.Size = new System.Drawing.Size(655, 345);
            this.tv_Cross.ContentPanel.TabIndex = 3;
            this.tv_Cross.ContentPanel.TabStop = false;
            this.tv_Cross.ContextMenuStrip = this.cms_NodeTitle;
            this.tv_Cross.Cursor = System.Windows.Forms.Cursors.Default;
            treeViewFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_Cross.FormatStyle = treeViewFormatStyle1;
            this.tv_Cross.Location = new System.Drawing.Point(12, 48);
            this.tv_Cross.MouseWheelSpeed = LidorSystems.IntegralUI.Controls.WheelSpeed.None;
            this.tv_Cross.Name = "tv_Cross";
            listItemFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_Cross.NodeFormatStyle = listItemFormatStyle1;
            this.tv_Cross.ScrollBarUseTheme = true;
            this.tv_Cross.ScrollBarVisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.Custom1;
            this.tv_Cross.Size = new System.Drawing.Size(661, 351);
            this.tv_Cross.TabIndex = 0;
            this.tv_Cross.Text = "treeView1";
            this.tv_Cross.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_cross_AfterCollapse);
            this.tv_Cross.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_cross_AfterExpand);
            this.tv_Cross.Click += new System.EventHandler(this.tv_Cross_Click);
            this.tv_Cross.Paint += new System.Windows.Forms.PaintEventHandler(this.tv_Cross_Paint);
            this.tv_Cross.DoubleClick += new System.EventHandler(this.tv_cross_DoubleClick);
            this.tv_Cross.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tv_Cross_MouseClick);
            // 
            // cms_NodeTitle
            // 
            this.cms_NodeTitle.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_NodeTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_expandAll,
            this.tsm_collapseAll,
            this.tsm_openDocument,
            this.tsm_properties});
            this.cms_NodeTitle.Name = "contextMenuStrip1";
            this.cms_NodeTitle.Size = new System.Drawing.Size(149, 108);
            this.cms_NodeTitle.Opening += new System.ComponentModel.CancelEventHandler(this.cms_NodeTitle_Opening);
            // 
            // tsm_expandAll
            // 
            this.tsm_expandAll.Image = global::eCTDViewer4.Properties.Resources.expandAll;
            this.tsm_expandAll.Name = "tsm_expandAll";
            this.tsm_expandAll.Size = new System.Drawing.Size(148, 26);
            this.tsm_expandAll.Tag = "miAVExpandAll";
            this.tsm_expandAll.Text = "Expand All";
            this.tsm_expandAll.Click += new System.EventHandler(this.tsm_expandAll_Click);
            // 
            // tsm_collapseAll
            // 
            this.tsm_collapseAll.Image = global::eCTDViewer4.Properties.Resources.collapseAll;
            this.tsm_collapseAll.Name = "tsm_collapseAll";
            this.tsm_collapseAll.Size = new System.Drawing.Size(148, 26);
            this.tsm_collapseAll.Tag = "miAVCollapseAll";
            this.tsm_collapseAll.Text = "Collapse All";
            this.tsm_collapseAll.Click += new System.EventHandler(this.tsm_CollapseAll_Click);
            // 
            // tsm_openDocument
            // 
            this.tsm_openDocument.Image = global::eCTDViewer4.Properties.Resources.openDoc;
            this.tsm_openDocument.Name = "tsm_openDocument";
            this.tsm_openDocument.Size = new System.Drawing.Size(148, 26);
            this.tsm_openDocument.Tag = "btnOpenSelect";
            this.tsm_openDocument.Text = "Open";
            this.tsm_openDocument.Click += new System.EventHandler(this.tsm_openDocument_Click);
            // 
            // tsm_properties
            // 
            this.tsm_properties.Image = global::eCTDViewer4.Properties.Resources.properties;
            this.tsm_properties.Name = "tsm_properties";
            this.tsm_properties.Size = new System.Drawing.Size(148, 26);
            this.tsm_properties.Tag = "miAVProperties";
            this.tsm_properties.Text = "Properties";
            this.tsm_properties.Click += new System.EventHandler(this.tsm_Properties_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(593, 404);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Export.AutoSize = true;
            this.btn_Export.BackColor = System.Drawing.Color.White;
            this.btn_Export.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Export.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Export.Location = new System.Drawing.Point(421, 404);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 26);
            this.btn_Export.TabIndex = 1;
            this.btn_Export.Tag = "btnExport";
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = false;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lab_AppInfo
            // 
            this.lab_AppInfo.AutoEllipsis = true;
            this.lab_AppInfo.Location = new System.Drawing.Point(12, 7);
            this.lab_AppInfo.Name = "lab_AppInfo";
            this.lab_AppInfo.Size = new System.Drawing.Size(661, 40);
            this.lab_AppInfo.TabIndex = 23;
            this.lab_AppInfo.Tag = "";
            this.lab_AppInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CrossReferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(685, 438);
            this.Controls.Add(this.lab_AppInfo);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.tv_Cross);
            this.Controls.Add(this.btn_OpenDoc);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "CrossReferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmReferrencedSF";
            this.Text = "Cross-References";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CrossReferences_FormClosed);
            this.Load += new System.EventHandler(this.CrossReferences_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Cross)).EndInit();
            this.cms_NodeTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_OpenDoc;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Cross;
        private System.Windows.Forms.ContextMenuStrip cms_NodeTitle;
        private System.Windows.Forms.ToolStripMenuItem tsm_expandAll;
        private System.Windows.Forms.ToolStripMenuItem tsm_collapseAll;
        private System.Windows.Forms.ToolStripMenuItem tsm_openDocument;
        private System.Windows.Forms.ToolStripMenuItem tsm_properties;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Label lab_AppInfo;
    }
}
