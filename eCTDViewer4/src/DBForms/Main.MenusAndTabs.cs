/*
 * Backs the main window's menus, document tabs and navigation pane. Menu handlers either open a
 * modal report dialog or reuse the cross-reference and checksum forms, which live on as fields.
 * Tab handlers close pages, draw and drag tabs, and show hover tooltips. ShowDocToolMsgCommon
 * fills the caption strip above the documents through the static mainForm reference. The AddDoc_*
 * helpers all funnel into AddDoc. The folding code moves pl_View between pl_left and the floating
 * nPane, driven by isLeftFold and the remembered leftViewSize. TabPagesName is shared by the
 * tooltip code, and the caption refresh clears it.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using eCTDViewer4.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class Main : System.Windows.Forms.Form
    {
        #region init & mess

        private void tsm_searchResults_Click(object sender, EventArgs e)
        {
            ShowSearchPanel(false);
        }

        private void filtersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFilterSetting();
        }

        private void studiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenStudyReport();
        }

        /// <summary>
        /// Switches the view tab to the study page first, so that page is already selected behind
        /// the study list dialog, which blocks until closed.
        /// </summary>
        private void OpenStudyReport()
        {
            tab_view.SelectedTab = this.tp_Study;
            StudyList _st = new StudyList();
            _st.ShowDialog();
        }

        private void promotionalMaterialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PromotionalMaterial _st = new PromotionalMaterial();
            _st.ShowDialog();
        }

        private void tsm_regulatoryActivities_Click(object sender, EventArgs e)
        {
            OpenRAReport(true);
        }

        /// <summary>
        /// With showAll the report gets SubmissionType and an empty key, so it is unfiltered.
        /// Otherwise the key comes from the selected tree node. A submission-type node uses its own
        /// key, and a sequence node looks up its regulatory key by sequence number. Any other node
        /// type passes only its type, with an empty key. With no selection or no tag, the defaults
        /// stay.
        /// </summary>
        private void OpenRAReport(bool showAll)
        {
            string regKey = string.Empty;
            NodeType nType = NodeType.SubmissionType;
            if (!showAll)
            {
                var _nod = TreeViewApi.GetNodeTag(tv_select.SelectedNode);
                if (_nod != null)
                {
                    nType = _nod.nodeType;
                    if (_nod.nodeType == NodeType.SubmissionType)
                    {
                        regKey = tv_select.SelectedNode.Key;
                    }
                    else if (_nod.nodeType == NodeType.Sequence)
                    {
                        regKey = TreeViewApi.GetRegulatoryKeyBySequence(_nod.GetSequenceNumber);
                    }
                }
            }
            var _rep = new RegulatoryActivities(nType, regKey);
            _rep.ShowDialog();
        }



        private void chronologyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChronologyReport _st = new ChronologyReport();
            _st.ShowDialog();
        }

        private void sectionAttributesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SectionAttrList _Sect = new SectionAttrList();
            _Sect.ShowDialog();
        }

        private void crossreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stops with a message when no cross references are loaded, so an empty form is never
            // opened.
            if (ECTDInfo.crossReference.Count == 0)
            {
                CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.no.reference.same.file"), MBIcon.Exclamation);
                return;
            }
            // The form is reused while it is showing and rebuilt only when missing or no longer
            // shown. The empty path and id are later filled in by TreeVew_Click when a
            // context-of-use node is clicked.
            if (crossForm == null || !crossForm.isShow)
            {
                crossForm = new CrossReferences(this);
            }
            this.crossForm.ShowInfo(tv_select.Name, string.Empty, string.Empty);
        }

        private void checksumVerificationReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChecksumForm(null);
        }

        /// <summary>
        /// The checksum form is created once and kept. A null node, which comes from the menu,
        /// always reloads the form. A node other than the one it last showed also reloads it.
        /// Clicking the same node again only re-shows the form. A minimized form is restored in
        /// every case.
        /// </summary>
        private void ShowChecksumForm(LidorSystems.IntegralUI.Lists.TreeNode node)
        {
            if (checksumForm == null)
            {
                checksumForm = new VerifyResult(this);
            }
            if (node == null || checksumForm.selectNode != node)
            {
                TreeViewApi.PreloadNodeByList(node);
                checksumForm.SetInfo(node);
                checksumForm.ShowForm();
                checksumForm.ShowInfo();
            }
            else
            {
                checksumForm.ShowForm();
            }
            if (checksumForm.WindowState == FormWindowState.Minimized)
            {
                checksumForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The three search entries open the same search form and differ only by the name of the
        /// tab page to select.
        /// </summary>
        private void tsm_searchString_Click(object sender, EventArgs e)
        {
            OpenSearchForm("tp_string");
        }

        private void tsm_studiesSearch_Click(object sender, EventArgs e)
        {
            OpenSearchForm("tp_study");
        }

        private void tsm_searchKeyword_Click(object sender, EventArgs e)
        {
            OpenSearchForm("tp_keyword");
        }

        private void tsm_printJob_Click(object sender, EventArgs e)
        {
            PrintList _print = new PrintList();
            _print.ShowDialog();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL string hands it to the shell's default handler, normally
            // the browser.
            Process.Start(ECTDSettings.help_url);
        }

        private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ECTDSettings.update_url);
        }

        private void activatePRIRAVELPhoenixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenActiveApp();
        }

        private void OpenActiveApp()
        {
            ActivateApp _Active = new ActivateApp(false);
            _Active.ShowDialog();
        }

        private void aboutPRIRAVELPhoenixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAbout();
        }

        private void OpenAbout()
        {
            About _about = new About();
            _about.ShowDialog();
        }
        #endregion
        #region TreeView和SearchList_Navigation

        private void btn_Open_Click(object sender, EventArgs e)
        {
            BackHome();
        }

        /// <summary>
        /// Keeps the open cross-reference and lifecycle forms in step with the tree. They are
        /// updated only when a context-of-use (Cou) node is clicked, and other node types leave
        /// them as they were. Any exception here is discarded, so a click never raises an error to
        /// the user.
        /// </summary>
        private void TreeVew_Click(object sender, EventArgs e)
        {
            try
            {
                if (tv_select.SelectedNode != null)
                {
                    Console.WriteLine("key = "+ tv_select.SelectedNode.Key+ ",parent =" + tv_select.SelectedNode.Parent.Key);
                    INFO_NodeTag _nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);
                    if (_nodeTag != null)
                    {
                        if (crossForm != null && crossForm.isShow)
                        {
                            if (_nodeTag.nodeType == NodeType.Cou)
                            {
                                crossForm.ShowInfo(tv_select.Name, _nodeTag.document.GetFullPath, _nodeTag.contextOfUse.id);
                            }
                        }
                        if (lifecycleForm != null && lifecycleForm.isShow)
                        {
                            if (_nodeTag.nodeType == NodeType.Cou)
                            {
                                lifecycleForm.ShowInfo(_nodeTag.contextOfUse, tv_select.Name);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Function_Show_bottom

        /// <summary>
        /// Toggles between the two view types and then lets ChangeViewType reapply the tree for the
        /// new setting.
        /// </summary>
        private void btn_viewType_Click(object sender, EventArgs e)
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
        
        /// <summary>
        /// show_SRList hides or shows both list panels. When they are shown, min_SRList picks
        /// either the header strip alone or the full tab list with its buttons. pl_info gets the
        /// rest of pl_right's height, so the two fill it. For example, with pl_right 800 high and
        /// oneList_Height 250, pl_info becomes 550. When the list is hidden the heights are left
        /// alone. The ribbon button is refreshed either way.
        /// </summary>
        private void RightViewShow()
        {
            pl_list.Visible = show_SRList;
            pl_SRList.Visible = show_SRList;
            if (show_SRList)
            {
                pl_SRListTop.Visible = min_SRList;
                tc_SRList.Visible = !min_SRList;
                pl_SRListBtn.Visible = !min_SRList;
                pl_SRList.Dock = DockStyle.Fill;
                pl_list.Height = min_SRList ? pl_SRListTop.Height : oneList_Height;
                pl_info.Height = pl_right.Height - pl_list.Height;
            }
            SetResultRibbonButton();
        }

        private void btn_close_SRList_Click(object sender, EventArgs e)
        {
            show_SRList = false;
            RightViewShow();
        }

        /// <summary>
        /// Keeps the tool strip as wide as the info panel and leaves 100 pixels beside the labels.
        /// For example, a width of 900 gives labels 800 wide.
        /// </summary>
        private void pl_info_SizeChanged(object sender, EventArgs e)
        {
            panel_tools.Width = pl_info.Width;
            lab_tool_appInfo.Width = panel_tools.Width - 100;
            lab_tool_docTitle.Width = lab_tool_appInfo.Width;
        }

        private void btn_down_SRList_Click(object sender, EventArgs e)
        {
            min_SRList = true;
            RightViewShow();
        }

        /// <summary>
        /// Collapses the list to its header rather than closing it, and empties the bookmarks list.
        /// </summary>
        public void HideSRList()
        {
            min_SRList = true;
            lv_bookMarks.Items.Clear();
            RightViewShow();
        }

        private void btn_up_SRList_Click(object sender, EventArgs e)
        {
            min_SRList = false;
            RightViewShow();
        }
        #endregion

        #region 左知识面板和文档显示区操作事件

        /// <summary>
        /// Flips the fold state and rebuilds the pane layout. Focus moves to panel_Back, and the
        /// ribbon is repainted so the pane button's checked state set in LeftViewShow shows.
        /// </summary>
        private void btn_fixed_Click(object sender, EventArgs e)
        {
            isLeftFold = !isLeftFold;
            SetNavigationPaneFixed();
            panel_Back.Focus();
            this.ribbonBtn.Refresh();
        }
        #endregion
        #region 文档显示块操作

        #region 面板状态操作事件

        private void tab_docVIew_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControlApi.TabControl_DrawItem(sender, e);
        }
        /// <summary>
        /// Runs for every tab page taken out of the control, including those removed by the
        /// close-other and close-all commands. It closes any PDFView found among the page's child
        /// controls before the document button list drops the page by name.
        /// </summary>
        private void tab_docVIew_ControlRemoved(object sender, ControlEventArgs e)
        {
            try
            {
                foreach (var _control in e.Control.Controls)
                {
                    var _shower = (PDFView)TreeViewApi.GetObjByType(_control, typeof(PDFView));
                    if (_shower != null)
                    {
                        _shower.ClosePDF();
                    }
                }

                RemoveAndRefreshDocumentBtn(e.Control.Name);
                // With no pages left the tab control is hidden, and SetDocViewVisible swaps the
                // browser back in. With more than one page counted, the second-to-last is
                // selected, for example index 1 for a count of 3. With exactly one page the
                // selection is not touched.
                if (tab_docVIew.TabPages.Count == 0)
                {
                    tab_docVIew.Visible = false;
                }
                else if (tab_docVIew.TabPages.Count > 1)
                {
                    tab_docVIew.SelectedIndex = tab_docVIew.TabPages.Count - 2;

                }
            }
            catch
            {
            }
        }
        private void tab_docVIew_VisibleChanged(object sender, EventArgs e)
        {
            SetDocViewVisible();
        }
        /// <summary>
        /// The document tabs and the main browser are never visible together, and the tool strip
        /// follows the tabs.
        /// </summary>
        public void SetDocViewVisible()
        {
            panel_tools.Visible = tab_docVIew.Visible;
            web_BrowserMain.Visible = !tab_docVIew.Visible;
        }

        private void btn_tools_Click(object sender, EventArgs e)
        {
            toolsSource = btn_tools;
            cms_tools.Show(btn_tools, 0, btn_tools.Height);
        }
        #endregion
        #region 面板2背景逻辑操作
        private void btn_documents_Click(object sender, EventArgs e)
        {
            // Places the menu just below the button with its right edge aligned to the button's
            // right edge. For example, a button 120 wide and a menu 200 wide give an x offset of
            // -80. The layout first gives the menu the width of its items, which Mono does not
            // work out for a hidden menu.
            cms_document.PerformLayout();
            cms_document.Show(btn_documents, btn_documents.Width - cms_document.Width, btn_documents.Height);
        }
        #endregion
        #region 面板Tools操作

        private void tab_docVIew_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDocToolMsg();
        }
        /// <summary>
        /// The selected tab's Tag holds the document record. It drives both the caption strip and
        /// the check mark in the document menu.
        /// </summary>
        public void ShowDocToolMsg()
        {
            if (tab_docVIew.SelectedTab != null)
            {
                var _doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
                if (_doc != null)
                {
                    ShowDocToolMsgCommon(_doc.title, _doc.cou_id, _doc.AlertOrphan, _doc.fullPath);
                    ShowDocumentChecked(_doc.cou_id);
                }
            }
        }

        /// <summary>
        /// Static so other classes can refresh the caption, working through mainForm. It first
        /// clears the application line and the reminder icon. An orphaned file shows a red warning
        /// unless OpenNoApplcation is set. Otherwise the context of use decides the two lines. A
        /// study gives the study id and title plus the document type title. Without a study the
        /// lines show the application text, the sequence number and the submission unit type.
        /// Exceptions are swallowed, leaving whatever was set so far.
        /// </summary>
        public static void ShowDocToolMsgCommon(string title, string cou_id, bool AlertOrphan, string path)
        {
            try
            {
                mainForm.lab_tool_appInfo.Text = string.Empty;
                mainForm.pic_remind.Visible = false;
                if (AlertOrphan && !OpenNoApplcation)
                {
                    mainForm.pic_remind.BackgroundImage = Resources.remind_y;
                    mainForm.pic_remind.Visible = true;
                    mainForm.lab_tool_docTitle.Text = ECTDLanguages.GetShowInfo("str.orphaned.file");
                    mainForm.lab_tool_docTitle.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    var _cou = ECTDInfo.GetCouById(cou_id);
                    var _title = title;
                    // With no context of use for the id, the file path is shown in place of the
                    // title.
                    if (_cou == null) _title = path;
                    if (_cou != null)
                    {
                        if (_cou.hasStudyID_StudyTitle)
                        {
                            mainForm.lab_tool_appInfo.Text = ECTDLanguages.GetShowInfo("str.study") + ": " + _cou.GetStudyIdAndStudyTitle();
                            if (_cou.HasDocumentType)
                            {
                                bool _hasCouinfo = false;
                                mainForm.lab_tool_docTitle.Text = _cou.DocumentTypeTitle("tv_TOC", ref _hasCouinfo) + ": " + _title;
                            }
                            else
                            {
                                mainForm.lab_tool_docTitle.Text = ECTDLanguages.GetShowInfo("msg.mainunit.upper.title") + ": " + _title;
                            }
                        }
                        else
                        {
                            mainForm.lab_tool_appInfo.Text = ECTDSettings.applicationText + ": " + _cou.sequenceNumber + "," + ECTDInfo.GetSubmissionUnitTypeTextByCou(_cou);
                            mainForm.lab_tool_docTitle.Text = ECTDLanguages.GetShowInfo("msg.mainunit.upper.title") + ": " + _title;
                        }
                        // Only non-current lifecycle documents get an icon. The index is
                        // bounds-checked because a status and operation pair may map to -1 or to
                        // an image the list does not hold.
                        if (_cou.isLifeCycle && !_cou.IsCurrent)
                        {
                            int iconIndex = TreeViewApi.GetLifecycleStatusImageIndex(_cou.lifecycleStatus, _cou.lifecycleOperation);
                            if (iconIndex > -1 && mainForm.imageList.Images.Count > iconIndex)
                            {
                                mainForm.pic_remind.BackgroundImage = mainForm.imageList.Images[iconIndex];
                                mainForm.pic_remind.Visible = true;
                            }
                        }
                        // Documents that can show cross references take the configured
                        // cross-reference text color, and all others are black.
                        mainForm.lab_tool_docTitle.ForeColor = CommonApi.GetColorByNameOrHex(_cou.CanShowCross ? ECTDSettings.configParam.ColorCrossText : "#000000");
                    }
                    else
                    {
                        mainForm.lab_tool_docTitle.Text = _title;
                        mainForm.lab_tool_docTitle.ForeColor = System.Drawing.Color.Black;
                    }
                }
                // Clearing the cached tooltip target makes the next mouse move over a tab set its
                // tooltip afresh.
                mainForm.ClearTabPageFlagName();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the caption texts in a fixed order: index 0 is the application line and index 1
        /// is the document title line.
        /// </summary>
        public static string[] GetDocToolMsg()
        {
            string[] _strs = new string[2];
            _strs[0] = mainForm.lab_tool_appInfo.Text;
            _strs[1] =  mainForm.lab_tool_docTitle.Text;
            return _strs;
        }

        /// <summary>
        /// Walks the document menu, looking only at items of the same type as the close-all entry,
        /// so separators are skipped. An item whose Tag resolves to a document is checked exactly
        /// when its cou_id equals key. Items without a document record, such as the close commands,
        /// keep their state. Exceptions on one item skip only that item.
        /// </summary>
        public void ShowDocumentChecked(string key)
        {
            int i = 0;
            while (i < cms_document.Items.Count)
            {
                try
                {
                    if (cms_document.Items[i].GetType() == tsm_doc_closeAllTabs.GetType())
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)cms_document.Items[i];
                        var _doc = GetShowDoc(cms_document.Items[i].Tag);
                        if (_doc != null)
                        {
                            if (_doc.cou_id == key)
                            {
                                item.Checked = true;
                            }
                            else
                            {
                                item.Checked = false;
                            }
                        }
                    }
                }
                catch
                {
                }
                i++;
            }
        }
        #endregion
        #region 面板3工具选项栏，文档操作事件
        /// <summary>
        /// The document button entry is removed before the page. RemoveAt then raises
        /// ControlRemoved, which also closes PDF views and handles the tab selection.
        /// </summary>
        private void tsm_doc_closeTab_Click(object sender, EventArgs e)
        {
            int index = tab_docVIew.SelectedIndex;
            if (index > -1)
            {
                string key = tab_docVIew.SelectedTab.Name;
                RemoveAndRefreshDocumentBtn(key);
                TabPage _page = tab_docVIew.TabPages[index];
                tab_docVIew.TabPages.RemoveAt(index);
                _page.Dispose();
            }
            // Hides the tab control once the last page is gone, so the browser view returns.
            if (tab_docVIew.TabPages.Count == 0)
            {
                tab_docVIew.Visible = false;
            }
        }

        /// <summary>
        /// Works backwards because each removal shifts later indices down, and a forward loop would
        /// skip the page after each removed one. Pages are matched by Name, the key the document
        /// button list also uses. Each removal raises ControlRemoved, and layout is suspended so
        /// the tab strip is laid out once at the end.
        /// </summary>
        private void tsm_doc_closeOtherTabs_Click(object sender, EventArgs e)
        {
            if (tab_docVIew.SelectedTab != null)
            {
                string key = tab_docVIew.SelectedTab.Name;
                tab_docVIew.SuspendLayout();
                for (int i = tab_docVIew.Controls.Count - 1; i >= 0; i--)
                {
                    Console.WriteLine("i =" + i + " ," + tab_docVIew.Controls[i].Text);
                    if (tab_docVIew.Controls[i].Name != key)
                    {
                        Console.WriteLine("remove i =" + i + " ," + tab_docVIew.Controls[i].Text);
                        Control _page = tab_docVIew.Controls[i];
                        tab_docVIew.Controls.RemoveAt(i);
                        _page.Dispose();
                    }
                }
                tab_docVIew.ResumeLayout();
                RefreshDocumentBtn(key);
            }
        }

        private void tsm_doc_closeAllTabs_Click(object sender, EventArgs e)
        {
            CloseAllDocumentView();
        }
        /// <summary>
        /// Hides the tab control before clearing it, then refreshes the document buttons with an
        /// empty key so none matches.
        /// </summary>
        public void CloseAllDocumentView()
        {
            tab_docVIew.Visible = false;
            Control[] _pages = new Control[tab_docVIew.Controls.Count];
            tab_docVIew.Controls.CopyTo(_pages, 0);
            tab_docVIew.Controls.Clear();
            foreach (Control _page in _pages)
            {
                _page.Dispose();
            }
            RefreshDocumentBtn(string.Empty);
        }
        #endregion
        #region 面板3标签操作事件
        /// <summary>
        /// Finds the tab under the cursor and splits its rectangle in two. The left part, narrowed
        /// by the document's imageLength, is the title area and shows the document tooltip. The
        /// right strip holds the image buttons and shows a hand cursor with a Back, Forward or
        /// Close hint, Close being the default. For example, a tab 180 wide with imageLength 50 has
        /// a title area 130 wide. TabPagesName caches the last page name or button id, so
        /// SetToolTip runs only when the target changes.
        /// </summary>
        private void tab_docVIew_MouseMove(object sender, MouseEventArgs e)
        {
            TabControlApi.TabControl_MouseMove(sender, e);
            // The cursor is reset on every move so the hand appears only while over the button
            // strip.
            tab_docVIew.Cursor = Cursors.Default;
            for (int i = 0; i < tab_docVIew.TabPages.Count; i++)
            {
                var _doc = GetShowDoc(tab_docVIew.TabPages[i].Tag);
                if (_doc != null)
                {
                    var _rect = tab_docVIew.GetTabRect(i);
                    if (_rect.Contains(e.Location))
                    {
                        Rectangle _smallRect = _rect.Copy();
                        _smallRect.Width = _rect.Width - _doc.imageLength;
                        if (_smallRect.Contains(e.Location))
                        {
                            if (TabPagesName != tab_docVIew.TabPages[i].Name)
                            {
                                TabPagesName = tab_docVIew.TabPages[i].Name;
                                toolTipMsg.SetToolTip(tab_docVIew, GetDocTabToolTips(tab_docVIew.TabPages[i].Tag));
                            }
                            
                        }
                        else
                        {
                            tab_docVIew.Cursor = Cursors.Hand;
                            var rect_Back = _doc.GetRectangle(_rect, _doc.showBackX);
                            var rect_Forward = _doc.GetRectangle(_rect, _doc.showForwardX);
                            string _id = "Close";
                            if (_doc.ShowBackImage && rect_Back.Contains(e.Location))
                            {
                                _id = "Back";
                            }
                            else if (_doc.ShowForwardImage && rect_Forward.Contains(e.Location))
                            {
                                _id = "Forward";
                            }
                            else
                            {
                                _id = "Close";
                            }
                            if (TabPagesName != _id)
                            {
                                TabPagesName = _id;
                                string text = ImageBtn.GetShowBtnMsg(_id);
                                toolTipMsg.SetToolTip(tab_docVIew, text);
                            }

                        }
                        // Stops after the first tab containing the point, since tab rectangles do
                        // not overlap.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the tooltip only if one was set, then empties the cache so re-entering the same
        /// tab sets it again.
        /// </summary>
        private void tab_docVIew_MouseLeave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(TabPagesName))
            {
                toolTipMsg.SetToolTip(tab_docVIew, string.Empty);
                ClearTabPageFlagName();
            }
        }

        public void ClearTabPageFlagName()
        {
            TabPagesName = string.Empty;
        }
        /// <summary>
        /// A right click selects the tab under the pointer and opens the tools menu there. Other
        /// buttons go to the shared tab helper, which also handles mouse-up, drag-over and drop.
        /// </summary>
        private void tab_docVIew_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int index = 0; index < tab_docVIew.TabPages.Count; index++)
                {
                    var label = tab_docVIew.TabPages[index];
                    if (tab_docVIew.GetTabRect(index).Contains(new Point(e.X, e.Y)))
                    {
                        tab_docVIew.SelectedTab = label;
                        toolsSource = tab_docVIew;
                        this.cms_tools.Show(this.tab_docVIew, e.Location);
                        break;

                    }
                }
            }
            else
            {
                TabControlApi.TabControl_MouseDown(sender, e);
            }
        }
        private void tab_docVIew_MouseUp(object sender, MouseEventArgs e)
        {
            TabControlApi.TabControl_MouseUp(sender, e);
        }
        private void tab_docVIew_DragDrop(object sender, DragEventArgs e)
        {
            TabControlApi.TabControl_DragDrop(sender, e);
        }

        private void tab_docVIew_DragOver(object sender, DragEventArgs e)
        {
            TabControlApi.TabControl_DragOver(sender, e);
        }
        #endregion


        /// <summary>
        /// Builds up to four lines. The title line uses just the file name when the title is the
        /// full path. The path line uses the reference when there is one and the file is not
        /// orphaned, with a lifecycle status line except in NeeS mode. Otherwise the path line uses
        /// the full path. A size line is added when a size is known. Title and path lines are
        /// limited to 150 characters. A tag without a document gives an empty string.
        /// </summary>
        private string GetDocTabToolTips(object obj)
        {
            string msg = "";
            var _doc = GetShowDoc(obj);
            if (_doc != null)
            {
                if (!string.IsNullOrEmpty(_doc.title))
                {
                    string _title = _doc.title;
                    if (_doc.title == _doc.fullPath)
                    {
                        _title = System.IO.Path.GetFileName(_doc.fullPath);
                    }
                    msg += TreeViewApi.GetToolTipCorrectionLength(ECTDLanguages.GetShowInfo("msg.mainunit.upper.title") + ": " + _title, 150) + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(_doc.reference) && !_doc.AlertOrphan)
                {
                    msg += TreeViewApi.GetToolTipCorrectionLength(ECTDLanguages.GetShowInfo("msg.mainunit.upper.path") + ": " + RiViewerApi.GetNoCachePath(_doc.reference), 150) + Environment.NewLine;
                    if (!NeeSApi.isNeeS)
                    {
                        msg += ECTDLanguages.GetShowInfo("msg.mainunit.upper.status") + ": " + TreeViewApi.GetLifeCycleStatusText(_doc.status) + Environment.NewLine;
                    }
                }
                else
                {
                    msg += TreeViewApi.GetToolTipCorrectionLength(ECTDLanguages.GetShowInfo("msg.mainunit.upper.path") + ": " + RiViewerApi.GetNoCachePath(_doc.fullPath), 150) + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(_doc.size))
                {
                    msg += ECTDLanguages.GetShowInfo("msg.mainunit.upper.size") + ": " + _doc.size + Environment.NewLine;
                }
            }
            return msg;
        }
        #endregion
        #region 打开的文档缓存操作

        /// <summary>
        /// Link targets open at a given page index with no reference and Current status.
        /// </summary>
        public static void AddDoc_Link(string cou_id, string path, int pageindex, string title)
        {
            AddDoc(cou_id, path, string.Empty, title, LifecycleStatus.Current, pageindex, 0, 0);
        }
        /// <summary>
        /// For NeeS nodes the file path serves as both the document id and the path, and the node
        /// name is the title.
        /// </summary>
        public static void AddDoc_NeeS(INFO_NodeTag nodeTag)
        {
            AddDoc_Normal(nodeTag.filePath, nodeTag.filePath, nodeTag.name, nodeTag.document.reference, LifecycleStatus.Current);
        }
        public static void AddDoc_Node(INFO_NodeTag nodeTag)
        {
            AddDoc_Normal(nodeTag.contextOfUse.id, nodeTag.document.GetFullPath, nodeTag.document.GetRelativePath, nodeTag.document.GetTitleBySequence(nodeTag.GetNodeSequence), nodeTag.contextOfUse.lifecycleStatus);
        }

        /// <summary>
        /// The reference is the path with the application folder and its backslash removed. For
        /// example, with currentAppPath C:\A, the path C:\A\m1\x.pdf gives m1\x.pdf. A path outside
        /// that folder keeps its full text.
        /// </summary>
        public static void AddDoc_Folder(string path, string title)
        {
            AddDoc_Normal(path, path, path.Replace(ECTDSettings.currentAppPath + "\\", ""), title, LifecycleStatus.Current);
        }
        /// <summary>
        /// Opens at page 0 and passes zero for the last two AddDoc arguments.
        /// </summary>
        public static void AddDoc_Normal(string cou_id, string path, string reference, string title, LifecycleStatus status)
        {
            AddDoc(cou_id, path, reference, title, status, 0, 0, 0);
        }
        public static void AddDoc_SearchResult(SearchResult result)
        {
            AddDoc_Normal(result.cou_id, result.filePath, result.reference, result.title, result.lifecycleStatus);
        }
        #endregion
        #region  nPane事件操作
        /// <summary>
        /// Only the folded title strip draws text itself. The transform turns the drawing by 270
        /// degrees so the pane title runs vertically. The x offset is a quarter of the label
        /// height, for example -100 for a 400-pixel label.
        /// </summary>
        private void lab_left_Paint(object sender, PaintEventArgs e)
        {
            if (isLeftFold)
            {
                base.OnPaint(e);
                Graphics _g = e.Graphics;
                System.Drawing.SolidBrush _b = new System.Drawing.SolidBrush(lab_left.ForeColor);
                Matrix _mt = _g.Transform;
                _mt.RotateAt(270, new PointF(0, 0), MatrixOrder.Append);
                _g.Transform = _mt;
                int x = 0 - lab_left.Height / 4;
                int y = 2;
                _g.DrawString(lab_title.Text, lab_left.Font, _b, x, y);
                _b.Dispose();
            }
        }

        private void lab_left_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// While docked, the pane is held to minLeftWidth and its size is saved for restoring after
        /// a fold. While folded, pl_left is only the narrow title strip, so its size is not saved.
        /// </summary>
        private void pl_left_SizeChanged(object sender, EventArgs e)
        {
            if (!isLeftFold)
            {
                if (pl_left.Width < minLeftWidth)
                {
                    pl_left.Width = minLeftWidth;
                }
                leftViewSize = pl_left.Size;
            }
        }

        private void btn_fixed_MouseHover(object sender, EventArgs e)
        {
            string text = ECTDLanguages.GetShowInfo(isLeftFold ? "str.show.pane" : "str.hide.pane");
            toolTipMsg.SetToolTip(btn_fixed, text);
        }

        /// <summary>
        /// Hovering the folded title strip slides the floating pane open to the saved docked width.
        /// </summary>
        private void lab_left_MouseHover(object sender, EventArgs e)
        {
            if (isLeftFold)
            {
                DynamicChangeApi.TransformSize(nPane, leftViewSize.Width);
            }
        }

        /// <summary>
        /// LeftViewShow runs first to set visibility, sizes and the pin image. Folding moves
        /// pl_View into nPane. The pane floats over panel_Back at the title strip's position and
        /// starts at width 0 until a hover widens it. Docking moves pl_View back into pl_left and
        /// fits its child panels to pl_left. pl_View's layout is suspended on folding and resumed
        /// only on docking.
        /// </summary>
        private void SetNavigationPaneFixed()
        {
            LeftViewShow();
            nPane.Visible = isLeftFold;
            if (isLeftFold)
            {
                pl_View.SuspendLayout();
                panel_Back.Controls.Add(nPane);
                nPane.Location = new Point(pl_title.Location.X, pl_title.Location.Y);
                nPane.Size = pl_left.Size;
                nPane.BringToFront();
                nPane.Width = 0;
                nPane.Controls.Add(pl_View);
                pl_View.Visible = true;
            }
            else
            {
                pl_View.ResumeLayout();
                nPane.Location = new Point(pl_title.Location.X + pl_title.Width, pl_title.Location.Y);
                mainForm.pl_left.Controls.Add(mainForm.pl_View);
                pl_top.Width = pl_left.Width;
                panel_treeview.Width = pl_left.Width;
                panel_treeview.Height = pl_left.Height - pl_top.Height;
            }
        }
        /// <summary>
        /// Swaps the docked view and splitter for the title strip when folded, and sizes pl_left to
        /// the strip or back to leftViewSize. The ribbon pane button is checked exactly when the
        /// pane is docked.
        /// </summary>
        private void LeftViewShow()
        {
            ViewSuspendLayout();
            //有固定和没有固定的切换
            pl_View.Visible = !isLeftFold;
            pl_title.Visible = isLeftFold;
            splitter_main.Visible = !isLeftFold;
            pl_left.Size = isLeftFold ? pl_title.Size : leftViewSize;

            rBtn_Left.ButtonChecked = !isLeftFold;
            btn_fixed.BackgroundImage = isLeftFold ? Resources.pin : Resources.unpin;

            ViewResumeLayout();
        }
        private void ViewSuspendLayout()
        {
            tab_docVIew.SuspendLayout();
            pl_left.SuspendLayout();
            pl_right.SuspendLayout();
            panel_Back.SuspendLayout();
        }

        private void ViewResumeLayout()
        {
            tab_docVIew.ResumeLayout();
            pl_left.ResumeLayout();
            pl_right.ResumeLayout();
            panel_Back.ResumeLayout();
        }

        /// <summary>
        /// Acts only while folded and fully slid open, that is, when nPane is exactly the saved
        /// width. The test area starts at panel_Back's top and spans the title strip plus the pane
        /// width, and it is converted to screen coordinates to compare with the cursor. For
        /// example, a strip 24 wide and a pane 250 wide give 274. Leaving that area slides the pane
        /// shut.
        /// </summary>
        private void timer_mouse_Tick(object sender, EventArgs e)
        {
            if (isLeftFold && nPane.Width == leftViewSize.Width)
            {
                Console.WriteLine(Cursor.Position.X +  "-" + Cursor.Position.Y);
                Rectangle _recPl1 = pl_left.ClientRectangle;
                _recPl1.Y = panel_Back.Location.Y;
                _recPl1.Width = pl_left.Width + leftViewSize.Width;
                if (!this.RectangleToScreen(_recPl1).Contains(Cursor.Position))
                {
                    DynamicChangeApi.TransformSize(nPane, 0);
                }
            }
        }

        /// <summary>
        /// The document tabs are disabled while the splitter is dragged and enabled again once it
        /// is dropped.
        /// </summary>
        private void splitter_main_SplitterMoving(object sender, SplitterEventArgs e)
        {
            tab_docVIew.Enabled = false;
        }
        private void splitter_main_SplitterMoved(object sender, SplitterEventArgs e)
        {
            tab_docVIew.Enabled = true;
        }
        #endregion
    }
}
