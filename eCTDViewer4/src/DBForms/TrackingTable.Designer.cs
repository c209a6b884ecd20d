namespace eCTDViewer4.DBForms
{
    partial class TrackingTable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackingTable));
            this.btn_Export = new System.Windows.Forms.Button();
            this.LV_Matrix = new System.Windows.Forms.ListView();
            this.gb_Homepage = new System.Windows.Forms.GroupBox();
            this.cbb_CountryList = new System.Windows.Forms.ComboBox();
            this.text_Tracking = new System.Windows.Forms.TextBox();
            this.lab_Tracking = new System.Windows.Forms.Label();
            this.text_SubmType = new System.Windows.Forms.TextBox();
            this.lab_SubmType = new System.Windows.Forms.Label();
            this.text_ProType = new System.Windows.Forms.TextBox();
            this.lab_ProType = new System.Windows.Forms.Label();
            this.text_Applicant = new System.Windows.Forms.TextBox();
            this.lab_Applicant = new System.Windows.Forms.Label();
            this.text_Sequence = new System.Windows.Forms.TextBox();
            this.lab_Sequence = new System.Windows.Forms.Label();
            this.text_App = new System.Windows.Forms.TextBox();
            this.lab_App = new System.Windows.Forms.Label();
            this.text_Product = new System.Windows.Forms.TextBox();
            this.lab_Product = new System.Windows.Forms.Label();
            this.text_Agency = new System.Windows.Forms.TextBox();
            this.lab_Agency = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Homepage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Export.BackColor = System.Drawing.Color.White;
            this.btn_Export.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Export.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Export.Location = new System.Drawing.Point(650, 450);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 26);
            this.btn_Export.TabIndex = 17;
            this.btn_Export.Tag = "btnExport";
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = false;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // LV_Matrix
            // 
            this.LV_Matrix.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_Matrix.FullRowSelect = true;
            this.LV_Matrix.HideSelection = false;
            this.LV_Matrix.Location = new System.Drawing.Point(12, 197);
            this.LV_Matrix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LV_Matrix.Name = "LV_Matrix";
            this.LV_Matrix.OwnerDraw = true;
            this.LV_Matrix.ShowItemToolTips = true;
            this.LV_Matrix.Size = new System.Drawing.Size(804, 243);
            this.LV_Matrix.TabIndex = 18;
            this.LV_Matrix.Tag = "LVMatrix";
            this.LV_Matrix.UseCompatibleStateImageBehavior = false;
            this.LV_Matrix.View = System.Windows.Forms.View.Details;
            this.LV_Matrix.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LV_Matrix_ColumnClick);
            this.LV_Matrix.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.LV_Matrix_DrawColumnHeader);
            this.LV_Matrix.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.LV_Matrix_DrawSubItem);
            this.LV_Matrix.SelectedIndexChanged += new System.EventHandler(this.LV_Matrix_SelectedIndexChanged);
            this.LV_Matrix.Click += new System.EventHandler(this.LV_Matrix_Click);
            // 
            // gb_Homepage
            // 
            this.gb_Homepage.Controls.Add(this.cbb_CountryList);
            this.gb_Homepage.Controls.Add(this.text_Tracking);
            this.gb_Homepage.Controls.Add(this.lab_Tracking);
            this.gb_Homepage.Controls.Add(this.text_SubmType);
            this.gb_Homepage.Controls.Add(this.lab_SubmType);
            this.gb_Homepage.Controls.Add(this.text_ProType);
            this.gb_Homepage.Controls.Add(this.lab_ProType);
            this.gb_Homepage.Controls.Add(this.text_Applicant);
            this.gb_Homepage.Controls.Add(this.lab_Applicant);
            this.gb_Homepage.Controls.Add(this.text_Sequence);
            this.gb_Homepage.Controls.Add(this.lab_Sequence);
            this.gb_Homepage.Controls.Add(this.text_App);
            this.gb_Homepage.Controls.Add(this.lab_App);
            this.gb_Homepage.Controls.Add(this.text_Product);
            this.gb_Homepage.Controls.Add(this.lab_Product);
            this.gb_Homepage.Controls.Add(this.text_Agency);
            this.gb_Homepage.Controls.Add(this.lab_Agency);
            this.gb_Homepage.Location = new System.Drawing.Point(14, 17);
            this.gb_Homepage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Homepage.Name = "gb_Homepage";
            this.gb_Homepage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Homepage.Size = new System.Drawing.Size(803, 172);
            this.gb_Homepage.TabIndex = 19;
            this.gb_Homepage.TabStop = false;
            this.gb_Homepage.Tag = "gbProperties";
            this.gb_Homepage.Text = "Properties";
            // 
            // cbb_CountryList
            // 
            this.cbb_CountryList.BackColor = System.Drawing.Color.White;
            this.cbb_CountryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_CountryList.FormattingEnabled = true;
            this.cbb_CountryList.Location = new System.Drawing.Point(159, 0);
            this.cbb_CountryList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbb_CountryList.Name = "cbb_CountryList";
            this.cbb_CountryList.Size = new System.Drawing.Size(237, 25);
            this.cbb_CountryList.TabIndex = 17;
            this.cbb_CountryList.SelectedIndexChanged += new System.EventHandler(this.cbb_CountryList_SelectedIndexChanged);
            // 
            // text_Tracking
            // 
            this.text_Tracking.Location = new System.Drawing.Point(548, 126);
            this.text_Tracking.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Tracking.Name = "text_Tracking";
            this.text_Tracking.ReadOnly = true;
            this.text_Tracking.Size = new System.Drawing.Size(237, 23);
            this.text_Tracking.TabIndex = 16;
            // 
            // lab_Tracking
            // 
            this.lab_Tracking.Location = new System.Drawing.Point(402, 126);
            this.lab_Tracking.Name = "lab_Tracking";
            this.lab_Tracking.Size = new System.Drawing.Size(140, 24);
            this.lab_Tracking.TabIndex = 15;
            this.lab_Tracking.Tag = "lbTracking";
            this.lab_Tracking.Text = "Tracking Number:";
            this.lab_Tracking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_SubmType
            // 
            this.text_SubmType.Location = new System.Drawing.Point(548, 95);
            this.text_SubmType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_SubmType.Name = "text_SubmType";
            this.text_SubmType.ReadOnly = true;
            this.text_SubmType.Size = new System.Drawing.Size(237, 23);
            this.text_SubmType.TabIndex = 14;
            // 
            // lab_SubmType
            // 
            this.lab_SubmType.Location = new System.Drawing.Point(402, 95);
            this.lab_SubmType.Name = "lab_SubmType";
            this.lab_SubmType.Size = new System.Drawing.Size(140, 24);
            this.lab_SubmType.TabIndex = 13;
            this.lab_SubmType.Tag = "lbSubmType";
            this.lab_SubmType.Text = "Submission Type:";
            this.lab_SubmType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_ProType
            // 
            this.text_ProType.Location = new System.Drawing.Point(548, 64);
            this.text_ProType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_ProType.Name = "text_ProType";
            this.text_ProType.ReadOnly = true;
            this.text_ProType.Size = new System.Drawing.Size(237, 23);
            this.text_ProType.TabIndex = 12;
            // 
            // lab_ProType
            // 
            this.lab_ProType.Location = new System.Drawing.Point(402, 64);
            this.lab_ProType.Name = "lab_ProType";
            this.lab_ProType.Size = new System.Drawing.Size(140, 24);
            this.lab_ProType.TabIndex = 11;
            this.lab_ProType.Tag = "lbProType";
            this.lab_ProType.Text = "Procedure Type:";
            this.lab_ProType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Applicant
            // 
            this.text_Applicant.Location = new System.Drawing.Point(548, 33);
            this.text_Applicant.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Applicant.Name = "text_Applicant";
            this.text_Applicant.ReadOnly = true;
            this.text_Applicant.Size = new System.Drawing.Size(237, 23);
            this.text_Applicant.TabIndex = 10;
            // 
            // lab_Applicant
            // 
            this.lab_Applicant.Location = new System.Drawing.Point(402, 32);
            this.lab_Applicant.Name = "lab_Applicant";
            this.lab_Applicant.Size = new System.Drawing.Size(140, 24);
            this.lab_Applicant.TabIndex = 9;
            this.lab_Applicant.Tag = "lbApplicant";
            this.lab_Applicant.Text = "Applicant:";
            this.lab_Applicant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Sequence
            // 
            this.text_Sequence.Location = new System.Drawing.Point(159, 126);
            this.text_Sequence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Sequence.Name = "text_Sequence";
            this.text_Sequence.ReadOnly = true;
            this.text_Sequence.Size = new System.Drawing.Size(237, 23);
            this.text_Sequence.TabIndex = 8;
            // 
            // lab_Sequence
            // 
            this.lab_Sequence.Location = new System.Drawing.Point(13, 126);
            this.lab_Sequence.Name = "lab_Sequence";
            this.lab_Sequence.Size = new System.Drawing.Size(140, 24);
            this.lab_Sequence.TabIndex = 7;
            this.lab_Sequence.Tag = "lbSequence";
            this.lab_Sequence.Text = "Sequence:";
            this.lab_Sequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_App
            // 
            this.text_App.Location = new System.Drawing.Point(159, 95);
            this.text_App.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_App.Name = "text_App";
            this.text_App.ReadOnly = true;
            this.text_App.Size = new System.Drawing.Size(237, 23);
            this.text_App.TabIndex = 6;
            // 
            // lab_App
            // 
            this.lab_App.Location = new System.Drawing.Point(13, 95);
            this.lab_App.Name = "lab_App";
            this.lab_App.Size = new System.Drawing.Size(140, 24);
            this.lab_App.TabIndex = 5;
            this.lab_App.Tag = "lbApp";
            this.lab_App.Text = "Application:";
            this.lab_App.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Product
            // 
            this.text_Product.Location = new System.Drawing.Point(159, 64);
            this.text_Product.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Product.Name = "text_Product";
            this.text_Product.ReadOnly = true;
            this.text_Product.Size = new System.Drawing.Size(237, 23);
            this.text_Product.TabIndex = 4;
            // 
            // lab_Product
            // 
            this.lab_Product.Location = new System.Drawing.Point(13, 64);
            this.lab_Product.Name = "lab_Product";
            this.lab_Product.Size = new System.Drawing.Size(140, 24);
            this.lab_Product.TabIndex = 3;
            this.lab_Product.Tag = "lbProduct";
            this.lab_Product.Text = "Product:";
            this.lab_Product.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Agency
            // 
            this.text_Agency.Location = new System.Drawing.Point(159, 33);
            this.text_Agency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_Agency.Name = "text_Agency";
            this.text_Agency.ReadOnly = true;
            this.text_Agency.Size = new System.Drawing.Size(237, 23);
            this.text_Agency.TabIndex = 2;
            // 
            // lab_Agency
            // 
            this.lab_Agency.Location = new System.Drawing.Point(13, 33);
            this.lab_Agency.Name = "lab_Agency";
            this.lab_Agency.Size = new System.Drawing.Size(140, 24);
            this.lab_Agency.TabIndex = 1;
            this.lab_Agency.Tag = "LblAgencyLable";
            this.lab_Agency.Text = "Agency:";
            this.lab_Agency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(738, 450);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 20;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // TrackingTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(830, 487);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gb_Homepage);
            this.Controls.Add(this.LV_Matrix);
            this.Controls.Add(this.btn_Export);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TrackingTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "SubmissionMatrix1";
            this.Text = "Tracking Table";
            this.Load += new System.EventHandler(this.TrackingTable_Load);
            this.gb_Homepage.ResumeLayout(false);
            this.gb_Homepage.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.ListView LV_Matrix;
        private System.Windows.Forms.GroupBox gb_Homepage;
        private System.Windows.Forms.TextBox text_Agency;
        private System.Windows.Forms.Label lab_Agency;
        private System.Windows.Forms.TextBox text_Tracking;
        private System.Windows.Forms.Label lab_Tracking;
        private System.Windows.Forms.TextBox text_SubmType;
        private System.Windows.Forms.Label lab_SubmType;
        private System.Windows.Forms.TextBox text_ProType;
        private System.Windows.Forms.Label lab_ProType;
        private System.Windows.Forms.TextBox text_Applicant;
        private System.Windows.Forms.Label lab_Applicant;
        private System.Windows.Forms.TextBox text_Sequence;
        private System.Windows.Forms.Label lab_Sequence;
        private System.Windows.Forms.TextBox text_App;
        private System.Windows.Forms.Label lab_App;
        private System.Windows.Forms.TextBox text_Product;
        private System.Windows.Forms.Label lab_Product;
        private System.Windows.Forms.ComboBox cbb_CountryList;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
