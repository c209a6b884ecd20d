/*
 * Lists the submissions in ECTDInfo.all_submission that AnalyzeXML.IsSameApplication accepts, then
 * lets the user sort, view and export them. Load sets the caption and language, prepares sorting
 * and calls ShowInfo. ShowInfo fills the list and stores the column width ratios in scale_s, which
 * Resize reuses. Export copies the visible rows into a DataTable and passes it to the HTML or
 * Excel writer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    using DBBusiness;
    using DBCommon;
    using System.Collections.Generic;

    public partial class ChronologyReport : Form
    {
        /// <summary>
        /// Column width ratios captured in ShowInfo so that each resize can restore the same
        /// proportions.
        /// </summary>
        private double[] scale_s;

        public ChronologyReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// form load
        /// </summary>
        private void ChronologyReport_Load(object sender, EventArgs e)
        {
            lab_AppInfo.Text = ECTDSettings.applicationText;
            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
            // Sorting is set up before ShowInfo runs, so it is already in place for the rows added
            // there.
            ListViewApi.SetListViewSort(lv_chronology);
            ShowInfo();
        }

        /// <summary>
        /// 显示本申请的提交列表
        /// </summary>
        private void ShowInfo()
        {
            try
            {
                // The ratios are taken before any rows are added, from the widths the columns have
                // at that moment.
                scale_s = ListViewApi.GetlvHeaderScale(lv_chronology);
                lv_chronology.BeginUpdate();
                // Items are cleared first, so calling ShowInfo again rebuilds the list and leaves
                // no duplicate rows.
                lv_chronology.Items.Clear();
                if (ECTDInfo.all_submission.Count > 0)
                {
                    foreach (KeyValuePair<string, INFO_submission> it in ECTDInfo.all_submission)
                    {
                        // Only submissions that pass this check become rows; the rest of the
                        // dictionary is skipped.
                        if (AnalyzeXML.IsSameApplication(it.Value, false))
                        {
                            // The item's own text is never set, so it stays empty and sits under
                            // the first column, which has zero width. The dictionary key goes into
                            // Name instead.
                            ListViewItem item = new ListViewItem();
                            item.Name = it.Key;
                            item.SubItems.Add(it.Value.sequenceNumber);
                            item.SubItems.Add(it.Value.title);
                            item.SubItems.Add(ECTDInfo.GetCodeList(it.Value.submissionType_key));
                            item.SubItems.Add(it.Value.GetFirstContactParty().representedOrganization);
                            lv_chronology.Items.Add(item);
                        }
                    }
                }
                else
                {
                    // Export is disabled only when the dictionary is empty. If every submission is
                    // filtered out, the button stays enabled, and the count check in
                    // btn_Export_Click then makes a click do nothing.
                    btn_ExportList.Enabled = false;
                }

                lv_chronology.EndUpdate();
                // Runs after EndUpdate, so the no-data label reflects the final item count.
                ListViewApi.ShowNoDataLabel(lv_chronology, lab_noData);
            }
            catch (Exception ex)
            {
                lv_chronology.EndUpdate();
                ListViewApi.ShowNoDataLabel(lv_chronology, lab_noData);
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "chronology report show info  error", ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 点击导出列表（html 或 excel）
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_chronology.Items.Count > 0)
                {
                    SaveFileDialog sfd = CommonApi.GetSaveDialog();
                    sfd.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                    // The default name is the form caption, a dash, the application number, an
                    // underscore and a fourteen-digit yyyyMMddHHmmss timestamp.
                    sfd.FileName = (this.Text + "-" + CommonApi.GetChangeApplicationNumber() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add(ch_Sequence.Text);
                        dt.Columns.Add(ch_description.Text);
                        dt.Columns.Add(ch_subType.Text);
                        dt.Columns.Add(ch_CompanyName.Text);

                        for (int i = 0; i < lv_chronology.Items.Count; i++)
                        {
                            // Subitem 0 is the empty item text and is skipped. For a row with
                            // subitems ["", "0003", title, type, company], j runs from 1 to 4 and
                            // fills s[0]="0003" through s[3]=company.
                            string[] s = new string[4];
                            for (int j = 1; j < lv_chronology.Items[i].SubItems.Count; j++)
                            {
                                if (j < 5)
                                {
                                    s[j - 1] = lv_chronology.Items[i].SubItems[j].Text;
                                }
                            }
                            dt.Rows.Add(s);
                        }

                        // The writer is chosen by the lower-cased extension of the chosen path.
                        // Any other extension writes nothing.
                        if (CommonApi.GetExtensionToLower(sfd.FileName) == ".html")
                        {
                            HtmlApi.ExportChronology(dt, sfd.FileName);
                        }
                        else if (CommonApi.GetExtensionToLower(sfd.FileName) == ".xls" || CommonApi.GetExtensionToLower(sfd.FileName) == ".xlsx")
                        {
                            ExcelApi.ListToExcel(dt, sfd.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export chronology list  error", ex.ToString());
                return;
            }
        }

        private void ChronologyReport_Resize(object sender, EventArgs e)
        {
            // Reapplies the ratios stored by ShowInfo to the list's current width.
            ListViewApi.SetLvHeaderScale(lv_chronology, scale_s);
        }

        /// <summary>
        ///  draw column
        /// </summary>
        private void lv_chronology_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        /// <summary>
        /// draw sub column
        /// </summary>
        private void lv_chronology_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        /// <summary>
        ///  关闭窗口
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// column click  按列排序
        /// </summary>
        private void lv_chronology_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting by a clicked column is handed entirely to ListViewApi.
            ListViewApi.ColumnClick(sender, e);
        }
    }
}
