/*
 * Lets the user tick which of a node's attributes to use and hands back two name lists. The caller
 * calls showProperties with a node tag before showing the form. OK converts each listed display
 * string to an attribute name and splits the names into selectAttr and notSelectAttr, which the
 * caller reads after the form closes. Cancel closes with both lists left empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public class SectionsProperties : Form
    {
        public const string strPITpye = "Product Information Document Type";
        public const string strLanguage = "Language";
        public const string strCountry = "Country";

        private CheckedListBox ckListBox;
        private Label lab_Title;
        private Button btn_Cancel;
        private Button btn_OK;

        public List<string> selectAttr = new List<string>();
        public List<string> notSelectAttr = new List<string>();
        /// <summary>
        /// Replaced by showProperties. getNameByValue reads this tag's node type and attribute map,
        /// so the tag must be set before OK is pressed.
        /// </summary>
        INFO_NodeTag nodeTag = new INFO_NodeTag();
        private IContainer components = null;

        public SectionsProperties()
        {
            InitializeComponent();
            ECTDLanguages.UpdateDisplay(this);
            this.KeyUp += CommonApi.FormEscKeyUp;
        }

        /// <summary>
        /// Appends items without clearing, so call it once per form. Section nodes list the display
        /// name of each entry in dic_ShowSectionAttr, and PI documents always get the three fixed
        /// labels.
        /// </summary>
        public void showProperties(INFO_NodeTag _nodeTag)
        {
            try
            {
                nodeTag = _nodeTag;
                lab_Title.Text = nodeTag.name;
                if (nodeTag.nodeType == NodeType.Section)
                {
                    foreach (var item in nodeTag.dic_ShowSectionAttr)
                    {
                        ckListBox.Items.Add(item.Value.GetAttributeName);
                    }
                }
                else if (nodeTag.nodeType == NodeType.PIDocument)
                {
                    ckListBox.Items.Add(strPITpye);
                    ckListBox.Items.Add(strLanguage);
                    ckListBox.Items.Add(strCountry);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "section show properties error", ex.ToString());
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Every item lands in exactly one of the two lists, in the list box's order.
            for (int i = 0; i < ckListBox.Items.Count; i++)//遍历每一项，把checked=true 和false的结果分离开，写成名字
            {
                string name = getNameByValue(ckListBox.Items[i].ToString());
                if (ckListBox.GetItemChecked(i))
                {
                    selectAttr.Add(name);
                }
                else
                {
                    notSelectAttr.Add(name);
                }
            }
            Close();
        }

        /// <summary>
        /// Reverses the display mapping. For a section, the first entry whose GetAttributeName
        /// equals the value supplies its attributeName. For a PI document the label is returned
        /// unchanged, so Country stays Country.
        /// </summary>
        public string getNameByValue(string value)
        {
            string name = value;
            if (nodeTag.nodeType == NodeType.Section)
            {
                name = nodeTag.dic_ShowSectionAttr.FirstOrDefault(q => q.Value.GetAttributeName == value).Value.attributeName;
            }
            return name;
        }

            private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SectionsProperties));
            this.ckListBox = new CheckedListBox();
            this.lab_Title = new Label();
            this.btn_Cancel = new Button();
            this.btn_OK = new Button();
            this.SuspendLayout();
            // 
            // ckListBox
            // 
            this.ckListBox.CheckOnClick = true;
            this.ckListBox.Font = new Font("微软雅黑", 10.5F);
            this.ckListBox.FormattingEnabled = true;
            this.ckListBox.Location = new Point(14, 48);
            this.ckListBox.Margin = new Padding(3, 4, 3, 4);
            this.ckListBox.Name = "ckListBox";
            this.ckListBox.Size = new Size(500, 256);
            this.ckListBox.TabIndex = 4;
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Location = new Point(14, 19);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new Size(28, 17);
            this.lab_Title.TabIndex = 6;
            this.lab_Title.Tag = "lblTitle";
            this.lab_Title.Text = "     ";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.BackColor = SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = Color.Silver;
            this.btn_Cancel.FlatStyle = FlatStyle.System;
            this.btn_Cancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new Point(434, 312);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(80, 26);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Tag = "BtnCancel";
            this.btn_Cancel.Text = "&Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click_1);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_OK.BackColor = SystemColors.Control;
            this.btn_OK.FlatAppearance.BorderColor = Color.Silver;
            this.btn_OK.FlatStyle = FlatStyle.System;
            this.btn_OK.Location = new Point(348, 312);
            this.btn_OK.Margin = new Padding(3, 4, 3, 4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(80, 26);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Tag = "btnOK";
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // SectionsProperties
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(527, 350);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lab_Title);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.ckListBox);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SectionsProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "CheckMergeProperties";
            this.Text = "Check Merge Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
