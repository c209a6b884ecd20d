namespace eCTDViewer4.DBForms
{
    partial class RevisionHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevisionHistory));
            this.lv_VerifyResult = new System.Windows.Forms.ListView();
            this.ch_image = new System.Windows.Forms.ColumnHeader();
            this.ch_Sequence = new System.Windows.Forms.ColumnHeader();
            this.ch_ID = new System.Windows.Forms.ColumnHeader();
            this.ch_status = new System.Windows.Forms.ColumnHeader();
            this.ch_Title = new System.Windows.Forms.ColumnHeader();
            this.ch_ModifiedFile = new System.Windows.Forms.ColumnHeader();
            this.ch_Operation = new System.Windows.Forms.ColumnHeader();
            this.cms_node = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_OpenDoc = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cms_node.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_VerifyResult
            // 
            this.lv_VerifyResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_VerifyResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image,
            this.ch_Sequence,
            this.ch_ID,
            this.ch_status,
            this.ch_Title,
            this.ch_ModifiedFile,
            this.ch_Operation});
            this.lv_VerifyResult.ContextMenuStrip = this.cms_node;
            this.lv_VerifyResult.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_VerifyResult.FullRowSelect = true;
            this.lv_VerifyResult.GridLines = true;
            this.lv_VerifyResult.HideSelection = false;
            this.lv_VerifyResult.Location = new System.Drawing.Point(9, 13);
            this.lv_VerifyResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_VerifyResult.Name = "lv_VerifyResult";
            this.lv_VerifyResult.OwnerDraw = true;
            this.lv_VerifyResult.ShowItemToolTips = true;
            this.lv_VerifyResult.Size = new System.Drawing.Size(1021, 386);
            this.lv_VerifyResult.TabIndex = 1;
            this.lv_VerifyResult.Tag = "lvHistory";
            this.lv_VerifyResult.UseCompatibleStateImageBehavior = false;
            this.lv_VerifyResult.View = System.Windows.Forms.View.Details;
            this.lv_VerifyResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_VerifyResult_ColumnClick);
            this.lv_VerifyResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_VerifyResult_DrawColumnHeader);
            this.lv_VerifyResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_VerifyResult_DrawSubItem);
            this.lv_VerifyResult.Click += new System.EventHandler(this.lv_VerifyResult_Click);
            this.lv_VerifyResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_VerifyResult_MouseClick);
            this.lv_VerifyResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_VerifyResult_MouseDoubleClick);
            // 
            // ch_image
            // 
            this.ch_image.Text = "";
            this.ch_image.Width = 50;
            // 
            // ch_Sequence
            // 
            this.ch_Sequence.Text = "Sequence";
            this.ch_Sequence.Width = 79;
            // 
            // ch_ID
            // 
            this.ch_ID.Text = "ID";
            this.ch_ID.Width = 212;
            // 
            // ch_status
            // 
            this.ch_status.Text = "Status";
            this.ch_status.Width = 100;
            // 
            // ch_Title
            // 
            this.ch_Title.Text = "Title";
            this.ch_Title.Width = 218;
            // 
            // ch_ModifiedFile
            // 
            this.ch_ModifiedFile.Text = "Modified File";
            this.ch_ModifiedFile.Width = 257;
            // 
            // ch_Operation
            // 
            this.ch_Operation.Tag = "";
            this.ch_Operation.Text = "Operation";
            this.ch_Operation.Width = 97;
            // 
            // cms_node
            // 
            this.cms_node.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cms_node.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_properties});
            this.cms_node.Name = "cms_node";
            this.cms_node.Size = new System.Drawing.Size(145, 34);
            // 
            // tsm_properties
            // 
            this.tsm_properties.Image = global::eCTDViewer4.Properties.Resources.properties;
            this.tsm_properties.Name = "tsm_properties";
            this.tsm_properties.Size = new System.Drawing.Size(144, 30);
            this.tsm_properties.Tag = "miAVProperties";
            this.tsm_properties.Text = "Properties";
            this.tsm_properties.Click += new System.EventHandler(this.tsm_Properties_Click);
            // 
            // btn_OpenDoc
            // 
            this.btn_OpenDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OpenDoc.BackColor = System.Drawing.Color.White;
            this.btn_OpenDoc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_OpenDoc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_OpenDoc.Location = new System.Drawing.Point(766, 410);
            this.btn_OpenDoc.Margin = new System.Windows.Forms.Padding(2);
            this.btn_OpenDoc.Name = "btn_OpenDoc";
            this.btn_OpenDoc.Size = new System.Drawing.Size(180, 26);
            this.btn_OpenDoc.TabIndex = 2;
            this.btn_OpenDoc.Tag = "btnOpenAll";
            this.btn_OpenDoc.Text = "Open All Documents";
            this.btn_OpenDoc.UseVisualStyleBackColor = false;
            this.btn_OpenDoc.Click += new System.EventHandler(this.btn_OpenDoc_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new System.Drawing.Point(951, 410);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Tag = "BtnClose";
            this.btn_Cancel.Text = "&Close";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // RevisionHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1035, 447);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OpenDoc);
            this.Controls.Add(this.lv_VerifyResult);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "RevisionHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "FrmSubmissionHistory";
            this.Text = "Revisions and Lifecycle Status";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RevisionHistory_FormClosed);
            this.Load += new System.EventHandler(this.RevisionHistory_Load);
            this.Resize += new System.EventHandler(this.RevisionHistory_Resize);
            this.cms_node.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
