/*
 * Shows one study's title and attributes in a read-only dialog. The caller passes a node tag to
 * ShowStudyProperties, which fills the title box and rebuilds the two-column list on each call.
 * The Load handler sets up column sorting, applies the current language to the controls and makes
 * Escape close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;


namespace eCTDViewer4.DBForms
{
    public class StudyProperties : Form
    {
        /// <summary>
        /// Attribute name for the group-order row, which is shown only when the order is not
        /// "9999".
        /// </summary>
        const string STUDY_ORDER = "Study Group Order";

        private Button btn_Cancel;
        private TextBox text_Title;
        private Label lab_DocTitle;
        private GroupBox group_keyword_show;
        private ListView lv_showPro;
        private ColumnHeader ch_Attribute;
        private ColumnHeader ch_Value;
        private IContainer components = null;

        public StudyProperties()
        {
            // Must run before anything else touches text_Title or lv_showPro, since it creates
            // them and wires the Click, ColumnClick, drawing and Load handlers.
            InitializeComponent();
        }

        private void StudyProperties_Load(object sender, EventArgs e)
        {
            // Prepares the sort state that ColumnClick later uses.
            ListViewApi.SetListViewSort(this.lv_showPro);

            // Runs after InitializeComponent, so every control, with the Tag string it was given
            // there, already exists when the current language is applied.
            ECTDLanguages.UpdateDisplay(this, null);
            // Because KeyPreview is set in InitializeComponent, this handler gets Escape even when
            // a child control has focus.
            this.KeyUp += new KeyEventHandler(CommonApi.FormEscKeyUp);
        }

        /// <summary>
        /// Show study properties to the window.
        /// </summary>
        /// <param name="nodeTag">node tag info</param>
        public void ShowStudyProperties(DBBusiness.INFO_NodeTag nodeTag)
        {
            try
            {
                // A null tag changes nothing, so the previous title and rows stay on screen.
                if (nodeTag != null)
                {
                    // The title is set before the list is rebuilt, so it stays updated even if
                    // building the list throws and the outer catch handles the error.
                    this.text_Title.Text = nodeTag.studyId_StudyTitle;

                    // BeginUpdate holds off redrawing while rows are cleared and added, and the
                    // finally block always pairs it with EndUpdate, so the list repaints even
                    // after an exception.
                    this.lv_showPro.BeginUpdate();
                    try
                    {
                        // Also removes the placeholder row with empty strings that
                        // InitializeComponent adds.
                        this.lv_showPro.Items.Clear();
                        // A null contextOfUse throws here, and the outer catch logs it, leaving
                        // the new title over an empty list. With studyOrder "3" the first row
                        // reads "Study Group Order | 3". With "9999" no order row appears.
                        if (nodeTag.contextOfUse.studyOrder != "9999")
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Text = STUDY_ORDER;
                            lvi.SubItems.Add(nodeTag.contextOfUse.studyOrder);
                            // The list was just cleared, so this row always heads the list ahead of
                            // the category rows.
                            this.lv_showPro.Items.Insert(0, lvi);
                        }

                        // A null otherStudyPro also ends in the outer catch, after the order row
                        // has already been added.
                        if (nodeTag.contextOfUse.otherStudyPro.Count > 0)
                        {
                            foreach (KeyValuePair<string, DBBusiness.INFO_keyword> ITEM in nodeTag.contextOfUse.otherStudyPro)
                            {
                                // A category whose code maps to no name is skipped, so the list can
                                // show fewer rows than otherStudyPro holds.
                                string key_word = DBBusiness.StudyCategoryName.GetStudyCategoryName(ITEM.Value.value_code);
                                if (!string.IsNullOrEmpty(key_word))
                                {
                                    ListViewItem lvi = new ListViewItem();
                                    lvi.Text = key_word;
                                    lvi.SubItems.Add(ITEM.Value.displayName);
                                    this.lv_showPro.Items.Add(lvi);
                                }
                            }
                        }
                    }
                    finally
                    {
                        this.lv_showPro.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the dialog may show a partly filled list.
                DBCommon.DBLog.WriteLog(DBLog.LogLevel.ERROR, "show Study Properties error ", ex.ToString());
            }
        }

        /// <summary>
        /// Despite its field name, this button is labelled OK. It only closes the form and sets no
        /// DialogResult itself.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Study properties
        /// <summary>
        /// Relies on the sort state that SetListViewSort prepared in the Load handler, so clicks
        /// before Load would find none.
        /// </summary>
        private void lv_showPro_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        /// <summary>
        /// OwnerDraw is true, so cells and headers appear only through these two drawing handlers.
        /// </summary>
        private void lv_showPro_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void lv_showPro_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base form release the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in code. The starting list row holds five empty strings although
        /// only two columns are added. KeyPreview is switched on for the Escape handler, and the
        /// title box is read-only and multiline with a vertical scrollbar for long titles.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "", "", "", "", "" }, -1);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StudyProperties));
            this.btn_Cancel = new Button();
            this.text_Title = new TextBox();
            this.lab_DocTitle = new Label();
            this.group_keyword_show = new GroupBox();
            this.lv_showPro = new ListView();
            this.ch_Attribute = new ColumnHeader();
            this.ch_Value = new ColumnHeader();
            this.group_keyword_show.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.BackColor = SystemColors.Control;
            this.btn_Cancel.FlatAppearance.BorderColor = Color.Silver;
            this.btn_Cancel.FlatStyle = FlatStyle.System;
            this.btn_Cancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.Location = new Point(527, 362);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(80, 26);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Tag = "BtnOK";
            this.btn_Cancel.Text = "&OK";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // text_Title
            // 
            this.text_Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.text_Title.Location = new Point(12, 30);
            this.text_Title.Margin = new Padding(3, 4, 3, 4);
            this.text_Title.Multiline = true;
            this.text_Title.Name = "text_Title";
            this.text_Title.ReadOnly = true;
            this.text_Title.ScrollBars = ScrollBars.Vertical;
            this.text_Title.Size = new Size(595, 78);
            this.text_Title.TabIndex = 10;
            // 
            // lab_DocTitle
            // 
            this.lab_DocTitle.AutoSize = true;
            this.lab_DocTitle.Location = new Point(15, 9);
            this.lab_DocTitle.Name = "lab_DocTitle";
            this.lab_DocTitle.Size = new Size(128, 17);
            this.lab_DocTitle.TabIndex = 9;
            this.lab_DocTitle.Tag = "lbStudyTitle";
            this.lab_DocTitle.Text = "Study ID Study Title: ";
            this.lab_DocTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // group_keyword_show
            // 
            this.group_keyword_show.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.group_keyword_show.Controls.Add(this.lv_showPro);
            this.group_keyword_show.Location = new Point(12, 116);
            this.group_keyword_show.Margin = new Padding(3, 4, 3, 4);
            this.group_keyword_show.Name = "group_keyword_show";
            this.group_keyword_show.Padding = new Padding(3, 4, 3, 4);
            this.group_keyword_show.Size = new Size(595, 239);
            this.group_keyword_show.TabIndex = 48;
            this.group_keyword_show.TabStop = false;
            this.group_keyword_show.Tag = "gbAttributes";
            this.group_keyword_show.Text = "Attributes";
            // 
            // lv_showPro
            // 
            this.lv_showPro.Columns.AddRange(new ColumnHeader[] { this.ch_Attribute, this.ch_Value });
            this.lv_showPro.Dock = DockStyle.Fill;
            this.lv_showPro.FullRowSelect = true;
            this.lv_showPro.GridLines = true;
            this.lv_showPro.HideSelection = false;
            this.lv_showPro.Items.AddRange(new ListViewItem[] { listViewItem1 });
            this.lv_showPro.Location = new Point(3, 20);
            this.lv_showPro.Margin = new Padding(3, 4, 3, 4);
            this.lv_showPro.Name = "lv_showPro";
            this.lv_showPro.OwnerDraw = true;
            this.lv_showPro.Size = new Size(589, 215);
            this.lv_showPro.TabIndex = 8;
            this.lv_showPro.TabStop = false;
            this.lv_showPro.Tag = "lvStudyInfo";
            this.lv_showPro.UseCompatibleStateImageBehavior = false;
            this.lv_showPro.View = View.Details;
            this.lv_showPro.ColumnClick += new ColumnClickEventHandler(this.lv_showPro_ColumnClick);
            this.lv_showPro.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lv_showPro_DrawColumnHeader);
            this.lv_showPro.DrawSubItem += new DrawListViewSubItemEventHandler(this.lv_showPro_DrawSubItem);
            // 
            // ch_Attribute
            // 
            this.ch_Attribute.Text = "Attribute";
            this.ch_Attribute.Width = 250;
            // 
            // ch_Value
            // 
            this.ch_Value.Text = "Value";
            this.ch_Value.Width = 333;
            // 
            // StudyProperties
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(622, 398);
            this.Controls.Add(this.group_keyword_show);
            this.Controls.Add(this.text_Title);
            this.Controls.Add(this.lab_DocTitle);
            this.Controls.Add(this.btn_Cancel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudyProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "FrmSTFLeafInfoDetail";
            this.Text = "Study Information";
            this.Load += new EventHandler(this.StudyProperties_Load);
            this.group_keyword_show.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
