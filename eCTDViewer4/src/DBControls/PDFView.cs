/*
 * Hosts an embedded ActiveX PDF control that opens a document at a page or scroll offset, applies
 * the configured layout, zoom and navigation panels, and handles links clicked inside the
 * document. Link events go from NewOnHyperLink or NewOnDoGoToRAction to OnLinkCommon, which
 * resolves the target's title and context-of-use id from ECTDInfo and the lifecycle tables,
 * possibly asking the user, and then to OpenPDFLink, which picks a tab, window, same-tab history
 * entry or external program. Same-tab navigation keeps a per-control history: historyList holds
 * the entries and indexHistory is the cursor. AddHistory, SetBack, SetForward and SetHistoryIndex
 * move that cursor, and ShowHistoryInfo reloads the document at it and rewrites the hosting tab
 * page. Relative link targets resolve against the directory recorded by ShowPDF, and GetPDFLinks
 * lists every link for a dialog that can call back into OpenPdfLinks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.DBControls
{
    public partial class PDFView : UserControl
    {
        #region ----Properties ----
        /// <summary>
        /// These credentials are passed to UnLockActiveX in InitPdf before any other setup of the
        /// control.
        /// </summary>
        private const string lisence_id = "YOUR_FOXIT_LICENSE_ID";
        private const string unlock_code = "YOUR_FOXIT_UNLOCK_CODE";
        /// <summary>
        /// ShowPDF searches the first page's text for this phrase; a match means the control could
        /// not render the file, so it goes to the external opener instead.
        /// </summary>
        private const string aCannontOpenMsg = "viewer may not be able to display this type of document";
        /// <summary>
        /// This is true when ShowPDF received no tab page. Links to PDFs then always open in a new
        /// window, and AddHistory does not seed history with the current document.
        /// </summary>
        private bool isOpenNewWindow = false;
        public string pdfPath;
        public string pdfTitle;
        public int pdfPageIndex;
        /// <summary>
        /// This is the hosting tab page. Its Name becomes the context-of-use id of the seeded
        /// history entry, and ShowHistoryInfo rewrites its Tag and Text. It is null in
        /// standalone-window mode.
        /// </summary>
        private TabPage tabPage = null;
        /// <summary>
        /// The list is public and is handed out by reference through GetBtnList, so callers see
        /// later changes to it.
        /// </summary>
        public List<PdfOpenInfo> historyList = new List<PdfOpenInfo>();
        /// <summary>
        /// This is the cursor into historyList. It stays 0 while the list is empty or has one
        /// entry.
        /// </summary>
        private int indexHistory = 0;
        /// <summary>
        /// This is the directory of the file given to ShowPDF. The link handlers combine relative
        /// link targets with it.
        /// </summary>
        private string currentPath = "";
        /// <summary>
        /// This records the isAdd argument of the last ShowHistoryInfo call that had at least two
        /// entries. While it is true, GetBtnList does not set showForward.
        /// </summary>
        private bool isAddAction = false;
        /// <summary>
        /// The trailing backslash lets log file names be appended directly.
        /// </summary>
        public string logPath = ECTDSettings.appDataPath + "\\logs\\";
        /// <summary>
        /// ShowPDF clears this when it hands the file to an external application instead of showing
        /// it.
        /// </summary>
        public bool isAdd = true;
        #endregion
        public PDFView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Normalizes the path and records its directory. For .pdf files only, it then optionally
        /// sets up log files, opens the file, applies SetConfig, stores path, title, tab and page,
        /// and positions the view. It returns false only when the cannot-open phrase is found.
        /// Other extensions, and exceptions (which are logged), still return true.
        /// </summary>
        public bool ShowPDF(string path, string title, TabPage _tabPage, int pageIndex, int scrollX, int scrollY)
        {
            try
            {
                path = CommonApi.ChangePathFormat(path);

                this.currentPath = System.IO.Path.GetDirectoryName(path);

                string ext = CommonApi.GetExtensionToLower(path);
                if (ext == ".pdf")
                {
                    // Both file names share a timestamp with one-second resolution, so two opens
                    // within the same second write to the same log names.
                    if (ECTDSettings.configParam.SavePDFLog)
                    {
                        string fileName = System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss");
                        string logPath = this.logPath + "FoxitPDFLog_" + fileName + ".log";
                        string crashLog = this.logPath + "FoxitPDFCrashLog_" + fileName + ".log";
                        axFoxitPDFSDK.SetLogFile(logPath);
                        axFoxitPDFSDK.SetCrashLog(crashLog);
                    }
                    axFoxitPDFSDK.OpenFile(CommonApi.ChangePathFormat(path), "");

                    SetConfig();

                    this.pdfPath = path;
                    this.pdfTitle = title;
                    this.tabPage = _tabPage;
                    this.pdfPageIndex = pageIndex;

                    // A null tab page means the viewer lives in its own window rather than in a
                    // document tab.
                    this.isOpenNewWindow = _tabPage == null;

                    this.GoToPageAndScroll(pageIndex, scrollX, scrollY);

                    // Only page 0 is checked. On a match, the file is opened externally, isAdd is
                    // cleared and the control is closed before false is returned.
                    string pageText = axFoxitPDFSDK.GetPageText(0);
                    if (CommonApi.ContainsString(pageText, aCannontOpenMsg))
                    {
                        CommonApi.OpenFile(path);
                        this.isAdd = false;
                        ClosePDF();
                        return false;
                    }
                }
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show pdf error", ex.ToString());
            }
            return true;
        }
        /// <summary>
        /// When both offsets are 0, it only jumps to pageIndex. Otherwise pageIndex is ignored and
        /// ScrollView receives the current location minus the offsets; for example, current (0,
        /// 500) with offsets (0, 200) gives ScrollView(0, 300). Control errors are swallowed.
        /// </summary>
        public void GoToPageAndScroll(int pageIndex, int scrollX, int scrollY)
        {
            try
            {
                if (scrollX == 0 && scrollY == 0)
                {
                    GoToPage(pageIndex);
                }
                else
                {
                    int x = 0;
                    int y = 0;

                    axFoxitPDFSDK.GetScrollLocation(ref  x, ref  y);

                    axFoxitPDFSDK.ScrollView(x - scrollX, y - scrollY);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// A negative index, such as -1, leaves the view where it is.
        /// </summary>
        public void GoToPage(int pageIndex)
        {
            if (pageIndex > -1)
            {
                axFoxitPDFSDK.GoToPage(pageIndex);
            }
        }
        /// <summary>
        /// Unlocks the control, then hides the title bar, tooltips, toolbar buttons 0 to 3 and
        /// button 32.
        /// </summary>
        private void InitPdf()
        {
            axFoxitPDFSDK.UnLockActiveX(lisence_id, unlock_code);
            axFoxitPDFSDK.ShowTitleBar(false);
            axFoxitPDFSDK.EnableToolTip(false);

            int toolBtns = 4;
            for (int i = 0; i < toolBtns; i++)
            {
                axFoxitPDFSDK.ShowToolbarButton((short)i, false);
            }

            axFoxitPDFSDK.ShowToolbarButton(32, false);
        }
        /// <summary>
        /// Link handlers are attached here, at load time, so every click after the control appears
        /// goes through this class rather than the control's own handling.
        /// </summary>
        private void PDFView_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, toolTip);

            axFoxitPDFSDK.OnHyperLink += NewOnHyperLink;
            axFoxitPDFSDK.OnDoGoToRAction += NewOnDoGoToRAction;

            InitPdf();
        }
        /// <summary>
        /// Adds a same-tab navigation target to history and shows it. A missing file only triggers
        /// the not-found message and leaves history unchanged. Exceptions are logged.
        /// </summary>
        public void AddHistory(PdfOpenInfo openInfo)
        {
            try
            {
                if (System.IO.File.Exists(openInfo.path))
                {
                    // The first link followed from a tab first records the tab's current document,
                    // so Back can return to it. AlertOrphan is true when the title equals the
                    // path, which is how OnLinkCommon marks files outside the references.
                    if (!this.isOpenNewWindow && this.historyList.Count == 0)
                    {
                        PdfOpenInfo info = new PdfOpenInfo();
                        info.cou_id = this.tabPage.Name;
                        info.title = pdfTitle;
                        info.path = pdfPath;
                        info.pageIndex = this.pdfPageIndex;
                        info.AlertOrphan = (this.pdfTitle == this.pdfPath);
                        this.historyList.Add(info);
                    }

                    // Any earlier entry with the same path is removed, so each path appears at
                    // most once. If the removed entry came before the cursor, the cursor now
                    // points one entry later.
                    int index = this.historyList.FindIndex(t => t.path == openInfo.path);
                    if (index > -1)
                    {
                        this.historyList.RemoveAt(index);
                    }

                    // When the cursor is inside the list, the new entry goes right after it and
                    // becomes current; later entries stay after it. For example, [A,B] with cursor
                    // 0, adding C gives [A,C,B] with cursor 1. Otherwise it is appended without
                    // moving the cursor: [A,B] with cursor 1, adding A, becomes [B] and then
                    // [B,A], and cursor 1 points at A.
                    if (this.historyList.Count >= (this.indexHistory + 1))
                    {
                        this.indexHistory++;
                        this.historyList.Insert(this.indexHistory, openInfo);
                    }
                    else
                    {
                        this.historyList.Add(openInfo);
                    } 

                    this.ShowHistoryInfo(true);
                }
                else
                {
                    CommonApi.OpenFileNotFound(openInfo.path);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "pdf view add history error", ex.ToString());
            }
        }
        /// <summary>
        /// Acts only when the initial view setting is Custom. Each numeric setting is applied only
        /// when it is greater than 0, so 0 keeps whatever the control already uses. Exceptions are
        /// logged.
        /// </summary>
        public void SetConfig()
        {
            try
            {
                if (ECTDSettings.configParam.pdfInitView == global::eCTDViewer4.DBBusiness.PDFInitView.Custom)
                {
                    if (ECTDSettings.configParam.pdfViewConfig.PdfPageLayout > 0)
                    {

                        FoxitPDFSDKProLib.BrowseMode viewMode = FoxitPDFSDKProLib.BrowseMode.MODE_SINGLE;
                        short pagesPerRow = 1;

                        // The four layouts are: 1 is single page with one per row, 2 is continuous
                        // with one per row, 3 is continuous with two per row, and 4 is single with
                        // two per row. Values above 4 fall through and still apply single with one
                        // per row.
                        switch (ECTDSettings.configParam.pdfViewConfig.PdfPageLayout)
                        {
                            case 1:
                                //默认
                                break;
                            case 2:
                                //连续
                                viewMode = FoxitPDFSDKProLib.BrowseMode.MODE_CONTINUOUS;
                                break;
                            case 3:
                                //对页显示
                                viewMode = FoxitPDFSDKProLib.BrowseMode.MODE_CONTINUOUS;
                                pagesPerRow = 2;
                                break;
                            case 4:
                                //双页
                                pagesPerRow = 2;
                                break;
                        }

                        axFoxitPDFSDK.SetLayoutShowMode(viewMode, pagesPerRow);
                    }


                    if (ECTDSettings.configParam.pdfViewConfig.PdfZoomLevel > 0)
                    {
                        // The positive value is passed to ZoomLevel without any range check.
                        axFoxitPDFSDK.ZoomLevel = ECTDSettings.configParam.pdfViewConfig.PdfZoomLevel;
                    }

                    if (ECTDSettings.configParam.pdfViewConfig.PdfNavigationTab > 0)
                    {
                        bool isShowCollapse = true;
                        string tabType = "";
                        // Value 1 hides the navigation panels and requests an empty tab name.
                        // Values 2 to 4 show the panels and select Bookmarks (after first
                        // requesting Pages), Pages or Layer. Any other value shows the panels with
                        // an empty tab name.
                        switch (ECTDSettings.configParam.pdfViewConfig.PdfNavigationTab)
                        {
                            case 1:
                                isShowCollapse = false;
                                break;
                            case 2:
                                tabType = "Bookmarks";//书签
                                axFoxitPDFSDK.ShowNavPanelByString("Pages");
                                break;
                            case 3:
                                tabType = "Pages";//页面
                                break;
                            case 4:
                                tabType = "Layer";//图层
                                break;
                           
                        }
                        axFoxitPDFSDK.ShowNavigationPanels(isShowCollapse);
                        axFoxitPDFSDK.ShowNavPanelByString(tabType);
                    }
                    // The Attachments panel is requested after the navigation tab, so it is the
                    // last panel asked for.
                    if (ECTDSettings.configParam.pdfViewConfig.IsShowAttachments)
                    {
                        axFoxitPDFSDK.ShowNavPanelByString("Attachments");
                    }
                }
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "pdf set config error", ex.ToString());
            }
        }

        #region ---- Link ----
        /// <summary>
        /// Combines currentPath with the action's relative file path, and GetFullPath collapses
        /// ".." segments; for example, base dir\m1 with ..\m2\a.pdf gives dir\m2\a.pdf. The link
        /// type BookmarkGoToR makes OpenPDFLink always open the target in a new tab.
        /// </summary>
        public void NewOnDoGoToRAction(object sender, AxFoxitPDFSDKProLib._DFoxitPDFSDKEvents_OnDoGoToRActionEvent e)
        {
            try
            {
                string realFullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(this.currentPath, e.sFilePath));
                this.OnLinkCommon("BookmarkGoToR", realFullPath, e.dest);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "NewOnDoGoToRAction error", ex.ToString());
            }
        }
        /// <summary>
        /// GoTo links jump inside the current document. Other links are resolved against
        /// currentPath and go through OnLinkCommon. The event is cancelled only when no exception
        /// occurs, which keeps the control from running its own action.
        /// </summary>
        public void NewOnHyperLink(object sender, AxFoxitPDFSDKProLib._DFoxitPDFSDKEvents_OnHyperLinkEvent e)
        {
            try
            {
                if (e.linktype == "GoTo")
                {
                    axFoxitPDFSDK.GoToPageDest(e.dest);
                }
                else
                {
                    string originPath = CommonApi.GetPathByLinkdata(e.linkdata, this.currentPath);
                    string realFullPath = System.IO.Path.GetFullPath(originPath);

                    this.OnLinkCommon(e.linktype, realFullPath, e.dest);

                }

                e.cancel = true;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open pdf link error", ex.ToString());
            }
        }
        /// <summary>
        /// Resolves the target's title and context-of-use id, applies the lifecycle and orphan
        /// prompts, and then opens one or several documents through OpenPDFLink. The page comes
        /// from dest, or 0 when dest is null. A missing file only shows the not-found message. Any
        /// return before the end opens nothing.
        /// </summary>
        public void OnLinkCommon(string linktype, string path, FoxitPDFSDKProLib.Link_Dest dest)
        {
            try
            {
                int pageIndex = dest != null ? dest.GetPageIndex() : 0;

                List<PdfOpenInfo> list_open = new List<PdfOpenInfo>();

                RiViewerApi.GetDocument(path);

                if (System.IO.File.Exists(path))
                {
                    #region 正常处理
                    // These defaults apply when the file has no reference entry: the path doubles
                    // as the context-of-use id.
                    string title = string.Empty;
                    string cou_id = path;

                    if (ECTDInfo.all_docReference.ContainsKey(path))
                    {
                        title = ECTDInfo.all_docReference[path].title;

                        // When the file is used in more than one context, the LinkCross dialog
                        // chooses the context and the path to open. An empty openPath means the
                        // user cancelled.
                        if (ECTDInfo.crossReference.ContainsKey(path) && ECTDInfo.crossReference[path].couList.Count > 1)
                        {
                            //显示多个上下文提示
                            LinkCross frm_crossLink = new LinkCross(path);
                            frm_crossLink.ShowDialog();

                            if (string.IsNullOrEmpty(frm_crossLink.openPath))
                            {
                                return;
                            }

                            cou_id = frm_crossLink.cou_id;
                            path = frm_crossLink.openPath;
                        }
                        else
                        {
                            INFO_contextOfUse cou = ECTDInfo.all_docReference[path].couList.First();
                            cou_id = cou.id;

                            #region 是否是 Lifecycle 相关操作
                              
                            // For a Suspended document, the link opens only if the question dialog
                            // returns OK.
                            if (cou != null && cou.isLifeCycle)
                            {
                                if (cou.lifecycleStatus == LifecycleStatus.Suspended)
                                {
                                    //这个文件已经或将要进入suspended状态，是否继续打开这个文件
                                    DialogResult dr = CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.open.suspended.document"), MBIcon.Question, MessageBoxButtons.YesNo);
                                    if (dr != DialogResult.OK)
                                    {
                                        return;
                                    }
                                }
                                else if (cou.lifecycleStatus == LifecycleStatus.Replaced)
                                {
                                    //这个文件已经或将要被替换。现在打开这个文件是否导航到LC中最近的先关文件？
                                    Dictionary<MBButton, string> dic = new Dictionary<MBButton, string>();
                                    dic.Add(MBButton.OK, ECTDLanguages.GetShowInfo("str.btn.recent"));
                                    dic.Add(MBButton.No, ECTDLanguages.GetShowInfo("str.btn.original"));

                                    // None cancels the open. OK, labelled with the recent-document
                                    // text, collects the current documents of the lifecycle. Any
                                    // other result keeps the original target.
                                    DialogResult dr = CommonApi.ShowMessageAndSetBtnText(ECTDLanguages.GetShowInfo("str.open.replaced.document.directly"), MBIcon.Question, MessageBoxButtons.YesNo, dic);
                                    if (dr == DialogResult.None)
                                    {
                                        return;
                                    }
                                    else if (dr == DialogResult.OK)
                                    {
                                        #region 获取处于成功状态的文件列表
                                        // Each lifecycle key maps to a list of groups, and a group
                                        // is picked only when there are at least two. The index
                                        // starts at 0 and moves to 1 if the first group's first
                                        // entry was a Suspended operation. If the last group's
                                        // first entry has status Appended, the last group is used
                                        // instead. For example, three groups with a suspended
                                        // first group and a non-appended last group pick group 1.
                                        for (int i = 0; i < cou.list_lifeCycleShowKey.Count; i++)
                                        {
                                            string key = cou.list_lifeCycleShowKey[i];
                                            if (LifecycleApi.all_Lifecycle.ContainsKey(key))
                                            {
                                                List<List<INFO_contextOfUse>> list = LifecycleApi.all_Lifecycle[key];

                                                int index_list = 0;

                                                if (list.Count > 1)
                                                {
                                                    if (list.FirstOrDefault().FirstOrDefault().lifecycleOperation == LifecycleOperation.Suspended)
                                                    {
                                                        index_list++;
                                                    }
                                                    if (list.LastOrDefault().FirstOrDefault().lifecycleStatus == LifecycleStatus.Appended)
                                                    {
                                                        index_list = list.Count - 1;
                                                    }

                                                    List<INFO_contextOfUse> successList = list[index_list];

                                                    foreach (INFO_contextOfUse cou2 in successList)
                                                    {
                                                        INFO_document doc2 = TreeViewApi.GetCouDocument(cou2);
                                                        // The cou_id, title and path are overwritten for
                                                        // every member. When exactly one entry is collected,
                                                        // the single-open branch below uses these last
                                                        // values together with the original link's page.
                                                        cou_id = cou2.id;
                                                        if (doc2 != null)
                                                        {
                                                            title = doc2.GetTitle;
                                                            path = doc2.GetFullPath;

                                                            RiViewerApi.GetDocument(path);
                                                            // A document is queued for opening only when its key
                                                            // is also in all_ContextGroupLifecycle.
                                                            if (LifecycleApi.all_ContextGroupLifecycle.ContainsKey(key))
                                                            {
                                                                PdfOpenInfo info = new PdfOpenInfo();
                                                                info.path = path;
                                                                info.title = title;
                                                                info.cou_id = cou_id;

                                                                list_open.Add(info);
                                                            } 
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        #endregion
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        //不在 ModuleFile 中
                        title = path;

                        // When the orphan alert setting is on, the open continues only if the
                        // check dialog returns OK.
                        if (ECTDSettings.configParam.AlertOrphan)
                        {
                            DBMessageCheck frm = new DBMessageCheck(CheckFormType.OpenOrphanedFile);
                            frm.ShowDialog();
                            if (frm.result != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    #endregion

                    // Several collected documents are each opened with isMorePDF set, which forces
                    // new tabs even in same-tab mode. Their page index stays at its default of 0.
                    if (list_open.Count > 1)
                    {
                        foreach (PdfOpenInfo i in list_open)
                        {
                            this.OpenPDFLink(linktype, i, true);
                        }
                    }
                    else
                    {
                        PdfOpenInfo info = new PdfOpenInfo();
                        info.path = path;
                        info.title = title;
                        info.pageIndex = pageIndex;
                        info.cou_id = cou_id;

                        this.OpenPDFLink(linktype, info);
                    }
                }
                else
                {
                    CommonApi.OpenFileNotFound(path);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open pdf link error", ex.ToString());
            }
        }
        /// <summary>
        /// GoToR targets always count as PDF links. Launch targets count only when the extension is
        /// .pdf.
        /// </summary>
        private bool IsPdfLink(string linktype, PdfOpenInfo info)
        {
            return linktype == PDFLinkType.GoToR || (linktype == PDFLinkType.Launch && CommonApi.GetExtensionToLower(info.path) == ".pdf");
        }
        /// <summary>
        /// Chooses where the target opens. BookmarkGoToR always opens a new tab. PDF links open a
        /// new window in standalone mode, or follow openDocInWhichTab otherwise. A non-PDF Launch
        /// goes to the external opener, and any other link type does nothing here.
        /// </summary>
        private void OpenPDFLink(string linktype, PdfOpenInfo info, bool isMorePDF = false)
        {
            try
            {
                if (linktype == PDFLinkType.BookmarkGoToR)
                {
                    Main.AddDoc_Link(info.cou_id, info.path, info.pageIndex, info.title);
                }
                else if (IsPdfLink(linktype, info))
                {
                    if (isOpenNewWindow)
                    {
                        CommonApi.OpenPDFNewWindow(info.path, info.pageIndex);
                    }
                    else
                    {
                        switch (ECTDSettings.configParam.openDocInWhichTab)
                        {
                            case global::eCTDViewer4.DBBusiness.OpenDocInWhichTab.sameTab:
                                if (isMorePDF)
                                {
                                    Main.AddDoc_Link(info.cou_id, info.path, info.pageIndex, info.title);
                                }
                                else
                                {
                                    // A single same-tab open runs on a background thread that
                                    // immediately marshals back to the control through Invoke in
                                    // Th_OpenSameTab.
                                    System.Threading.Thread th = new System.Threading.Thread(Th_OpenSameTab);
                                    th.IsBackground = true;
                                    th.Start(info);
                                }
                                break;
                            case global::eCTDViewer4.DBBusiness.OpenDocInWhichTab.newTab:
                                Main.AddDoc_Link(info.cou_id, info.path, info.pageIndex, info.title);
                                break;
                            case global::eCTDViewer4.DBBusiness.OpenDocInWhichTab.newWindows:
                                CommonApi.OpenPDFNewWindow(info.path, info.pageIndex);
                                break;
                            case global::eCTDViewer4.DBBusiness.OpenDocInWhichTab.PDFReader:
                                CommonApi.OpenFile(info.path);
                                break;
                        }
                    }
                }
                else if (linktype == PDFLinkType.Launch)
                {
                    CommonApi.OpenFile(info.path);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open pdf link error", ex.ToString());
            }
        }
        /// <summary>
        /// The delegate, including the 100 ms pause, runs on the control's UI thread. It turns the
        /// orphan marker (title equal to path) into AlertOrphan plus a file-name title, and then
        /// adds the entry to history.
        /// </summary>
        private void Th_OpenSameTab(object obj)
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    System.Threading.Thread.Sleep(100);

                    PdfOpenInfo info = (PdfOpenInfo)obj;
                    if (info != null)
                    {
                        if (info.title == info.path)
                        {
                            info.AlertOrphan = true;
                            info.title = System.IO.Path.GetFileName(info.path);
                        }
                        this.AddHistory(info);
                    }
                }));
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open same tab  error", ex.ToString());
            }
        }
        /// <summary>
        /// Back is enabled whenever the cursor is not 0. Forward is enabled when the cursor is not
        /// on the last entry and the last history update was not an add. History is enabled when
        /// any entry exists. For example, three entries with cursor 1 enable all three. The live
        /// list is returned, not a copy.
        /// </summary>
        public PDFBtnList GetBtnList()
        {
            PDFBtnList info = new PDFBtnList();
            try
            {
                info.showBack = this.indexHistory != 0;

                if (!this.isAddAction)
                {
                    info.showForward = !(this.indexHistory == (this.historyList.Count - 1));
                }

                info.showHistory = this.historyList.Count > 0;

                info.historyList = this.historyList;

                info.currentHistoryIndex = this.indexHistory;
            }
            catch { }

            return info;
        }
        /// <summary>
        /// This matches ShowHistoryInfo, which does nothing with fewer than two entries.
        /// </summary>
        public bool GetShowHistoryBtnItems()
        {
            return this.historyList.Count > 1;
        }
        #endregion
        public void ClosePDF()
        {
            try
            {
                axFoxitPDFSDK.CloseFile();
            }
            catch { }
        }

        #region ----History ----
        /// <summary>
        /// The cursor never goes below 0, so Back at the first entry does nothing.
        /// </summary>
        public void SetBack()
        {
            if (this.indexHistory > 0)
            {
                this.indexHistory--;

                this.ShowHistoryInfo();
            }
        }
        /// <summary>
        /// No upper bound is checked here. ShowHistoryInfo loads nothing when the cursor is at or
        /// past the end of the list.
        /// </summary>
        public void SetForward()
        {
            indexHistory++;

            this.ShowHistoryInfo();
        }
        /// <summary>
        /// Any index is accepted. Values at or past Count load nothing in ShowHistoryInfo.
        /// </summary>
        public void SetHistoryIndex(int index)
        {
            indexHistory = index;

            this.ShowHistoryInfo();
        }

        private void ShowHistoryInfo()
        {
            this.ShowHistoryInfo(false);
        }
        private int GetCurPage()
        {
            return axFoxitPDFSDK.CurPage;//在获取当前地址前先获取一次页码，否则会获取的为上次打开的页码
        }
        /// <summary>
        /// Control errors are swallowed, leaving the ref values as the caller passed them.
        /// </summary>
        public void GetScrollLocation(ref int scrollX, ref int scrollY)
        {
            try
            {
                axFoxitPDFSDK.GetScrollLocation(ref  scrollX, ref  scrollY);
            }
            catch
            { }
        }
        /// <summary>
        /// Works only with at least two entries. It saves the open document's page and scroll into
        /// its own entry, loads the entry at the cursor, restores its position and refreshes the
        /// tab's document info and status. Exceptions are logged.
        /// </summary>
        private void ShowHistoryInfo(bool isAdd)
        {
            try
            {
                if (this.historyList.Count > 1)
                {
                    isAddAction = isAdd;

                    // The save must happen before ClosePDF, because afterwards FilePath and
                    // CurPage no longer describe the previous document. Thanks to it, returning to
                    // an entry restores where the user left it.
                    PdfOpenInfo hitem = this.historyList.Find(t => t.path == this.axFoxitPDFSDK.FilePath);
                    if (hitem != null)
                    {
                        #region 设置当前页面位置
                        hitem.pageIndex = this.axFoxitPDFSDK.CurPage;
                        this.GetScrollLocation(ref hitem.scrollX, ref hitem.scrollY);
                        #endregion
                    }

                    if (this.historyList.Count > this.indexHistory)
                    {
                        PdfOpenInfo openInfo = this.historyList[this.indexHistory];

                        this.ClosePDF();//关闭前一个文件

                        axFoxitPDFSDK.OpenFile(openInfo.path, string.Empty);

                        this.GoToPageAndScroll(openInfo.pageIndex, openInfo.scrollX, openInfo.scrollY);

                        if (this.tabPage != null)
                        {
                            // The tab's Tag is read as INFO_ShowDoc and updated in place. The
                            // status icon is reset to -1 unless the context of use is under
                            // lifecycle.
                            INFO_ShowDoc disc_showDoc = (INFO_ShowDoc)TreeViewApi.GetObjByType(this.tabPage.Tag, typeof(INFO_ShowDoc));

                            disc_showDoc.fullPath = System.IO.Path.GetFullPath(openInfo.path);

                            disc_showDoc.size = CommonApi.GetFileSize(disc_showDoc.fullPath);
                            disc_showDoc.title = openInfo.title;
                            disc_showDoc.AlertOrphan = openInfo.AlertOrphan;

                            string ext = CommonApi.GetExtensionToLower(openInfo.path);//获取文件后缀名
                            disc_showDoc.fileImageIndex = TreeViewApi.GetImageIndexByFileExtension(ext);

                            INFO_contextOfUse usage = ECTDInfo.GetCouById(openInfo.cou_id);
                            disc_showDoc.stateImageIndex = -1;
                            if (usage != null)
                            {
                                INFO_document d = TreeViewApi.GetCouDocument(usage);
                                if (d != null)
                                {
                                    disc_showDoc.reference = d.GetRelativePath;
                                }
                                if (usage.isLifeCycle)
                                {
                                    disc_showDoc.status = usage.lifecycleStatus;
                                    disc_showDoc.stateImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(usage.lifecycleStatus, usage.lifecycleOperation);
                                }
                            }

                            this.tabPage.Tag = disc_showDoc;
                            this.tabPage.Text = openInfo.title;
 
                            Main.ShowDocToolMsgCommon(openInfo.title, openInfo.cou_id, openInfo.AlertOrphan, openInfo.path);
                            Main.UpdateDocumentBtnText(this.tabPage.Name, openInfo.cou_id, openInfo.title, openInfo.AlertOrphan);


                        }   

                        //在另外打开新的文件的时候，清除之前的历史记录                                         
                        if (ECTDSettings.configParam.openDocInWhichTab != OpenDocInWhichTab.sameTab)
                        {
                            // Outside same-tab mode, history collapses to the entry just shown
                            // with cursor 0, which disables Back and Forward.
                            this.historyList.Clear();

                            this.indexHistory = 0;
                            this.historyList.Add(openInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "pdf view show open history error", ex.ToString());
            }
        }
        #endregion

        #region ----Links ----
        /// <summary>
        /// GetPDFLinks refills this list and passes it to the PDFLinks dialog.
        /// </summary>
        List<eCTDViewer4.DBControls.PDFLinkInfo> PDFLinkInfo_s = new List<eCTDViewer4.DBControls.PDFLinkInfo>();
        /// <summary>
        /// Walks every page and link index, keeping the links for which GetHyperLinkInfo succeeds.
        /// showLinkIndex numbers the kept links from 1 across pages; for example, two links on page
        /// 0 and one on page 2 get 1, 2 and 3. The dialog receives the cou id of the history entry
        /// at a nonzero cursor, otherwise the tab name, or an empty id in standalone mode.
        /// </summary>
        public void GetPDFLinks()
        {
            try
            {
                this.PDFLinkInfo_s.Clear();

                int nPageCnt = axFoxitPDFSDK.PageCount;
                if (nPageCnt > 0)
                {
                    int id = 1;
                    for (short i = 0; i < nPageCnt; i++)
                    {
                        short nLinkCnt = axFoxitPDFSDK.CountHyperLinks(i);
                        if (nLinkCnt > 0)
                        {
                            for (short j = 0; j < nLinkCnt; j++)
                            {
                                eCTDViewer4.DBControls.PDFLinkInfo info = new eCTDViewer4.DBControls.PDFLinkInfo();

                                if (axFoxitPDFSDK.GetHyperLinkInfo(i, j, ref info.linktype, ref info.linkdata, ref info.dest))
                                {
                                    info.pageIndex = i;
                                    info.linkIndex = j;
                                    info.showLinkIndex = id;

                                    this.PDFLinkInfo_s.Add(info);

                                    id++;
                                }
                            }
                        }
                    }
                }

                if (this.PDFLinkInfo_s.Count > 0)
                {
                    string cou_id = string.Empty;
                    if (this.tabPage != null)
                    {
                        if (this.indexHistory > 0 && this.historyList.Count > this.indexHistory)
                        {
                            cou_id = this.historyList[this.indexHistory].cou_id;
                        }
                        else
                        {
                            cou_id = this.tabPage.Name;
                        }
                    }

                    eCTDViewer4.DBForms.PDFLinks frmLinks = new eCTDViewer4.DBForms.PDFLinks(this.PDFLinkInfo_s, cou_id, this);
                    frmLinks.ShowDialog();
                }
                else
                {
                    string mss = ECTDLanguages.GetShowInfo("str.no.hyperlink.in.pdf");
                    DialogResult dr = CommonApi.ShowMessage(mss, MBIcon.Question);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get pdf links error", ex.ToString());
            }
        }
        /// <summary>
        /// Accepts only absolute http, https or mailto URIs. Relative or malformed text returns
        /// false.
        /// </summary>
        private static bool IsWebLink(string linkdata)
        {
            Uri uri;
            return Uri.TryCreate(linkdata, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto);
        }
        /// <summary>
        /// A null link is ignored. GoTo links jump within the document and URI links start the
        /// default handler only for web links. Both cases are cancelled, and anything else goes
        /// through NewOnHyperLink with a null sender. Errors are swallowed.
        /// </summary>
        public void OpenPdfLinks(AxFoxitPDFSDKProLib._DFoxitPDFSDKEvents_OnHyperLinkEvent goLink)
        {
            try
            {
                if (goLink != null)
                {
                    if (goLink.linktype == "GoTo")
                    {
                        axFoxitPDFSDK.GoToPageDest(goLink.dest);
                        goLink.cancel = true;
                    }
                    else if (goLink.linktype == "URI")
                    {
                        if (IsWebLink(goLink.linkdata))
                        {
                            System.Diagnostics.Process.Start(goLink.linkdata);
                        }
                        goLink.cancel = true;
                    }
                    else
                    {
                        NewOnHyperLink(null, goLink);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region ----Designer ----
        private System.Windows.Forms.ToolTip toolTip;
        private AxFoxitPDFSDKProLib.AxFoxitPDFSDK axFoxitPDFSDK;
        private System.Windows.Forms.Panel panel_pdf;
        private System.Windows.Forms.ContextMenuStrip cms_docList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and context menu, before the
        /// base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the PDF control inside a panel that fills the user control, restores the control's
        /// state from resources and attaches the Load handler that wires links and unlocks the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFView));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.axFoxitPDFSDK = new AxFoxitPDFSDKProLib.AxFoxitPDFSDK();
            this.cms_docList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel_pdf = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.axFoxitPDFSDK)).BeginInit();
            this.panel_pdf.SuspendLayout();
            this.SuspendLayout();
            // 
            // axFoxitPDFSDK
            // 
            this.axFoxitPDFSDK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axFoxitPDFSDK.Enabled = true;
            this.axFoxitPDFSDK.Location = new System.Drawing.Point(0, 0);
            this.axFoxitPDFSDK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.axFoxitPDFSDK.Name = "axFoxitPDFSDK";
            this.axFoxitPDFSDK.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFoxitPDFSDK.OcxState")));
            this.axFoxitPDFSDK.Size = new System.Drawing.Size(906, 680);
            this.axFoxitPDFSDK.TabIndex = 0;
            // 
            // cms_docList
            // 
            this.cms_docList.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cms_docList.Name = "cms_docList";
            this.cms_docList.Size = new System.Drawing.Size(61, 4);
            // 
            // panel_pdf
            // 
            this.panel_pdf.Controls.Add(this.axFoxitPDFSDK);
            this.panel_pdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pdf.Location = new System.Drawing.Point(0, 0);
            this.panel_pdf.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_pdf.Name = "panel_pdf";
            this.panel_pdf.Size = new System.Drawing.Size(906, 680);
            this.panel_pdf.TabIndex = 2;
            // 
            // PDFView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_pdf);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PDFView";
            this.Size = new System.Drawing.Size(906, 680);
            this.Load += new System.EventHandler(this.PDFView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axFoxitPDFSDK)).EndInit();
            this.panel_pdf.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    /// <summary>
    /// Describes one open request or history entry. PageIndex and the scroll fields are updated by
    /// ShowHistoryInfo when the user leaves the document. The scroll fields are fields, not
    /// properties, so they can be passed by ref.
    /// </summary>
    public class PdfOpenInfo 
    {
        public PdfOpenInfo()
        { }


        public string title;
        public string path;
        public string cou_id;
        public int pageIndex = 0;
        public int scrollX=0;
        public int scrollY = 0;
        public bool AlertOrphan = false;
    }
    /// <summary>
    /// Indices are zero-based, and the Get properties add 1 for display; for example, page 0 link 2
    /// shows as page 1 link 3.
    /// </summary>
    public class PDFLinkInfo
    {
        public PDFLinkInfo()
        { }


        #region ----Properties ----
        public string linktype;
        public string linkdata;
        public FoxitPDFSDKProLib.Link_Dest dest;
        public int pageIndex = 0;
        public int linkIndex = 0;
        public int showLinkIndex = 1;
        #endregion

        #region ----Show----
        public int GetPageNum
        {
            get
            {
                return this.pageIndex + 1;
            }
        }
        public int GetLinkNum
        {
            get
            {
                return this.linkIndex+1;
            }
        }
        #endregion
    }
    /// <summary>
    /// The first four values match the link type strings that the control's events report.
    /// BookmarkGoToR exists only inside this code, where NewOnDoGoToRAction uses it to force a new
    /// tab.
    /// </summary>
    public class PDFLinkType
    {
        #region --------所有连接类型 ----
        //所有链接类型
        public const string GoTo = "GoTo";          //跳转到文档中的某个位置
        public const string GoToR = "GoToR";        //跳转到某个位置
        public const string Launch = "Launch";    //打开文件
        public const string URI = "URI";          //锚文本链接

        //增加的类型
        public const string BookmarkGoToR = "BookmarkGoToR";          //书签链接
        #endregion
    }
}
