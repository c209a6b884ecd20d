namespace eCTDViewer4.DBForms
{
    partial class About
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.lab_product = new System.Windows.Forms.Label();
            this.lab_Order = new System.Windows.Forms.Label();
            this.lab_Support = new System.Windows.Forms.Label();
            this.link_support = new System.Windows.Forms.LinkLabel();
            this.link_order = new System.Windows.Forms.LinkLabel();
            this.lab_Copyright = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lab_license = new System.Windows.Forms.Label();
            this.pic_back = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_product
            // 
            resources.ApplyResources(this.lab_product, "lab_product");
            this.lab_product.Name = "lab_product";
            // 
            // lab_Order
            // 
            resources.ApplyResources(this.lab_Order, "lab_Order");
            this.lab_Order.Name = "lab_Order";
            this.lab_Order.Tag = "lblOrder";
            // 
            // lab_Support
            // 
            resources.ApplyResources(this.lab_Support, "lab_Support");
            this.lab_Support.Name = "lab_Support";
            this.lab_Support.Tag = "lblSupport";
            // 
            // link_support
            // 
            resources.ApplyResources(this.link_support, "link_support");
            this.link_support.Name = "link_support";
            this.link_support.TabStop = true;
            this.link_support.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_support_LinkClicked);
            // 
            // link_order
            // 
            resources.ApplyResources(this.link_order, "link_order");
            this.link_order.Name = "link_order";
            this.link_order.TabStop = true;
            this.link_order.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_order_LinkClicked);
            // 
            // lab_Copyright
            // 
            resources.ApplyResources(this.lab_Copyright, "lab_Copyright");
            this.lab_Copyright.BackColor = System.Drawing.Color.White;
            this.lab_Copyright.Name = "lab_Copyright";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lab_license
            // 
            resources.ApplyResources(this.lab_license, "lab_license");
            this.lab_license.BackColor = System.Drawing.Color.White;
            this.lab_license.Name = "lab_license";
            // 
            // pic_back
            // 
            this.pic_back.Image = global::eCTDViewer4.Properties.Resources.bg;
            resources.ApplyResources(this.pic_back, "pic_back");
            this.pic_back.Name = "pic_back";
            this.pic_back.TabStop = false;
            // 
            // About
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lab_license);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lab_Copyright);
            this.Controls.Add(this.link_order);
            this.Controls.Add(this.link_support);
            this.Controls.Add(this.lab_Support);
            this.Controls.Add(this.lab_Order);
            this.Controls.Add(this.lab_product);
            this.Controls.Add(this.pic_back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pic_back;
        private System.Windows.Forms.Label lab_product;
        private System.Windows.Forms.Label lab_Order;
        private System.Windows.Forms.Label lab_Support;
        private System.Windows.Forms.LinkLabel link_support;
        private System.Windows.Forms.LinkLabel link_order;
        private System.Windows.Forms.Label lab_Copyright;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lab_license;
    }
}
