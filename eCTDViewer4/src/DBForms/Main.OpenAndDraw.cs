/*
 * Main window logic for opening a submission, drawing its tree views and driving the ribbon, menu
 * and combo box handlers. Opening a folder goes through OpenApplicationApi, and DrawView then
 * fills the TOC, regulatory, sequence, folder and study trees while advancing the shared loading
 * bar. The TabPageShow flags that DrawView sets are read later by ShowTabPag to decide which tabs
 * stay visible. Settings changes come back through RefreshByConfig, which picks the cheapest
 * refresh: a full re-analysis and redraw, hiding nodes, recolouring content or re-sorting. The
 * static methods reach the form through the static mainForm field, so they only work once that
 * field refers to the live window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using LidorSystems.IntegralUI.Lists;
using System.IO.Compression;
using TreeView = LidorSystems.IntegralUI.Lists.TreeView;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        #region Tools

        /// <summary>
        /// Puts every document tree on custom ascending sorting and gives each tree its own
        /// CustomItemComparer instance, then hands the search-result and bookmark lists to
        /// ListViewApi for their sorting.
        /// </summary>
        public void SetViewSortType()
        {
            tv_TOC.ComparerObjectType = tv_Sequence.ComparerObjectType = tv_Regulatory.ComparerObjectType = tv_Outline.ComparerObjectType = tv_Category.ComparerObjectType = ComparerObjectType.Custom;
            tv_TOC.Sorting = tv_Sequence.Sorting = tv_Regulatory.Sorting = tv_Outline.Sorting = tv_Category.Sorting = SortOrder.Ascending;

            tv_TOC.ListItemSorter = new CustomItemComparer();
            tv_Sequence.ListItemSorter = new CustomItemComparer();
            tv_Regulatory.ListItemSorter = new CustomItemComparer();
            tv_Outline.ListItemSorter = new CustomItemComparer();
            tv_Category.ListItemSorter = new CustomItemComparer();

            ListViewApi.SetListViewSort(lv_SearchResult);
            ListViewApi.SetListViewSort(lv_bookMarks);
        }

        /// <summary>
        /// Walks the TOC, regulatory and sequence trees in that order, re-applying node hiding and,
        /// when isBoth is true, also refreshing node content and optionally tooltips.
        /// </summary>
        public static void RefreshTreeView(bool isBoth, bool isChangeToolTip)
        {
            try
            {
                // The trees are read through the static mainForm field, which is why this method
                // can be static.
                List<TreeView> listView = new List<TreeView> { mainForm.tv_TOC, mainForm.tv_Regulatory, mainForm.tv_Sequence };
                for (int i = 0; i < listView.Count; i++)
                {
                    // Suspending updates around each pass keeps the tree from redrawing once per
                    // hidden or changed node.
                    listView[i].SuspendUpdate();
                    if (isBoth)
                    {
                        // The second argument is true for every tree except the sequence view, so
                        // that view is always processed with the flag off.
                        TreeViewApi.HideNodeAndRefreshContent(listView[i].Nodes, listView[i] != mainForm.tv_Sequence, isChangeToolTip);
                    }
                    else
                    {
                        TreeViewApi.HideNode(listView[i].Nodes, listView[i] != mainForm.tv_Sequence);
                    }
                    listView[i].ResumeUpdate();

                    // Progress rises by 20 per tree: 20, 40 and then 60 after the third tree.
                    ShowLoadingApi.SetLoadingValue(20 * (i + 1));
                }
            }
            catch (Exception ex) { DBLog.WriteLog(DBLog.LogLevel.ERROR, "refresh tree view error ", ex.ToString()); }
        }

        /// <summary>
        /// Chooses a refresh level from the flags that changed in settings; a change to section
        /// logical order outranks all the others.
        /// </summary>
        public static void RefreshByConfig(bool isChangeSectionLogicalOrder, bool isChangeEmptySections, bool isChangeColor, bool isChangeCheck, bool refreshOrderOfLeaf)
        {
            // A logical order change re-reads the section attributes and redraws every view, which
            // already covers colour, check, empty sections and leaf order, so the other flags are
            // ignored on this path.
            if (isChangeSectionLogicalOrder)
            {
                ShowLoadingApi.ShowLoadingForm();
                AnalyzeXML.AnalyzeCouInfoOnlySectionAttr();
                mainForm.DrawView();
            }
            else
            {
                if (isChangeEmptySections)
                {
                    ShowLoadingApi.ShowLoadingForm();
                    ShowLoadingApi.SetLoadingValue(10);
                    // Because | binds tighter than &&, the first argument is isChangeEmptySections
                    // && (isChangeColor | isChangeCheck); inside this branch it comes down to
                    // colour or check. For example, emptySections=true, color=false, check=true
                    // gives isBoth=true and tooltips refreshed, while only emptySections=true
                    // gives isBoth=false and just hides nodes.
                    RefreshTreeView(isChangeEmptySections && isChangeColor | isChangeCheck, isChangeCheck);
                }
                else if (isChangeColor | isChangeCheck)
                {
                    ShowLoadingApi.ShowLoadingForm();
                    RefreshTreeViewContent(isChangeCheck);
                }
                // Leaf order is handled independently of the branches above, so it can run after
                // an empty-section or colour refresh in the same call.
                if (refreshOrderOfLeaf)
                {
                    ShowLoadingApi.ShowLoadingForm();
                    ShowLoadingApi.SetLoadingValue(20);
                    RefreshSort();
                    ShowLoadingApi.SetLoadingValue(90);
                }
            }
        }
        #endregion

        #region open File & Region
        private void btn_OpenApp_Click(object sender, EventArgs e)
        {
            OpenApplication();
        }

        private void btn_RefreshApp_Click(object sender, EventArgs e)
        {
            // Re-reads the submission already open, using the stored application path rather than
            // asking for a folder.
            OpenApplicationApi.ReadSubmissionUnit(ECTDSettings.currentAppPath);
        }

        public void OpenApplication()
        {
            FolderSelectDialog fsd = new FolderSelectDialog();
            fsd.Title = ECTDLanguages.GetShowInfo("msg.mainunit.select.app.or.subm.folder");
            // The folder is only read when the dialog returns true; a cancel leaves the current
            // submission untouched.
            if (fsd.ShowDialog(this.Handle))
            {
                OpenApplicationApi.ReadSubmissionUnit(fsd.FileName);
            }

            // The first tab is selected even when the dialog is cancelled.
            tab_view.SelectedIndex = 0;
        }


        #endregion

        #region toolbar
        /// <summary>
        /// Sets ribbon and panel state after an open; most controls are enabled or shown only when
        /// OpenApplicationApi.isOpenCorrecInfo is true.
        /// </summary>
        public void SetToolBtn()
        {
            tsm_verify.Enabled = btn_Filter.Visible = btn_filter_bookmarks.Visible = flp_TOC.Enabled = fl_tools.Visible = rBtn_addSequence.Enabled = OpenApplicationApi.isOpenCorrecInfo;
            SetFilterBtnShow("tp_TOC");
            // Dropping the stored checksum form means the next request builds a fresh one for the
            // newly opened submission.
            checksumForm = null;
            rBtn_Current.Enabled = rBtn_Cumulative.Enabled = rBtn_Filters.Enabled = rTab_Report.Enabled = rBtn_Extract.Enabled = rBtn_Shortcut.Enabled = rBtn_Export.Enabled = OpenApplicationApi.isOpenCorrecInfo;
            rBtn_Promo.Visible = ECTDInfo.promoCou.Count > 0;
            rBtn_Updates.Visible = rBtn_Shortcut.Visible = rBtn_Export.Visible = Program.IsNotRiviewer();
            // The cache cleanup button appears only when forward-compatible region rules were
            // loaded and the IsNotRiviewer check passes.
            rBtn_CleanupCache.Visible = ForwardCompatibleInfo.dic_regionRule.Count > 0 && Program.IsNotRiviewer();
            rTab_Report.Visible = RegionType.IsNotEAEU();
            rBtn_Studies.Visible = RegionType.IsShowStudyView();
            rBtn_Cross.Visible = RegionType.IsShowCross();
        }

        /// <summary>
        /// NeeS and plain-folder modes have no application backbone, so searching, view switching,
        /// reports and related tabs are hidden or disabled.
        /// </summary>
        public void SetNeesToolBtn()
        {
            bool noApplication = OpenNoApplcation;
            btn_Search.Visible = flp_TOC.Visible = !noApplication;
            btn_NeeS.Visible = rPanel_NeeS.Visible = NeeSApi.isNeeS;
            rBtn_Current.Enabled = rBtn_Cumulative.Enabled = rBtn_Filters.Enabled = rTab_Report.Enabled = rBtn_SearchResults.Enabled = rBtn_Bookmark.Enabled = rBtn_PrintQueue.Enabled = rBtn_Extract.Enabled = !noApplication;
            rTab_Tools.Visible = rTab_View.Visible = !noApplication;
            rTab_Report.Visible = !noApplication && RegionType.IsNotEAEU();
        }
        /// <summary>
        /// True when the opened content is a NeeS dossier or a plain folder rather than a
        /// backbone-based application.
        /// </summary>
        private static bool OpenNoApplcation { get { return NeeSApi.isNeeS || FolderViewApi.isFolder; } }
        /// <summary>
        /// Open, activation and orb controls appear only in the Normal mode; refresh is also
        /// allowed in the External mode.
        /// </summary>
        public void SetToolBtnVliad()
        {
            ribbonBtn.OrbVisible = rBtn_Activate.Visible = Program.IsNormal();
            rPanel_Open.Visible = Program.IsNormal();
            btn_RefreshApp.Visible = Program.IsNormal() || Program.IsExternal();
        }

        #endregion

        #region draw tree
        /// <summary>
        /// Draws all views for the loaded submission, advancing the loading bar from 55 to 95;
        /// nothing is drawn when sequence_contextOfUse is empty.
        /// </summary>
        public void DrawView()
        {
            TabPageShow.InitView();
            if (ECTDInfo.sequence_contextOfUse.Count > 0)
            {
                TreeViewApi.SetDrawInit();
                // The Console timestamps bracket each drawing step so slow views can be spotted in
                // the console output.
                Console.WriteLine("draw time1 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                TreeViewApi.Draw_TOC(mainForm.tv_TOC);
                ShowLoadingApi.SetLoadingOpenApp(55);
                Console.WriteLine("draw toc |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                if (TreeViewApi.CanShowRAView())
                {
                    // Setting this flag is what later keeps the Regulatory tab in ShowTabPag.
                    TabPageShow.Regulatory = true;
                    TreeViewApi.Draw_Regulatory(mainForm.tv_Regulatory);
                    Console.WriteLine("draw reg |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                }
                ShowLoadingApi.SetLoadingOpenApp(60);

                TreeViewApi.Draw_Sequence(mainForm.tv_Sequence);
                Console.WriteLine("draw sequence |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                ShowLoadingApi.SetLoadingOpenApp(65);

                FolderViewApi.Draw_Folder(ECTDSettings.currentAppPath, mainForm.tv_Folder);
                Console.WriteLine("draw folder |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                ShowLoadingApi.SetLoadingOpenApp(70);

                if (RegionType.IsShowStudyView())
                {
                    TabPageShow.OutLine = true;
                    TreeViewApi.Draw_Study_Outline(mainForm.tv_Outline);
                    mainForm.tab_studyView.SelectedTab = tp_outline;
                    ShowLoadingApi.SetLoadingOpenApp(75);
                    // The category tab is flagged only when study nodes exist, although the
                    // category tree is drawn in either case.
                    TabPageShow.Category = ECTDInfo.studyNodes.Count > 0;
                    TreeViewApi.Draw_Study_Category(mainForm.tv_Category);
                    Console.WriteLine("draw study |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                    ShowLoadingApi.SetLoadingOpenApp(80);
                }
                // The sequence combo box is filled from the list built while drawing the trees, so
                // it has to come after Draw_Sequence.
                AddSequenceComboBox();
                RefreshSort();
                ShowLoadingApi.SetLoadingOpenApp(90);
                SetTreeviewToolTip();
                ShowLoadingApi.SetLoadingOpenApp(95);
                // Runs once all views are built, after the large drawing allocations are done.
                Memory.ClearMemory();
                Console.WriteLine("draw time2 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            }
        }

        public TreeView GetSelectView()
        {
            return tv_select;
        }
        /// <summary>
        /// Switches to the tab holding the named tree and records that tree as the selected one;
        /// study trees also switch the inner study tab. An unknown name changes nothing and returns
        /// the previously selected tree.
        /// </summary>
        public TreeView GetTreeViewByName(string name)
        {
            switch (name)
            {
                case "tv_Folder":
                    tab_view.SelectedTab = tp_Folder;
                    tv_select = tv_Folder;
                    break;
                case "tv_TOC":
                    tab_view.SelectedTab = tp_TOC;
                    tv_select = tv_TOC;
                    break;
                case "tv_Sequence":
                    tab_view.SelectedTab = tp_Sequences;
                    tv_select = tv_Sequence;
                    break;
                case "tv_Regulatory":
                    tab_view.SelectedTab = tp_Regulatory;
                    tv_select = tv_Regulatory;
                    break;
                case "tv_Category":
                    tab_view.SelectedTab = tp_Study;
                    tv_select = tv_Category;
                    tab_studyView.SelectedTab = tp_category;
                    break;
                case "tv_Outline":
                    tab_view.SelectedTab = tp_Study;
                    tv_select = tv_Outline;
                    tab_studyView.SelectedTab = tp_outline;
                    break;
            }
            return tv_select;
        }
        #endregion

        /// <summary>
        /// Resets the shared submission data and empties every tree, list and the sequence combo
        /// box before another submission is loaded.
        /// </summary>
        public void ClearAllTreeView()
        {
            ECTDInfo.InitInfo();
            tv_TOC.Nodes.Clear();
            tv_Sequence.Nodes.Clear();
            tv_Regulatory.Nodes.Clear();
            tv_Outline.Nodes.Clear();
            tv_Category.Nodes.Clear();
            lv_bookMarks.Items.Clear();
            lv_SearchResult.Items.Clear();
            ClearSequenceComboBox();
        }

        /// <summary>
        /// Draws the NeeS dossier into the TOC tree and hides the search result list in the
        /// right-hand pane.
        /// </summary>
        public void Draw_Nees(string path)
        {
            NeeSApi.Draw_Nees(path, tv_TOC);
            show_SRList = false;
            RightViewShow();
        }

        public void Draw_Folder(string path)
        {
            // The folder flag must be set before drawing, because OpenNoApplcation and ShowTabPag
            // read it to switch into folder-only mode.
            FolderViewApi.isFolder = true;
            FolderViewApi.Draw_Folder(path, tv_Folder);
            show_SRList = false;
            RightViewShow();
        }
        #region combox

        /// <summary>
        /// Unbinds and empties the sequence combo box; any exception is swallowed so a half-built
        /// control cannot stop a reload.
        /// </summary>
        public void ClearSequenceComboBox()
        {
            try
            {
                // The data source is cleared first because WinForms does not allow Items to be
                // changed while the combo box is bound.
                cbb_sequence.DataSource = null;
                cbb_sequence.Items.Clear();
                cbb_sequence.SelectedIndex = -1;
                // The drop-down width is reset to the control width so a wide width from the
                // previous submission does not carry over.
                cbb_sequence.DropDownWidth = cbb_sequence.Width;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds the combo box to TreeViewApi.cbb_sequenceList and widens its drop-down to fit the
        /// longest item text.
        /// </summary>
        public void AddSequenceComboBox()
        {
            try
            {
                ClearSequenceComboBox();
                if (TreeViewApi.cbb_sequenceList.Count > 0)
                {
                    cbb_sequence.DataSource = TreeViewApi.cbb_sequenceList;
                    cbb_sequence.ValueMember = "Value";
                    cbb_sequence.DisplayMember = "Text";

                    // Each item's text is measured in the combo box font. For example, with a
                    // control width of 120 and a longest text of 180.4 pixels, max_width becomes
                    // 180 and the drop-down becomes 185.
                    int max_width = 0;
                    System.Drawing.Graphics g = this.CreateGraphics();
                    for (int i = 0; i < TreeViewApi.cbb_sequenceList.Count; i++)
                    {
                        string item = TreeViewApi.cbb_sequenceList[i].Text;
                        System.Drawing.SizeF size = g.MeasureString(item, cbb_sequence.Font);
                        if (max_width < size.Width)
                        {
                            max_width = (int)size.Width;
                        }
                    }
                    if (cbb_sequence.DropDownWidth < max_width)
                    {
                        cbb_sequence.DropDownWidth = max_width + 5;
                    }
                    // Selecting the first item raises SelectedIndexChanged; the handler ignores it
                    // while loading because isOpenAppComplete is still false.
                    cbb_sequence.SelectedIndex = 0;
                }
            }
            catch (Exception ex) { DBLog.WriteLog(DBLog.LogLevel.ERROR, "add sequence comboBox  error", ex.ToString()); }
        }

        /// <summary>
        /// Jumps to the chosen sequence's node, but only on the Sequences tab and once opening has
        /// finished, so binding during load does not move the selection.
        /// </summary>
        private void cbb_sequence_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_view.SelectedTab == tp_Sequences && ShowLoadingApi.isOpenAppComplete)
            {
                if (cbb_sequence.SelectedIndex > -1)
                {
                    string value = cbb_sequence.SelectedValue.ToString();
                    // The node is looked up by an exact match on the item's Value; if no node
                    // matches, the selection is left alone.
                    TreeNode tn = tv_Sequence.FindNode(value, ListSearchCriteria.Equals);
                    if (tn != null)
                    {
                        tv_Sequence.SelectedNode = tn;
                        // Expanding between SuspendUpdate and ResumeUpdate redraws the tree once,
                        // and EnsureVisible comes after the redraw so the scroll position fits the
                        // expanded layout.
                        tv_Sequence.SuspendUpdate();
                        tn.Expand();
                        tv_Sequence.ResumeUpdate();
                        tn.EnsureVisible();
                    }
                }
            }
        }

        #endregion

        #region sequence cbb

        /// <summary>
        /// Applies the current filters to each tree in turn and advances the loading bar to 40, 60,
        /// 80 and then 90.
        /// </summary>
        public void SetTreeviewFilter()
        {
            Console.WriteLine("filter time1 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            FilterApi.TreeviewFilter(tv_TOC);
            ShowLoadingApi.SetLoadingValue(40);
            FilterApi.TreeviewFilter(tv_Regulatory);
            ShowLoadingApi.SetLoadingValue(60);
            FilterApi.TreeviewFilter(tv_Sequence);
            ShowLoadingApi.SetLoadingValue(80);
            FilterApi.TreeviewFilter(tv_Outline);
            FilterApi.TreeviewFilter(tv_Category);
            ShowLoadingApi.SetLoadingValue(90);
            Console.WriteLine("filter time2 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
        }

        /// <summary>
        /// Applies the study title filter to both study trees.
        /// </summary>
        public void SetStudyTitleFilter()
        {
            StudyTitleFilterApi.SetStudyTitleFilter(tv_Outline);
            StudyTitleFilterApi.SetStudyTitleFilter(tv_Category);
        }
        #endregion


        /// <summary>
        /// Rebuilds the tab strip for the open content: NeeS shows only the TOC tab, folder mode
        /// only the Folder tab, and otherwise the full set is added and then pruned by the
        /// TabPageShow flags.
        /// </summary>
        public void ShowTabPag()
        {
            tab_view.TabPages.Clear();
            if (NeeSApi.isNeeS)
            {
                tab_view.TabPages.Add(tp_TOC);
                tv_select = tv_TOC;
            }
            else if (FolderViewApi.isFolder)
            {
                tab_view.TabPages.Add(tp_Folder);
                tv_select = tv_Folder;
            }
            else
            {
                // Adding every page first and removing the unwanted ones keeps the remaining tabs
                // in this fixed order.
                tab_view.TabPages.Add(tp_TOC);
                tab_view.TabPages.Add(tp_Regulatory);
                tab_view.TabPages.Add(tp_Sequences);
                tab_view.TabPages.Add(tp_Folder);
                tab_view.TabPages.Add(tp_Study);

                if (!TabPageShow.Folder)
                {
                    tab_view.TabPages.Remove(tp_Folder);
                }
                if (TabPageShow.Regulatory)
                {
                    // The regulatory ribbon button follows openApplication only when the
                    // Regulatory tab is kept; otherwise it is always hidden.
                    rBtn_reg.Visible = OpenApplicationApi.openApplication;
                }
                else
                {
                    if (tab_view.TabPages.Contains(tp_Regulatory))
                    {
                        tab_view.TabPages.Remove(tp_Regulatory);
                    }
                    rBtn_reg.Visible = false;
                }

                if (TabPageShow.OutLine || TabPageShow.Category)
                {
                    // The study sub-tabs are rebuilt the same way, and the whole Study tab is
                    // removed when neither study view is flagged.
                    tab_studyView.TabPages.Clear();
                    tab_studyView.TabPages.Add(tp_category);
                    tab_studyView.TabPages.Add(tp_outline);
                    tab_studyView.SelectedTab = tp_outline;

                    if (!TabPageShow.OutLine)
                    {
                        tab_studyView.TabPages.Remove(tp_outline);
                    }
                    if (!TabPageShow.Category)
                    {
                        tab_studyView.TabPages.Remove(tp_category);
                    }
                }
                else
                {
                    tab_view.TabPages.Remove(tp_Study);
                }

                tv_select = tv_TOC;
            }

            tab_view.SelectedIndex = 0;
            // Reset so the next tab change is not compared against a tab from the previous layout.
            TabPagesName = string.Empty;
        }

        /// <summary>
        /// Opens every document linked to a NeeS menu entry, whose name carries the cms_NeeS_
        /// prefix; for example cms_NeeS_m1 looks up key m1.
        /// </summary>
        private void OpenNeeSDoc(string name)
        {
            string cms_name = name.Replace("cms_NeeS_", "");
            if (NeeSApi.dic_ctd.ContainsKey(cms_name))
            {
                for (int i = 0; i < NeeSApi.dic_ctd[cms_name].Count; i++)
                {
                    INFO_NodeTag nt = NeeSApi.dic_ctd[cms_name][i];
                    AddDoc_NeeS(nt);
                    // Only the last document is focused in the TOC tree, so focus is not moved
                    // once per opened document.
                    if (i == NeeSApi.dic_ctd[cms_name].Count - 1)
                    {
                        FocusTreeViewNode("tv_TOC", nt.filePath, string.Empty);
                    }
                }
            }
        }

        private void tsm_exportToc_all_Click(object sender, EventArgs e)
        {
            tab_view.SelectedTab = tp_TOC;
            // Exports from the TOC root node, so the TOC tree must hold at least one node; the
            // first argument selects whether files are included.
            ExportTocInfo(false, tv_TOC.Nodes[0]);
        }

        private void tsm_exportTocAndFile_all_Click(object sender, EventArgs e)
        {
            tab_view.SelectedTab = tp_TOC;
            ExportTocInfo(true, tv_TOC.Nodes[0]);
        }

        private void tsm_clearFW_Click(object sender, EventArgs e)
        {
            ForwardCompatibleCache.ClearCacheFolder();
        }

        /// <summary>
        /// Flips between current and cumulative view and always redraws, unlike the menu items
        /// below, which only act on a real change.
        /// </summary>
        private void tsm_changeView_Click(object sender, EventArgs e)
        {
            if (ECTDSettings.viewType == ViewType.Cumulative)
            {
                ECTDSettings.viewType = ViewType.Current;
            }
            else
            {
                ECTDSettings.viewType = ViewType.Cumulative;
            }
            ChangeViewType();
        }

        private void tsm_createShortcut_Click(object sender, EventArgs e)
        {
            ShellLinkApi.CreateDesktopShortcut();
        }

        private void tsm_raReport_Click(object sender, EventArgs e)
        {
            OpenRAReport(true);
        }

        private void tsm_raReportOne_Click(object sender, EventArgs e)
        {
            OpenRAReport(false);
        }

        private void tsm_studyReport_Click(object sender, EventArgs e)
        {
            OpenStudyReport();
        }

        private void tsm_createDestop_Click(object sender, EventArgs e)
        {
            ShellLinkApi.CreateDesktopShortcut();
        }

        private void tsm_ExtractBackbone_Click(object sender, EventArgs e)
        {
            ExtractBackbone();
        }

        /// <summary>
        /// Copies the backbone files of the open submission into a temporary folder next to the
        /// chosen zip, zips that folder and then deletes it.
        /// </summary>
        private void ExtractBackbone()
        {
            try
            {
                SaveFileDialog sfd = CommonApi.GetSaveDialog();
                sfd.Filter = "zip|*.zip";
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\Downloads";
                sfd.Title = ECTDLanguages.GetShowInfo("msg.mainunit.mi.save.title");
                // The default name comes from the application folder; for a single sequence it
                // comes from the parent instead. For example, C:\subs\app1\0001 gives app1.zip.
                string fileName = Path.GetFileName(ECTDSettings.currentAppPath);
                if (OpenApplicationApi.openSingleSequence)
                {
                    fileName = Path.GetFileName(Path.GetDirectoryName(ECTDSettings.currentAppPath));
                }
                fileName = fileName + ".zip";
                sfd.FileName = fileName;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // If ContainsString reports a match between the chosen file and the open
                    // submission path, a warning is shown and nothing is written.
                    if (CommonApi.ContainsString(sfd.FileName, ECTDSettings.currentAppPath))
                    {
                        CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.select.another.folder"), MBIcon.Warning);
                        return;
                    }

                    // The temporary folder mirrors the last one or two path levels. For example,
                    // saving to D:\out with a single sequence at C:\subs\app1\0001 gives
                    // D:\out\app1\0001.
                    string zip_path = Path.Combine(Path.GetDirectoryName(sfd.FileName), GetDirectoryLevels(ECTDSettings.currentAppPath, OpenApplicationApi.openSingleSequence));
                    // Past 50 sequences, a loading form without a fixed maximum is shown and the
                    // export helper is told the job is large.
                    bool isMoreFile = ECTDInfo.sequence_contextOfUse.Count > 50;
                    if (isMoreFile)
                    {
                        ShowLoadingApi.ShowLoadingFormNoMaxNum();
                    }
                    CommonApi.ExportExtractBackbone(ECTDSettings.currentAppPath, zip_path, isMoreFile);

                    // An existing zip is deleted first because ZipFile.CreateFromDirectory throws
                    // when the destination file already exists.
                    if (File.Exists(sfd.FileName))
                    {
                        File.Delete(sfd.FileName);
                    }
                    // Passing true for includeBaseDirectory makes the last folder of zip_path the
                    // root entry inside the zip.
                    ZipFile.CreateFromDirectory(zip_path, sfd.FileName, CompressionLevel.Optimal, true);
                    if (OpenApplicationApi.openSingleSequence)
                    {
                        // For a single sequence the parent of the temporary folder is deleted,
                        // which removes both levels created above, such as D:\out\app1.
                        Directory.Delete(Path.GetDirectoryName(zip_path), true);
                    }
                    else
                    {
                        Directory.Delete(zip_path, true);
                    }
                    CommonApi.IsOpenPath(sfd.FileName, ECTDLanguages.GetShowInfo("msg.open.exported.backbone"), false);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the user gets no message on failure.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ExtractBackbone error ", ex.Message);
            }
        }

        /// <summary>
        /// Returns the folder name alone, or parent plus folder name when two levels are asked for
        /// and a parent exists. For example, C:\subs\app1\0001 gives app1\0001; a drive root has no
        /// parent and falls back to its own name.
        /// </summary>
        private static string GetDirectoryLevels(string path, bool getLastTwoLevels)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            if (getLastTwoLevels && directoryInfo.Parent != null)
            {
                return Path.Combine(directoryInfo.Parent.Name, directoryInfo.Name);
            }
            else
            {
                return directoryInfo.Name;
            }
        }

        private void rBtn_settings_Click(object sender, EventArgs e)
        {
            // The clicked button's Name is passed to the settings form; the sender has to be a
            // RibbonButton for this cast to give a name.
            SettingsForm child = new SettingsForm((sender as RibbonButton).Name);
            child.ShowDialog();
        }

        private void tsm_addSequence_Click(object sender, EventArgs e)
        {
            FolderSelectDialog fsd = new FolderSelectDialog();
            fsd.Title = ECTDLanguages.GetShowInfo("msg.mainunit.select.sequence.folder");
            if (fsd.ShowDialog(this.Handle))
            {
                // Adds the chosen sequence folder to the loaded application as a sequence that has
                // not been submitted.
                AnalyzeXML.AddNotSubmitSequence(fsd.FileName);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only switches and redraws when the view type actually changes, so choosing the active
        /// view does nothing.
        /// </summary>
        private void currentViewMenuItem_Click(object sender, EventArgs e)
        {
            if (ECTDSettings.viewType != ViewType.Current)
            {
                ECTDSettings.viewType = ViewType.Current;
                ChangeViewType();
            }
        }

        private void cumulativeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ECTDSettings.viewType != ViewType.Cumulative)
            {
                ECTDSettings.viewType = ViewType.Cumulative;
                ChangeViewType();
            }
        }

        private void Btn_OpenBK_Click(object sender, EventArgs e)
        {
            // Opens the search panel with true passed, which the bookmark button uses.
            ShowSearchPanel(true);
        }
    }
}
