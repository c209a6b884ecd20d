using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace eCTDViewer4.DBForms {
    partial class RegulatoryActivities {
        #region  Private Variable
        private double[] scale_s;
        #endregion
        #region demo
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegulatoryActivities));
            this.lab_AppInfo = new System.Windows.Forms.Label();
            this.lv_ReguActList = new System.Windows.Forms.ListView();
            this.ch_image = new System.Windows.Forms.ColumnHeader();
            this.ch_sID = new System.Windows.Forms.ColumnHeader();
            this.ch_sType = new System.Windows.Forms.ColumnHeader();
            this.ch_relatedSequence = new System.Windows.Forms.ColumnHeader();
            this.cms_node = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_openReg = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageListReguAct = new System.Windows.Forms.ImageList(this.components);
            this.btn_ExportList = new System.Windows.Forms.Button();
            this.btn_OpenActivity = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lab_noData = new System.Windows.Forms.Label();
            this.cms_node.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_AppInfo
            // 
            this.lab_AppInfo.AutoSize = true;
            this.lab_AppInfo.Location = new System.Drawing.Point(14, 13);
            this.lab_AppInfo.Name = "lab_AppInfo";
            this.lab_AppInfo.Size = new System.Drawing.Size(36, 17);
            this.lab_AppInfo.TabIndex = 0;
            this.lab_AppInfo.Text = "       ";
            // 
            // lv_ReguActList
            // 
            this.lv_ReguActList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ReguActList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image,
            this.ch_sID,
            this.ch_sType,
            this.ch_relatedSequence});
            this.lv_ReguActList.ContextMenuStrip = this.cms_node;
            this.lv_ReguActList.FullRowSelect = true;
            this.lv_ReguActList.GridLines = true;
            this.lv_ReguActList.HideSelection = false;
            this.lv_ReguActList.Location = new System.Drawing.Point(14, 40);
            this.lv_ReguActList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_ReguActList.Name = "lv_ReguActList";
            this.lv_ReguActList.OwnerDraw = true;
            this.lv_ReguActList.ShowItemToolTips = true;
            this.lv_ReguActList.Size = new System.Drawing.Size(708, 329);
            this.lv_ReguActList.SmallImageList = this.ImageListReguAct;
            this.lv_ReguActList.TabIndex = 3;
            this.lv_ReguActList.Tag = "lvReguActList";
            this.lv_ReguActList.UseCompatibleStateImageBehavior = false;
            this.lv_ReguActList.View = System.Windows.Forms.View.Details;
            this.lv_ReguActList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_ReguActList_ColumnClick);
            this.lv_ReguActList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_ReguActList_DrawColumnHeader);
            this.lv_ReguActList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_ReguActList_DrawSubItem);
            this.lv_ReguActList.DoubleClick += new System.EventHandler(this.lv_ReguActList_DoubleClick);
            this.lv_ReguActList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_ReguActList_MouseClick);
            this.lv_ReguActList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lv_ReguActList_MouseUp);
            // 
            // ch_image
            // 
            this.ch_image.Text = "";
            this.ch_image.Width = 25;
            // 
            // ch_sID
            // 
            this.ch_sID.Text = "Submission ID";
            this.ch_sID.Width = 209;
            // 
            // ch_sType
            // 
            this.ch_sType.Text = "Submission Type";
            this.ch_sType.Width = 233;
            // 
            // ch_relatedSequence
            // 
            this.ch_relatedSequence.Tag = "";
            this.ch_relatedSequence.Text = "Submission Unit(s)";
            this.ch_relatedSequence.Width = 225;
            // 
            // cms_node
            // 
            this.cms_node.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_openReg});
            this.cms_node.Name = "cms_node";
            this.cms_node.Size = new System.Drawing.Size(251, 26);
            // 
            // tsm_openReg
            // 
            this.tsm_openReg.Image = global::eCTDViewer4.Properties.Resources.regulatory;
            this.tsm_openReg.Name = "tsm_openReg";
            this.tsm_openReg.Size = new System.Drawing.Size(250, 22);
            this.tsm_openReg.Tag = "btnOpenActivity";
            this.tsm_openReg.Text = "Open Regulatory Activity View";
            this.tsm_openReg.Click += new System.EventHandler(this.tsm_openReg_Click);
            // 
            // ImageListReguAct
            // 
            this.ImageListReguAct.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListReguAct.ImageStream")));
            this.ImageListReguAct.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListReguAct.Images.SetKeyName(0, "raView.png");
            // 
            // btn_ExportList
            // 
            this.btn_ExportList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportList.BackColor = System.Drawing.Color.White;
            this.btn_ExportList.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ExportList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExportList.Location = new System.Drawing.Point(323, 377);
            this.btn_ExportList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ExportList.Name = "btn_ExportList";
            this.btn_ExportList.Size = new System.Drawing.Size(92, 26);
            this.btn_ExportList.TabIndex = 0;
            this.btn_ExportList.Tag = "btnExport";
            this.btn_ExportList.Text = "&Export";
            this.btn_ExportList.UseVisualStyleBackColor = false;
            this.btn_ExportList.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_OpenActivity
            // 
            this.btn_OpenActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OpenActivity.BackColor = System.Drawing.Color.White;
            this.btn_OpenActivity.Enabled = false;
            this.btn_OpenActivity.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OpenActivity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OpenActivity.Location = new System.Drawing.Point(421, 377);
            this.btn_OpenActivity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_OpenActivity.Name = "btn_OpenActivity";
            this.btn_OpenActivity.Size = new System.Drawing.Size(215, 26);
            this.btn_OpenActivity.TabIndex = 1;
            this.btn_OpenActivity.Tag = "btnOpenActivity";
            this.btn_OpenActivity.Text = "Open Regulatory Activities";
            this.btn_OpenActivity.UseVisualStyleBackColor = false;
            this.btn_OpenActivity.Click += new System.EventHandler(this.btn_OpenActivity_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(642, 377);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lab_noData
            // 
            this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_noData.BackColor = System.Drawing.Color.White;
            this.lab_noData.Location = new System.Drawing.Point(18, 71);
            this.lab_noData.Name = "lab_noData";
            this.lab_noData.Size = new System.Drawing.Size(700, 295);
            this.lab_noData.TabIndex = 22;
            this.lab_noData.Tag = "labNoData";
            this.lab_noData.Text = "No Data";
            this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegulatoryActivities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(737, 416);
            this.Controls.Add(this.lab_noData);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ExportList);
            this.Controls.Add(this.btn_OpenActivity);
            this.Controls.Add(this.lv_ReguActList);
            this.Controls.Add(this.lab_AppInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "RegulatoryActivities";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "FrmReguActivityList";
            this.Text = "RegulatoryActivities";
            this.Load += new System.EventHandler(this.RegulatoryActivities_Load);
            this.Resize += new System.EventHandler(this.RegulatoryActivities_Resize);
            this.cms_node.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
        #region view
        private System.Windows.Forms.Label lab_AppInfo;
        private System.Windows.Forms.ListView lv_ReguActList;
        private System.Windows.Forms.ColumnHeader ch_sID;
        private System.Windows.Forms.ColumnHeader ch_sType;
        private System.Windows.Forms.ColumnHeader ch_relatedSequence;
        private System.Windows.Forms.Button btn_ExportList;
        private System.Windows.Forms.Button btn_OpenActivity;
        private System.Windows.Forms.ImageList ImageListReguAct;
        private System.Windows.Forms.ColumnHeader ch_image;
        private ContextMenuStrip cms_node;
        private ToolStripMenuItem tsm_openReg;
        private SaveFileDialog saveFileDialog1;
        private Button btn_Cancel;
        #endregion
        #region other
        private string raKey=string.Empty;
        private NodeType nodeType = NodeType.SubmissionType;
        private Label lab_noData;
        public RegulatoryActivities(NodeType _nodetype,string _raKey)
        {
            this.raKey = _raKey;
            this.nodeType = _nodetype;
            InitializeComponent();
        }
        #endregion
    }
}
