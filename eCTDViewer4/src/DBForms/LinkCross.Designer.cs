namespace eCTDViewer4.DBForms
{
    partial class LinkCross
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkCross));
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            this.lab_title = new System.Windows.Forms.Label();
            this.lab_path = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tv_CrossLink = new LidorSystems.IntegralUI.Lists.TreeView();
            this.btn_OpenDoc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tv_CrossLink)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            resources.ApplyResources(this.lab_title, "lab_title");
            this.lab_title.Name = "lab_title";
            this.lab_title.Tag = "lblDoc";
            // 
            // lab_path
            // 
            resources.ApplyResources(this.lab_path, "lab_path");
            this.lab_path.Name = "lab_path";
            this.lab_path.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "labCross";
            // 
            // tv_CrossLink
            // 
            resources.ApplyResources(this.tv_CrossLink, "tv_CrossLink");
            this.tv_CrossLink.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_CrossLink.ContentPanel.Location = ((System.Drawing.Point)(resources.GetObject("tv_CrossLink.ContentPanel.Location")));
            this.tv_CrossLink.ContentPanel.Name = "";
            this.tv_CrossLink.ContentPanel.Size = ((System.Drawing.Size)(resources.GetObject("tv_CrossLink.ContentPanel.Size")));
            this.tv_CrossLink.ContentPanel.TabIndex = ((int)(resources.GetObject("tv_CrossLink.ContentPanel.TabIndex")));
            this.tv_CrossLink.ContentPanel.TabStop = false;
            this.tv_CrossLink.Cursor = System.Windows.Forms.Cursors.Default;
            treeViewFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_CrossLink.FormatStyle = treeViewFormatStyle1;
            this.tv_CrossLink.MouseWheelSpeed = LidorSystems.IntegralUI.Controls.WheelSpeed.Slow;
            this.tv_CrossLink.Name = "tv_CrossLink";
            listItemFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_CrossLink.NodeFormatStyle = listItemFormatStyle1;
            this.tv_CrossLink.ScrollBarUseTheme = true;
            this.tv_CrossLink.ScrollBarVisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.System;
            this.tv_CrossLink.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_CrossLink_AfterCollapse);
            this.tv_CrossLink.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.tv_CrossLink_AfterExpand);
            this.tv_CrossLink.DoubleClick += new System.EventHandler(this.tv_CrossLink_DoubleClick);
            this.tv_CrossLink.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tv_CrossLink_MouseClick);
            // 
            // btn_OpenDoc
            // 
            resources.ApplyResources(this.btn_OpenDoc, "btn_OpenDoc");
            this.btn_OpenDoc.BackColor = System.Drawing.Color.White;
            this.btn_OpenDoc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OpenDoc.Name = "btn_OpenDoc";
            this.btn_OpenDoc.Tag = "btnOpenSelect";
            this.btn_OpenDoc.UseVisualStyleBackColor = false;
            this.btn_OpenDoc.Click += new System.EventHandler(this.btn_OpenDoc_Click);
            // 
            // LinkCross
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_OpenDoc);
            this.Controls.Add(this.tv_CrossLink);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_path);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "LinkCross";
            this.ShowInTaskbar = false;
            this.Tag = "frmSelectReplacedOrDelDoc";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LinkCross_FormClosed);
            this.Load += new System.EventHandler(this.LinkCross_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tv_CrossLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Label lab_path;
        private System.Windows.Forms.Label label1;
        private LidorSystems.IntegralUI.Lists.TreeView tv_CrossLink;
        private System.Windows.Forms.Button btn_OpenDoc;
    }
}
