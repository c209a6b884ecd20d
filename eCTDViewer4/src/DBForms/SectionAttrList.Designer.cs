namespace eCTDViewer4.DBForms
{
    partial class SectionAttrList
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
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionAttrList));
            this.btn_ExportTree = new System.Windows.Forms.Button();
            this.tv_Section = new LidorSystems.IntegralUI.Lists.TreeView();
            this.cms_NodeTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_expandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_collapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.lab_noData = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lab_nodeData = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Section)).BeginInit();
            this.tv_Section.SuspendLayout();
            this.cms_NodeTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ExportTree
            // 
            this.btn_ExportTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportTree.BackColor = System.Drawing.Color.White;
            this.btn_ExportTree.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ExportTree.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExportTree.Location = new System.Drawing.Point(525, 384);
            this.btn_ExportTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ExportTree.Name = "btn_ExportTree";
            this.btn_ExportTree.Size = new System.Drawing.Size(80, 26);
            this.btn_ExportTree.TabIndex = 0;
            this.btn_ExportTree.Tag = "btnExport";
            this.btn_ExportTree.Text = "Exprot";
            this.btn_ExportTree.UseVisualStyleBackColor = false;
            this.btn_ExportTree.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // tv_Section
            // 
            this.tv_Section.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tv_Section.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_Section.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.tv_Section.ContentPanel.Name = "";
            this.tv_Section.ContentPanel.Size = new System.Drawing.Size(676, 355);
            this.tv_Section.ContentPanel.TabIndex = 3;
            this.tv_Section.ContentPanel.TabStop = false;
            this.tv_Section.ContextMenuStrip = this.cms_NodeTitle;
            this.tv_Section.Controls.Add(this.lab_noData);
            this.tv_Section.Cursor = System.Windows.Forms.Cursors.Default;
            treeViewFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_Section.FormatStyle = treeViewFormatStyle1;
            this.tv_Section.Location = new System.Drawing.Point(12, 12);
            this.tv_Section.Name = "tv_Section";
            listItemFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_Section.NodeFormatStyle = listItemFormatStyle1;
            this.tv_Section.Size = new System.Drawing.Size(682, 361);
            this.tv_Section.TabIndex = 2;
            this.tv_Section.Text = "treeView1";
            this.tv_Section.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_section_AfterCollapse);
            this.tv_Section.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_section_AfterExpand);
            this.tv_Section.SizeChanged += new System.EventHandler(this.tv_Section_SizeChanged);
            this.tv_Section.Click += new System.EventHandler(this.tv_section_Click);
            this.tv_Section.Paint += new System.Windows.Forms.PaintEventHandler(this.tv_Section_Paint);
            this.tv_Section.DoubleClick += new System.EventHandler(this.tv_Section_DoubleClick);
            // 
            // cms_NodeTitle
            // 
            this.cms_NodeTitle.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_NodeTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_expandAll,
            this.tsm_collapseAll,
            this.tsm_properties});
            this.cms_NodeTitle.Name = "contextMenuStrip1";
            this.cms_NodeTitle.Size = new System.Drawing.Size(149, 82);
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
            // tsm_properties
            // 
            this.tsm_properties.Image = global::eCTDViewer4.Properties.Resources.properties;
            this.tsm_properties.Name = "tsm_properties";
            this.tsm_properties.Size = new System.Drawing.Size(148, 26);
            this.tsm_properties.Tag = "miAVProperties";
            this.tsm_properties.Text = "Properties";
            this.tsm_properties.Click += new System.EventHandler(this.tsm_Properties_Click);
            // 
            // lab_noData
            // 
            this.lab_noData.AutoSize = true;
            this.lab_noData.Location = new System.Drawing.Point(297, 176);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(43, 17);
            this.lab_noData.TabIndex = 3;
            this.lab_noData.Text = "label1";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(611, 384);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lab_nodeData
            // 
            this.lab_nodeData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_nodeData.BackColor = System.Drawing.Color.White;
            this.lab_nodeData.Location = new System.Drawing.Point(229, 168);
            this.lab_nodeData.Name = "lab_nodeData";
            this.lab_nodeData.Size = new System.Drawing.Size(236, 68);
            this.lab_nodeData.TabIndex = 3;
            this.lab_nodeData.Text = "No Data";
            this.lab_nodeData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_nodeData.Visible = false;
            // 
            // SectionAttrList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(706, 423);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lab_nodeData);
            this.Controls.Add(this.tv_Section);
            this.Controls.Add(this.btn_ExportTree);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Gray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "SectionAttrList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmSectionAttr";
            this.Text = "List of Section Attributes";
            this.Load += new System.EventHandler(this.SectionAttrList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Section)).EndInit();
            this.tv_Section.ResumeLayout(false);
            this.tv_Section.PerformLayout();
            this.cms_NodeTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_ExportTree;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Section;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ContextMenuStrip cms_NodeTitle;
        private System.Windows.Forms.ToolStripMenuItem tsm_expandAll;
        private System.Windows.Forms.ToolStripMenuItem tsm_collapseAll;
        private System.Windows.Forms.ToolStripMenuItem tsm_properties;
        private System.Windows.Forms.Label lab_noData;
        private System.Windows.Forms.Label lab_nodeData;
    }
}
