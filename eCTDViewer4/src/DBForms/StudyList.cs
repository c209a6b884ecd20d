/*
 * Fills a list of studies from two shared collections: outline study nodes in ECTDInfo.studyNodes
 * and extension studies in ECTDInfo.all_studyNodeExtension. Each row is filtered by the
 * Clinical/Non-clinical checkboxes and a search string. ShowInfo rebuilds the list from the fields
 * strSearch, Clinical and Nonclinical, so every filter change goes through SearchInfo, which
 * copies the controls into those fields before rebuilding. Clicking a row focuses its outline node
 * through the row's Name, double-click or Properties opens StudyProperties for rows tagged with an
 * INFO_NodeTag, and Export writes either one study or a table of rows to HTML or Excel depending
 * on the chosen extension.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.Properties;

using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public partial class StudyList : Form
    {
        /// <summary>
        /// Resource key for the search box placeholder; the placeholder text is compared against
        /// this on focus and on search so it is never used as a filter.
        /// </summary>
        private const string StudyTips = "studyTips";
        /// <summary>
        /// Trimmed search text; empty means no text filter.
        /// </summary>
        private string strSearch = "";
        /// <summary>
        /// Both default to true to match the checkboxes' designer state, so the first fill shows
        /// every study type.
        /// </summary>
        private bool Nonclinical = true;
        private bool Clinical = true;
        public StudyList()
        {
            InitializeComponent();
        }

        private void StudyList_Load(object sender, EventArgs e)
        {
            // Runs before ShowInfo, whose sort step casts the list's sorter to
            // ListViewColumnSorter.
            ListViewApi.SetListViewSort(lv_studyList);
            
            lab_AppInfo.Text = ECTDSettings.applicationText;
            ECTDLanguages.UpdateDisplay(this);
            ShowInfo();
            KeyUp += CommonApi.FormEscKeyUp;
        }

        /// <summary>
        /// Column-width proportions captured at each rebuild and reapplied by StudyList_Resize.
        /// </summary>
        private double[] scale_s;
        private void ShowInfo()
        {
            try
            {
                // Clear and refill happen inside BeginUpdate/EndUpdate so the list is not redrawn
                // per row.
                lv_studyList.BeginUpdate();
                lv_studyList.Items.Clear();

                scale_s = ListViewApi.GetlvHeaderScale(lv_studyList);
                if (ECTDInfo.studyNodes.Count > 0)
                {
                    foreach (var item in ECTDInfo.studyNodes)
                    {
                        INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(item.Value);

                        if (nodeTag != null)
                        {
                            // Only study-title nodes become rows; other node types in the
                            // collection are skipped.
                            if (nodeTag.nodeType == NodeType.StudyID_StudyTitle)
                            {
                                bool isClinical = nodeTag.IsClinical;
                                if ((isClinical && Clinical) || (!isClinical && Nonclinical))
                                {
                                    string groupTitle = nodeTag.studyId_StudyTitle;
                                    // A row is skipped only when a search is set and neither the
                                    // title nor any category display name matches; SearchCategory
                                    // is evaluated only after the title fails. For example, with
                                    // search "PK", a title without "PK" is still kept if a
                                    // category display name contains it.
                                    if ((!string.IsNullOrEmpty(strSearch) && !CommonApi.ContainsString(groupTitle, this.strSearch))
                                        && !SearchCategory(nodeTag.contextOfUse.otherStudyPro))
                                        continue;
                                    // Column 0 is the icon column with empty text, so the type
                                    // goes in SubItems[1] and the title in SubItems[2];
                                    // GetDataVlaue and the sort on column 1 rely on this layout.
                                    // The Name is the dictionary key that the click handler passes
                                    // to the outline.
                                    ListViewItem lvi = new ListViewItem();
                                    lvi.Name = item.Key;
                                    // Image 0 is "study.png" and 1 is "study_non.png" in the
                                    // designer's image list.
                                    lvi.ImageIndex = isClinical ? 0 : 1;
                                    string sd = isClinical ? ckb_Clinical.Text : ckb_NonClinical.Text;
                                    lvi.SubItems.Add(sd);
                                    lvi.SubItems.Add(groupTitle);
                                    // The tag is what GetListItemTag later reads for properties
                                    // and single-study export.
                                    lvi.Tag = nodeTag;

                                    lv_studyList.Items.Add(lvi);
                                }
                            }
                        }
                    }
                }

                // Extension studies are matched on title only, never on categories, and get no
                // Tag, so GetListItemTag returns null for them and Properties stays disabled.
                foreach (var item in ECTDInfo.all_studyNodeExtension)
                {
                    if (!string.IsNullOrEmpty(strSearch) && !CommonApi.ContainsString(item.Value.GroupTitle, this.strSearch))
                        continue;
                    bool isClinical = ECTDSettings.IsM5Code(item.Value.code);
                    if ((isClinical && Clinical) || (!isClinical && Nonclinical))
                    {
                        string groupTitle = item.Value.GroupTitle;
                        ListViewItem lvi = new ListViewItem();
                        lvi.Name = item.Key;
                        lvi.ImageIndex = isClinical ? 0 : 1;
                        string sd = isClinical ? ckb_Clinical.Text : ckb_NonClinical.Text;
                        lvi.SubItems.Add(sd);
                        lvi.SubItems.Add(groupTitle);
                        lv_studyList.Items.Add(lvi);
                    }
                }

                // Sorting by the study-type column, descending, runs only when both sources
                // contributed entries, grouping rows by type instead of by source.
                if (ECTDInfo.all_studyNodeExtension.Count > 0 && ECTDInfo.studyNodes.Count > 0)
                {
                    ListViewColumnSorter ls = (ListViewColumnSorter)lv_studyList.ListViewItemSorter;
                    ls.SortColumn = 1;
                    ls.Order = SortOrder.Descending;
                    lv_studyList.Sort();
                }

                lv_studyList.EndUpdate();
                // Both checkboxes cleared or a search with no hits leaves zero rows, which
                // disables list export and shows the no-data label.
                btn_ExportList.Enabled = lv_studyList.Items.Count > 0;

                ListViewApi.ShowNoDataLabel(lv_studyList, lab_noData);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "study list show info  error", ex.ToString());
                lv_studyList.EndUpdate();
            }
        }
        /// <summary>
        /// Returns true as soon as one category display name contains strSearch. An empty
        /// dictionary gives false, and any exception, including a null dictionary, is swallowed and
        /// also gives false.
        /// </summary>
        private bool SearchCategory(Dictionary<string, INFO_keyword> dic_category)
        {
            bool find = false;
            try
            {
                if (dic_category.Count > 0)
                {
                    foreach (var item in dic_category)
                    {
                        if (CommonApi.ContainsString(item.Value.displayName, strSearch))
                        {
                            find = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return find;
        }


        /// <summary>
        /// Restores the gray placeholder when the box is left empty; any typed text is shown in
        /// black.
        /// </summary>
        private void text_Search_Leave(object sender, EventArgs e)
        {
            if (text_Search.Text == "")
            {
                text_Search.Text = ECTDLanguages.GetShowInfo(StudyTips);
                text_Search.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                text_Search.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Clears the placeholder on focus so the user types into an empty box; real text is left
        /// alone.
        /// </summary>
        private void text_Search_Enter(object sender, EventArgs e)
        {
            if (text_Search.Text == ECTDLanguages.GetShowInfo(StudyTips))
            {
                text_Search.ForeColor = System.Drawing.Color.Black;
                text_Search.Text = string.Empty;
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchInfo();
        }

        /// <summary>
        /// The placeholder text maps to an empty search. Both checkboxes share the CheckedChanged
        /// handler that calls this, so toggling either one also applies whatever text is currently
        /// in the box.
        /// </summary>
        private void SearchInfo()
        {
            if (text_Search.Text == ECTDLanguages.GetShowInfo(StudyTips))
            {
                strSearch = "";
            }
            else
            {
                strSearch = text_Search.Text.Trim();
            }
            Nonclinical = ckb_NonClinical.Checked;
            Clinical = ckb_Clinical.Checked;
            ShowInfo();
        }

        /// <summary>
        /// Left-click with a selection sends the row's Name, its dictionary key, to the outline
        /// tree; right-click only opens the context menu.
        /// </summary>
        private void lv_studyList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (lv_studyList.SelectedItems.Count > 0)
                {
                    string nodepath = lv_studyList.SelectedItems[0].Name;
                    Main.FocusTreeViewNode("tv_Outline", nodepath, string.Empty);
                }
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            Export(true);
        }

        private void text_Search_DoubleClick(object sender, EventArgs e)
        {
            text_Search.SelectAll();
        }

        private void lv_studyList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void lv_studyList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lv_studyList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        /// <summary>
        /// The context-menu export needs at least one selected row; Export(false) then picks
        /// single-study or table output by the selection count.
        /// </summary>
        private void tsm_Export_Click(object sender, EventArgs e)
        {
            if (lv_studyList.SelectedItems.Count > 0)
            {
                Export(false);
            }
        }

        /// <summary>
        /// Nothing happens when the list is empty. The default file name is the form title, the
        /// application text and a yyyyMMddHHmmss timestamp. The extension chooses the writer:
        /// ".html" goes to HtmlApi, ".xls" or ".xlsx" to ExcelApi, and any other extension writes
        /// nothing. Errors are logged, not shown.
        /// </summary>
        private void Export(bool exportAll)
        {
            try
            {
                if (lv_studyList.Items.Count > 0)
                {
                    SaveFileDialog saveFileDialog1 = CommonApi.GetSaveDialog();
                    saveFileDialog1.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                    saveFileDialog1.FileName = this.Text + "-" + ECTDSettings.applicationText + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Exactly one selected row from the context menu exports that study's full
                        // details. Several selected rows, or the Export List button, export a
                        // two-column table instead.
                        if (lv_studyList.SelectedItems.Count == 1 && !exportAll && GetListItemTag(lv_studyList.SelectedItems[0]) != null)
                        {
                            INFO_NodeTag node = GetListItemTag(lv_studyList.SelectedItems[0]);
                            switch (CommonApi.GetExtensionToLower(saveFileDialog1.FileName))
                            {
                                case ".html":
                                    HtmlApi.ExportStudyInfo(node, saveFileDialog1.FileName);
                                    break;
                                case ".xls":
                                case ".xlsx":
                                    ExcelApi.StudyInfoToExcel(node, saveFileDialog1.FileName);
                                    break;
                            }
                        }
                        else
                        {
                            // The table columns use the header captions so the exported table
                            // matches the visible list.
                            System.Data.DataTable dt = new System.Data.DataTable();
                            dt.Columns.Add(ch_studyType.Text);
                            dt.Columns.Add(ch_title.Text);
                            if (exportAll)
                            {
                                for (int i = 0; i < lv_studyList.Items.Count; i++)
                                {
                                    dt.Rows.Add(GetDataVlaue(lv_studyList.Items[i]));
                                }
                            }
                            else
                            {
                                for (int i = 0; i < lv_studyList.SelectedItems.Count; i++)
                                {
                                    dt.Rows.Add(GetDataVlaue(lv_studyList.SelectedItems[i]));
                                }
                            }


                            switch (CommonApi.GetExtensionToLower(saveFileDialog1.FileName))
                            {
                                case ".html":
                                    HtmlApi.ExportList(dt, saveFileDialog1.FileName);
                                    break;
                                case ".xls":
                                case ".xlsx":
                                    ExcelApi.ListToExcel(dt, saveFileDialog1.FileName);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export study list  error", ex.ToString());
            }
        }

        /// <summary>
        /// Copies SubItems[1] (type) and SubItems[2] (title) into a two-element array, skipping the
        /// icon column. A null item, or a row with fewer subitems, leaves the missing entries null.
        /// </summary>
        public string[] GetDataVlaue(ListViewItem item)
        {
            string[] value = new string[2];
            if (item != null)
            {
                for (int i = 1; i < item.SubItems.Count; i++)
                {
                    if (i < 3)
                    {
                        value[i - 1] = item.SubItems[i].Text;
                    }
                }
            }
            return value;
        }

        private void text_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchInfo();
            }
        }

        private void tsm_Properties_Click(object sender, EventArgs e)
        {
            ShowPro();
        }

        /// <summary>
        /// Opens a modal StudyProperties for the first selected row. Rows without an INFO_NodeTag,
        /// such as extension studies, open nothing.
        /// </summary>
        private void ShowPro()
        {
            if (lv_studyList.SelectedItems.Count > 0)
            {
                INFO_NodeTag node = GetListItemTag(lv_studyList.SelectedItems[0]);
                if (node != null)
                {
                    StudyProperties sp = new StudyProperties();
                    sp.ShowStudyProperties(node);
                    sp.ShowDialog();
                    sp.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses an exact type check, so a Tag of any other type, including a subclass of
        /// INFO_NodeTag, returns null.
        /// </summary>
        public static INFO_NodeTag GetListItemTag(ListViewItem item)
        {
            INFO_NodeTag node = null;
            if (item != null && item.Tag != null)
            {
                if (item.Tag.GetType() == typeof(INFO_NodeTag))
                {
                    node = (INFO_NodeTag)item.Tag;
                }
            }
            return node;
        }

        /// <summary>
        /// Enabled is updated only when exactly one row is selected; with none or several it keeps
        /// the state from the last opening.
        /// </summary>
        private void cms_NodeTitle_Opening(object sender, CancelEventArgs e)
        {
            if (lv_studyList.SelectedItems.Count == 1 && lv_studyList.SelectedItems.Count > 0)
            {
                INFO_NodeTag node = GetListItemTag(lv_studyList.SelectedItems[0]);
                tsm_properties.Enabled = node != null;
            }
        }

        private void lv_studyList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowPro();
        }

        private void StudyList_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(lv_studyList, scale_s);
        }

        private void ckb_NonClinical_CheckedChanged(object sender, EventArgs e)
        {
            SearchInfo();
        }
    }
}
