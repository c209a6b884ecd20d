/*
 * Shows a read-only two-column list of attribute names and values for one tree node, either a
 * section or a product-information document. The caller creates the form, calls
 * showSectionProperties with the node's tag and the name of the tree it came from, and then shows
 * it. Load then applies list sorting and display-language text. The list is owner-drawn, so header
 * painting, cell painting and column clicks are handed to ListViewApi. The OK button and Escape
 * both just close the form.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public class SectionHeading : Form
    {
        private Label lab_Title;
        private ListView lv_properties;
        private ColumnHeader ch_attribute;
        private ColumnHeader ch_value;
        private Button btn_Cancel;
        private IContainer components = null;

        public SectionHeading()
        {
            InitializeComponent();
            // KeyPreview is set in InitializeComponent, so this handler sees key presses even
            // while the list has focus.
            KeyUp += CommonApi.FormEscKeyUp;
        }

        private void SectionHeading_Load(object sender, EventArgs e)
        {
            lv_properties.SetListViewSort();
            ECTDLanguages.UpdateDisplay(this);
        }

        /// <summary>
        /// Rebuilds the rows from the tag, and any other node type leaves the list empty. If an
        /// exception is caught it is logged, and the rows added before it stay shown.
        /// </summary>
        public void showSectionProperties(INFO_NodeTag nodeTag,string treeViewName)
        {
            lv_properties.BeginUpdate();
            try
            {
                //初始化数据
                lv_properties.Items.Clear();
                if (nodeTag.nodeType == NodeType.Section) {
                    lab_Title.Text = nodeTag.name;
                    // Works on a copy so that entries can be removed below without changing the
                    // tag's own list.
                    List<string> showSectonAttr = nodeTag.showSectionAttr.Copy();
                    if (nodeTag.CanAddSectionAttr)
                    {
                        // Each attribute is matched against the first remaining wanted entry its
                        // code contains, and that entry is then removed so it can match no later
                        // attribute. For example, with wanted entries [a, b] and an attribute
                        // whose code matches only b, one row is added and the copy becomes [a].
                        // Rows follow the dictionary's order, not the wanted list's order.
                        foreach (var item in nodeTag.dic_SectionAttr) //dic_SectionAttr 全部属性；现在有的属性
                        {
                            for (int i = 0; i < showSectonAttr.Count; i++)
                            {
                                if (item.Value.code.ContainsString(showSectonAttr[i]))
                                {
                                    ListViewItem lvitem = new ListViewItem();
                                    lvitem.Text = item.Value.GetAttributeName;
                                    lvitem.SubItems.Add(item.Value.displayName);
                                    lv_properties.Items.Add(lvitem);
                                    showSectonAttr.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (nodeTag.nodeType == NodeType.PIDocument)
                {
                    lab_Title.Text = "PI Document";
                    if (nodeTag.contextOfUse.HasPIDocType)
                    {
                        // Outside the table-of-contents view this row always shows. In that view
                        // it is hidden when its attribute name is in notSelectAttr. The same rule
                        // guards the Country and Lauguage rows below.
                        if (!TreeViewName.IsTocView(treeViewName) || !nodeTag.contextOfUse.notSelectAttr.Contains(nodeTag.contextOfUse.PIDocType.GetAttributeName))
                        {
                            ListViewItem lvitem = new ListViewItem();
                            lvitem.Text = "PI Document Type";
                            lvitem.SubItems.Add(nodeTag.contextOfUse.PIDocType.displayName);
                            lv_properties.Items.Add(lvitem);
                        }
                    }
                    if (nodeTag.contextOfUse.HasCountry) {
                        if (!TreeViewName.IsTocView(treeViewName) || !nodeTag.contextOfUse.notSelectAttr.Contains(nodeTag.contextOfUse.Country.GetAttributeName))
                        {
                            ListViewItem lvitem = new ListViewItem();
                            lvitem.Text = "Country";
                            lvitem.SubItems.Add(nodeTag.contextOfUse.Country.displayName);
                            lv_properties.Items.Add(lvitem);
                        }
                    }
                    if (nodeTag.contextOfUse.HasLauguage) {
                        if (!TreeViewName.IsTocView(treeViewName) || !nodeTag.contextOfUse.notSelectAttr.Contains(nodeTag.contextOfUse.Lauguage.GetAttributeName))
                        {
                            ListViewItem lvitem = new ListViewItem();
                            lvitem.Text = "Lauguage";
                            lvitem.SubItems.Add(nodeTag.contextOfUse.Lauguage.displayName);
                            lv_properties.Items.Add(lvitem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add attribute node error", ex.ToString());
            }
            // Placed after the try so that list painting resumes even when an error was caught.
            lv_properties.EndUpdate();
        }

        #region //listView 列表值和属性 样式

        /// <summary>
        /// OwnerDraw is on, so the header and cells are painted here through ListViewApi.
        /// </summary>
        private void lv_properties_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        private void lv_properties_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }



        #endregion

        /// <summary>
        /// Despite its name this is the OK button, and it only closes the form without returning
        /// anything to the caller.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lv_properties_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SectionHeading));
            this.lab_Title = new Label();
            this.lv_properties = new ListView();
            this.ch_attribute = new ColumnHeader();
            this.ch_value = new ColumnHeader();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Location = new Point(21, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new Size(32, 17);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Tag = "";
            this.lab_Title.Text = "      ";
            // 
            // lv_properties
            // 
            this.lv_properties.Columns.AddRange(new ColumnHeader[] {
            this.ch_attribute,
            this.ch_value});
            this.lv_properties.FullRowSelect = true;
            this.lv_properties.GridLines = true;
            this.lv_properties.HideSelection = false;
            this.lv_properties.Location = new Point(14, 41);
            this.lv_properties.Margin = new Padding(3, 4, 3, 4);
            this.lv_properties.Name = "lv_properties";
            this.lv_properties.OwnerDraw = true;
            this.lv_properties.ShowItemToolTips = true;
            this.lv_properties.Size = new Size(538, 246);
            this.lv_properties.TabIndex = 1;
            this.lv_properties.Tag = "lvSectionProperties";
            this.lv_properties.UseCompatibleStateImageBehavior = false;
            this.lv_properties.View = View.Details;
            this.lv_properties.ColumnClick += new ColumnClickEventHandler(this.lv_properties_ColumnClick);
            this.lv_properties.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lv_properties_DrawColumnHeader);
            this.lv_properties.DrawSubItem += new DrawListViewSubItemEventHandler(this.lv_properties_DrawSubItem);
            // 
            // ch_attribute
            // 
            this.ch_attribute.Text = "Attribute";
            this.ch_attribute.Width = 275;
            // 
            // ch_value
            // 
            this.ch_value.Text = "Value";
            this.ch_value.Width = 260;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.BackColor = SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = Color.Silver;
            this.btn_Cancel.FlatStyle = FlatStyle.System;
            this.btn_Cancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new Point(472, 297);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(80, 26);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // SectionHeading
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(564, 335);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lv_properties);
            this.Controls.Add(this.lab_Title);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SectionHeading";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "FrmNodeDetail";
            this.Text = "Section Heading";
            this.Load += new EventHandler(this.SectionHeading_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
