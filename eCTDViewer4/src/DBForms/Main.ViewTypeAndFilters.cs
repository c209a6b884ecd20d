/*
 * Rebuilds the main window's trees when the lifecycle view changes, keeps the module and
 * business-area filter buttons in step with the shared static filter state, and builds the
 * right-click menu for tree nodes. ChangeViewType refills the TOC, regulatory and outline trees in
 * turn, then records the view so a repeat call for the same view does no rebuild. Button handlers
 * change flags in FilterInfo and hand off to FilterApi, while ShowFilterBtn reads those same flags
 * back to pick images, check marks and tooltip keys. The node menu first hides and re-enables
 * every item, then a per-node-type helper collects the items to show and sets their Enabled state.
 * Only the collected items become visible.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;
using TreeView = LidorSystems.IntegralUI.Lists.TreeView;
namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        #region Private method
        /// <summary>
        /// change viewtype(lifecycl, en snapshot, en point revision)
        /// update lefttree and right doc list, all info will reflesh, but filter session is not
        /// </summary>
        public void ChangeViewType(bool canShowLoding)
        {
            // Everything in the try is skipped when the requested view equals the last one built,
            // but the finally still runs, so the progress bar still goes to 100 and the document
            // tab is re-enabled.
            try
            {
                if (ECTDSettings.lastViewType != ECTDSettings.viewType)
                {
                    // The document tab stays disabled while the trees are being rebuilt; the
                    // finally turns it back on even when an exception is logged.
                    tab_docVIew.Enabled = false;
                    ShowLoadingApi.ShowLoadingForm(canShowLoding);
                    ChangeViewTypName();
                    // All three trees are suspended before any refill, and each is resumed right
                    // after its own refill, so nodes are not redrawn one by one.
                    this.tv_TOC.SuspendUpdate();
                    this.tv_Regulatory.SuspendUpdate();
                    this.tv_Outline.SuspendUpdate();
                    // Context group nodes are cleared once here, before both the TOC and outline
                    // trees are filled again from all_ContextGroupLifecycle.
                    LifecycleApi.ClearContextGroupNode();
                    ShowLoadingApi.SetLoadingValue(10, canShowLoding);
                    LifecycleApi.ShowContextGroupInfo(tv_TOC.Name, LifecycleApi.all_ContextGroupLifecycle, string.Empty, TreeViewApi.dic_treeview_Toc);
                    this.tv_TOC.ResumeUpdate();

                    ShowLoadingApi.SetLoadingValue(30, canShowLoding);
                    string regulatoryKey;
                    // Runs once per regulatory activity entry: its id is mapped to a key, and that
                    // key's content group is added to the regulatory tree through
                    // dic_treeview_Reg.
                    foreach (var item in ECTDInfo.regulatoryActivity)
                    {
                        regulatoryKey = TreeViewApi.GetRegulatoryKeyById(item.Key);
                        LifecycleApi.ShowContentGroup_Regulatory(tv_Regulatory.Name, regulatoryKey, TreeViewApi.dic_treeview_Reg);
                    }
                    ShowLoadingApi.SetLoadingValue(50, canShowLoding);
                    this.tv_Regulatory.ResumeUpdate();

                    // The outline tree reads the same lifecycle data as the TOC tree but files its
                    // nodes in dic_treeview_Study.
                    LifecycleApi.ShowContextGroupInfo(tv_Outline.Name, LifecycleApi.all_ContextGroupLifecycle, string.Empty, TreeViewApi.dic_treeview_Study);
                    this.tv_Outline.ResumeUpdate();
                    ShowLoadingApi.SetLoadingValue(70, canShowLoding);

                    // The view type is recorded only after all three trees are built. If an
                    // exception is thrown earlier, lastViewType keeps its old value and the next
                    // call tries the rebuild again.
                    ECTDSettings.lastViewType = ECTDSettings.viewType;

                    // The tree filter is reapplied here only when the caller asked for the loading
                    // display. Callers passing false get rebuilt trees without this step.
                    if (canShowLoding)
                    {
                        SetTreeviewFilter();
                    }

                    RefreshSort();

                    ShowLoadingApi.SetLoadingValue(90, canShowLoding);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "change view type error", ex.ToString());
            }
            finally
            {
                ShowLoadingApi.SetLoadingValue(100);
                tab_docVIew.Enabled = true;
            }
        }

        #endregion

        #region Filter info
        /// <summary>
        /// Each module button flips its flag and copies the new value into the matching _All flag,
        /// which clears the half state. For example, M2 true with M2_All false (half image) becomes
        /// false/false (hide); a second click gives true/true (show). M1 is kept in regionData, M2
        /// to M5 in ichData.
        /// </summary>
        private void btn_m1_Click(object sender, EventArgs e)
        {
            FilterInfo.regionData.M1 = !FilterInfo.regionData.M1;
            FilterInfo.regionData.M1_All = FilterInfo.regionData.M1;

            FilterApi.ViewFilter(BusinessType.Default);
        }

        private void btn_m2_Click(object sender, EventArgs e)
        {
            FilterInfo.ichData.M2 = !FilterInfo.ichData.M2;
            FilterInfo.ichData.M2_All = FilterInfo.ichData.M2;

            FilterApi.ViewFilter(BusinessType.Default);
        }

        private void btn_m3_Click(object sender, EventArgs e)
        {
            FilterInfo.ichData.M3 = !FilterInfo.ichData.M3;
            FilterInfo.ichData.M3_All = FilterInfo.ichData.M3;

            FilterApi.ViewFilter(BusinessType.Default);
        }

        private void btn_m4_Click(object sender, EventArgs e)
        {
            FilterInfo.ichData.M4 = !FilterInfo.ichData.M4;
            FilterInfo.ichData.M4_All = FilterInfo.ichData.M4;

            FilterApi.ViewFilter(BusinessType.Default);
        }

        private void btn_m5_Click(object sender, EventArgs e)
        {
            FilterInfo.ichData.M5 = !FilterInfo.ichData.M5;
            FilterInfo.ichData.M5_All = FilterInfo.ichData.M5;

            FilterApi.ViewFilter(BusinessType.Default);
        }

        private void cms_Filter_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Closing the filter menu moves focus to panel_Back, so the button that opened it does
            // not stay focused.
            RemoveBtnFocus();
        }

        private void cms_Filter_Opening(object sender, CancelEventArgs e)
        {
            // The promotional materials entry is visible only when ECTDInfo.promoCou holds at
            // least one entry.
            mainForm.tsm_promotionalMaterials.Visible = (ECTDInfo.promoCou.Count > 0);
        }

        /// <summary>
        /// Static, so it works through the mainForm reference. Any exception is swallowed, so
        /// buttons set before the failing line keep their new images and the rest keep their old
        /// ones.
        /// </summary>
        public static void ShowFilterBtn()
        {
            try
            {
                #region module button
                // Three-state mapping per module: a false flag gives the hide image; a true flag
                // gives the show image when its _All flag is true and the half image otherwise.
                mainForm.btn_m1.BackgroundImage = FilterInfo.regionData.M1 ?
                                              (FilterInfo.regionData.M1_All ? Resources.m1_show : Resources.m1_half) : Resources.m1_hide;
                mainForm.btn_m2.BackgroundImage = FilterInfo.ichData.M2 ?
                                                  (FilterInfo.ichData.M2_All ? Resources.m2_show : Resources.m2_half) : Resources.m2_hide;
                mainForm.btn_m3.BackgroundImage = FilterInfo.ichData.M3 ?
                                             (FilterInfo.ichData.M3_All ? Resources.m3_show : Resources.m3_half) : Resources.m3_hide;
                mainForm.btn_m4.BackgroundImage = FilterInfo.ichData.M4 ?
                                                  (FilterInfo.ichData.M4_All ? Resources.m4_show : Resources.m4_half) : Resources.m4_hide;
                mainForm.btn_m5.BackgroundImage = FilterInfo.ichData.M5 ?
                                                  (FilterInfo.ichData.M5_All ? Resources.m5_show : Resources.m5_half) : Resources.m5_hide;
                #endregion

                // The filter button shows its active image only when the business type is ALL.
                mainForm.btn_Filter.Image = FilterInfo.regionData.BusinessType == BusinessType.ALL
                                          ? Resources.filter_show : Resources.filter_hide;

                string btnName = string.Empty;

                // Maps the current business type to the name of its menu item. Types not listed
                // leave btnName empty.
                switch (FilterInfo.regionData.BusinessType)
                {
                    case BusinessType.Administrative:
                        btnName = mainForm.tsm_administrative.Name;
                        break;
                    case BusinessType.Quality:
                        btnName = mainForm.tsm_quality.Name;
                        break;
                    case BusinessType.NonClinical:
                        btnName = mainForm.tsm_nonClinical.Name;
                        break;
                    case BusinessType.Clinical:
                        btnName = mainForm.tsm_clinical.Name;
                        break;
                    case BusinessType.PromotionalMaterials:
                        btnName = mainForm.tsm_promotionalMaterials.Name;
                        break;
                    case BusinessType.ALL:
                        btnName = mainForm.tsm_showAll.Name;
                        break;
                }

                foreach (ToolStripItem item in mainForm.cms_Filter.Items)
                {
                    // Exactly the items whose Name matches get the ok image, and every other item
                    // is cleared, so a mark from an earlier choice does not linger.
                    item.Image = (item.Name == btnName) ? Resources.ok : null;
                }

                mainForm.btn_filter_revision.BackgroundImage =
                    FilterInfo.revisionFilter ? Resources.filter_history_check : Resources.filter_history;

                mainForm.btn_filter_bookmarks.Image = FilterInfo.bookmarksFilter ? Resources.bookmark_check : Resources.bookMark;
                mainForm.ShowFilterBtnText();
                mainForm.RemoveBtnFocus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each Tag gets a language key chosen from the current flag, and SeTipMsgByTag then looks
        /// that key up. The Tags must be set before the lookups below, or tooltips would show the
        /// previous state.
        /// </summary>
        private void ShowFilterBtnText()
        {
            btn_m1.Tag = FilterInfo.regionData.M1 ? "tbM1" : "btnShowM1";
            btn_m2.Tag = FilterInfo.ichData.M2 ? "tbM2" : "btnShowM2";
            btn_m3.Tag = FilterInfo.ichData.M3 ? "tbM3" : "btnShowM3";
            btn_m4.Tag = FilterInfo.ichData.M4 ? "tbM4" : "btnShowM4";
            btn_m5.Tag = FilterInfo.ichData.M5 ? "tbM5" : "btnShowM5";
            btn_filter_revision.Tag = FilterInfo.revisionFilter ? "btnTurnRevisions" : "btnRevisions";
            btn_filter_bookmarks.Tag = FilterInfo.bookmarksFilter ? "btnTurnBookMarks" : "btnBookMarks";

            SeTipMsgByTag(btn_m1);
            SeTipMsgByTag(btn_m2);
            SeTipMsgByTag(btn_m3);
            SeTipMsgByTag(btn_m4);
            SeTipMsgByTag(btn_m5);
            SeTipMsgByTag(btn_filter_revision);
            SeTipMsgByTag(btn_filter_bookmarks);
        }

        private void SeTipMsgByTag(Control item)
        {
            // Tag.ToString() needs a non-null Tag. ShowFilterBtnText sets every Tag passed here
            // right before the call.
            toolTipMsg.SetToolTip(item, ECTDLanguages.GetShowInfo(item.Tag.ToString()));
        }

        private void btn_ReChoose_Click(object sender, EventArgs e)
        {
            // The reversed section choice changes filter state, so the buttons are redrawn before
            // the trees are filtered again.
            FilterApi.ReversedChooseSection();

            ShowFilterBtn();
            SetTreeviewFilter();
        }
    
        private void btn_Filter_Click(object sender, EventArgs e)
        {
            ShowFilterSetting();
            RemoveBtnFocus();
        }

        private void RemoveBtnFocus()
        {
            // Giving focus to the background panel is how this form takes focus off whichever
            // button was clicked.
            panel_Back.Focus();
        }

        private void filterSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFilterSetting();
        }

        private void ShowFilterSetting()
        {
            // Shown modally, so the lines after it run only once the dialog closes. Buttons are
            // always refreshed, but the trees are filtered again only when the dialog set
            // setFilterFlag.
            FilterSettings fsf = new FilterSettings();
            fsf.ShowDialog();
            ShowFilterBtn();
            if (fsf.setFilterFlag)
            {
                SetTreeviewFilter();
            }
            fsf.Dispose();
        }

        private void administrativeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each business-area menu item passes its own type to ViewFilterSpecial. ShowFilterBtn
            // maps the same types back to these items when placing the check mark.
            FilterApi.ViewFilterSpecial(BusinessType.Administrative);
        }

        private void qualityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterSpecial(BusinessType.Quality);
        }

        private void nonClinicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterSpecial(BusinessType.NonClinical);
        }

        private void clinicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterSpecial(BusinessType.Clinical);
        }

        private void tsm_promotionalMaterials_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterSpecial(BusinessType.PromotionalMaterials);
        }

        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterSpecial(BusinessType.ALL);
        }

        private void btn_filter_revision_Click(object sender, EventArgs e)
        {
            // Revision and bookmark toggles are handled in FilterApi. ShowFilterBtn shows their
            // state through revisionFilter and bookmarksFilter.
            FilterApi.ViewFilterRevision();
        }

        private void btn_filter_bookmarks_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterBookMarks();
        }
        #endregion

        #region right click
        private void cms_NodeTitle_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The tree the menu was opened on. When it is missing or has no selected node, the
                // menu is cancelled in the else branch.
                TreeView tree = (TreeView)(sender as ContextMenuStrip).SourceControl;
                if (tree != null && tree.SelectedNodes.Count > 0)
                {
                    // clear menu
                    foreach (ToolStripItem item in cms_NodeTitle.Items)
                    {
                        // Every item is reset to hidden and enabled before each opening. Helpers
                        // only ever disable items, so without this reset an item disabled for one
                        // node would stay disabled for the next.
                        item.Visible = false;
                        item.Enabled = true;
                    }

                    List<ToolStripItem> showItem = new List<ToolStripItem>();
                    // A null tag adds nothing to showItem, which cancels the menu further down.
                    INFO_NodeTag nodeTag = tree.SelectedNode.GetNodeTag();
                    if (nodeTag != null)
                    {
                        // Category trees handle fewer node types. StudyID_StudyTitle differs by
                        // tree: here it gets expand/collapse and properties only when it has
                        // children, while other trees send it to SetNodeRightClick_Group.
                        if (TreeViewName.IsCategory(tree.Name))
                        {
                            switch (nodeTag.nodeType)
                            {
                                case NodeType.Region:
                                    SetNodeRightClick_Region(tree, showItem, nodeTag);
                                    break;
                                case NodeType.Cou:
                                    SetNodeRightClick_Cou(tree, showItem, nodeTag);
                                    break;
                                case NodeType.ContextGroup:
                                    SetNodeRightClick_ContextGroup(showItem);
                                    break;
                                case NodeType.StudyID_StudyTitle:
                                    if (tree.SelectedNode.Nodes.Count > 0)
                                    {
                                        AddRight_ExpandAndCollapse(showItem, true);
                                        showItem.Add(tsm_properties);
                                    }
                                    break;
                                default:
                                    if (tree.SelectedNode.Nodes.Count > 0)
                                    {
                                        AddRight_ExpandAndCollapse(showItem);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (nodeTag.nodeType)
                            {
                                case NodeType.Section:
                                case NodeType.GroupSection:
                                    SetNodeRightClick_Section(tree, showItem, nodeTag);
                                    break;
                                case NodeType.Cou:
                                    SetNodeRightClick_Cou(tree, showItem, nodeTag);
                                    break;
                                case NodeType.ContextGroup:
                                    SetNodeRightClick_ContextGroup(showItem);
                                    break;
                                case NodeType.Metadata:
                                    if (tree.SelectedNode.Nodes.Count > 0)
                                    {
                                        AddRight_ExpandAndCollapse(showItem);
                                    }

                                    // Copy is offered only when the metadata node carries a value,
                                    // independent of whether it has children.
                                    if (nodeTag.hasMetadataValue)
                                    {
                                        showItem.Add(tsm_copy);
                                    }
                                    break;
                                case NodeType.PIDocument:
                                case NodeType.Territory:
                                case NodeType.TerritorialAuthority:
                                case NodeType.StudyID_StudyTitle:
                                case NodeType.DocumentType:
                                case NodeType.SiteID:
                                case NodeType.Group:
                                    SetNodeRightClick_Group(tree, showItem, nodeTag);
                                    break;
                                case NodeType.File:
                                    // File nodes always get open, open with and locate, with no
                                    // dependence on the tag's other fields.
                                    showItem.Add(tsm_openDocument);
                                    showItem.Add(tsm_openWith);
                                    showItem.Add(tsm_locate);
                                    break;
                                case NodeType.Region:
                                    SetNodeRightClick_Region(tree, showItem, nodeTag);
                                    break;
                                case NodeType.SubmissionType:
                                    // Submission type nodes get export/verify and the single RA
                                    // report, followed by the report separator.
                                    AddRight_ExportAndVerify(showItem);
                                    showItem.Add(this.tsm_raReportOne);
                                    showItem.Add(this.tss_report);
                                    break;
                                case NodeType.Sequence:
                                    SetNodeRightClick_Sequence(tree, showItem);
                                    break;
                                case NodeType.NeeSRegion:
                                case NodeType.NeeSFolder:
                                case NodeType.NeeSDoc:
                                    SetNodeRightClick_NeeS(tree, showItem, nodeTag);
                                    break;
                                case NodeType.ErrorCou:
                                    SetNodeRightClick_ErrorCou(tree, showItem, nodeTag);
                                    break;
                                case NodeType.Folder:
                                    showItem.Add(tsm_locate);

                                    if (tree.SelectedNode.Nodes.Count > 0)
                                    {
                                        AddRight_ExpandAndCollapse(showItem);
                                    }
                                    break;
                                default:
                                    if (tree.SelectedNode.Nodes.Count > 0)
                                    {
                                        AddRight_ExpandAndCollapse(showItem);
                                    }
                                    break;
                            }
                        }
                    }

                    // Runs after the per-type helpers, so a checksum form that exists and has not
                    // finished disables verify even where SetNodeRightClick_Cou enabled it.
                    if (checksumForm != null && !checksumForm.isFinish)
                    {
                        tsm_verify.Enabled = false;
                    }

                    // Only collected items become visible. An item added twice is simply made
                    // visible twice.
                    for (int i = 0; i < showItem.Count; i++)
                    {
                        showItem[i].Visible = true;
                    }

                    Main.SetReviewStatusBtn();

                    // No collected items means no menu at all, rather than an empty strip.
                    if (showItem.Count == 0)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }

                // Set on every opening that does not throw, including cancelled ones, since it
                // sits outside the if/else.
                setBkTagOpenName = cms_NodeTitle.Name;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the menu for a context-of-use node.
        /// </summary>
        private void SetNodeRightClick_Cou(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            // Expand/collapse is offered only when the node has children and GetChildVisible
            // reports them as visible.
            if (tree.SelectedNode.Nodes.Count > 0 && tree.SelectedNode.GetChildVisible())
            {
                this.AddRight_ExpandAndCollapse(showItem, true);
            }

            AddRight_Open(showItem);
            AddRight_Locate(showItem);
            AddRight_Locate(showItem);
            AddRight_PrintAndBookmark(showItem);
            showItem.Add(tss_viewRevisions);      
            showItem.Add(tsm_crossF);
            showItem.Add(tsm_copyLink);
            if (Program.IsNotRiviewer()
                || RiViewerApi.showChecksumReport)
            {
                showItem.Add(this.tsm_verify);
            }
            showItem.Add(tsm_properties);
            showItem.Add(tsm_revision);
            showItem.Add(tsm_update);

            // Enabled states come from the node's context of use. Cross-reference depends on
            // CanShowCross, and revision is enabled only for lifecycle entries.
            tsm_crossF.Enabled = nodeTag.contextOfUse.CanShowCross;
            tsm_revision.Enabled = nodeTag.contextOfUse.isLifeCycle;
            tsm_properties.Enabled = nodeTag.hasProperties;
            // Chained assignment gives all these items one value, which is false only when the
            // lifecycle operation is Suspended. A suspended document therefore shows open, locate,
            // print, bookmark, copy link and verify greyed out.
            tsm_addBookMark.Enabled = tsm_verify.Enabled = tsm_addPrint.Enabled = tsm_copyLink.Enabled
                = tsm_locate.Enabled = tsm_openDocument.Enabled = tsm_openDefaultPDF.Enabled
                = tsm_openNew.Enabled = tsm_open.Enabled = !(nodeTag.contextOfUse.lifecycleOperation == LifecycleOperation.Suspended);
            tsm_update.Enabled = nodeTag.IsUpdateDocument;
        }

        private void SetNodeRightClick_ContextGroup(List<ToolStripItem> showItem)
        {
            // Context group nodes get expand/collapse and the revision item.
            AddRight_ExpandAndCollapse(showItem, true);
            showItem.Add(tsm_revision);
        }

        private void SetNodeRightClick_Section(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            try
            {
                // Builds the menu for section and group section nodes.
                AddRight_ExpandAndCollapse(showItem, true);
                AddRight_PrintAndBookmark(showItem);
                AddRight_ExportAndVerify(showItem);
                showItem.Add(tss_only);
                showItem.Add(tsm_sectionOnly);              

                // Section export is added for every start type except Riviewer.
                if (Program.startType != StartType.Riviewer)
                {
                    showItem.Add(tsm_exportSection);
                }

                showItem.Add(tsm_properties);
                // Properties stays visible but greyed out when the section has no attributes to
                // show.
                tsm_properties.Enabled = nodeTag.HasShowSectionAttr;

                if (Program.IsNotRiviewer())
                {
                    // The merge item appears only outside Riviewer, in the TOC view, and when
                    // sections are not shown in logical form. It is enabled only with more than
                    // one showSectionAttr entry: two entries enable it, one disables it.
                    if (!ECTDSettings.configParam.ShowSectionInLogical
                        && TreeViewName.IsTocView(tree.Name))
                    {
                        showItem.Add(tsm_mergeRepeatingSections);
                        tsm_mergeRepeatingSections.Enabled = (nodeTag.HasShowSectionAttr && nodeTag.showSectionAttr.Count > 1);

                        // One item serves both directions. An already merged node shows the split
                        // text, otherwise the default text stored under the item's Tag.
                        if (nodeTag.isMerge)
                        {
                            tsm_mergeRepeatingSections.Text = ECTDLanguages.GetShowInfo("str.split.merged.sections");
                        }
                        else
                        {
                            tsm_mergeRepeatingSections.Text = ECTDLanguages.GetShowInfo(tsm_mergeRepeatingSections.Tag.ToString());
                        }
                    }
                }

                // A tree already listed in dic_sectionOnly is in section-only mode, so the same
                // item is relabelled to return to all sections.
                if (FilterApi.dic_sectionOnly.ContainsKey(tree.Name))
                {
                    tsm_sectionOnly.Text = ECTDLanguages.GetShowInfo("str.view.all.sections");
                }
                else
                {
                    tsm_sectionOnly.Text = ECTDLanguages.GetShowInfo(this.tsm_sectionOnly.Tag.ToString());
                }

                // The update item is enabled only when the tag allows updating the node keyword.
                if (nodeTag.CanShowSectionAttr)
                {
                    showItem.Add(this.tsm_update);
                    this.tsm_update.Enabled = nodeTag.IsUpdateNodeKeyword;
                }

            }
            catch
            {
                // Any exception stops adding items, but those already in the shared showItem list
                // are still shown by the caller.
                return;
            }
        }

        /// <summary>
        /// Builds the menu for group-like nodes (territory, document type, site, study and others).
        /// </summary>
        private void SetNodeRightClick_Group(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            try
            {
                // Expand, print, export and section-only items apply only to a node that has
                // children. Properties is added only for study and PI document nodes that have
                // children.
                if (tree.SelectedNode.Nodes.Count > 0)
                {
                    AddRight_ExpandAndCollapse(showItem, true);
                    AddRight_PrintAndBookmark(showItem);
                    AddRight_ExportAndVerify(showItem);
                    showItem.Add(tss_only);
                    showItem.Add(tsm_sectionOnly);

                    if (FilterApi.dic_sectionOnly.ContainsKey(tree.Name))
                    {
                        tsm_sectionOnly.Text = ECTDLanguages.GetShowInfo("str.view.all.sections");
                    }
                    else
                    {
                        tsm_sectionOnly.Text = ECTDLanguages.GetShowInfo(this.tsm_sectionOnly.Tag.ToString());
                    }

                    if (nodeTag.nodeType == NodeType.StudyID_StudyTitle || nodeTag.nodeType == NodeType.PIDocument)
                    {
                        showItem.Add(tsm_properties);
                    }
                }

                // Update is added for study, site and group nodes even without children, enabled
                // by the node keyword rule.
                if (nodeTag.nodeType == NodeType.StudyID_StudyTitle
                    || nodeTag.nodeType == NodeType.SiteID
                    || nodeTag.nodeType == NodeType.Group)
                {
                    showItem.Add(this.tsm_update);
                    this.tsm_update.Enabled = nodeTag.IsUpdateNodeKeyword;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Builds the menu for region nodes.
        /// </summary>
        private void SetNodeRightClick_Region(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            try
            {
                if (Program.IsNotRiviewer())
                {
                    // Locate is offered only outside Riviewer; export/verify is offered in every
                    // mode.
                    AddRight_Locate(showItem);
                }

                AddRight_ExportAndVerify(showItem);

                // In TOC and sequence views the expand, print and bookmark items are added but
                // then disabled, so they show greyed out for region nodes. The reset in
                // cms_NodeTitle_Opening keeps this from carrying over to the next node.
                if (TreeViewName.IsTocOrSequenceView(tree.Name))
                {
                    AddRight_ExpandAndCollapse(showItem, true);
                    AddRight_PrintAndBookmark(showItem);

                    if (Program.IsNotRiviewer())
                    {
                        showItem.Add(tsm_createShortcut);
                    }

                    tsm_addBookMark.Enabled =
                        tsm_addPrint.Enabled =
                        tsm_collapseAll.Enabled =
                        tsm_expandAll.Enabled = false;
                }
                else if (TreeViewName.IsStudyView(tree.Name))
                {
                    showItem.Add(tsm_studyReport);
                    showItem.Add(tss_report);
                }
                else if (TreeViewName.IsRegulatoryView(tree.Name))
                {
                    showItem.Add(tsm_raReport);
                    showItem.Add(tss_report);
                }

                // Change view is offered in every view except the sequence view.
                if (!TreeViewName.IsSequenceView(tree.Name))
                {
                    showItem.Add(tsm_changeView);
                }

                // Adding a sequence is offered only outside the study view and only when
                // OpenApplicationApi.openApplication is set.
                if (!TreeViewName.IsStudyView(tree.Name)
                    && OpenApplicationApi.openApplication)
                {
                    showItem.Add(tsm_addSequence);
                }

                // The change separator is always added last for region nodes.
                showItem.Add(tss_change);
            }
            catch
            {
                // An exception stops adding items, and whatever was already collected is still
                // shown.
                return;
            }
        }
        #endregion
    }
}
