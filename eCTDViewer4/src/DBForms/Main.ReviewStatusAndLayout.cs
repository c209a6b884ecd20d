/*
 * Handles the main window's menu, toolbar and ribbon events for review statuses, bookmark tags and
 * layout. Review-status commands send a fixed status string, together with a context of use, to
 * RiViewerApi; the context of use comes from the selected tree node or from the active document
 * tab. Status filter commands update RiViewerInfo and then reapply the tree filter. The bookmark
 * tag menu is rebuilt each time it opens, and its click handlers depend on which control opened
 * it: the bookmark filter button routes clicks to FilterApi, while other controls toggle names in
 * a shared BookmarksApi list. The static methods act on the shared mainForm instance, and the
 * ribbon handlers toggle Minimized and then lay panel_main out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.Properties;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        #region 工具栏按钮事件
        /// <summary>
        /// Acts only when the selected node in tv_select carries a tag of a context-of-use node;
        /// section nodes, untagged nodes and an empty selection do nothing. The status is stored
        /// against the context of use and the document's relative path.
        /// </summary>
        private void UpdateReviewStatus(string reviewStatusType)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);
            if (nodeTag != null)
            {
                if (nodeTag.nodeType == NodeType.Cou)
                {
                    RiViewerApi.UpdateReviewStatusListWS(reviewStatusType, nodeTag.contextOfUse, nodeTag.document.GetRelativePath);
                }
            }
        }
        /// <summary>
        /// Each handler passes a fixed status literal; the filter handlers below use the same
        /// literal texts.
        /// </summary>
        private void tsm_needAttention_Click(object sender, EventArgs e)
        {
            UpdateReviewStatus("Need Attention");
        }
        private void tsm_notReviewed_Click(object sender, EventArgs e)
        {
            UpdateReviewStatus("Not Reviewed");
        }       
        private void tsm_approved_Click(object sender, EventArgs e)
        {
            UpdateReviewStatus("Approved");
        }
        #endregion

        #region Status过滤选项

        /// <summary>
        /// Flips the clicked item's check mark and stores that new state for the status before
        /// refiltering, which keeps the menu and the stored filter in step. For example, clicking
        /// an unchecked "Need Attention" item sets Checked to true, calls SetStatusFilter("Need
        /// Attention", true) and then SetTreeviewFilter. The sender is expected to be a
        /// ToolStripMenuItem.
        /// </summary>
        private void SetReviewStatusFilter(string ReviewStatusType, Object sender)
        {
            ToolStripMenuItem tsm = sender as ToolStripMenuItem;
            tsm.Checked = !tsm.Checked;        
            RiViewerInfo.SetStatusFilter(ReviewStatusType, tsm.Checked);
            SetTreeviewFilter();
        }
        private void tsm_status_pass_Click(object sender, EventArgs e)
        {
            SetReviewStatusFilter("Q.C. Pass", sender);            
        }    
        private void tsm_status_attention_Click(object sender, EventArgs e)
        {
            SetReviewStatusFilter("Need Attention", sender);            
        }
        private void tsm_status_all_Click(object sender, EventArgs e)
        {
            SetReviewStatusFilter("Approved", sender);            
        }
        private void tsm_status_notReviewed_Click(object sender, EventArgs e)
        {
            SetReviewStatusFilter("Not Reviewed", sender);            
        }

        /// <summary>
        /// Places the modal picker just below the filter button. The button's top-left corner is
        /// converted to screen coordinates, and Y is moved down by the button height.
        /// </summary>
        private void btn_status_filter_Click(object sender, EventArgs e)
        {
            srsForm = new SelectReviewStatus();
            Point myMousePoint = this.btn_filter_status.PointToScreen(new Point(0, 0));
            srsForm.Location = new Point(myMousePoint.X, myMousePoint.Y + this.btn_filter_status.Height);
            srsForm.ShowDialog();
            
            List<string> list_select = srsForm.list_select;
            // SequenceEqual compares content and order, so the trees are refiltered only when the
            // selection actually differs from the stored list.
            if (!list_select.SequenceEqual(RiViewerInfo.list_statusFilter))
            {
                RiViewerInfo.list_statusFilter = list_select;
                SetTreeviewFilter();               
            }
            // The icon is refreshed even when nothing changed, so it always reflects
            // ReviewStatusType.CanFilterStatus.
            btn_filter_status.BackgroundImage = ReviewStatusType.CanFilterStatus ? Resources.status_filter_hide : Resources.status_filter;
        }
        #endregion

        #region 菜单动态设置
        /// <summary>
        /// When review-status buttons are enabled, each filter menu entry is kept or hidden by
        /// passing its displayed Text to ShowReviewBtnByName, so entries are matched to
        /// configuration by text.
        /// </summary>
        public static void SetReviewBtn(bool show)
        {
            mainForm.btn_filter_status.Visible = show;
            if (RiViewerApi.IsShowReviewStatusBtn())
            {
                mainForm.btn_filter_status.Visible = true;
                foreach (ToolStripItem tsi in mainForm.cms_status_filter.Items)
                {
                    tsi.Visible = RiViewerApi.ShowReviewBtnByName(tsi.Text);
                }
            }
            else
            {
                mainForm.btn_filter_status.Visible = false;
            }
        }
        /// <summary>
        /// Sets up the review items in both the tree context menu and the tab tools menu. When
        /// review buttons are enabled, the parent items and separators are shown and each sub-item
        /// is filtered by its text; otherwise only the parents and separators are hidden. Any
        /// exception is swallowed, so a failure part-way leaves the changes already made in place.
        /// </summary>
        public static void SetReviewStatusBtn()
        {
            try
            {
                if (RiViewerApi.IsShowRiviewer())
                {
                    mainForm.tsm_doc_locate.Visible = false;
                    mainForm.tsm_locate.Visible = false;
                }
                bool flag;
                if (RiViewerApi.IsShowReviewStatusBtn())
                {
                    ToolStripMenuItem setReviewItem = mainForm.tsm_setReview;
                    ToolStripSeparator reviewSeparator = mainForm.tss_review;
                    ToolStripSeparator toolReviewSeparator = mainForm.tss_tool_review;
                    // flag takes the value true here and is then copied to the separators and to
                    // the tree menu item.
                    mainForm.tsm_tool_setReview.Visible = (flag = true);
                    toolReviewSeparator.Visible = flag;
                    reviewSeparator.Visible = flag;
                    setReviewItem.Visible = flag;
                    // Each drop-down entry is cast to ToolStripMenuItem, so these drop-downs are
                    // expected to hold only menu items.
                    foreach (ToolStripMenuItem tsmiTtem in mainForm.tsm_setReview.DropDownItems)
                    {
                        tsmiTtem.Visible = RiViewerApi.ShowReviewBtnByName(tsmiTtem.Text);
                    }
                    foreach (ToolStripMenuItem tsmiTtem in mainForm.tsm_tool_setReview.DropDownItems)
                    {
                        tsmiTtem.Visible = RiViewerApi.ShowReviewBtnByName(tsmiTtem.Text);
                    }
                }
                else
                {
                    ToolStripMenuItem setReviewItem = mainForm.tsm_setReview;
                    ToolStripSeparator reviewSeparator = mainForm.tss_review;
                    ToolStripSeparator toolReviewSeparator = mainForm.tss_tool_review;
                    mainForm.tsm_tool_setReview.Visible = (flag = false);
                    toolReviewSeparator.Visible = flag;
                    reviewSeparator.Visible = flag;
                    setReviewItem.Visible = flag;
                }
                if (Program.IsRiviewer())
                {
                    mainForm.tss_export.Visible = false;
                }
                // Runs last, after the review items have been set.
                SetEAEUVisibility();
            }
            catch { }
        }
        /// <summary>
        /// Only hides the verify and add-sequence items for the EAEU region; it never shows them
        /// again for other regions.
        /// </summary>
        public static void SetEAEUVisibility()
        {
            if (RegionType.IsEAEU())
            {
                mainForm.tsm_verify.Visible = mainForm.tsm_addSequence.Visible = false;
            }
        }
        /// <summary>
        /// Re-reads the check marks from the current filter every time the menu opens, so a
        /// selection made through the picker dialog in btn_status_filter_Click also shows here.
        /// </summary>
        private void cms_status_filter_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem t in cms_status_filter.Items)
            {
                t.Checked = ReviewStatusType.ShowFilterStatus(t.Text);
            }
        }

        /// <summary>
        /// Works like UpdateReviewStatus but starts from the active document tab. The tab's Name is
        /// used as the context-of-use id, and nothing happens when no tab is selected or the id is
        /// unknown. There is no node-type check on this path.
        /// </summary>
        private void UpdateReviewStatusTabPage(string reviewStatusType)
        {
            if (tab_docVIew.SelectedTab != null)
            {
                INFO_contextOfUse couInfo = ECTDInfo.GetCouById(tab_docVIew.SelectedTab.Name);
                if (couInfo != null)
                {
                    INFO_document document = TreeViewApi.GetCouDocument(couInfo);
                    RiViewerApi.UpdateReviewStatusListWS(reviewStatusType, couInfo, document.GetRelativePath);
                }
            }           
        }

        private void tsm_tool_notReviewed_Click(object sender, EventArgs e)
        {
           UpdateReviewStatusTabPage("Not Reviewed");
        }
        private void tsm_tool_attention_Click(object sender, EventArgs e)
        {
            UpdateReviewStatusTabPage("Need Attention");
        }

        private void tsm_tool_qcPass_Click(object sender, EventArgs e)
        {
            UpdateReviewStatusTabPage("Q.C. Pass");
        }
                 
        private void tsm_tool_approved_Click(object sender, EventArgs e)
        {
            UpdateReviewStatusTabPage("Approved");
        }
        
        #endregion

        #region Tabpage BookMark
        /// <summary>
        /// Updates the no-data label of the bookmark list, then redraws the bookmark markers in all
        /// five document trees so every view agrees.
        /// </summary>
        public void RefreshTreeViewBookmark()
        {
            ListViewApi.ShowNoDataLabel(this.lv_bookMarks, lab_noData_bm);
            BookmarksApi.RefreshTreeViewBookmark(mainForm.tv_TOC);
            BookmarksApi.RefreshTreeViewBookmark(mainForm.tv_Regulatory);
            BookmarksApi.RefreshTreeViewBookmark(mainForm.tv_Sequence);
            BookmarksApi.RefreshTreeViewBookmark(mainForm.tv_Outline);
            BookmarksApi.RefreshTreeViewBookmark(mainForm.tv_Category);
        }
        #endregion
               
        #region Set Bookmark Tag
        /// <summary>
        /// Used for tag items when the menu was opened from the bookmark filter button. The item's
        /// Name is the tag name set in GetFilterBkTagToolTiem.
        /// </summary>
        private void SetBookMarkTagFilter(object sender, EventArgs e)
        {
            try
            {
                string tsmiTtemName = (sender as ToolStripMenuItem).Name;
                FilterApi.ViewFilterBookMarksTag(tsmiTtemName);   
            }
            catch { }
        }
        /// <summary>
        /// Used when the menu was opened from any other control. The "all" item clears the shared
        /// list, and any other item toggles its tag name in it. For example, if the list holds {A},
        /// clicking B gives {A,B}, clicking A then gives {B}, and clicking all gives {}. The plain
        /// bookmark icon shows only when the list is empty.
        /// </summary>
        private void SetListBookMarkTagFilter(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                string tsmiTtemName = menuItem.Name == filter_bkTag_all.Name ? string.Empty : menuItem.Name;
                if (string.IsNullOrEmpty(tsmiTtemName))
                {
                    BookmarksApi.list_filterTagName_listview.Clear();
                }
                else
                {
                    if (BookmarksApi.list_filterTagName_listview.Contains(tsmiTtemName))
                    {
                        BookmarksApi.list_filterTagName_listview.Remove(tsmiTtemName);
                    }
                    else
                    {
                        BookmarksApi.list_filterTagName_listview.Add(tsmiTtemName);
                    }
                }
                bkTagList_filter.Image = BookmarksApi.list_filterTagName_listview.Count == 0 ? Resources.bookMark : Resources.bookmark_check;

                ShowBookMarksInfo();
            }
            catch { }
        }

        private void cms_filter_bkTag_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            RemoveBtnFocus();
        }

        //bookmark过滤按钮
        private void bkTagList_filter_Click(object sender, EventArgs e)
        {
            RemoveBtnFocus();
        }

        /// <summary>
        /// Rebuilds the menu on every opening so it follows the current configParam tags and the
        /// control that opened it. The separator, "all" and settings items are appended first, and
        /// tag items are then inserted at index 0 from last to first. This leaves the tags in
        /// configuration order above the separator.
        /// </summary>
        private void cms_filter_bkTag_Opening(object sender, CancelEventArgs e)
        {
            cms_filter_bkTag.Renderer = new CustomMenuRenderer();

            //添加常用工具
            cms_filter_bkTag.Items.Clear();
            cms_filter_bkTag.Items.Add(tss_filter_bkTag);
            cms_filter_bkTag.Items.Add(filter_bkTag_all);
            cms_filter_bkTag.Items.Add(filter_bkTag_setting);

            // The separator shows only when at least one tag is configured.
            tss_filter_bkTag.Visible = ECTDSettings.configParam.BookMarkTags.Count > 0;

            // Both possible handlers are removed before one is added, so repeated openings never
            // stack handlers on the reused "all" item. Removing a delegate that is not attached
            // does nothing.
            filter_bkTag_all.Click -= new EventHandler(filter_bkTag_all_Click);
            filter_bkTag_all.Click -= new EventHandler(SetListBookMarkTagFilter);
            Control control = (sender as ContextMenuStrip).SourceControl;
            // When SourceControl is null, no tag items are added and neither handler is attached
            // to the "all" item.
            if (control != null)
            {
                if (control.Name == btn_filter_bookmarks.Name )
                {
                    filter_bkTag_all.Click += new EventHandler(filter_bkTag_all_Click);
                }
                else
                {                   
                    filter_bkTag_all.Click += new EventHandler(SetListBookMarkTagFilter);
                }

                for (int i = ECTDSettings.configParam.BookMarkTags.Count - 1; i >= 0; i--)
                {
                    INFO_BookMarkTag tag = ECTDSettings.configParam.BookMarkTags[i];
                    // Tag items are created fresh on each opening, so their handlers live only on
                    // these items. The check state comes from IsVaildTagName for the button path
                    // and from IsVaildTagName_listview for the list path, and the items are added
                    // disabled when there are no bookmarks.
                    ToolStripMenuItem tsmiTtem = GetFilterBkTagToolTiem(tag);
                    if (BookmarksApi.HasBookMarks)
                    {
                        if (control.Name == btn_filter_bookmarks.Name)
                        {
                            if (BookmarksApi.IsVaildTagName(tag.tagName))
                            {
                                tsmiTtem.Checked = true;
                            }
                            tsmiTtem.Click += new EventHandler(SetBookMarkTagFilter);
                        }
                        else
                        {
                            if (BookmarksApi.IsVaildTagName_listview(tag.tagName))
                            {
                                tsmiTtem.Checked = true;
                            }
                            tsmiTtem.Click += new EventHandler(SetListBookMarkTagFilter);
                        }                        
                    }
                    else
                    {
                        tsmiTtem.Enabled = false;
                    }
                    cms_filter_bkTag.Items.Insert(0, tsmiTtem);
                }

                // The "all" item starts unchecked and is enabled only when bookmarks exist. Its
                // check mark comes only from BookmarksApi.all_filterTag, whichever control opened
                // the menu.
                filter_bkTag_all.Checked = false;
                if (BookmarksApi.HasBookMarks)
                {
                    filter_bkTag_all.Enabled = true;
                    if (BookmarksApi.all_filterTag)
                    {
                        filter_bkTag_all.Checked = true;
                    }                    
                }
                else
                {
                    filter_bkTag_all.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clears the set-tag menu and refills it with one item per tag in configuration order,
        /// using the same reverse insert at index 0. Each item is wired to SetBkTagFlag.
        /// </summary>
        public void CreateBKTagSetItem()
        {
            cms_set_bkTag.Items.Clear();
            for (int i = ECTDSettings.configParam.BookMarkTags.Count - 1; i >= 0; i--)
            {
                ToolStripMenuItem temItem = GetBkTagToolTiem(ECTDSettings.configParam.BookMarkTags[i]);
                temItem.Click += new EventHandler(SetBkTagFlag);
                cms_set_bkTag.Items.Insert(0, temItem);
            }
        }

        /// <summary>
        /// Differs from GetBkTagToolTiem only in CheckOnClick, so filter items toggle their own
        /// check mark and set-tag items do not. Name carries the tag name that the click handlers
        /// read back, and Text is what the user sees.
        /// </summary>
        private ToolStripMenuItem GetFilterBkTagToolTiem(INFO_BookMarkTag tag)
        {
            ToolStripMenuItem tsmi_tmp = new ToolStripMenuItem();
            tsmi_tmp.Name = tag.tagName;
            tsmi_tmp.Size = new Size(251, 26);
            tsmi_tmp.Text = tag.tagShowText;
            tsmi_tmp.Image = BookmarksApi.GetImageByName(tag.tagName);
            tsmi_tmp.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            tsmi_tmp.CheckOnClick = true;
            return tsmi_tmp;
        }
        private ToolStripMenuItem GetBkTagToolTiem(INFO_BookMarkTag tag)
        {
            ToolStripMenuItem tsmi_tmp = new ToolStripMenuItem();
            tsmi_tmp.Name = tag.tagName;
            tsmi_tmp.Size = new Size(251, 26);
            tsmi_tmp.Text = tag.tagShowText;
            tsmi_tmp.Image = BookmarksApi.GetImageByName(tag.tagName);
            tsmi_tmp.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            return tsmi_tmp;
        }
        #endregion

        #region Set Bookmark
        /// <summary>
        /// setBkTagOpenName decides the target. When it names cms_tools, the active tab's Tag is
        /// bookmarked; otherwise the selected tree node is. A valid document node adds its own
        /// context of use with the chosen tag, and any other node is preloaded first.
        /// AddBookmarksForSection then walks the node's children in both cases, and AddBookmarks
        /// receives the combined list. Exceptions are swallowed.
        /// </summary>
        private void SetBkTagFlag(object sender, EventArgs e)
        {
            try
            {
                string tsmItemName = (sender as ToolStripMenuItem).Name;
                if (setBkTagOpenName == cms_tools.Name)
                {
                    AddBookmarksByTabPage(tab_docVIew.SelectedTab.Tag, tsmItemName);
                }
                else
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);
                    if (nodeTag != null)
                    {
                        List<INFO_contextOfUse> list_Id = new List<INFO_contextOfUse>();
                        if (nodeTag.nodeType == NodeType.Cou && nodeTag.document.IsValid)
                        {
                            nodeTag.contextOfUse.bkTagName = tsmItemName;
                            list_Id.Add(nodeTag.contextOfUse);
                        }
                        else
                        {
                            TreeViewApi.PreloadNodeByList(tv_select.SelectedNode);
                        }    
                        AddBookmarksForSection(tv_select.SelectedNode.Nodes, list_Id, tsmItemName);                     
                        AddBookmarks(list_Id);
                    }
                }
            } catch { }
        }

        private void set_bkTag_setting_Click(object sender, EventArgs e)
        {
            OpenBookmarkTagSetting();
        }

        /// <summary>
        /// Opens the settings form modally, passing rBtn_Bookmarks_Set.Name. Both tag menus'
        /// setting entries use this method.
        /// </summary>
        private void OpenBookmarkTagSetting()
        {
            SettingsForm sf = new SettingsForm(rBtn_Bookmarks_Set.Name);
            sf.ShowDialog();
        }

        private void tsm_bkTag_setting_Click(object sender, EventArgs e)
        {
            OpenBookmarkTagSetting();
        }

        /// <summary>
        /// Attached only when the menu was opened from the bookmark filter button; it passes the
        /// fixed key "bookmark_tag_all" instead of a tag name.
        /// </summary>
        private void filter_bkTag_all_Click(object sender, EventArgs e)
        {
            FilterApi.ViewFilterBookMarksTag("bookmark_tag_all");
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// Draws one-pixel silver lines along the top and bottom edges. The bottom line sits at
        /// Height − 1 because row Height is outside the client area; for Height 40, the lines are
        /// at y = 0 and y = 39.
        /// </summary>
        private void flp_TOC_Paint(object sender, PaintEventArgs e)
        {
            int myWidth = 1;
            using (Pen pen = new Pen(Color.Silver, 1))
            {
                e.Graphics.DrawLine(pen, 0, 0, flp_TOC.Width, 0);
                e.Graphics.DrawLine(pen, 0, flp_TOC.Height - myWidth, flp_TOC.Width, flp_TOC.Height - myWidth);
            }
        }

        /// <summary>
        /// Shows the home page and hides this window without closing it, so the main form and its
        /// state remain.
        /// </summary>
        private void BackHome()
        {
            CommonApi.ShowHiddenForms(homePage);
            Hide();
        }

        #endregion

        #region 菜单栏按钮
        private void tsm_file_Click(object sender, EventArgs e)
        {
            BackHome();
        }
        #endregion

        #region Ribbon设置
        public bool GetRibbonMinimized()
        {
            return ribbonBtn.Minimized;
        }
        /// <summary>
        /// A click on the orb returns home, and OrbPressed is reset so the orb is not left in the
        /// pressed state.
        /// </summary>
        private void ribbonBtn_OrbClicked(object sender, EventArgs e)
        {
            BackHome();
            ribbonBtn.OrbPressed = false;
        }
        /// <summary>
        /// Keeps panel_main as wide as the client area. CommonApi is given the size only after
        /// isShown is set, so resizes before the first show never reach it.
        /// </summary>
        private void Main_SizeChanged(object sender, EventArgs e)
        {
            panel_main.Width = this.ClientSize.Width;
            if (isShown)
            {
                CommonApi.SetViewerSize(this);
            }
        }

        /// <summary>
        /// Fits panel_main between the ribbon and the status strip. When the ribbon is minimized or
        /// not expanded, a MinimizedHeight of 10 or less never replaces the cached
        /// ribbonMinimizedHeight. For example, with a client height of 700, a minimized height of
        /// 30 and a status strip of 22, Top is 30 and Height is 648. Otherwise the panel starts at
        /// the ribbon's bottom edge.
        /// </summary>
        private void ChangeMinimized()
        {
            if (ribbonBtn.Minimized || !ribbonBtn.Expanded)
            {
                if (ribbonBtn.MinimizedHeight > 10)
                {
                   ribbonMinimizedHeight = ribbonBtn.MinimizedHeight;
                }
                panel_main.Top = ribbonMinimizedHeight;
                panel_main.Height = this.ClientSize.Height - ribbonMinimizedHeight - statusStrip.Height;             
            }
            else
            {
                panel_main.Top = ribbonBtn.Bottom;
                panel_main.Height = this.ClientSize.Height - ribbonBtn.Height - statusStrip.Height;
            }
            // The arrow image follows Minimized only, not Expanded.
            btn_ExpandRibbon.BackgroundImage = ribbonBtn.Minimized ? Resources.rBtn_down : Resources.rBtn_up;
        }
        private void ribbonBtn_DoubleClick(object sender, EventArgs e)
        {
            ChangeRibbonMin();
        }

        /// <summary>
        /// The order matters: Minimized is toggled first because ChangeMinimized reads the new
        /// value.
        /// </summary>
        private void ChangeRibbonMin()
        {
            ribbonBtn.Minimized = !ribbonBtn.Minimized;
            ChangeMinimized();
        }

        private void btn_SetRibbon_Click(object sender, EventArgs e)
        {
            ChangeRibbonMin();
        }

        /// <summary>
        /// While the result pane is shown, each ribbon button is checked only when its tab is
        /// selected in tc_SRList, so at most one is checked; otherwise both are cleared. Refresh
        /// redraws the ribbon with the new states.
        /// </summary>
        private void SetResultRibbonButton()
        {
            if (show_SRList)
            {
                rBtn_SearchResults.ButtonChecked = tc_SRList.SelectedTab == tp_SearchResults;
                rBtn_Bookmark.ButtonChecked = tc_SRList.SelectedTab == tp_Bookmarks;
            }
            else
            {
                rBtn_SearchResults.ButtonChecked = rBtn_Bookmark.ButtonChecked = false;
            }
            ribbonBtn.Refresh();
        }
        private void tc_SRList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetResultRibbonButton();
        }
        #endregion
              
        #region NeeS菜单
        /// <summary>
        /// Opens the NeeS menu at the bottom-left of the ribbon button's Bounds, treated as
        /// coordinates in this form.
        /// </summary>
        private void rBtn_NeeS_MouseDown(object sender, MouseEventArgs e)
        {
            cms_NeeS.Show(this, rBtn_NeeS.Bounds.Left, rBtn_NeeS.Bounds.Bottom);
        }
        /// <summary>
        /// The clicked item's Name is passed on, so each NeeS entry is identified by its Name and
        /// not by its text.
        /// </summary>
        private void cms_NeeS_ctd_Click(object sender, EventArgs e)
        {
            OpenNeeSDoc((sender as ToolStripMenuItem).Name);
        }
        #endregion

        /// <summary>
        /// Applies the saved minimized state from configParam, then lays the panel out for it.
        /// </summary>
        public void SetRibbonMinimized()
        {
            ribbonBtn.Minimized = ECTDSettings.configParam.RibbonMinimized;          
            ChangeMinimized();
        }

        #region 主菜单按钮事件
        private void rRtn_Home_Click(object sender, EventArgs e)
        {
            BackHome();
        }

        private void rBtn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 按钮悬浮信息
        /// <summary>
        /// The tooltip text is fetched on each hover so it names the action a click would take:
        /// expand when the ribbon is minimized, minimize otherwise.
        /// </summary>
        private void btn_ExpandRibbon_MouseEnter(object sender, EventArgs e)
        {
            string info = ECTDLanguages.GetShowInfo(ribbonBtn.Minimized ? "str.ribbon.expand" : "str.ribbon.min");
            toolTipMsg.SetToolTip(this.btn_ExpandRibbon, info);
        }         
        #endregion
       
        private void cms_document_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            RemoveBtnFocus();
        }
        
        /// <summary>
        /// Like the size handler, the location is passed to CommonApi only after the form has been
        /// shown.
        /// </summary>
        private void Main_LocationChanged(object sender, EventArgs e)
        {
            if (isShown)
            {
                CommonApi.SetViewerLocation(this);
            }
        }

        private void tv_Category_Paint(object sender, PaintEventArgs e)
        {
            TreeViewApi.DrawNoDataVisible(sender, e);
        }

        /// <summary>
        /// components holds the designer-created non-control components and is disposed only on
        /// explicit disposal, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
