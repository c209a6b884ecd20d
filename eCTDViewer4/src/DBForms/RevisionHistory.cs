/*
 * Lists every lifecycle entry linked to a context of use, one row per entry, and lets the user
 * open documents or jump to an entry in the table of contents. The caller constructs the form and
 * then calls ShowInfo. ShowInfo walks each lifecycle key's groups in LifecycleApi.all_Lifecycle
 * and hands each group to AddItem. AddItem adds rows, skips keys already shown via list_add, and
 * collects openable documents into list_showDoc for the Open All button. After filling, rows are
 * sorted by sequence. Single clicks focus the tree node; double clicks open the document and close
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public partial class RevisionHistory : Form
    {
        /// <summary>
        /// Column width proportions captured by ShowInfo and reapplied on every Resize so columns
        /// stretch with the form.
        /// </summary>
        private double[] scale_s;

        private ListView lv_VerifyResult;
        private ColumnHeader ch_image;
        private ColumnHeader ch_Sequence;
        private ColumnHeader ch_Title;
        private Button btn_OpenDoc;
        private ColumnHeader ch_ModifiedFile;
        private ColumnHeader ch_status;
        private ColumnHeader ch_Operation;
        private ColumnHeader ch_ID;
        private ContextMenuStrip cms_node;
        private ToolStripMenuItem tsm_properties;
        private Button btn_Cancel;
        /// <summary>
        /// Starts true and is set false only in the FormClosed handler.
        /// </summary>
        public bool isShow = true;
        /// <summary>
        /// Documents that Open All will open; AddItem appends to it and btn_OpenDoc_Click reads it.
        /// </summary>
        public List<INFO_ShowDoc> list_showDoc = new List<INFO_ShowDoc>();

        /// <summary>
        /// Keys of entries already shown, so an entry appearing in several lifecycle groups gets
        /// only one row; ShowInfo replaces it on each call.
        /// </summary>
        List<string> list_add = new List<string>();
        public RevisionHistory(Form parentForm)
        {
            Owner = parentForm;
            InitializeComponent();
            // Uses the main form's image lists so indices from TreeViewApi point at the same icons
            // as in the tree.
            lv_VerifyResult.SmallImageList = Main.mainForm.imageList;
            lv_VerifyResult.StateImageList = Main.mainForm.stateImageList;

            // SortSequence later casts ListViewItemSorter to ListViewColumnSorter, so that sorter
            // must be in place before ShowInfo runs.
            ListViewApi.SetListViewSort(lv_VerifyResult);
            KeyUp += CommonApi.FormEscKeyUp;
        }

        public void ShowInfo(INFO_contextOfUse cou, string _viewName)
        {
            try
            {
                lv_VerifyResult.Items.Clear();
                list_add = new List<string>();

                scale_s = ListViewApi.GetlvHeaderScale(lv_VerifyResult);
                //Cou
                if (cou.HasLifeCycleShowKey)
                {
                    // Each key maps to an ordered list of groups; keys absent from all_Lifecycle
                    // add nothing.
                    for (var i = 0; i < cou.list_lifeCycleShowKey.Count; i++)
                    {
                        if (LifecycleApi.all_Lifecycle.ContainsKey(cou.list_lifeCycleShowKey[i]))
                        {
                            var _list_cLifecycle = LifecycleApi.all_Lifecycle[cou.list_lifeCycleShowKey[i]];
                            // Every group is passed in order together with the next one, e.g.
                            // three groups give (g0,g1), (g1,g2), (g2,null).
                            for (var j = 0; j < _list_cLifecycle.Count; j++)
                            {
                                List<INFO_contextOfUse> next = null;
                                if (j < _list_cLifecycle.Count - 1)
                                {
                                    next = _list_cLifecycle[j + 1];
                                }
                                var pre = _list_cLifecycle[j];
                                AddItem(pre, next);
                            }
                        }
                    }
                }
                else
                {
                }

                // Open All is usable only when at least one row was added.
                btn_OpenDoc.Enabled = (lv_VerifyResult.Items.Count > 0);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " history show info error", e.ToString());
            }
            // Runs outside the try, so rows added before an exception are still sorted.
            SortSequence();
            lv_VerifyResult.EndUpdate();
        }

        /// <summary>
        /// Any exception is logged and ends processing of the rest of this group; ShowInfo then
        /// carries on with the next group.
        /// </summary>
        private void AddItem(List<INFO_contextOfUse> list_cou, List<INFO_contextOfUse> list_previous)
        {
            try
            {
                for (var i = 0; i < list_cou.Count; i++)
                {
                    var _modifiedFile = string.Empty;

                    var cou = list_cou[i];
                    var doc = TreeViewApi.GetCouDocument(cou);
                    // Key check comes after the document lookup, so a duplicate still performs
                    // that lookup before being skipped.
                    if (list_add.Contains(cou.key))
                    {
                        continue;
                    }

                    var imageIndex = TreeViewApi.GetImageIndexByFileExtension(doc.docType);
                    var stateImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(cou.lifecycleStatus, cou.lifecycleOperation);
                    var sequence = cou.sequenceNumber;
                    var id = cou.id;
                    var title = doc.GetTitle;
                    var operation = TreeViewApi.GetLifecycleOperationText(cou.lifecycleOperation);
                    var status = TreeViewApi.GetLifeCycleStatusTextByOperation(cou.lifecycleStatus, cou.lifecycleOperation, cou.statusCode);

                    var openPath = doc.GetFullPath;

                    // Builds the Modified File text from the entries this one acts on: its own id
                    // when suspended, every related entry for a replace, the appended entry for an
                    // append; other operations leave it empty.
                    switch (cou.lifecycleOperation)
                    {
                        case LifecycleOperation.Suspended:
                            _modifiedFile += GetModifedStr(ECTDInfo.GetCouById(cou.id));
                            break;
                        // For related entries in sequences 0001 and 0002 with ids a and b this
                        // yields "[0001/a] [0002/b] ".
                        case LifecycleOperation.Replace:
                            for (var j = 0; j < cou.relatedContextOfUse_s.Count; j++)
                            {
                                _modifiedFile += GetModifedStr(ECTDInfo.GetCouById(cou.relatedContextOfUse_s[j]));
                            }
                            break;
                        case LifecycleOperation.Append:
                            _modifiedFile += GetModifedStr(ECTDInfo.GetCouById(cou.appendContextOfUse));
                            break;
                    }

                    // The row is always shown, but it joins the Open All list only when its file
                    // exists on disk or Program.IsRiviewer() returns true.
                    if (System.IO.File.Exists(openPath) || Program.IsRiviewer())
                    {
                        var showDoc = new INFO_ShowDoc
                        {
                            cou_id = cou.id,
                            title = title,
                            fullPath = openPath,
                            reference = doc.GetRelativePath,
                            status = cou.lifecycleStatus
                        };
                        list_showDoc.Add(showDoc);
                    }
                    var lvi = new ListViewItem();
                    lvi.Name = cou.key;
                    lvi.Tag = cou;
                    lvi.ImageIndex = imageIndex;
                    // Only lifecycle entries get a status overlay icon.
                    if (cou.isLifeCycle)
                    {
                        lvi.StateImageIndex = stateImageIndex;
                    }
                    // Sub-items must follow the column order Sequence, ID, Status, Title, Modified
                    // File, Operation; the item's own text fills the first, image-only column.
                    lvi.SubItems.Add(sequence);
                    lvi.SubItems.Add(id);
                    lvi.SubItems.Add(status);
                    lvi.SubItems.Add(title);
                    lvi.SubItems.Add(_modifiedFile);
                    lvi.SubItems.Add(operation);
                    lv_VerifyResult.Items.Add(lvi);
                    list_add.Add(cou.key);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add history item error", e.ToString());
            }
        }

        /// <summary>
        /// Returns "[sequence/id] " with a trailing space so several results can be concatenated,
        /// or an empty string when the lookup found nothing.
        /// </summary>
        private string GetModifedStr(INFO_contextOfUse find_cou)
        {
            var _modifiedFile = string.Empty;
            if (find_cou != null)
            {
                _modifiedFile += "[" + find_cou.sequenceNumber + "/" + find_cou.id + "] ";
            }
            return _modifiedFile;
        }

        private void RevisionHistory_Load(object sender, EventArgs e)
        {
            // Applies the current language's texts before sizing, so auto-size works on the
            // translated captions.
            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
        }

        private void btn_OpenDoc_Click(object sender, EventArgs e)
        {
            // Opens each collected document in the main window, then closes the dialog.
            for (var i = 0; i < list_showDoc.Count; i++)
            {
                var doc = list_showDoc[i];
                Main.AddDoc_Normal(doc.cou_id, doc.fullPath, doc.reference, doc.title, doc.status);
            }
            Close();
        }

        private void tsm_Properties_Click(object sender, EventArgs e)
        {
            if (lv_VerifyResult.SelectedItems.Count == 0)
            {
                return;
            }
            // The row's Tag holds the context of use set in AddItem; only the first selected row
            // is used.
            var cou = TreeViewApi.GetCouByType(lv_VerifyResult.SelectedItems[0].Tag);
            if (cou != null)
            {
                using (var p = new Properties())
                {
                    p.ShowDocProperties(cou);
                    p.ShowDialog();
                }
            }
            else
            {
                DBLog.WriteLog(DBLog.LogLevel.WARNING, "selected item has no contextOfUse properties in lv_VerifyResult", lv_VerifyResult.SelectedItems[0].Name);
            }
        }

        private void lv_VerifyResult_Click(object sender, EventArgs e)
        {

        }

        private void lv_VerifyResult_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // The list is owner-drawn only to paint custom headers; cells keep the system drawing.
            e.DrawDefault = true;
        }

        private void lv_VerifyResult_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        private void RevisionHistory_FormClosed(object sender, FormClosedEventArgs e)
        {
            isShow = false;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lv_VerifyResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }
        private void lv_VerifyResult_MouseClick(object sender, MouseEventArgs e)
        {
            ClickListView(false, e);
        }

        private void SortSequence()
        {
            // Sorts ascending by the column at the Sequence header's display position, which is 1
            // with the designer's column order.
            var cs = (ListViewColumnSorter)lv_VerifyResult.ListViewItemSorter;
            cs.SortColumn = ch_Sequence.DisplayIndex;
            cs.Order = SortOrder.Ascending;
            lv_VerifyResult.Sort();
        }

        private void RevisionHistory_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(lv_VerifyResult, scale_s);
        }

        private void lv_VerifyResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ClickListView(true, e);
        }

        /// <summary>
        /// Both click handlers route here; nothing happens without a selection.
        /// </summary>
        private void ClickListView(bool isDoubleClick, MouseEventArgs e)
        {

            if (lv_VerifyResult.SelectedItems.Count > 0)
            {
                var cou = TreeViewApi.GetCouByType(lv_VerifyResult.SelectedItems[0].Tag);
                if (cou != null)
                {

                    Console.WriteLine(lv_VerifyResult.SelectedItems.Count.ToString() + "|" + cou.key);
                    // Double click opens the entry's document when one is found and closes the
                    // dialog either way.
                    if (isDoubleClick)
                    {
                        var doc = TreeViewApi.GetCouDocument(cou);
                        if (doc != null)
                        {
                            Main.AddDoc_Normal(cou.id, doc.GetFullPath, doc.GetRelativePath, doc.GetTitle, cou.lifecycleStatus);
                        }
                        Close();
                    }
                    else
                    {
                        // A single left click selects the matching node in the tv_TOC tree for
                        // this key and sequence, leaving the dialog open.
                        if (e.Button == MouseButtons.Left)
                        {
                            Main.FocusTreeViewNode("tv_TOC", cou.key, cou.sequenceNumber);
                        }
                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "selected item has no contextOfUse properties in lv_VerifyResult", lv_VerifyResult.SelectedItems[0].Name);
                }
            }
        }
    }
}
