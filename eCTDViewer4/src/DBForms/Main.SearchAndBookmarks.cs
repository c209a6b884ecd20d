/*
 * Drives the search-results and bookmarks list views on top of SearchInfo.searchList and
 * BookmarksApi.listBookMark, whose entries use the same key string stored in each
 * ListViewItem.Name. Loading runs on worker threads that push rows into the form through
 * mainForm.Invoke. Clicking a row maps its key back to a record, may open the document, then calls
 * FocusTreeViewNode to select that key in a navigation tree, preloading the node from its sequence
 * when needed. Context menus store the list they opened on in selectSR, so later open, delete and
 * clear commands act on that list.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ListSearchCriteria = LidorSystems.IntegralUI.Lists.ListSearchCriteria;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;
using TreeNodeCollection = LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection;
using TreeView = LidorSystems.IntegralUI.Lists.TreeView;

namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        /// <summary>
        /// 显示搜索信息
        /// </summary>
        public static void ShowSearchInfo()
        {
            // Called from a search worker thread, so all control work goes through
            // mainForm.Invoke. An exception inside the delegate comes back through Invoke to this
            // thread, where it is logged. The finally block always ends the list update, refreshes
            // the tab count and hides the searching label, even when there were no hits.
            try
            {
                mainForm.Invoke(new Action(() =>
                {
                    mainForm.lv_SearchResult.BeginUpdate();
                    // Rows are appended, not replaced; SetSearchMsg(true) is what empties the list
                    // before a new search.
                    if (SearchInfo.searchList.Count > 0)
                    {
                        List<ListViewItem> listSr = new List<ListViewItem>();
                        foreach (var item in SearchInfo.searchList)
                        {
                            // Name holds the searchList key, which GetListViewSelectKey reads back
                            // for click, open and delete.
                            ListViewItem lvi = new ListViewItem();
                            SearchResult sr = item.Value;
                            lvi.Name = sr.key;
                            // Document (Cou) rows get five subitems (sequence, section, title,
                            // lifecycle text, path), one per export column; other node kinds get
                            // only three.
                            if (sr.nType == NodeType.Cou)
                            {
                                lvi.ImageIndex = TreeViewApi.GetImageIndexByFileExtension(sr.docType); //获取文件对应的图标
                                if (sr.isLifeCycle)
                                {
                                    lvi.StateImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(sr.lifecycleStatus, sr.lifecycleOperation);
                                }
                                lvi.SubItems.Add(sr.sequence);
                                lvi.SubItems.Add(sr.sectionNum);
                                string title = sr.title;
                                // Several keywords are appended in GetStrKeyword_s's format. A
                                // single keyword is wrapped in angle brackets, so title "Cover
                                // Letter" with keyword "cover" shows as "Cover Letter<cover>".
                                if (sr.searchKeyword_s.Count > 0)
                                {
                                    title += sr.GetStrKeyword_s();
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(sr.searchKeyword))
                                    {
                                        title = title + "<" + sr.searchKeyword + ">";
                                    }
                                }
                                // The title subitem is named "title" and keeps the keyword list in
                                // Tag, so code reading the subitem gets the keywords alongside the
                                // shown text.
                                lvi.SubItems.Add(GetSubItem(title, "title", sr.searchKeyword_s));
                                lvi.SubItems.Add(TreeViewApi.GetLifeCycleStatusText(sr.lifecycleStatus));
                                lvi.SubItems.Add(sr.showPath);
                            }
                            else
                            {
                                // Group nodes use fixed image 17; other non-document nodes take an
                                // image chosen from their section code.
                                if (sr.nType==NodeType.Group)
                                {
                                    lvi.ImageIndex = 17;
                                }
                                else
                                {
                                    lvi.ImageIndex = TreeViewApi.GetStudyImageByCode(sr.sectionCode);
                                }
                               
                                // Non-document rows leave the sequence column blank and add no
                                // lifecycle or path subitems at all.
                                lvi.SubItems.Add("");
                                lvi.SubItems.Add(sr.sectionNum);
                                lvi.SubItems.Add(GetSubItem(sr.title, "title", sr.searchKeyword_s));
                            }
                            listSr.Add(lvi);
                        }
                        // AddRange inside BeginUpdate/EndUpdate adds every row with a single
                        // repaint.
                        mainForm.lv_SearchResult.Items.AddRange(listSr.ToArray());
                        mainForm.ChangeViewType();
                    }
                }));
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show search info  error", ex.ToString());
            }
            finally
            {
                mainForm.Invoke(new Action(() =>
                {
                    mainForm.lv_SearchResult.EndUpdate();
                    mainForm.UpdateSearchResultText();
                    SetSearchMsg(false);
                }));
            }
        }
        /// <summary>
        /// 设置搜索中...显示与影藏
        /// </summary>
        /// <param name="isShow"></param>
        public static void SetSearchMsg(bool isShow)
        {
            // With isShow true, this prepares the panel for a new search. It clears old rows,
            // flags the panel as shown and not minimised, and brings the search tab forward before
            // RightViewShow lays it out. With false, only the label is hidden and the results
            // stay.
            mainForm.Invoke(new Action(() =>
            {
                if (isShow)
                {
                    mainForm.lv_SearchResult.Items.Clear();
                    mainForm.show_SRList = true;
                    mainForm.min_SRList = false;
                    mainForm.tc_SRList.SelectedTab = mainForm.tp_SearchResults;
                    mainForm.RightViewShow();
                }
                mainForm.lab_search_msg.Visible = isShow;
            }));
        }

        /// <summary>
        /// Toolbar export; the tab header menu reaches the same ExportSR.
        /// </summary>
        private void btn_ExportSR_Click(object sender, EventArgs e)
        {
            ExportSR();
        }

        /// <summary>
        /// Exports what the list view currently holds, not SearchInfo.searchList, so rows the user
        /// removed are left out. Nothing happens when the list is empty or the dialog is cancelled,
        /// and failures are only logged.
        /// </summary>
        private void ExportSR()
        {
            try
            {
                if (lv_SearchResult.Items.Count > 0)
                {
                    SaveFileDialog saveDialog = CommonApi.GetSaveDialog();
                    saveDialog.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                    // A yyyyMMddHHmmss suffix gives each default file name a distinct timestamp.
                    saveDialog.FileName = "Search Results " + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Column headings are copied from the list view's header text.
                        DataTable dt = new DataTable();
                        dt.Columns.Add(ch_Sequence.Text);
                        dt.Columns.Add(ch_section.Text);
                        dt.Columns.Add(ch_Title.Text);
                        dt.Columns.Add(ch_LifecycleStatus.Text);
                        dt.Columns.Add(ch_FilePath.Text);
                        for (int i = 0; i < lv_SearchResult.Items.Count; i++)
                        {
                            string[] arr = new string[5];
                            // Subitem 0 is the item's own text, which is never set for these rows,
                            // so subitems 1 to 5 fill array slots 0 to 4. A document row has 6
                            // subitems and fills all five columns. A group or study row has 4, so
                            // its lifecycle and path cells stay null. The j < 6 guard keeps any
                            // extra subitem from overrunning the five-slot array.
                            for (int j = 1; j < lv_SearchResult.Items[i].SubItems.Count; j++)
                            {
                                if (j < 6)
                                {
                                    arr[j - 1] = lv_SearchResult.Items[i].SubItems[j].Text;
                                }
                            }
                            dt.Rows.Add(arr);
                        }

                        // The format comes from the lowercased extension of the chosen path. Any
                        // extension other than .html, .xls or .xlsx writes nothing and shows no
                        // message.
                        switch (CommonApi.GetExtensionToLower(saveDialog.FileName))
                        {
                            case ".html":
                                HtmlApi.ExportSearchResult(dt, saveDialog.FileName);
                                break;
                            case ".xls":
                            case ".xlsx":
                                ExcelApi.ListToExcel(dt, saveDialog.FileName);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export search result   error", ex.ToString());
            }
        }
        /// <summary>
        /// 获取ListView的SubItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="name"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static ListViewItem.ListViewSubItem GetSubItem(string text, string name, object obj)
        {
            // Builds a subitem that carries a lookup name and any payload in Tag besides its text;
            // callers attach it with SubItems.Add.
            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
            subItem.Text = text;
            subItem.Name = name;
            subItem.Tag = obj;
            return subItem;
        }
        /// <summary>
        /// searchResult双击打开
        /// </summary>
        private void lv_SearchResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double click opens a document hit and focuses its tree node; the guard skips the
            // work when there are no hits.
            if (SearchInfo.searchList.Count > 0)
            {
                SelectAndOpenNode(true, lv_SearchResult);
            }
        }

        /// <summary>
        /// 根据key寻找TOC里的treeNode
        /// </summary>
        /// <param name="tvName"></param>
        /// <param name="key"></param>
        /// <param name="viewFlag"></param>
        public static void FocusTreeViewNode(string tvName, string key, string viewFlag)
        {
            // When the left panel is folded no tree is on screen, so no tab is switched and no
            // node is selected.
            if (mainForm.isLeftFold)   //左面板折叠 跳过定位Node
            {
                return;
            }
            if (!string.IsNullOrEmpty(key))
            {
                // The target tree and its tab come from the view name. An unrecognised name keeps
                // the currently selected tree and leaves the tabs alone. The outline view also
                // switches the inner study tab.
                TreeView tvSelect = mainForm.tv_select;
                if (TreeViewName.IsSequenceView(tvName))   //Sequences
                {
                    mainForm.tab_view.SelectedTab = mainForm.tp_Sequences;
                    tvSelect = mainForm.tv_Sequence;
                }
                else if (TreeViewName.IsRegulatoryView(tvName))  //Regulatory
                {
                    mainForm.tab_view.SelectedTab = mainForm.tp_Regulatory;
                    tvSelect = mainForm.tv_Regulatory;
                }
                else if (TreeViewName.IsTocView(tvName))
                {
                    tvSelect = mainForm.tv_TOC;
                    mainForm.tab_view.SelectedTab = mainForm.tp_TOC;
                }
                else if (TreeViewName.IsOutLineView(tvName)) //study view
                {
                    mainForm.tab_view.SelectedTab = mainForm.tp_Study;
                    tvSelect = mainForm.tv_Outline;
                    mainForm.tab_studyView.SelectedTab = mainForm.tp_outline;
                }
                TreeNode node = tvSelect.FindNode(key, ListSearchCriteria.Key);

                // When the key is not in the tree and a sequence is known, this finds that
                // sequence's parent node. In the Sequences tree it searches by the sequence
                // itself, and in the Regulatory tree by its mapped key. It then preloads that
                // node's children and searches again. TOC is excluded, and an empty viewFlag skips
                // the retry.
                if (!string.IsNullOrEmpty(viewFlag) && node == null && tvSelect != mainForm.tv_TOC) //预加载
                {
                    TreeNode nodeByFlag = null;
                    if (tvSelect == mainForm.tv_Sequence)
                    {
                        nodeByFlag = tvSelect.FindNode(viewFlag, ListSearchCriteria.Key);
                    }
                    else if (tvSelect == mainForm.tv_Regulatory)
                    {
                        string key_reg = TreeViewApi.GetRegulatoryKeyBySequence(viewFlag);
                        if (!string.IsNullOrEmpty(key_reg))
                        {
                            nodeByFlag = tvSelect.FindNode(key_reg, ListSearchCriteria.Key);
                        }
                    }
                    if (nodeByFlag != null)
                    {
                        TreeViewApi.PreloadNodeByList(nodeByFlag);
                        node = tvSelect.FindNode(key, ListSearchCriteria.Key);
                    }
                }

                // A node that is still not found ends the method silently.
                if (node != null)
                {
                    // A worker thread, whose only job is to Invoke back, selects a visible node.
                    // So the selection runs once the current event handler has returned and the UI
                    // thread pumps messages again.
                    if (node.Visible)
                    {

                        CloseChangeTip();
                        Thread t = new Thread(Th_FocusTreeNode);
                        t.IsBackground = true;
                        t.Start(node);
                    }
                    else
                    {
                        // A hidden node is only explained in the current-only view setting, and
                        // only when its tag marks it as not current. Then a modal ChangeToolTip
                        // opens with ShowActiveDegree plus the tree name, key and sequence, stored
                        // in ctt so CloseChangeTip can close it. Every other hidden case does
                        // nothing.
                        if (ECTDSettings.IsCurrentView)
                        {
                            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                            if (nodeTag != null)
                            {
                                if (!nodeTag.GetIsCurrent)//过期
                                {
                                    CloseChangeTip();
                                    mainForm.ctt = new ChangeToolTip(tvSelect.Name, (int)ChangeTool.ShowActiveDegree, key, viewFlag);
                                    mainForm.ctt.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void ExpandFocusRegNode(string viewFlag)
        {
            try
            {
                // Expands the selected node only when it is the regulatory node mapped from this
                // sequence. Any exception, including one caused by no node being selected, is
                // swallowed.
                string key_reg = TreeViewApi.GetRegulatoryKeyBySequence(viewFlag);
                if (!string.IsNullOrEmpty(key_reg))
                {
                    if (mainForm.tv_select.SelectedNode.Key == key_reg)
                    {
                        mainForm.tv_select.SelectedNode.Expand();
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 关闭版本提示窗
        /// </summary>
        public static void CloseChangeTip()
        {
            // ctt is shared form state holding the last change tip; the IsDisposed check skips a
            // tip that has already closed.
            if (mainForm.ctt != null && !mainForm.ctt.IsDisposed)
            {
                mainForm.ctt.CloseToolTip();
            }
        }

        public static void Th_FocusTreeNode(object obj)
        {
            // Runs on the UI thread. Updates are suspended while the node is selected and each
            // ancestor expanded, so the tree redraws once. EnsureVisible comes after ResumeUpdate,
            // so it works on the finished layout.
            mainForm.Invoke(new EventHandler(delegate (object objSn, EventArgs ev)
            {
                TreeNode node = obj as TreeNode;
                if (node != null)
                {
                    node.TreeView.SuspendUpdate();
                    node.Selected = true;
                    mainForm.ExpandSelectNode(node.Parent);
                    node.TreeView.ResumeUpdate();
                    node.EnsureVisible();
                }
            }));
        }
        /// <summary>
        /// 是否显示node
        /// </summary>
        /// <param name="tvName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool GetNodeVisible(string tvName, string key)
        {
            // Unlike FocusTreeViewNode, this compares tree names directly, switches no tabs, and
            // sends any other name (including the outline tree) to the TOC tree. Returns false for
            // an empty key or a key that is not found.
            bool isShow = false;
            if (!string.IsNullOrEmpty(key))
            {
                TreeView tvSelect = mainForm.tv_select;
                if (tvName == mainForm.tv_Sequence.Name)   //Sequences
                {
                    tvSelect = mainForm.tv_Sequence;
                }
                else if (tvName == mainForm.tv_Regulatory.Name)  //Regulatory
                {
                    tvSelect = mainForm.tv_Regulatory;
                }
                else
                {
                    tvSelect = mainForm.tv_TOC;
                }
                TreeNode node = tvSelect.FindNode(key, ListSearchCriteria.Key);
                if (node != null)
                {
                    isShow = node.Visible;
                }
            }
            return isShow;
        }
        /// <summary>
        /// 改变显示model，并focus对应Node
        /// </summary>
        /// <param name="key"></param>
        public static void ChangeViewAndFocus(string tvName, string key, string viewFlag)
        {
            // The view switches to cumulative and the business-type filter is set to ALL before
            // focusing, so a node hidden by the earlier view or filter can be found and shown.
            // ChangeViewType is told whether the region filter was already ALL.
            ECTDSettings.viewType = ViewType.Cumulative;
            mainForm.ChangeViewType(FilterInfo.regionData.BusinessType == BusinessType.ALL);
            FilterApi.ViewFilterSpecial(BusinessType.ALL);
            FocusTreeViewNode(tvName, key, viewFlag);
        }

        /// <summary>
        /// 选中并打开navigation tree树里选中的node
        /// </summary>
        /// <param name="isDoubleClick"></param>
        /// <param name="listView"></param>
        private void SelectAndOpenNode(bool isDoubleClick, ListView listView)
        {
            try
            {
                // The key comes from the list's current selection; an empty key means nothing is
                // selected, and the method does nothing.
                string key = CommonApi.GetListViewSelectKey(listView);
                string viewFlag = "";
                if (!string.IsNullOrEmpty(key))
                {
                    // The record's sequence becomes viewFlag, so FocusTreeViewNode can preload
                    // that sequence if the node is not built yet.
                    if (listView == lv_bookMarks)
                    {
                        BookMarkInfo bookMarkInfo_t = BookmarksApi.listBookMark.Find(t => t.key == key);
                        if (bookMarkInfo_t != null)
                        {
                            viewFlag = bookMarkInfo_t.sequence;
                            if (isDoubleClick)
                            {
                                AddDoc_Normal(bookMarkInfo_t.cou_id, bookMarkInfo_t.fileLocation, bookMarkInfo_t.reference,
                                    bookMarkInfo_t.title, bookMarkInfo_t.lifecycleStatus);
                            }
                        }
                    }
                    else if (listView == lv_SearchResult)
                    {
                        if (SearchInfo.searchList.ContainsKey(key))
                        {
                            viewFlag = SearchInfo.searchList[key].sequence;
                            // Only document hits open a file; group and study hits are just
                            // focused in the tree.
                            if (isDoubleClick && SearchInfo.searchList[key].nType == NodeType.Cou)
                            {
                                AddDoc_SearchResult(SearchInfo.searchList[key]);
                            }
                        }
                    }
                    // Uses whichever tree is selected now. It runs even when the key is in neither
                    // list, and then viewFlag stays empty.
                    FocusTreeViewNode(tv_select.Name, key, viewFlag);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "select toc node error", ex.ToString());
            }
        }
        /// <summary>
        /// 展开标记node
        /// </summary>
        /// <param name="node"></param>
        private void ExpandSelectNode(TreeNode node)
        {
            // Walks from the given node up to the root, expanding each one; the null parent above
            // the root ends the recursion.
            if (node != null)
            {
                node.Expand();
                ExpandSelectNode(node.Parent);
            }
        }
        /// <summary>
        /// 选中并打开nav上的node
        /// </summary>
        private void lv_SearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // A single left click only focuses the tree node; right clicks are left to the context
            // menu.
            if (SearchInfo.searchList.Count > 0 && e.Button == MouseButtons.Left)
            {
                SelectAndOpenNode(false, lv_SearchResult);
            }
        }

        private void btn_ClearAllResults_Click(object sender, EventArgs e)
        {
            del_all_sr();
        }

        private void tsm_sr_del_Click(object sender, EventArgs e)
        {
            // selectSR was set when the context menu opened, so this acts on the list the menu
            // belongs to.
            string key = CommonApi.GetListViewSelectKey(selectSR);
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (selectSR == lv_SearchResult)
            {
                // Removes both the view row and the dictionary entry with the same key, then
                // refreshes the tab count.
                lv_SearchResult.Items.RemoveByKey(key);
                SearchInfo.searchList.Remove(key);
                UpdateSearchResultText();
            }
            if (selectSR == lv_bookMarks)
            {
                lv_bookMarks.Items.RemoveByKey(key);
                // The bookmark mark is cleared from tree node tags before the record leaves
                // listBookMark. Then the list is saved and the tree marks are redrawn.
                BookMarkInfo bookMarkInfo = BookmarksApi.listBookMark.Find(t => t.key == key);
                BookmarksApi.RemoveCouBookmarkTag(new List<BookMarkInfo>() { bookMarkInfo });
                BookmarksApi.listBookMark.Remove(bookMarkInfo);
                BookmarksApi.SaveBookMark();
                RefreshTreeViewBookmark();
            }
        }

        public void UpdateSearchResultText()
        {
            // The caption is localised; a non-empty list appends the count, so 12 rows show the
            // caption followed by "[12]". The no-data label is then shown or hidden to match.
            string title = ECTDLanguages.GetShowInfo("msg.searchthread.searchresult.caption");
            if (lv_SearchResult.Items.Count > 0)
            {
                title = title + "[" + lv_SearchResult.Items.Count.ToString() + "]";
            }
            tp_SearchResults.Text = title;
            ListViewApi.ShowNoDataLabel(lv_SearchResult, lab_noData);
        }

        private void tsm_sr_open_Click(object sender, EventArgs e)
        {
            // Opens the document without focusing the tree; search hits that are not documents are
            // ignored.
            string key = CommonApi.GetListViewSelectKey(selectSR);
            if (selectSR == lv_SearchResult)
            {
                if (SearchInfo.searchList.ContainsKey(key))
                {
                    if (SearchInfo.searchList[key].nType == NodeType.Cou)
                    {
                        AddDoc_SearchResult(SearchInfo.searchList[key]);
                    }
                }
            }
            if (selectSR == lv_bookMarks)
            {
                BookMarkInfo bookMarkInfo = BookmarksApi.listBookMark.Find(t => t.key == key);
                if (bookMarkInfo != null)
                {
                    AddDoc_Normal(bookMarkInfo.cou_id, bookMarkInfo.fileLocation, bookMarkInfo.reference,
                                         bookMarkInfo.title, bookMarkInfo.lifecycleStatus);
                }
            }
        }

        private void tsm_sr_delAll_Click(object sender, EventArgs e)
        {
            // Clear-all on the row menu targets the list the menu opened on; each path asks for
            // confirmation on its own.
            if (selectSR == lv_SearchResult)
            {
                del_all_sr();
            }
            if (selectSR == lv_bookMarks)
            {
                del_all_bk();
            }
        }
        /// <summary>
        /// 清空searchResult
        /// </summary>
        private void del_all_sr()
        {
            // No prompt is shown when there is nothing to clear.
            if (SearchInfo.searchList.Count > 0)
            {
                string confirmText = ECTDLanguages.GetShowInfo("msg.mainunit.confirm.clear.searchresult");
                DialogResult dr = CommonApi.ShowMessage(confirmText, MBIcon.Question, MessageBoxButtons.YesNo);
                if (dr == DialogResult.OK)
                {
                    ClearSearchList();
                }
            }
        }
        /// <summary>
        /// 清空searchList
        /// </summary>
        public void ClearSearchList()
        {
            try
            {
                // The dictionary and the view are emptied together; any failure is swallowed.
                SearchInfo.searchList.Clear();
                lv_SearchResult.Items.Clear();
                UpdateSearchResultText();
            }
            catch
            {

            }
        }

        private void csm_SearchResult_Opening(object sender, CancelEventArgs e)
        {
            // Stores which list the menu belongs to for the later commands, and shows Open only
            // for a document hit. When the key is not in searchList, or the menu is on bookmarks,
            // Open keeps its previous visibility.
            selectSR = (sender as ContextMenuStrip).SourceControl as ListView;
            if (selectSR == lv_SearchResult)
            {
                string key = CommonApi.GetListViewSelectKey(selectSR);
                if (SearchInfo.searchList.ContainsKey(key))
                {
                    tsm_sr_open.Visible = SearchInfo.searchList[key].nType == NodeType.Cou;
                }
            }
        }
        /// <summary>
        /// 清空Bookmark
        /// </summary>
        private void del_all_bk()
        {
            // Tags are removed from tree nodes while listBookMark still holds the entries. Then
            // the list and view are emptied, the empty list is saved, and the tree marks are
            // refreshed.
            if (BookmarksApi.listBookMark.Count > 0)
            {
                string confirmText = ECTDLanguages.GetShowInfo("msg.mainunit.confirm.clear.mybriefcase");
                DialogResult dr = CommonApi.ShowMessage(confirmText, MBIcon.Question, MessageBoxButtons.YesNo);
                if (dr == DialogResult.OK)
                {
                    BookmarksApi.RemoveCouBookmarkTag(BookmarksApi.listBookMark);
                    BookmarksApi.listBookMark.Clear();
                    lv_bookMarks.Items.Clear();
                    BookmarksApi.SaveBookMark();
                    RefreshTreeViewBookmark();
                }
            }
        }

        private void btn_ClearAllBK_Click(object sender, EventArgs e)
        {
            del_all_bk();
        }
        /// <summary>
        /// 添加到bookmark
        /// </summary>
        /// <param name="list"></param>
        private void AddBookmarks(List<INFO_contextOfUse> list)
        {
            try
            {
                // BookmarksApi.AddBookmarks returns a key that FocusListViewItem then selects in
                // the bookmark list; an empty key selects nothing.
                string flagKey = BookmarksApi.AddBookmarks(list);
                ShowBookMarksInfo();
                tc_SRList.SelectedTab = tp_Bookmarks;
                FocusListViewItem(lv_bookMarks, flagKey);
                RefreshTreeViewBookmark();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add bookmarks error ", ex.ToString());
            }
        }

        private void FocusListViewItem(ListView listview, string key)
        {
            try
            {
                // Selects every row whose Name equals the key and deselects the rest, so rows
                // sharing a name would all be selected. listview.Select gives the control focus so
                // the selection shows. An empty key leaves the selection untouched.
                if (!string.IsNullOrEmpty(key))
                {
                    listview.Select();
                    listview.BeginUpdate();
                    for (int i = 0; i < listview.Items.Count; i++)
                    {
                        if (listview.Items[i].Name == key)
                        {
                            listview.Items[i].Selected = true;
                        }
                        else
                        {
                            listview.Items[i].Selected = false;
                        }
                    }
                    listview.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "focus list view item error ", ex.ToString());
            }
        }
        /// <summary>
        /// 添加section下文档到bookmark
        /// </summary>
        /// <param name="list"></param>
        private void AddBookmarksForSection(TreeNodeCollection nodes, List<INFO_contextOfUse> list, string tagName)
        {
            // Depth-first over visible nodes only, so a hidden node is skipped together with its
            // whole subtree. Each document node with a valid document adds its contextOfUse to the
            // caller's list. First it sets bkTagName on that same object, so the tag name is
            // written into the node's own tag data.
            foreach (TreeNode node in nodes)
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou && nodeTag.document.IsValid)
                        {
                            nodeTag.contextOfUse.bkTagName = tagName;
                            list.Add(nodeTag.contextOfUse);
                        }
                    }
                    if (node.Nodes.Count > 0)
                    {
                        AddBookmarksForSection(node.Nodes, list, tagName);
                    }
                }
            }
        }

        private void lv_bookMarks_MouseClick(object sender, MouseEventArgs e)
        {
            // A single left click on a bookmark only focuses its tree node.
            if (BookmarksApi.listBookMark.Count > 0 && e.Button == MouseButtons.Left)
            {
                SelectAndOpenNode(false, lv_bookMarks);
            }
        }

        private void lv_bookMarks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double click opens the bookmarked document and focuses it; exceptions here are
            // swallowed.
            try
            {
                if (BookmarksApi.listBookMark.Count > 0)
                {
                    SelectAndOpenNode(true, lv_bookMarks);
                }
            }
            catch
            {

            }
        }



        public static void ShowBookMarksInfo()
        {
            try
            {
                // Flags the panel as shown and not minimised, then rebuilds the list on a
                // background thread so the caller does not wait.
                mainForm.show_SRList = true;
                mainForm.min_SRList = false;
                Thread tdShowAddbookmark = new Thread(ThShowBookmarkList);
                tdShowAddbookmark.IsBackground = true;
                tdShowAddbookmark.Start();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show bookMarks info error", ex.ToString());
            }
        }

        public static void ThShowBookmarkList()
        {
            try
            {
                // Invoke needs a window handle, so the thread polls every 10 ms until the form has
                // one; this lets bookmarks load during start-up.
                while (!mainForm.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
                mainForm.Invoke(new EventHandler(delegate (object objSn, EventArgs ev)
                {
                    mainForm.tc_SRList.SelectedTab = mainForm.tp_Bookmarks;
                    mainForm.lv_bookMarks.BeginUpdate();
                    List<BookMarkInfo> listBookmark = new List<BookMarkInfo>();
                    listBookmark = BookmarksApi.listBookMark;
                    // Each call rebuilds the whole view from BookmarksApi.listBookMark.
                    mainForm.lv_bookMarks.Items.Clear();
                    if (listBookmark.Count > 0)
                    {
                        // The loading form appears only when there are more bookmarks than
                        // showLoadingListNum, and it starts at 10.
                        if (listBookmark.Count > showLoadingListNum)
                        {
                            ShowLoadingApi.ShowLoadingFormNoMaxNum();
                            ShowLoadingApi.SetLoadingValueNoMaxNum(10);
                        }
                        int num_a = 0;
                        foreach (var bookmarkItem in listBookmark)
                        {
                            // With the list-view tag filter active, bookmarks whose tagName is not
                            // in it are skipped, and skipped items do not advance the progress
                            // count.
                            if (BookmarksApi.HasFilter_listview && !BookmarksApi.list_filterTagName_listview.Contains(bookmarkItem.tagName))
                            {
                                continue;
                            }
                            ListViewItem lvi = new ListViewItem();
                            BookMarkInfo ai = bookmarkItem;
                            lvi.Name = ai.key;
                            if (ai.isLifeCycle)
                            {
                                lvi.StateImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(ai.lifecycleStatus, ai.lifecycleOperation); ;
                            }
                            // The main image comes from the bookmark's tag name, not from the file
                            // type as in search rows.
                            lvi.ImageIndex = BookmarksApi.GetBookmarkImageIndex(ai.tagName);
                            lvi.SubItems.Add(ai.sequence); //Seq2
                            lvi.SubItems.Add(ai.sectionNum);
                            lvi.SubItems.Add(ai.title); //标题
                            lvi.SubItems.Add(TreeViewApi.GetLifeCycleStatusText(ai.lifecycleStatus));
                            lvi.SubItems.Add(ai.showPath);
                            mainForm.lv_bookMarks.Items.Add(lvi);

                            num_a++;
                            // Progress is recomputed from the next row number against the full
                            // list size, with 10 and 90 passed as the range arguments.
                            ShowLoadingApi.SetLoadingValueNoMaxNum(CommonApi.GetPercentage(num_a + 1, listBookmark.Count, 10, 90));
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show bookmark  list  error", ex.ToString());
            }
            finally
            {
                // Always ends the list update, shows the panel and syncs the no-data label. It
                // also clears listBookMark_add and isShowAdd and ends any loading form, even after
                // an error.
                mainForm.Invoke(new EventHandler(delegate (object objSn, EventArgs ev)
                {
                    mainForm.lv_bookMarks.EndUpdate();
                    mainForm.RightViewShow();
                    ListViewApi.ShowNoDataLabel(mainForm.lv_bookMarks, mainForm.lab_noData_bm);
                }));
                BookmarksApi.listBookMark_add.Clear();
                BookmarksApi.isShowAdd = false;
                ShowLoadingApi.SetShowLoadingEnd();
            }
        }



        private void tc_SRList_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click, each tab header rectangle is hit-tested; the tab under the pointer
            // is selected and the header menu opens there. A click outside every header does
            // nothing.
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < tc_SRList.TabPages.Count; i++)
                {
                    TabPage page = tc_SRList.TabPages[i];
                    if (tc_SRList.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        tc_SRList.SelectedTab = page;
                        cms_TitleList_search.Show(tc_SRList, e.Location);
                        break;
                    }
                }
            }
        }

        private void cms_TitleList_search_Opening(object sender, CancelEventArgs e)
        {
            // Export is offered only on the search results tab.
            if (tc_SRList.SelectedTab != null)
            {
                tsm_title_export.Visible = tc_SRList.SelectedTab == tp_SearchResults;
            }
        }

        private void tsm_title_export_Click(object sender, EventArgs e)
        {
            if (tc_SRList.SelectedTab != null && tc_SRList.SelectedTab == tp_SearchResults)
            {
                ExportSR();
            }
        }

        private void tsm_title_clear_Click(object sender, EventArgs e)
        {
            if (tc_SRList.SelectedTab != null)
            {

                // Any tab other than search results is treated as the bookmarks tab.
                if (tc_SRList.SelectedTab == tp_SearchResults)
                {
                    del_all_sr();
                }
                else
                {
                    del_all_bk();
                }
            }
        }

        private void tc_AppList_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void cms_TitleList_app_Opening(object sender, CancelEventArgs e)
        {

        }

        private void tsm_title_refresh_Click(object sender, EventArgs e)
        {

        }

        private void tsm_title_remove_Click(object sender, EventArgs e)
        {

        }

        private void tsBtn_remind_Click(object sender, EventArgs e)
        {
            // Clears the reminder text and shows the log list modally. The normal icon comes back
            // only if no log entries remain after the dialog closes.
            tsl_remind.Text = "";
            LogList k = new LogList();
            k.ShowDialog();
            if (DBLog.LogList.Count == 0)
            {
                tsBtn_remind.Image = global::eCTDViewer4.Properties.Resources.remind;
            }
        }
        /// <summary>
        /// 设置提醒图标
        /// </summary>
        public static void SetReminBtn()
        {
            try
            {
                // isShowReamin makes the red icon switch happen once, while the reminder text is
                // set on every call; errors are swallowed.
                if (!isShowReamin)
                {
                    mainForm.tsBtn_remind.Image = global::eCTDViewer4.Properties.Resources.remind_red;
                    isShowReamin = true;
                }
                mainForm.tsl_remind.Text = ECTDLanguages.GetShowInfo("msg.log.remind");
            }
            catch
            {

            }
        }

        private void lv_SearchResult_Resize(object sender, EventArgs e)
        {
            // Reapplies the stored column width proportions, so columns scale with the list's new
            // width.
            ListViewApi.SetLvHeaderScale(lv_SearchResult, scale_s_lv_SearchResult);
        }

        private void lv_bookMarks_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(lv_bookMarks, scale_s_lv_lv_bookMarks);
        }
        /// <summary>
        /// list排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting by the clicked column is done entirely in ListViewApi.
            ListViewApi.ColumnClick(sender, e);
        }
        /// <summary>
        /// 绘制表头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        /// <summary>
        /// 绘制子item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void lv_SearchResult_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // The search list uses its own drawing routine instead of the shared lv_DrawSubItem.
            ListViewApi.DrawSubItem_HighKeyword(sender, e);
        }

        private void tsm_qCPass_Click(object sender, EventArgs e)
        {
            // Passes the fixed status text "Q.C. Pass" to UpdateReviewStatus.
            UpdateReviewStatus("Q.C. Pass");
        }
    }
}
