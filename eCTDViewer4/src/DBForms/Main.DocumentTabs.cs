/*
 * Opens submission documents in tabs on the main form and keeps the open-documents menu, the tool
 * context menu and history navigation in step with them. AddDoc is the entry point: it resolves
 * missing or reused paths, sends long paths to outside programs, and then either repositions an
 * existing tab or builds a new TabPage whose view control depends on the file extension. Each tab
 * and its menu item share one INFO_ShowDoc in their Tag and use the cou_id as their Name, and the
 * other methods find documents by those two keys. The context-menu opening handler hides
 * everything first, then turns items back on for the selected tab. The history handlers pass back,
 * forward and jump requests to the tab's PDFView or WEBView.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Media;
using System.IO.Compression;
using System.Diagnostics;

using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;

using System.Collections.Generic;

namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        # region -------- 和DocView相关的操作 --------

        /// <summary>
        /// 添加案例到选项卡当中
        /// </summary>
        /// <param name="cou_id"></param>
        /// <param name="path"></param>
        /// <param name="reference"></param>
        /// <param name="title"></param>
        /// <param name="status"></param>
        /// <param name="pageIndex"></param>
        /// <param name="scrollX"></param>
        /// <param name="scrollY"></param>
        public static void AddDoc(string cou_id, string path, string reference, string title, LifecycleStatus status
                , int pageIndex, int scrollX, int scrollY)
        {
            // Every failure in this method is logged at ERROR and swallowed, so callers never see
            // an exception and simply get no tab.
            try
            {
                // Documents with an NA lifecycle status are dropped before any path check, so
                // nothing opens and no message is shown.
                if (status == LifecycleStatus.NA)
                {
                    return;
                }

                // The reuse check runs even when the path is empty, because its result also
                // decides whether the recovery branch below is entered.
                bool isChange = DocumentReuseApi.CheckPathReusedChange(path, cou_id);

                if (string.IsNullOrEmpty(path) || isChange)
                {
                    // In reviewer mode there is no prompt; the missing document is reported by its
                    // cou_id and the method stops.
                    if (Program.IsRiviewer())
                    {
                        CommonApi.OpenFileNotFound(cou_id);
                        return;
                    }
                    else
                    {
                        // Outside reviewer mode the user is asked whether to look for a
                        // replacement; the branch below runs only when the returned result equals
                        // OK.
                        string msg = ECTDLanguages.GetShowInfo("msg.doc.not.referenced");
                        DialogResult result = CommonApi.ShowMessage(msg, MBIcon.Question, MessageBoxButtons.YesNo);
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            if (isChange)
                            {
                                // A reused path that has changed is refreshed before the reuse
                                // dialog opens, so the dialog works on current data.
                                DocumentReuseApi.RefreshPathReused(path);
                            }

                            // The dialog is modal, so findReuse is final when ShowDialog returns.
                            CheckDocumentReuse checkDocumentReuse = new CheckDocumentReuse();
                            checkDocumentReuse.SetInfo(cou_id);
                            checkDocumentReuse.ShowDialog();
                            if (checkDocumentReuse.findReuse)
                            {
                                //文件替换之后需要根据Id重新获取路径
                                INFO_document document = TreeViewApi.GetCouDocumentByCouId(cou_id);
                                path = document.GetFullPath;
                                reference = document.GetRelativePath;
                                title = document.GetTitle;
                            }
                        }

                        // Stops only when no path could be recovered; a changed but non-empty path
                        // continues with the path it had.
                        if (string.IsNullOrEmpty(path))
                        {
                            return;
                        }
                    }
                }

                RiViewerApi.GetDocument(path);
                
                // The extension is lowercased once so every later comparison with ".pdf", ".xml"
                // and the FileExtension groups ignores case.
                string fileExtension = CommonApi.GetExtensionToLower(path);

                // Paths of 260 characters or more, the classic Windows MAX_PATH length, never get
                // a tab: PDFs go to the system's default program, XML shows a warning, and every
                // other type returns silently. For example, a 300-character ".docx" path returns
                // with nothing shown.
                if (path.Length >= 260)
                {
                    if (fileExtension == ".pdf")
                    {
                        // When OpenLongPath is set the user must confirm in a check dialog first;
                        // without the setting the PDF is started at once.
                        if (ECTDSettings.configParam.OpenLongPath)
                        {
                            DBMessageCheck form = new DBMessageCheck(CheckFormType.LongPath);
                            form.ShowDialog();
                            if (form.result == DialogResult.OK)
                            {
                                System.Diagnostics.Process.Start(path);
                            }
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(path);
                        }
                    }
                    else if (fileExtension == ".xml")
                    {
                        string msg = ECTDLanguages.GetShowInfo("msg.open.long.xml");
                        CommonApi.ShowMessage(msg, MBIcon.Exclamation, MessageBoxButtons.OK);
                    }
                    return;
                }

                if (System.IO.File.Exists(path))
                {
                    // GetDocVIewTab returns either the open tab for this cou_id or a new,
                    // unattached page with an empty Name, so the Name test below tells reuse apart
                    // from creation.
                    TabPage tabPage = GetDocVIewTab(cou_id);
                    // Stays true except for file types with no view; when it is false, no tab is
                    // added, no menu item is created and nothing is selected.
                    bool showSuccess = true;//是否成功展示视图，无法在选项卡中展示时为false
                    if (tabPage.Name == cou_id)
                    {
                        // An already open document is only repositioned when it is a PDF; any
                        // other type is just selected again below.
                        if (fileExtension == ".pdf")
                        {
                            // Controls[0] is the view control added when the tab was created.
                            PDFView pdfView = (PDFView)TreeViewApi.GetObjByType(tabPage.Controls[0], typeof(PDFView));
                            if (pdfView != null)
                            {
                                pdfView.GoToPageAndScroll(pageIndex, scrollX, scrollY);
                            }
                        }
                    }
                    else
                    {
                        INFO_ShowDoc doc = new INFO_ShowDoc();
                        doc.cou_id = cou_id;
                        doc.title = title;
                        doc.fullPath = path;
                        doc.reference = reference;
                        doc.status = status;
                        // A document counts as orphan when its title or cou_id is the path itself.
                        // For example, title "C:\d\a.pdf" with the same path sets AlertOrphan, and
                        // the context menu then disables tree location for it.
                        doc.AlertOrphan = title == path || cou_id == path;
                        doc.size = CommonApi.GetFileSize(path);
                        doc.fileExtension = fileExtension;

                        // Tag and Name are set before the view is built because ShowPDF receives
                        // the tab page, and the Name (cou_id) is the key that later lookups use.
                        tabPage.Tag = doc;
                        tabPage.Name = cou_id;
                        tabPage.Dock = DockStyle.Fill;

                        string tabPageText = title;
                        // A title equal to the path shows only the file name, so
                        // "C:\d\m1\cover.pdf" becomes the tab text "cover.pdf".
                        if (path == title)
                        {
                            tabPageText = System.IO.Path.GetFileName(path);
                        }
                        int containerWidth = tabPageMaxWidth;
                        // The file-type image index is stored on the document entry itself.
                        doc.fileImageIndex = TreeViewApi.GetImageIndexByFileExtension(fileExtension);
                        // A known context of use overrides the caller's reference with the
                        // document's relative path and, for lifecycle items, overrides the passed
                        // status and sets the state icon.
                        INFO_contextOfUse cou = ECTDInfo.GetCouById(cou_id);
                        if (cou != null)
                        {
                            INFO_document docDoc = TreeViewApi.GetCouDocument(cou);
                            if (docDoc != null)
                            {
                                doc.reference = docDoc.GetRelativePath;
                            }
                            if (cou.isLifeCycle)
                            {
                                doc.stateImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(cou.lifecycleStatus, cou.lifecycleOperation);
                                doc.status = cou.lifecycleStatus;

                                containerWidth -= 20;
                            }
                        }
                        // The tab text is final before ShowPDF runs, because ShowPDF receives this
                        // text.
                        tabPage.Text = tabPageText;
 
                        if (fileExtension == ".pdf")
                        {
                            try
                            {
                                PDFView pdfView = new PDFView();
                                pdfView.Dock = DockStyle.Fill;
                                // ShowPDF reports success through isAdd; when it is false the
                                // method returns before the tab or its menu item exists.
                                pdfView.ShowPDF(path, tabPage.Text, tabPage, pageIndex, scrollX, scrollY);
                                //判断pdf是否显示成功 如果没有成功显示则不添加到tabpage
                                if (!pdfView.isAdd)
                                {
                                    return;
                                }
                                tabPage.Controls.Add(pdfView);
                            }
                            catch (Exception ex)
                            {
                                // PDF exceptions go to the OCX check with their message and end
                                // the method here, so the outer ERROR log is not written for them.
                                CommonApi.CheckOCX(ex.Message);
                                return;
                            }
                        }
                        else if (FileExtension.IsBrowser(fileExtension))
                        {
                            eCTDViewer4.DBControls.WEBView web = new eCTDViewer4.DBControls.WEBView();
                            web.Dock = System.Windows.Forms.DockStyle.Fill;
                            // Browser-type documents restore only the vertical scroll position;
                            // pageIndex and scrollX do not apply to them.
                            web.ShowWeb(path, tabPage,scrollY);
                            tabPage.Controls.Add(web);
                        }
                        else if (FileExtension.IsPicture(fileExtension))
                        {
                            PictureBox pBox = new PictureBox();
                            pBox.Dock = DockStyle.Fill;
                            pBox.Image = Image.FromFile(path);
                            tabPage.Controls.Add(pBox);
                        }
                        else if (FileExtension.IsOffice(fileExtension))
                        {
                            // Office files are not rendered; the tab shows the file-type icon,
                            // centered, as a clickable placeholder.
                            PictureBox imageBox = new PictureBox();
                            imageBox.Dock = DockStyle.Fill;
                            imageBox.BackgroundImage = mainForm.imageList.Images[TreeViewApi.GetImageIndexByFileExtension(fileExtension)];
                            imageBox.BackgroundImageLayout = ImageLayout.Center;
                            // The path is kept in the PictureBox Name so OfficeFileClick can open
                            // the file again from the placeholder.
                            imageBox.Name = path;
                            imageBox.Cursor = Cursors.Hand;
                            imageBox.Click += mainForm.OfficeFileClick;
                            tabPage.Controls.Add(imageBox);
                            // The Office file is also opened in its external program right away.
                            CommonApi.OpenFile(path);
                        }
                        else
                        {
                            // Unsupported types are handed to an external program only, with no
                            // tab and no menu entry.
                            showSuccess = false;
                            CommonApi.OpenFile(path);
                        }

                        if (showSuccess)
                        {
                            mainForm.tab_docVIew.Controls.Add(tabPage);

                            ToolStripMenuItem btn = new ToolStripMenuItem();
                            btn.Name = cou_id;
                            btn.Size = new Size(251, 26);
                            // Documents without a context of use are listed by reference; others
                            // by sequence number followed by the title.
                            string docDisplay = cou == null ? reference : ECTDInfo.GetSequenceNumByCouId(cou_id) + title;
                            // The number is the current item count minus three, the fixed entries
                            // the inline comment refers to; RemoveAndRefreshDocumentBtn later
                            // renumbers all document entries from 1.
                            btn.Text = (mainForm.cms_document.Items.Count - 3).ToString() + ". " + docDisplay;//因为增加了三个菜单项，因此需要减分隔符的计数
                            // The menu item holds the same INFO_ShowDoc object as the tab, so
                            // documentBtn_Click can find the tab again through doc.cou_id.
                            btn.Tag = doc;
                            btn.Click += new System.EventHandler(documentBtn_Click);
                            mainForm.cms_document.Items.Add(btn);
                        }
                    }
                    // Runs for both a reused and a new tab, so opening an already open document
                    // just brings it to the front.
                    if (showSuccess)
                    {
                        mainForm.tab_docVIew.SelectedTab = tabPage;
                        
                        // The document tool message is shown only while there is a single tab,
                        // which is the first document opened.
                        if (mainForm.tab_docVIew.TabPages.Count < 2)
                        {
                            mainForm.ShowDocToolMsg();
                        }
                        mainForm.tab_docVIew.Visible = true;
                    }
                }
                else
                {
                    // A path that passed every check but does not exist on disk is reported by its
                    // path.
                    CommonApi.OpenFileNotFound(path);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add document open error", ex.ToString());
            }
        }

        private void OfficeFileClick(object sender, EventArgs e)
        {
            try
            {
                // The path comes from the PictureBox Name set in AddDoc; any failure to open it is
                // ignored.
                string path = (sender as PictureBox).Name;
                CommonApi.OpenFile(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 打开文档时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void documentBtn_Click(object sender, EventArgs e)
        {
            // GetDocVIewTab never returns null, so the Name comparison is what stops a fresh,
            // unattached page from being selected when the document's tab is gone.
            INFO_ShowDoc doc = mainForm.GetShowDoc((sender as ToolStripMenuItem).Tag);
            if (doc != null)
            {
                TabPage tabPage = GetDocVIewTab(doc.cou_id);
                if (tabPage != null && tabPage.Name == doc.cou_id)
                {
                    mainForm.tab_docVIew.SelectedTab = tabPage;
                }
            }
        }

        /// <summary>
        /// 消除DocumentBtn并更新序号
        /// </summary>
        public void RemoveAndRefreshDocumentBtn(string key)
        {
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // Scans from the end and removes only the first item whose Name matches the
                    // key (a cou_id); an empty key skips removal and only renumbers.
                    for (int i = this.cms_document.Items.Count - 1; i >= 0; i--)
                    {
                        if (this.cms_document.Items[i].Name == key)
                        {
                            this.cms_document.Items.RemoveAt(i);
                            break;
                        }
                    }
                }

                // Only items whose Tag holds an INFO_ShowDoc are counted, so fixed entries are
                // skipped. For example, documents A, B, C are numbered 1 to 3; after removing B, A
                // stays 1 and C becomes 2.
                int index = 1;
                for (int i = 0; i < cms_document.Items.Count; i++)
                {
                    INFO_ShowDoc doc = GetShowDoc(this.cms_document.Items[i].Tag);
                    if (doc != null)
                    {
                        this.cms_document.Items[i].Text = index.ToString() + ". " + ECTDInfo.GetSequenceNumByCouId(doc.cou_id) + doc.title;
                        index++;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据cou_id更新菜单title名称
        /// </summary>
        /// <param name="cou_id"></param>
        /// <param name="title"></param>
        public static void UpdateDocumentBtnText(string key, string cou_id, string title, bool isAlertOrphan)
        {
            try
            {
                // Finds the first item whose Name equals the old key; the item's Name is left
                // unchanged, so later lookups still use that key.
                for (int i = 0; i < mainForm.cms_document.Items.Count; i++)
                {
                    if (mainForm.cms_document.Items[i].Name == key)
                    {
                        INFO_ShowDoc doc = mainForm.GetShowDoc(mainForm.cms_document.Items[i].Tag);
                        if (doc != null)
                        {
                            doc.title = title;
                            doc.cou_id = cou_id;

                            // Orphan documents keep the old key for the sequence-number lookup;
                            // others use the new cou_id.
                            string lowKey = isAlertOrphan ? key : doc.cou_id;

                            mainForm.cms_document.Items[i].Tag = doc;
                            // The number skips the menu's fixed entries, as AddDoc numbers it.
                            mainForm.cms_document.Items[i].Text = (i - 3) + ". " + ECTDInfo.GetSequenceNumByCouId(lowKey) + doc.title;
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        public INFO_ShowDoc GetShowDoc(object obj)
        {
            // Callers treat a null result as "not a document entry", which is how fixed menu items
            // and untagged tabs are filtered out.
            return (INFO_ShowDoc)TreeViewApi.GetObjByType(obj, typeof(INFO_ShowDoc));
        }

        /// <summary>
        /// 刷新DocumentBtn
        /// </summary>
        public void RefreshDocumentBtn(string key)
        {
            // Walks backwards so RemoveAt does not shift items that are still to be checked. It
            // removes every document item except the one for key, keeps fixed entries, and does
            // not renumber.
            for (int i = this.cms_document.Items.Count - 1; i >= 0; i--)
            {
                INFO_ShowDoc doc = GetShowDoc(this.cms_document.Items[i].Tag);
                if (doc != null)
                {
                    if (doc.cou_id != key)
                    {
                        this.cms_document.Items.RemoveAt(i);
                    }
                }
            }
        }

        public static TabPage GetDocVIewTab(string key)
        {
            // The default is a new, unattached page with an empty Name, so this method never
            // returns null; AddDoc reuses that blank page as the new tab.
            TabPage tabPage = new TabPage();
            for (int i = 0; i < mainForm.tab_docVIew.Controls.Count; i++)
            {
                if (mainForm.tab_docVIew.Controls[i].Name == key)
                {
                    tabPage = (TabPage)mainForm.tab_docVIew.Controls[i];
                    break;
                }
            }
            return tabPage;
        }

        private void tsm_doc_openNew_Click(object sender, EventArgs e)
        {
            INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
            if (doc != null)
            {
                // Opens the selected document in a new PDF window, starting at page 0.
                CommonApi.OpenPDFNewWindow(doc.fullPath, 0);
            }
        }

        private void tsm_doc_openPDF_Click(object sender, EventArgs e)
        {
            INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
            if (doc != null)
            {
                CommonApi.OpenFile(doc.fullPath);
            }
        }

        private void tsm_doc_locate_Click(object sender, EventArgs e)
        {
            INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
            if (doc != null)
            {
                // The path is converted to the display format before the location is opened.
                var path = CommonApi.ChangePathFormat(doc.fullPath);
                CommonApi.LocalPath(path, false);
            }
        }

        private void tsm_doc_copeLink_Click(object sender, EventArgs e)
        {
            INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
            if (doc != null)
            {
                SetCopyLink(doc.cou_id, doc.fullPath);
            }
        }
        
        private void SetCopyLink(string cou_id, string documentPath)
        {
            var path = documentPath;

            // In reviewer mode the clipboard gets the document URL; otherwise it gets the
            // converted file path.
            if (RiViewerApi.IsShowRiviewer())
            {
                path = RiViewerApi.GetDocUrl(documentPath);
            }
            else
            {
                path = CommonApi.ChangePathFormat(path);
            }

            Clipboard.SetDataObject(path);
        }
        
        private void tsm_doc_addPrint_Click(object sender, EventArgs e)
        {
            if (tab_docVIew.SelectedTab != null)
            {
                // Print entries are keyed by the tab Name, which AddDoc sets to the cou_id.
                PrintList.AddPrintDoc(tab_docVIew.SelectedTab.Name);
            }
        }

        #region -------- 添加书签 --------

        public void AddBookmarksByTabPage(object obj, string tagName)
        {
            INFO_ShowDoc doc = GetShowDoc(obj);
            if (doc != null)
            {
                // Only documents whose cou_id exists in all_contextOfUse can be bookmarked, so
                // orphan tabs are ignored.
                if (ECTDInfo.all_contextOfUse.ContainsKey(doc.cou_id))
                {
                    List<INFO_contextOfUse> docList = new List<INFO_contextOfUse>();
                    INFO_contextOfUse cou = ECTDInfo.GetCouById(doc.cou_id);
                    if (cou != null)
                    {
                        // The tag name is written onto the shared context-of-use object before the
                        // one-item list is passed to AddBookmarks.
                        cou.bkTagName = tagName;
                        docList.Add(cou);
                        AddBookmarks(docList);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region -------- 隐藏面板的标签页函数 --------

        /// <summary>
        /// 获得已经打开的案例信息
        /// </summary>
        /// <returns></returns>
        public List<INFO_ShowDoc> GetTabPageOpenDocInfo(ref int selectIndex)
        {
            // selectIndex is reset to 0 first, so it reads 0 when there are no tabs or when an
            // exception occurs.
            selectIndex = 0;
            List<INFO_ShowDoc> list = new List<INFO_ShowDoc>();
            try
            {
                if (tab_docVIew.Controls.Count > 0)
                {
                    selectIndex = tab_docVIew.SelectedIndex;
                    // The current scroll positions are written into each tab's own INFO_ShowDoc,
                    // so the returned entries reflect where each document was left and match the
                    // scroll arguments AddDoc takes.
                    foreach (TabPage page in tab_docVIew.Controls)
                    {
                        if (page != null)
                        {
                            INFO_ShowDoc orginDoc = GetShowDoc(page.Tag);

                            if (orginDoc != null)
                            {
                                if (orginDoc.fileExtension == ".pdf")
                                {
                                    PDFView pDFView = (PDFView)TreeViewApi.GetObjByType(page.Controls[0], typeof(PDFView));
                                    if (pDFView != null)
                                    {
                                        // PDF tabs record both scroll axes; browser tabs record
                                        // only the vertical one.
                                        pDFView.GetScrollLocation(ref orginDoc.scrollX, ref orginDoc.scrollY);
                                    }
                                }
                                else if (FileExtension.IsBrowser(orginDoc.fileExtension))
                                {
                                    eCTDViewer4.DBControls.WEBView webView = (eCTDViewer4.DBControls.WEBView)TreeViewApi.GetObjByType(page.Controls[0], typeof(eCTDViewer4.DBControls.WEBView));

                                    if (webView != null)
                                    {
                                        orginDoc.scrollY = webView.GetScrollPosition();
                                    }
                                }

                                list.Add(orginDoc);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception partway through returns the entries collected so far.
            return list;
        }

        public void SetTabPageIndex(int index)
        {
            tab_docVIew.SelectedIndex = index;
        }

        /// <summary>
        /// 根据禁用启用菜单栏
        /// </summary>
        public void SetTabToolsEnabled(bool enabled)
        {
            // Enables or disables the whole right-hand panel at once.
            pl_right.Enabled = enabled;
        }
        #endregion

        #region ----查找PDF锚链接----

        private void tsm_doc_PDFLink_Click(object sender, EventArgs e)
        {
            PDFView pdfView = GetPDFview();
            if (pdfView != null)
            {
                pdfView.GetPDFLinks();
            }
        }

        #endregion

        public PDFView GetPDFview()
        {
            // Returns null when no tab is selected, when the tab is empty, when its first control
            // is not a PDFView, or when the lookup throws.
            PDFView pdfView = null;
            try
            {
                TabPage selectedTabPage = tab_docVIew.SelectedTab;
                if (selectedTabPage != null)
                {
                    if (selectedTabPage.Controls.Count > 0)
                    {
                        pdfView = (PDFView)TreeViewApi.GetObjByType(selectedTabPage.Controls[0], typeof(PDFView));
                    }
                }
            }
            catch
            {
            }
            return pdfView;
        }

        #region ------- 查看案例checksum -------

        private void tsm_doc_verifyChecksum_Click(object sender, EventArgs e)
        {
            if (tab_docVIew.SelectedTab != null)
            {
                // The selected tab's Name is the cou_id, and the checksum form is opened for the
                // tree node with that context's key.
                INFO_contextOfUse cou = ECTDInfo.GetCouById(tab_docVIew.SelectedTab.Name);
                if (cou != null)
                {
                    var node = tv_select.FindNode(cou.key);
                    ShowChecksumForm(node);
                }
            }
        }

        #endregion

        #region ------ 查看案例属性 ------

        private void tsm_doc_properties_Click(object sender, EventArgs e)
        {
            if (tab_docVIew.SelectedTab != null)
            {
                INFO_contextOfUse cou = ECTDInfo.GetCouById(tab_docVIew.SelectedTab.Name);
                if (cou != null)
                {
                    Properties properties = new Properties();
                    properties.ShowDocProperties(cou);
                    properties.ShowDialog();
                    properties.Dispose();
                }
                else
                {
                    // Tabs without a context of use, such as orphan documents, only log a warning
                    // and show no properties.
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "selected item has no INFO_contextOfUse properties in tab_docVIew", tab_docVIew.SelectedTab.Name);
                }
            }
        }

        #endregion

        #region -------- 定位树节点到打开的案例 --------

        private void tsm_locateTree_Click(object sender, EventArgs e)
        {
            LocateTreeViewByTabPage();
        }

        public void LocateTreeViewByTabPage()
        {
            try
            {
                if (tab_docVIew.SelectedTab != null)
                {
                    INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
                    if (doc != null)
                    {
                        INFO_contextOfUse item = ECTDInfo.GetCouById(doc.cou_id);
                        if (item != null)
                        {
                            string docNum = string.Empty;
                            // In RAC and sequence views the node is also matched by sequence
                            // number, because the same key can appear under more than one
                            // sequence.
                            if (TreeViewName.IsRAcOrSequenceView(tv_select.Name))
                            {
                                docNum = item.sequenceNumber;
                            }
                            FocusTreeViewNode(tv_select.Name, item.key, docNum);
                        }
                        else
                        {
                            // Documents without a context of use are located by their full path
                            // instead.
                            FocusTreeViewNode(tv_select.Name, doc.fullPath, string.Empty);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void tab_docVIew_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            LocateTreeViewByTabPage();
        }

        #endregion

        #region ------ 打开菜单事件里修改菜单状态 ------

        /// <summary>
        /// The control that showed cms_tools from code. Windows records it as the menu's
        /// SourceControl, Mono only for a menu that a control opens on a right click.
        /// </summary>
        private Control toolsSource;

        private Control GetToolsSource(ContextMenuStrip menu)
        {
            return toolsSource ?? menu.SourceControl;
        }

        private void cms_tools_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //菜单设置统一判断
                tsm_doc_PDFLink.Visible
                    = tss_doc_PDFLink.Visible
                    = tsm_doc_openPDF.Visible
                    = tsm_doc_addBookmarks.Enabled
                    = tsm_doc_verifyChecksum.Enabled
                    = tsm_doc_cross.Enabled
                    = tsm_doc_properties.Enabled
                    = tsm_CloseTab_all.Visible
                    = tsm_CloseTab_other.Visible
                    = tsm_CloseTab_this.Visible = tss_closeTabs.Visible = false;
                // The checksum item is visible outside reviewer mode or when the checksum report
                // is allowed; it stays disabled until a document qualifies below.
                tsm_doc_verifyChecksum.Visible = Program.IsNotRiviewer() || RiViewerApi.showChecksumReport;
                tsm_tool_history.Visible = tsm_tool_back.Visible = tsm_tool_forward.Visible = false;
                // This menu is shared by several controls, so the control it is shown for decides
                // which sections apply.
                Control ctrl = GetToolsSource(sender as ContextMenuStrip);

                #region ---- pdf send back forward to history ----

                if (ctrl.Name == tab_docVIew.Name)
                {
                    TabPage selectedPage = tab_docVIew.SelectedTab;
                    if (selectedPage != null)
                    {
                        INFO_ShowDoc orginDoc = (INFO_ShowDoc)TreeViewApi.GetObjByType(selectedPage.Tag, typeof(INFO_ShowDoc));

                        if (orginDoc.fileExtension == ".pdf")
                        {
                            PDFView pdfView = (PDFView)TreeViewApi.GetObjByType(selectedPage.Controls[0], typeof(PDFView));

                            if (pdfView != null)
                            {
                                // The PDF history list is built only when documents open in the
                                // active tab and the view reports history items.
                                if (ECTDSettings.configParam.openDocInWhichTab == OpenDocInWhichTab.sameTab && pdfView.GetShowHistoryBtnItems())
                                {
                                    tsm_tool_history.DropDownItems.Clear();
                                    PDFBtnList pdfHistory = pdfView.GetBtnList();

                                    tsm_tool_back.Visible = pdfHistory.showBack;
                                    tsm_tool_forward.Visible = pdfHistory.showForward;
                                    tsm_tool_history.Visible = true;

                                    // Each entry's Tag keeps its list index for SetPdfHistory. For
                                    // example, with three entries and current index 1, "2. title"
                                    // is the checked one.
                                    for (int j = 0; j < pdfHistory.historyList.Count; j++)
                                    {
                                        ToolStripMenuItem btn = new ToolStripMenuItem();
                                        btn.Name = "pdf_history_" + j;
                                        PdfOpenInfo info = pdfHistory.historyList[j];
                                        btn.Checked = j == pdfHistory.currentHistoryIndex;
                                        btn.Tag = j;
                                        btn.Text = (j + 1) + ". " + info.title;
                                        btn.Click += historyBtn_Click;
                                        tsm_tool_history.DropDownItems.Add(btn);
                                    }
                                }
                            }
                        }
                        else if (orginDoc.fileExtension == ".xml")
                        {
                            eCTDViewer4.DBControls.WEBView webView = (eCTDViewer4.DBControls.WEBView)TreeViewApi.GetObjByType(selectedPage.Controls[0], typeof(eCTDViewer4.DBControls.WEBView));

                            if (webView != null)
                            {
                                // XML views offer only back and forward, without a history list.
                                if (webView.GetShowHistoryBtnItems())
                                {
                                    tsm_tool_history.DropDownItems.Clear();
                                    XmlBtnList xmlBtnList = webView.GetBtnList();

                                    tsm_tool_back.Visible = xmlBtnList.showBack;
                                    tsm_tool_forward.Visible = xmlBtnList.showForward;
                                }
                            }
                        }
                    }
                }

                #endregion

                #region ---- 设置locate showChecks crossReference properties状态 ----

                if (tab_docVIew.SelectedTab != null)
                {
                    INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
                    if (doc != null)
                    {
                        // Orphan documents (AlertOrphan) cannot be located in the tree.
                        tsm_locateTree.Enabled = !doc.AlertOrphan;

                        INFO_contextOfUse cou = ECTDInfo.GetCouById(doc.cou_id);
                        if (cou != null)
                        {
                            tsm_doc_cross.Enabled = cou.CanShowCross;

                            INFO_document docDoc = TreeViewApi.GetCouDocument(cou);
                            if (docDoc != null)
                            {
                                tsm_doc_addBookmarks.Enabled = true;
                                tsm_doc_properties.Enabled = true;
                                tsm_doc_cross.Enabled = cou.CanShowCross;
                                // Checksum verification stays disabled while an earlier checksum
                                // form exists and has not finished.
                                if (checksumForm == null || checksumForm.isFinish)
                                {
                                    tsm_doc_verifyChecksum.Enabled = true;
                                }                                
                            }
                        }
                        else
                        {
                            //添加到打印鼠标右击事件，存在cms_tools和cms_showOpenDoc两个菜单使用该鼠标事件
                            tsm_doc_addPrint.Visible = !NeeSApi.isNeeS;
                        }

                        //wi 921 pdf右击菜单分割线问题
                        //fileExt不是pdf文件时，菜单栏应该隐藏
                        string fileExt = CommonApi.GetExtensionToLower(doc.fullPath);
                        // PDF-only items are decided from the full path's extension rather than
                        // from the stored fileExtension.
                        if (fileExt == ".pdf")
                        {
                            tss_doc_PDFLink.Visible = tsm_doc_PDFLink.Visible = tsm_doc_openPDF.Visible = true;
                        }
                    }

                    SetReviewStatusBtn();

                    #region WI.813

                    // Records that cms_tools opened the bookmark tag action.
                    setBkTagOpenName = cms_tools.Name;

                    #endregion
                }
                #endregion
            }
            catch
            {
            }
        }

        #endregion

        #region ------ 菜单关闭事件 ------
        
        private void cms_tools_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Control ctrl = GetToolsSource(sender as ContextMenuStrip);
            toolsSource = null;
            // Button focus is reset only when the menu was opened from btn_tools.
            if (ctrl.Name == btn_tools.Name)
            {
                RemoveBtnFocus();
            }
        }

        #endregion
        
        #region ---- html文件前进后退历史 ---

        private void historyBtn_Click(object sender, EventArgs e)
        {
            SetPdfHistory(sender, TabpagePdfBtnType.History);
        }

        private void tsm_tool_back_Click(object sender, EventArgs e)
        {
            SetPdfHistory(sender, TabpagePdfBtnType.Back);
        }

        public void SetPdfHistory(object sender, TabpagePdfBtnType btnType)
        {
            try
            {
                TabPage selectedPage = tab_docVIew.SelectedTab;

                if (selectedPage != null)
                {
                    INFO_ShowDoc orginDoc = (INFO_ShowDoc)TreeViewApi.GetObjByType(selectedPage.Tag, typeof(INFO_ShowDoc));

                    if (orginDoc.fileExtension == ".pdf")
                    {
                        PDFView pdfView = (PDFView)TreeViewApi.GetObjByType(selectedPage.Controls[0], typeof(PDFView));

                        if (pdfView != null)
                        {
                            if (btnType == TabpagePdfBtnType.Back)
                            {
                                pdfView.SetBack();
                            }
                            else if (btnType == TabpagePdfBtnType.Forward)
                            {
                                pdfView.SetForward();
                            }
                            else if (btnType == TabpagePdfBtnType.History)
                            {
                                // The history index is the Tag set when the history menu was built
                                // in cms_tools_Opening.
                                int historyIndex = int.Parse((sender as ToolStripMenuItem).Tag.ToString());
                                pdfView.SetHistoryIndex(historyIndex);
                            }
                        }
                    }
                    else if (orginDoc.fileExtension == ".xml")
                    {
                        eCTDViewer4.DBControls.WEBView webView = (eCTDViewer4.DBControls.WEBView)TreeViewApi.GetObjByType(selectedPage.Controls[0], typeof(eCTDViewer4.DBControls.WEBView));

                        if (webView != null)
                        {
                            // XML views handle only back and forward; a History request does
                            // nothing for them.
                            if (btnType == TabpagePdfBtnType.Back)
                            {
                                webView.SetBack();
                            }
                            else if (btnType == TabpagePdfBtnType.Forward)
                            {
                                webView.SetForward();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void tsm_tool_forward_Click(object sender, EventArgs e)
        {
            SetPdfHistory(sender, TabpagePdfBtnType.Forward);
        }

        #endregion

        private void tsm_doc_cross_Click(object sender, EventArgs e)
        {
            INFO_ShowDoc doc = GetShowDoc(tab_docVIew.SelectedTab.Tag);
            if (doc != null)
            {
                // The existing cross-reference form is reused while it is still shown; otherwise a
                // new one is created.
                if (crossForm == null || !crossForm.isShow)
                {
                    crossForm = new CrossReferences(this);
                }
                crossForm.ShowInfo(tv_select.Name, doc.fullPath, doc.cou_id);
            }
        }

        /// <summary>
        /// 设置改变Current Cumulative视图的菜单图标和文字
        /// </summary>
        public void ChangeViewTypName()
        {
            btn_viewType.Text = TreeViewApi.GetViewText();

            string newTextValue;
            // The button image shows the active view, while the menu item's image and text offer
            // the other view. For example, in Current view the menu offers the cumulative view.
            if (ECTDSettings.viewType == ViewType.Current)
            {
                btn_viewType.BackgroundImage = eCTDViewer4.Properties.Resources.current_show;
                tsm_changeView.Image = eCTDViewer4.Properties.Resources.cumulative_show;
                newTextValue = ECTDLanguages.GetShowInfo("msg.mainunit.mi.to.cumulative.view");

                // The ribbon's two radio buttons mirror the active view, so exactly one of them is
                // checked.
                rBtn_Current.ButtonChecked = true;
                rBtn_Cumulative.ButtonChecked = false;
            }
            else
            {
                btn_viewType.BackgroundImage = eCTDViewer4.Properties.Resources.cumulative_show;
                tsm_changeView.Image = eCTDViewer4.Properties.Resources.current_show;
                newTextValue = ECTDLanguages.GetShowInfo("msg.mainunit.mi.to.current.view");

                rBtn_Current.ButtonChecked = false;
                rBtn_Cumulative.ButtonChecked = true;
            }

            tsm_changeView.Text = newTextValue;
            toolTipMsg.SetToolTip(btn_viewType, newTextValue);
            ((Control)this.ribbonBtn).Refresh();
        }

        public void ChangeViewType()
        {
            // The overload without arguments always passes true.
            ChangeViewType(true);
        }
    }
}
