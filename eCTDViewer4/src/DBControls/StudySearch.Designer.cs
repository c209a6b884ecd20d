namespace eCTDViewer4.DBControls
{
    partial class StudySearch
    {
        private System.Windows.Forms.Timer inputTimer = new System.Windows.Forms.Timer();
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox text_Search;
        private System.Windows.Forms.PictureBox pic_search;
        private System.Windows.Forms.PictureBox pic_clear;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.text_Search = new System.Windows.Forms.TextBox();
            this.pic_search = new System.Windows.Forms.PictureBox();
            this.pic_clear = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_clear)).BeginInit();
            this.SuspendLayout();
            // 
            // text_Search
            // 
            this.text_Search.BackColor = System.Drawing.Color.White;
            this.text_Search.ForeColor = System.Drawing.Color.Gray;
            this.text_Search.Location = new System.Drawing.Point(26, 2);
            this.text_Search.Margin = new System.Windows.Forms.Padding(0);
            this.text_Search.Name = "text_Search";
            this.text_Search.Size = new System.Drawing.Size(212, 23);
            this.text_Search.TabIndex = 8;
            this.text_Search.Tag = StudySearch.EnterStudyName;
            this.text_Search.Text = "Enter Study ID or Title";
            this.text_Search.Click += new System.EventHandler(this.text_Search_Click);
            this.text_Search.TextChanged += new System.EventHandler(this.text_Search_TextChanged);
            this.text_Search.Leave += new System.EventHandler(this.text_Search_Leave);
            // 
            // pic_search
            // 
            this.pic_search.BackColor = System.Drawing.Color.Transparent;
            this.pic_search.BackgroundImage = global::eCTDViewer4.Properties.Resources.home_search;
            this.pic_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_search.Location = new System.Drawing.Point(2, 2);
            this.pic_search.Margin = new System.Windows.Forms.Padding(4);
            this.pic_search.Name = "pic_search";
            this.pic_search.Size = new System.Drawing.Size(24, 23);
            this.pic_search.TabIndex = 9;
            this.pic_search.TabStop = false;
            // 
            // pic_clear
            // 
            this.pic_clear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pic_clear.BackColor = System.Drawing.Color.Transparent;
            this.pic_clear.BackgroundImage = global::eCTDViewer4.Properties.Resources.search_close;  
            this.pic_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pic_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_clear.Location = new System.Drawing.Point(216, 1);
            this.pic_clear.Margin = new System.Windows.Forms.Padding(0);
            this.pic_clear.Name = "pic_clear";
            this.pic_clear.Size = new System.Drawing.Size(22, 22);
            this.pic_clear.TabIndex = 10;
            this.pic_clear.TabStop = false;
            this.pic_clear.Visible = false;
            this.pic_clear.Click += new System.EventHandler(this.pic_clear_Click);
            // 
            // StudySearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pic_clear);
            this.Controls.Add(this.pic_search);
            this.Controls.Add(this.text_Search);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(4, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StudySearch";
            this.Size = new System.Drawing.Size(240, 26);
            this.Load += new System.EventHandler(this.StudySearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_clear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
