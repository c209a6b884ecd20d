/*
 * Lists one row per submission type that has regulatory activities, lets the user move the main
 * window's regulatory tree to the selected row, and exports the rows to a file. Load fills the
 * list through ShowInfo, which applies the raKey filter that the constructor stored for either a
 * whole submission-type group or a single regulatory key. Every row keeps its regulatory key in
 * Name and its first submission's sequence number in Tag. FocusAndOpenRegView reads both back to
 * drive the main tree. Export rebuilds the rows as a DataTable from the visible sub-items rather
 * than from the source data.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace eCTDViewer4.DBForms
{
    public partial class RegulatoryActivities : Form
    {
        #region load
        /// <summary>
        /// Runs after the language update, so the header texts that ShowInfo and the export reuse
        /// are already in the display language. The Esc handler works on keys typed anywhere in the
        /// dialog because KeyPreview is set in the designer.
        /// </summary>
        private void RegulatoryActivities_Load(object sender, EventArgs e)
        {
            ListViewApi.SetListViewSort(this.lv_ReguActList);
            ECTDLanguages.UpdateDisplay(this);
            CommonApi.SetAutoSize(this);
            this.lab_AppInfo.Text = ECTDSettings.applicationText;
            this.ShowInfo();
            this.KeyUp += new KeyEventHandler(CommonApi.FormEscKeyUp);
        }
        private void ShowInfo()
        {
            this.lv_ReguActList.BeginUpdate();
            this.lv_ReguActList.Items.Clear();
            // Stores the current column-width proportions, which the Resize handler reapplies.
            scale_s = ListViewApi.GetlvHeaderScale(lv_ReguActList);
            foreach (KeyValuePair<string, List<string>> st in ECTDInfo.submissionTypeGroup)
            {
                // With the SubmissionType node type, any group whose key differs from raKey is
                // skipped. An empty raKey shows every group.
                if (!string.IsNullOrEmpty(this.raKey) && this.nodeType == NodeType.SubmissionType&&st.Key!=raKey)
                {
                    continue;
                }
                string p_groupName = ECTDInfo.GetSubmissionTypeDes(st.Key);
                for (int i = 0; i < st.Value.Count; i++)
                {
                    string p_stType = st.Value[i];
                    if (ECTDInfo.regulatoryActivity.ContainsKey(p_stType))
                    {
                        List<INFO_submission> p_actList = ECTDInfo.regulatoryActivity[p_stType];
                        // Only types with at least one submission get a row, and each type gets
                        // exactly one row, built from its first submission only.
                        if (p_actList.Count > 0)
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.ImageIndex = 0;
                            lvi.Name = TreeViewApi.GetRegulatoryKeyById(p_stType);
                            // With the Sequence node type, the filter compares the computed
                            // regulatory key, so it can only run after Name is set.
                            if (!string.IsNullOrEmpty(this.raKey)&&this.nodeType == NodeType.Sequence && lvi.Name != this.raKey)
                            {
                                continue;
                            }
                            // FocusAndOpenRegView reads this sequence number back as the node to
                            // focus and expand.
                            lvi.Tag = p_actList[0].sequenceNumber;
                            string RelatedSequence = TreeViewApi.GetRelatedSequenceBySub(p_actList[0]);
                            // US dossiers take the application text shown in the header label,
                            // while other regions take the current application.
                            string strNum = RegionType.IsUS() ? ECTDSettings.applicationText : ECTDSettings.currentApplication;
                            string subId = strNum + ": " + RelatedSequence;
                            // Sub-item 0 is the empty image column, so these three texts land at
                            // indices 1 to 3 under the ID, type and unit headers. The export
                            // relies on that order.
                            lvi.SubItems.Add(subId);
                            lvi.SubItems.Add(p_groupName);
                            lvi.SubItems.Add(RelatedSequence);
                            this.lv_ReguActList.Items.Add(lvi);
                        }
                    }
                }
            }
            this.lv_ReguActList.EndUpdate();
            // Export stays disabled when filters or data leave the list empty.
            this.btn_ExportList.Enabled = this.lv_ReguActList.Items.Count > 0;
            ListViewApi.ShowNoDataLabel(this.lv_ReguActList, this.lab_noData);
        }
        #endregion
        #region 事件触发相关
        private void btn_OpenActivity_Click(object sender, EventArgs e)
        {
            this.FocusAndOpenRegView(true);
        }
        /// <summary>
        /// Does nothing without a selection. With isOpen false it only moves the main tree to the
        /// row's node. With isOpen true it also closes this dialog, then expands that node in the
        /// main window.
        /// </summary>
        private void FocusAndOpenRegView(bool isOpen)
        {
            if (this.lv_ReguActList.SelectedItems.Count > 0)
            {
                string p_stKey = this.lv_ReguActList.SelectedItems[0].Name;
                string p_sequance = this.lv_ReguActList.SelectedItems[0].Tag.ToString();
                Main.FocusTreeViewNode("tv_Regulatory",p_stKey, p_sequance);
                if (isOpen)
                {
                    this.Close();
                    Main.ExpandFocusRegNode(p_sequance);
                }
            }
        }
        private void lv_ReguActList_DoubleClick(object sender, EventArgs e)
        {
            this.FocusAndOpenRegView(true);
        }
        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lv_ReguActList.Items.Count > 0)
                {
                    SaveFileDialog p_sfd = CommonApi.GetSaveDialog();
                    p_sfd.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                    string strappNum = CommonApi.GetChangeApplicationNumber();
                    // The default name is the form's caption, a dash, the application number, an
                    // underscore and a yyyyMMddHHmmss timestamp.
                    p_sfd.FileName = this.Text + "-" + strappNum + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (p_sfd.ShowDialog() == DialogResult.OK)
                    {
                        DataTable source = new DataTable();
                        source.Columns.Add(this.ch_sID.Text);
                        source.Columns.Add(this.ch_sType.Text);
                        source.Columns.Add(this.ch_relatedSequence.Text);
                        for (int n = 0; n < this.lv_ReguActList.Items.Count; n++)
                        {
                            string[] array = new string[source.Columns.Count];
                            // Sub-item i goes to column i - 1, so sub-items 1, 2 and 3 fill
                            // columns 0, 1 and 2. The image sub-item is left out, and the bound
                            // drops any extra sub-items.
                            for (int i = 1; i < this.lv_ReguActList.Items[n].SubItems.Count; i++)
                            {
                                if (i < source.Columns.Count + 1)
                                {
                                    array[i - 1] = this.lv_ReguActList.Items[n].SubItems[i].Text;
                                }
                            }
                            source.Rows.Add(array);
                        }
                        // An extension other than .html, .xls or .xlsx falls through the switch,
                        // so no file is written.
                        switch (CommonApi.GetExtensionToLower(p_sfd.FileName))
                        {
                            case ".html": HtmlApi.ExportList(source, p_sfd.FileName); break;
                            case ".xls":
                            case ".xlsx": ExcelApi.ListToExcel(source, p_sfd.FileName); break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the user is shown the error message.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export study list  error", ex.ToString());
                CommonApi.ShowMessage(ex.Message, MBIcon.Warning);
            }
        }
        private void tsm_openReg_Click(object sender, EventArgs e)
        {
            this.FocusAndOpenRegView(true);
        }
        private void lv_ReguActList_MouseUp(object sender, MouseEventArgs e)
        {
            // The Open button starts disabled and becomes enabled only here, once a mouse release
            // leaves a row selected.
            this.tsm_openReg.Enabled = this.btn_OpenActivity.Enabled = this.lv_ReguActList.SelectedItems.Count > 0;
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void lv_ReguActList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }
        private void lv_ReguActList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }
        private void lv_ReguActList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        private void RegulatoryActivities_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(this.lv_ReguActList, this.scale_s);
        }
        private void lv_ReguActList_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click only syncs the main tree, and the dialog stays open.
            this.FocusAndOpenRegView(false);
        }
        #endregion
    }
}
