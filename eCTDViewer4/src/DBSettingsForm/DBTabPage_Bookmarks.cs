/*
 * Settings tab for renaming bookmark labels. InitConfig builds one DBBookMarkTag row per entry in
 * ECTDSettings.configParam.BookMarkTags. SaveConfig copies each row's text back onto the matching
 * entry, then calls Main.mainForm.CreateBKTagSetItem. Rows are matched to entries by tagName
 * through their control Name. If InitConfig has not run, the panel has no rows, so no entry
 * changes, though the main form is still called.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBForms;
using eCTDViewer4.Properties;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace eCTDViewer4.DBSettingsForm
{
    /// <summary>
    /// Edits stay in the row controls until SaveConfig. SaveBookmarkTag is the only place here that
    /// writes tagShowText, so leaving the tab without SaveConfig leaves the settings unchanged.
    /// </summary>
    public class DBTabPage_Bookmarks : UserControl
    {
        /// <summary>
        /// Rows show the current tagShowText values, so calling this again after a save reloads the
        /// saved texts.
        /// </summary>
        public void InitConfig()
        {
            ShowBkTagControl();
        }
        public void SaveConfig()
        {
            SaveBookmarkTag();
        }
        private void ShowBkTagControl()
        {
            // Clearing first means a repeated InitConfig rebuilds the list instead of appending a
            // second set of rows.
            Control[] oldRows = panel_bkTag.Controls.Cast<Control>().ToArray();
            // Controls.Clear only detaches the rows from the panel, so the array taken above is
            // what lets each old row be disposed below.
            panel_bkTag.Controls.Clear();
            foreach (Control oldRow in oldRows)
            {
                oldRow.Dispose();
            }
            for (int i = 0; i < ECTDSettings.configParam.BookMarkTags.Count; i++)
            {
                INFO_BookMarkTag bookMarkTag = ECTDSettings.configParam.BookMarkTags[i];
                DBBookMarkTag bookMarkTagControl = new DBBookMarkTag();
                bookMarkTagControl.Width = panel_bkTag.Width - 2;
                // The Name is the only link back to the entry. If two entries share a tagName,
                // both rows get that Name and Find returns the first entry for both, so the later
                // row's text is the one that stays.
                bookMarkTagControl.Name = bookMarkTag.tagName;
                bookMarkTagControl.SetTagInfo(bookMarkTag.tagShowText);
                int x = 1;
                // Rows are stacked with a one-pixel gap, so 30-pixel rows would land at y 0, 31
                // and 62. The x of 1 and the width of panel minus 2 keep the border drawn in
                // panel_bkTag_Paint visible.
                int y = i * (bookMarkTagControl.Height + 1);
                bookMarkTagControl.Location = new System.Drawing.Point(x, y);
                // Rows are added in list order, so the panel's Controls follow the order of
                // BookMarkTags.
                panel_bkTag.Controls.Add(bookMarkTagControl);
            }
        }
        private void SaveBookmarkTag()
        {
            // The cast holds because ShowBkTagControl adds only DBBookMarkTag rows to this panel.
            // Find returns the first entry with that tagName, and rows without a match are
            // skipped.
            foreach (DBBookMarkTag tagControl in panel_bkTag.Controls)
            {
                var speBookMarkTag = ECTDSettings.configParam.BookMarkTags.Find(t => t.tagName == tagControl.Name);
                if (speBookMarkTag != null)
                {
                    // Every matched entry is overwritten with the row's text, whether or not it
                    // was edited.
                    speBookMarkTag.tagShowText = tagControl.GetShowText();
                }
            }
            // The main form is called once, after all entries are written, so it works from the
            // full set of new texts.
            Main.mainForm.CreateBKTagSetItem();//书签标识显示调整
        }
        private void panel_bkTag_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            // DrawBorder with the Solid style draws a one-pixel line along every edge of the
            // client rectangle, each time the panel repaints.
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, SystemColors.ControlLight, ButtonBorderStyle.Solid);
        }

        public void ChangeFormLanguage()
        {
            ECTDLanguages.UpdateDisplay(this);////设置语言文本
            // OfType limits the loop to DBBookMarkTag rows; each row re-runs ReferenceText after
            // the tab's own texts are updated.
            foreach (DBBookMarkTag bookMarkTag in panel_bkTag.Controls.OfType<DBBookMarkTag>())
            {
                bookMarkTag.ReferenceText();
            }
        }

        public DBTabPage_Bookmarks()
        {
            InitializeComponent();
        }

        #region 组件设计器生成的代码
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
            this.ucL_TableTitle1 = new eCTDViewer4.UCL_TableTitle();
            this.lab_bkMsg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_bkTag = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucL_TableTitle1
            // 
            this.ucL_TableTitle1.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle1.Location = new System.Drawing.Point(0, 0);
            this.ucL_TableTitle1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucL_TableTitle1.Name = "ucL_TableTitle1";
            this.ucL_TableTitle1.Size = new System.Drawing.Size(680, 29);
            this.ucL_TableTitle1.TabIndex = 0;
            this.ucL_TableTitle1.TabStop = false;
            this.ucL_TableTitle1.TitleTag = "gbBriefCase";
            this.ucL_TableTitle1.TitleText = "Bookmarks";
            // 
            // lab_bkMsg
            // 
            this.lab_bkMsg.Location = new System.Drawing.Point(21, 34);
            this.lab_bkMsg.Name = "lab_bkMsg";
            this.lab_bkMsg.Size = new System.Drawing.Size(531, 23);
            this.lab_bkMsg.TabIndex = 37;
            this.lab_bkMsg.Tag = "labBookmarkMsg";
            this.lab_bkMsg.Text = "You can customize the bookmark name.";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(24, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(616, 26);
            this.panel2.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.LightGray;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Location = new System.Drawing.Point(47, 1);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(569, 24);
            this.label6.TabIndex = 1;
            this.label6.Tag = "labTagName";
            this.label6.Text = "Bookmark Name";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightGray;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 24);
            this.label5.TabIndex = 0;
            this.label5.Tag = "labTagIcon";
            this.label5.Text = "Icon";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_bkTag
            // 
            this.panel_bkTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_bkTag.BackColor = System.Drawing.Color.White;
            this.panel_bkTag.Location = new System.Drawing.Point(24, 85);
            this.panel_bkTag.Name = "panel_bkTag";
            this.panel_bkTag.Size = new System.Drawing.Size(616, 277);
            this.panel_bkTag.TabIndex = 38;
            this.panel_bkTag.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_bkTag_Paint);
            // 
            // DBTabPage_Bookmarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_bkTag);
            this.Controls.Add(this.lab_bkMsg);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DBTabPage_Bookmarks";
            this.Size = new System.Drawing.Size(680, 539);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private UCL_TableTitle ucL_TableTitle1;
        private System.Windows.Forms.Label lab_bkMsg;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Only row controls belong in this panel, because SaveBookmarkTag casts each child to
        /// DBBookMarkTag and ShowBkTagControl disposes every child when it rebuilds.
        /// </summary>
        private System.Windows.Forms.Panel panel_bkTag;
    }
}
