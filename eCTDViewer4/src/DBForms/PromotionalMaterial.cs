/*
 * Report of the promotional materials in the open application: one row per context of use in
 * ECTDInfo.promoCou, with its sequence, document title and the five promotional keywords. Clicking
 * a row selects the document in the TOC tree, double-clicking opens it, and Export List writes the
 * rows to HTML or Excel the way the study list does.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public class PromotionalMaterial : Form
    {
        /// <summary>
        /// Seven columns; each row is named after its context of use key and tagged with the
        /// INFO_contextOfUse itself.
        /// </summary>
        private ListView lv_promo;
        private Button btn_ExportList;
        private Button btn_OK;

        public PromotionalMaterial()
        {
            InitializeComponent();
        }

        private void PromotionalMaterial_Load(object sender, EventArgs e)
        {
            // Sorting is attached before the rows are filled; column clicks are passed on to
            // ListViewApi.ColumnClick.
            ListViewApi.SetListViewSort(lv_promo);
            ECTDLanguages.UpdateDisplay(this, null);
            // KeyPreview is set in InitializeComponent, so this handler sees key presses even
            // while the list has focus.
            KeyUp += CommonApi.FormEscKeyUp;
            ShowInfo();
        }

        private void ShowInfo()
        {
            try
            {
                lv_promo.BeginUpdate();
                // Clearing first keeps a second call from doubling the rows.
                lv_promo.Items.Clear();
                foreach (INFO_contextOfUse cou in ECTDInfo.promoCou.Values)
                {
                    // A context of use whose document cannot be found still gets a row, with an
                    // empty title cell.
                    INFO_document doc = TreeViewApi.GetCouDocument(cou);
                    INFO_PromotionalMaterial promo = cou.promotionalMaterial;
                    ListViewItem lvi = new ListViewItem(cou.sequenceNumber);
                    lvi.Name = cou.key;
                    lvi.SubItems.Add(doc == null ? string.Empty : doc.GetTitle);
                    lvi.SubItems.Add(promo.PromotionalMaterialType.displayName);
                    lvi.SubItems.Add(promo.PromotionalMaterialAudienceType.displayName);
                    lvi.SubItems.Add(promo.PromotionalDocumentType.displayName);
                    lvi.SubItems.Add(promo.MaterialId.displayName);
                    // Cells follow the column order set in InitializeComponent: material type,
                    // audience, document type, material ID, issue date.
                    lvi.SubItems.Add(promo.IssueDate.displayName);
                    lvi.Tag = cou;
                    lv_promo.Items.Add(lvi);
                }
                lv_promo.EndUpdate();
                // Export is offered only when at least one row exists.
                btn_ExportList.Enabled = lv_promo.Items.Count > 0;
            }
            catch (Exception ex)
            {
                // Failures are logged only; the user sees whatever rows were added before the
                // error.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "promotional material show info error", ex.ToString());
            }
        }

        private void lv_promo_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks with a selection move the TOC tree; the row's key and sequence
            // number locate the node.
            if (e.Button == MouseButtons.Left && lv_promo.SelectedItems.Count > 0)
            {
                INFO_contextOfUse cou = (INFO_contextOfUse)lv_promo.SelectedItems[0].Tag;
                Main.FocusTreeViewNode("tv_TOC", cou.key, cou.sequenceNumber);
            }
        }

        private void lv_promo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lv_promo.SelectedItems.Count > 0)
            {
                INFO_contextOfUse cou = (INFO_contextOfUse)lv_promo.SelectedItems[0].Tag;
                INFO_document doc = TreeViewApi.GetCouDocument(cou);
                // Rows without a document open nothing; otherwise the document opens with its
                // context of use id, full path, reference, title and lifecycle status.
                if (doc != null)
                {
                    Main.AddDoc_Normal(cou.id, doc.GetFullPath, doc.reference, doc.GetTitle, cou.lifecycleStatus);
                }
            }
        }

        private void lv_promo_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        /// <summary>
        /// Writes every row with the column captions as headings; ".html" goes to HtmlApi, ".xlsx"
        /// to ExcelApi. Errors are logged, not shown.
        /// </summary>
        private void btn_ExportList_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = CommonApi.GetSaveDialog();
                saveFileDialog1.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                // The default name is the caption, a dash, the application text, an underscore and
                // a 14-digit local timestamp in yyyyMMddHHmmss form.
                saveFileDialog1.FileName = this.Text + "-" + ECTDSettings.applicationText + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    DataTable dt = new DataTable();
                    foreach (ColumnHeader column in lv_promo.Columns)
                    {
                        // Headings come from the captions as displayed at export time, not from
                        // fixed names.
                        dt.Columns.Add(column.Text);
                    }
                    foreach (ListViewItem item in lv_promo.Items)
                    {
                        // SubItems includes the first cell, so each row yields seven values for
                        // the seven columns.
                        string[] values = new string[item.SubItems.Count];
                        for (int i = 0; i < values.Length; i++)
                        {
                            values[i] = item.SubItems[i].Text;
                        }
                        dt.Rows.Add(values);
                    }
                    switch (CommonApi.GetExtensionToLower(saveFileDialog1.FileName))
                    {
                        case ".html":
                            HtmlApi.ExportList(dt, saveFileDialog1.FileName);
                            break;
                        // The filter offers .html and .xlsx; a name typed with .xls still goes to
                        // Excel, and any other extension writes nothing.
                        case ".xls":
                        case ".xlsx":
                            ExcelApi.ListToExcel(dt, saveFileDialog1.FileName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "export promotional material list error", ex.ToString());
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lv_promo = new ListView();
            btn_ExportList = new Button();
            btn_OK = new Button();
            SuspendLayout();
            // lv_promo
            lv_promo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_promo.Columns.Add("Sequence", 80);
            lv_promo.Columns.Add("Title", 260);
            lv_promo.Columns.Add("Promotional Material Type", 160);
            lv_promo.Columns.Add("Audience Type", 120);
            lv_promo.Columns.Add("Document Type", 140);
            lv_promo.Columns.Add("Material ID", 100);
            lv_promo.Columns.Add("Issue Date", 90);
            lv_promo.FullRowSelect = true;
            lv_promo.GridLines = true;
            lv_promo.HideSelection = false;
            lv_promo.Location = new Point(12, 12);
            lv_promo.MultiSelect = false;
            lv_promo.Name = "lv_promo";
            lv_promo.Size = new Size(976, 440);
            lv_promo.TabIndex = 0;
            lv_promo.View = View.Details;
            lv_promo.ColumnClick += lv_promo_ColumnClick;
            lv_promo.MouseClick += lv_promo_MouseClick;
            lv_promo.MouseDoubleClick += lv_promo_MouseDoubleClick;
            // btn_ExportList
            btn_ExportList.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_ExportList.Location = new Point(792, 462);
            btn_ExportList.Name = "btn_ExportList";
            btn_ExportList.Size = new Size(110, 26);
            btn_ExportList.TabIndex = 1;
            btn_ExportList.Tag = "btnExportList";
            btn_ExportList.Text = "&Export List";
            btn_ExportList.Click += btn_ExportList_Click;
            // btn_OK
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.Location = new Point(908, 462);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(80, 26);
            btn_OK.TabIndex = 2;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "&OK";
            btn_OK.Click += btn_OK_Click;
            // PromotionalMaterial
            ClientSize = new Size(1000, 500);
            Controls.Add(lv_promo);
            Controls.Add(btn_ExportList);
            Controls.Add(btn_OK);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "PromotionalMaterial";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "PromotionalMaterial1";
            Text = "Promotional Materials";
            Load += PromotionalMaterial_Load;
            ResumeLayout(false);
        }
    }
}
