namespace eCTDViewer4.DBForms
{
    partial class Main
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.panel_Back = new System.Windows.Forms.Panel();
            this.splitter_main = new System.Windows.Forms.Splitter();
            this.pl_right = new System.Windows.Forms.Panel();
            this.pl_info = new System.Windows.Forms.Panel();
            this.tab_docVIew = new System.Windows.Forms.TabControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel_tools = new System.Windows.Forms.Panel();
            this.cms_document = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_doc_closeTab = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_closeOtherTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_closeAllTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_tool_appInfo = new System.Windows.Forms.Label();
            this.panel_docTitle = new System.Windows.Forms.Panel();
            this.lab_tool_docTitle = new System.Windows.Forms.Label();
            this.pic_remind = new System.Windows.Forms.PictureBox();
            this.cms_tools = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_tool_back = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_forward = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_history = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_locateTree = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_openNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_openPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_locate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_doc_cross = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_tool_setReview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_notReviewed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_attention = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_qcPass = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_tool_approved = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_tool_review = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_doc_copeLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_addPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_addBookmarks = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_set_bkTag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.set_bkTag_tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.set_bkTag_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_addBookMark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_doc_PDFLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_doc_PDFLink = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_CloseTab_all = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_CloseTab_other = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_CloseTab_this = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_closeTabs = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_doc_verifyChecksum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_doc_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.web_BrowserMain = new System.Windows.Forms.WebBrowser();
            this.cms_TitleList_search = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_title_export = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_title_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.csm_SearchResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_sr_open = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_sr_del = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_sr_delAll = new System.Windows.Forms.ToolStripMenuItem();
            this.stateImageList = new System.Windows.Forms.ImageList(this.components);
            this.cms_filter_bkTag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tss_filter_bkTag = new System.Windows.Forms.ToolStripSeparator();
            this.filter_bkTag_all = new System.Windows.Forms.ToolStripMenuItem();
            this.filter_bkTag_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NodeTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_changeView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_addSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_change = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_expandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_collapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_collapse = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_sectionOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_only = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_openDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_openWith = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_openNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_openDefaultPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_locate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_createShortcut = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_locate = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_toRegylatoryView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_mergeRepeatingSections = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_revision = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_update = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_crossF = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_viewRevisions = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_setReview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_notReviewed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_needAttention = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_qCPass = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_approved = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_review = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_copyLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_addPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_bookmark = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_raReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_raReportOne = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_studyReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_report = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_export = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_exportToCAndFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_exportToCOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_exportSection = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_export = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_subInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_verify = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_properties = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Filter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_administrative = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_quality = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_nonClinical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_clinical = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_promotionalMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_showAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_filterSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_NeeS_ctd = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS_m1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS_m2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS_m3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS_m4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NeeS_m5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_AppList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_open = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_openNewW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_addToF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_removeList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_createDesktopShortcutToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_local_app = new System.Windows.Forms.ToolStripMenuItem();
            this.otherImage = new System.Windows.Forms.ImageList(this.components);
            this.cms_status_filter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_status_notReviewed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_status_attention = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_status_pass = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_status_approved = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsl_remind = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsBtn_remind = new System.Windows.Forms.ToolStripDropDownButton();
            this.notifyIcon_msg = new System.Windows.Forms.NotifyIcon(this.components);
            this.cms_TitleList_app = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_title_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_title_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_mouse = new System.Windows.Forms.Timer(this.components);
            this.web_active = new System.Windows.Forms.WebBrowser();
            this.panel_main = new System.Windows.Forms.Panel();
            this.rTab_Settings = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel11 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Languages = new System.Windows.Forms.RibbonButton();
            this.rBtn_Display = new System.Windows.Forms.RibbonButton();
            this.rBtn_Bookmarks_Set = new System.Windows.Forms.RibbonButton();
            this.rBtn_Ordering = new System.Windows.Forms.RibbonButton();
            this.rBtn_PDF = new System.Windows.Forms.RibbonButton();
            this.rBtn_Log = new System.Windows.Forms.RibbonButton();
            this.rTab_Tools = new System.Windows.Forms.RibbonTab();
            this.rPanel_Tools = new System.Windows.Forms.RibbonPanel();
            this.rBtn_addSequence = new System.Windows.Forms.RibbonButton();
            this.rBtn_Export = new System.Windows.Forms.RibbonButton();
            this.rBtn_ExportTocAll = new System.Windows.Forms.RibbonButton();
            this.rBtn_ExportTocOnly = new System.Windows.Forms.RibbonButton();
            this.rBtn_Shortcut = new System.Windows.Forms.RibbonButton();
            this.rBtn_Extract = new System.Windows.Forms.RibbonButton();
            this.rBtn_CleanupCache = new System.Windows.Forms.RibbonButton();
            this.rBtn_PrintQueue = new System.Windows.Forms.RibbonButton();
            this.rTab_Report = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel7 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Studies = new System.Windows.Forms.RibbonButton();
            this.rBtn_reg = new System.Windows.Forms.RibbonButton();
            this.rBtn_Promo = new System.Windows.Forms.RibbonButton();
            this.rBtn_Chronology = new System.Windows.Forms.RibbonButton();
            this.rBtn_TrackingTable = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel8 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_SectionAttributes = new System.Windows.Forms.RibbonButton();
            this.rBtn_Cross = new System.Windows.Forms.RibbonButton();
            this.rBtn_Checksum = new System.Windows.Forms.RibbonButton();
            this.rTab_View = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Left = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
            this.rBtn_Current = new System.Windows.Forms.RibbonButton();
            this.rBtn_Cumulative = new System.Windows.Forms.RibbonButton();
            this.rPanel_Result = new System.Windows.Forms.RibbonPanel();
            this.rBtn_SearchResults = new System.Windows.Forms.RibbonButton();
            this.rBtn_Bookmark = new System.Windows.Forms.RibbonButton();
            this.ribbonPanel5 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Filters = new System.Windows.Forms.RibbonButton();
            this.rTab_File = new System.Windows.Forms.RibbonTab();
            this.rPanel_Open = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Open = new System.Windows.Forms.RibbonButton();
            this.rRtn_Home = new System.Windows.Forms.RibbonButton();
            this.rBtn_Exit = new System.Windows.Forms.RibbonButton();
            this.rPanel_NeeS = new System.Windows.Forms.RibbonPanel();
            this.rBtn_NeeS = new System.Windows.Forms.RibbonButton();
            this.ribbonBtn = new System.Windows.Forms.Ribbon();
            this.rTab_Help = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel12 = new System.Windows.Forms.RibbonPanel();
            this.rBtn_Activate = new System.Windows.Forms.RibbonButton();
            this.rBtn_Updates = new System.Windows.Forms.RibbonButton();
            this.rBtn_About = new System.Windows.Forms.RibbonButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ContentPanel = new LidorSystems.IntegralUI.ContentPanel();
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
            this.ribbonDescriptionMenuItem1 = new System.Windows.Forms.RibbonDescriptionMenuItem();
            this.btn_Help = new eCTDViewer4.DBControls.MyButton();
            this.btn_ExpandRibbon = new eCTDViewer4.DBControls.MyButton();
            this.btn_documents = new eCTDViewer4.DBControls.SplitButton();
            this.btn_tools = new eCTDViewer4.DBControls.SplitButton();
            this.pl_list = new eCTDViewer4.DBControls.DBPanel();
            this.pl_SRList = new eCTDViewer4.DBControls.DBPanel();
            this.pl_SRListBtn = new eCTDViewer4.DBControls.DBPanel();
            this.btn_close_SRList = new eCTDViewer4.DBControls.MyButton();
            this.btn_down_SRList = new eCTDViewer4.DBControls.MyButton();
            this.tc_SRList = new System.Windows.Forms.TabControl();
            this.tp_SearchResults = new System.Windows.Forms.TabPage();
            this.lab_noData = new System.Windows.Forms.Label();
            this.lv_SearchResult = new System.Windows.Forms.ListView();
            this.ch_im = new System.Windows.Forms.ColumnHeader();
            this.ch_Sequence = new System.Windows.Forms.ColumnHeader();
            this.ch_section = new System.Windows.Forms.ColumnHeader();
            this.ch_Title = new System.Windows.Forms.ColumnHeader();
            this.ch_LifecycleStatus = new System.Windows.Forms.ColumnHeader();
            this.ch_FilePath = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_ExportSR = new System.Windows.Forms.Button();
            this.btn_ClearAllResults = new System.Windows.Forms.Button();
            this.lab_search_msg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tp_Bookmarks = new System.Windows.Forms.TabPage();
            this.lab_noData_bm = new System.Windows.Forms.Label();
            this.lv_bookMarks = new System.Windows.Forms.ListView();
            this.ch_image_bk = new System.Windows.Forms.ColumnHeader();
            this.ch_seq_bk = new System.Windows.Forms.ColumnHeader();
            this.ch_section_bk = new System.Windows.Forms.ColumnHeader();
            this.ch_title_bk = new System.Windows.Forms.ColumnHeader();
            this.ch_lifecycle_bk = new System.Windows.Forms.ColumnHeader();
            this.ch_file_bk = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bkTagList_filter = new eCTDViewer4.DBControls.SplitButton();
            this.btn_ClearAllBK = new System.Windows.Forms.Button();
            this.pl_SRListTop = new System.Windows.Forms.Panel();
            this.lab_SRList = new System.Windows.Forms.Label();
            this.pl_SRListTop_btn = new System.Windows.Forms.Panel();
            this.btn_up_SRList = new eCTDViewer4.DBControls.MyButton();
            this.pl_left = new eCTDViewer4.DBControls.DBPanel();
            this.pl_View = new eCTDViewer4.DBControls.DBPanel();
            this.panel_treeview = new System.Windows.Forms.Panel();
            this.tab_view = new eCTDViewer4.DBControls.DBTabControl();
            this.tp_TOC = new System.Windows.Forms.TabPage();
            this.tv_TOC = new LidorSystems.IntegralUI.Lists.TreeView();
            this.tp_Regulatory = new System.Windows.Forms.TabPage();
            this.tv_Regulatory = new LidorSystems.IntegralUI.Lists.TreeView();
            this.tp_Sequences = new System.Windows.Forms.TabPage();
            this.tv_Sequence = new LidorSystems.IntegralUI.Lists.TreeView();
            this.panel_sequenceTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lab_go = new System.Windows.Forms.Label();
            this.cbb_sequence = new System.Windows.Forms.ComboBox();
            this.tp_Folder = new System.Windows.Forms.TabPage();
            this.tv_Folder = new LidorSystems.IntegralUI.Lists.TreeView();
            this.tp_Study = new System.Windows.Forms.TabPage();
            this.tab_studyView = new eCTDViewer4.DBControls.DBTabControl();
            this.tp_category = new System.Windows.Forms.TabPage();
            this.tv_Category = new LidorSystems.IntegralUI.Lists.TreeView();
            this.tp_outline = new System.Windows.Forms.TabPage();
            this.tv_Outline = new LidorSystems.IntegralUI.Lists.TreeView();
            this.flp_TOC = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_m1 = new eCTDViewer4.DBControls.MyButton();
            this.btn_m2 = new eCTDViewer4.DBControls.MyButton();
            this.btn_m3 = new eCTDViewer4.DBControls.MyButton();
            this.btn_m4 = new eCTDViewer4.DBControls.MyButton();
            this.btn_m5 = new eCTDViewer4.DBControls.MyButton();
            this.btn_ReChoose = new eCTDViewer4.DBControls.MyButton();
            this.lab_s = new System.Windows.Forms.Label();
            this.btn_filter_revision = new eCTDViewer4.DBControls.MyButton();
            this.btn_filter_bookmarks = new eCTDViewer4.DBControls.SplitButton();
            this.btn_Filter = new eCTDViewer4.DBControls.SplitButton();
            this.btn_filter_status = new System.Windows.Forms.Button();
            this.pl_top = new System.Windows.Forms.Panel();
            this.fl_tools = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_RefreshApp = new eCTDViewer4.DBControls.MyButton();
            this.btn_Search = new eCTDViewer4.DBControls.MyButton();
            this.lab_Cumulative = new System.Windows.Forms.Label();
            this.btn_viewType = new eCTDViewer4.DBControls.MyButton();
            this.btn_NeeS = new eCTDViewer4.DBControls.SplitButton();
            this.btn_fixed = new eCTDViewer4.DBControls.MyButton();
            this.lab_title = new System.Windows.Forms.Label();
            this.pl_title = new eCTDViewer4.DBControls.DBPanel();
            this.btn_fold_show = new eCTDViewer4.DBControls.MyButton();
            this.lab_left = new System.Windows.Forms.Label();
            this.panel_Back.SuspendLayout();
            this.pl_right.SuspendLayout();
            this.pl_info.SuspendLayout();
            this.panel_tools.SuspendLayout();
            this.cms_document.SuspendLayout();
            this.panel_docTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_remind)).BeginInit();
            this.cms_tools.SuspendLayout();
            this.cms_set_bkTag.SuspendLayout();
            this.cms_TitleList_search.SuspendLayout();
            this.csm_SearchResult.SuspendLayout();
            this.cms_filter_bkTag.SuspendLayout();
            this.cms_NodeTitle.SuspendLayout();
            this.cms_Filter.SuspendLayout();
            this.cms_NeeS.SuspendLayout();
            this.cms_AppList.SuspendLayout();
            this.cms_status_filter.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.cms_TitleList_app.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.pl_list.SuspendLayout();
            this.pl_SRList.SuspendLayout();
            this.pl_SRListBtn.SuspendLayout();
            this.tc_SRList.SuspendLayout();
            this.tp_SearchResults.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tp_Bookmarks.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pl_SRListTop.SuspendLayout();
            this.pl_SRListTop_btn.SuspendLayout();
            this.pl_left.SuspendLayout();
            this.pl_View.SuspendLayout();
            this.panel_treeview.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tp_TOC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_TOC)).BeginInit();
            this.tp_Regulatory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Regulatory)).BeginInit();
            this.tp_Sequences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Sequence)).BeginInit();
            this.panel_sequenceTop.SuspendLayout();
            this.tp_Folder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Folder)).BeginInit();
            this.tp_Study.SuspendLayout();
            this.tab_studyView.SuspendLayout();
            this.tp_category.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Category)).BeginInit();
            this.tp_outline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv_Outline)).BeginInit();
            this.flp_TOC.SuspendLayout();
            this.pl_top.SuspendLayout();
            this.fl_tools.SuspendLayout();
            this.pl_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Back
            // 
            this.panel_Back.BackColor = System.Drawing.Color.White;
            this.panel_Back.Controls.Add(this.splitter_main);
            this.panel_Back.Controls.Add(this.pl_right);
            this.panel_Back.Controls.Add(this.pl_left);
            this.panel_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Back.Location = new System.Drawing.Point(0, 0);
            this.panel_Back.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(984, 603);
            this.panel_Back.TabIndex = 38;
            // 
            // splitter_main
            // 
            this.splitter_main.BackColor = System.Drawing.SystemColors.Control;
            this.splitter_main.Location = new System.Drawing.Point(450, 0);
            this.splitter_main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitter_main.MinSize = 500;
            this.splitter_main.Name = "splitter_main";
            this.splitter_main.Size = new System.Drawing.Size(4, 603);
            this.splitter_main.TabIndex = 5;
            this.splitter_main.TabStop = false;
            this.splitter_main.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splitter_main_SplitterMoving);
            this.splitter_main.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_main_SplitterMoved);
            // 
            // pl_right
            // 
            this.pl_right.Controls.Add(this.pl_info);
            this.pl_right.Controls.Add(this.pl_list);
            this.pl_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_right.Location = new System.Drawing.Point(450, 0);
            this.pl_right.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pl_right.Name = "pl_right";
            this.pl_right.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pl_right.Size = new System.Drawing.Size(534, 603);
            this.pl_right.TabIndex = 0;
            // 
            // pl_info
            // 
            this.pl_info.BackColor = System.Drawing.Color.White;
            this.pl_info.Controls.Add(this.tab_docVIew);
            this.pl_info.Controls.Add(this.panel_tools);
            this.pl_info.Controls.Add(this.web_BrowserMain);
            this.pl_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_info.Location = new System.Drawing.Point(1, 0);
            this.pl_info.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pl_info.Name = "pl_info";
            this.pl_info.Size = new System.Drawing.Size(533, 401);
            this.pl_info.TabIndex = 2;
            this.pl_info.SizeChanged += new System.EventHandler(this.pl_info_SizeChanged);
            // 
            // tab_docVIew
            // 
            this.tab_docVIew.AllowDrop = true;
            this.tab_docVIew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_docVIew.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab_docVIew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tab_docVIew.ImageList = this.imageList;
            this.tab_docVIew.ItemSize = new System.Drawing.Size(280, 22);
            this.tab_docVIew.Location = new System.Drawing.Point(0, 44);
            this.tab_docVIew.Name = "tab_docVIew";
            this.tab_docVIew.SelectedIndex = 0;
            this.tab_docVIew.Size = new System.Drawing.Size(533, 357);
            this.tab_docVIew.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tab_docVIew.TabIndex = 15;
            this.tab_docVIew.Visible = false;
            this.tab_docVIew.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tab_docVIew_DrawItem);
            this.tab_docVIew.SelectedIndexChanged += new System.EventHandler(this.tab_docVIew_SelectedIndexChanged);
            this.tab_docVIew.VisibleChanged += new System.EventHandler(this.tab_docVIew_VisibleChanged);
            this.tab_docVIew.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tab_docVIew_ControlRemoved);
            this.tab_docVIew.DragDrop += new System.Windows.Forms.DragEventHandler(this.tab_docVIew_DragDrop);
            this.tab_docVIew.DragOver += new System.Windows.Forms.DragEventHandler(this.tab_docVIew_DragOver);
            this.tab_docVIew.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tab_docVIew_MouseDoubleClick);
            this.tab_docVIew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tab_docVIew_MouseDown);
            this.tab_docVIew.MouseLeave += new System.EventHandler(this.tab_docVIew_MouseLeave);
            this.tab_docVIew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tab_docVIew_MouseMove);
            this.tab_docVIew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tab_docVIew_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "replace.png");
            this.imageList.Images.SetKeyName(1, "replaced.png");
            this.imageList.Images.SetKeyName(2, "delete.png");
            this.imageList.Images.SetKeyName(3, "deleted.png");
            this.imageList.Images.SetKeyName(4, "appended02.png");
            this.imageList.Images.SetKeyName(5, "appended01.png");
            this.imageList.Images.SetKeyName(6, "PDF.png");
            this.imageList.Images.SetKeyName(7, "xml.png");
            this.imageList.Images.SetKeyName(8, "word.png");
            this.imageList.Images.SetKeyName(9, "folder.png");
            this.imageList.Images.SetKeyName(10, "folder_o.png");
            this.imageList.Images.SetKeyName(11, "chapters_c.png");
            this.imageList.Images.SetKeyName(12, "chapters_o.png");
            this.imageList.Images.SetKeyName(13, "view_c.png");
            this.imageList.Images.SetKeyName(14, "view_o.png");
            this.imageList.Images.SetKeyName(15, "USA.png");
            this.imageList.Images.SetKeyName(16, "metadata.png");
            this.imageList.Images.SetKeyName(17, "group_c.png");
            this.imageList.Images.SetKeyName(18, "group_o.png");
            this.imageList.Images.SetKeyName(19, "EU.png");
            this.imageList.Images.SetKeyName(20, "file.png");
            this.imageList.Images.SetKeyName(21, "study.png");
            this.imageList.Images.SetKeyName(22, "study_non.png");
            this.imageList.Images.SetKeyName(23, "leaf.png");
            this.imageList.Images.SetKeyName(24, "bkFile.png");
            this.imageList.Images.SetKeyName(25, "excel.png");
            this.imageList.Images.SetKeyName(26, "html.png");
            this.imageList.Images.SetKeyName(27, "pic.png");
            this.imageList.Images.SetKeyName(28, "txt.png");
            this.imageList.Images.SetKeyName(29, "ZIP.png");
            this.imageList.Images.SetKeyName(30, "del.png");
            this.imageList.Images.SetKeyName(31, "ok.png");
            this.imageList.Images.SetKeyName(32, "checknum.png");
            this.imageList.Images.SetKeyName(33, "checksum_fail.png");
            this.imageList.Images.SetKeyName(34, "jp.png");
            this.imageList.Images.SetKeyName(35, "qcPass.png");
            this.imageList.Images.SetKeyName(36, "needAttention.png");
            this.imageList.Images.SetKeyName(37, "approved.png");
            this.imageList.Images.SetKeyName(38, "history.png");
            this.imageList.Images.SetKeyName(39, "error.png");
            this.imageList.Images.SetKeyName(40, "XPT.png");
            this.imageList.Images.SetKeyName(41, "raView.png");
            this.imageList.Images.SetKeyName(42, "bookmark_1.png");
            this.imageList.Images.SetKeyName(43, "bookmark_2.png");
            this.imageList.Images.SetKeyName(44, "bookmark_3.png");
            this.imageList.Images.SetKeyName(45, "bookmark_4.png");
            this.imageList.Images.SetKeyName(46, "bookmark_5.png");
            this.imageList.Images.SetKeyName(47, "region_ch.png");
            this.imageList.Images.SetKeyName(48, "region-ca.png");
            this.imageList.Images.SetKeyName(49, "region-au.png");
            this.imageList.Images.SetKeyName(50, "region-cn.png");
            this.imageList.Images.SetKeyName(51, "region-eaeu.png");
            this.imageList.Images.SetKeyName(52, "region-GCC.png");
            this.imageList.Images.SetKeyName(53, "region-jo.png");
            this.imageList.Images.SetKeyName(54, "region-kr.png");
            this.imageList.Images.SetKeyName(55, "region-th.png");
            this.imageList.Images.SetKeyName(56, "region-tw.png");
            this.imageList.Images.SetKeyName(57, "region-ua.png");
            this.imageList.Images.SetKeyName(58, "region-za.png");
            this.imageList.Images.SetKeyName(59, "region-wa.png");
            this.imageList.Images.SetKeyName(60, "region-who.png");
            this.imageList.Images.SetKeyName(61, "region-sg.png");
            this.imageList.Images.SetKeyName(62, "region-tn.png");
            this.imageList.Images.SetKeyName(63, "region-tn.png");
            this.imageList.Images.SetKeyName(64, "region-ba.png");
            // 
            // panel_tools
            // 
            this.panel_tools.BackColor = System.Drawing.SystemColors.Control;
            this.panel_tools.Controls.Add(this.btn_documents);
            this.panel_tools.Controls.Add(this.lab_tool_appInfo);
            this.panel_tools.Controls.Add(this.panel_docTitle);
            this.panel_tools.Controls.Add(this.btn_tools);
            this.panel_tools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tools.Location = new System.Drawing.Point(0, 0);
            this.panel_tools.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.Size = new System.Drawing.Size(533, 44);
            this.panel_tools.TabIndex = 44;
            this.panel_tools.Visible = false;
            // 
            // cms_document
            // 
            this.cms_document.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_doc_closeTab,
            this.tsm_doc_closeOtherTabs,
            this.tsm_doc_closeAllTabs,
            this.toolStripSeparator6});
            this.cms_document.Name = "cms_document";
            this.cms_document.Size = new System.Drawing.Size(178, 76);
            this.cms_document.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_document_Closed);
            // 
            // tsm_doc_closeTab
            // 
            this.tsm_doc_closeTab.Image = global::eCTDViewer4.Properties.Resources.closeThis;
            this.tsm_doc_closeTab.Name = "tsm_doc_closeTab";
            this.tsm_doc_closeTab.Size = new System.Drawing.Size(177, 22);
            this.tsm_doc_closeTab.Tag = "CloseThisTab1";
            this.tsm_doc_closeTab.Text = "Close Tab";
            this.tsm_doc_closeTab.Click += new System.EventHandler(this.tsm_doc_closeTab_Click);
            // 
            // tsm_doc_closeOtherTabs
            // 
            this.tsm_doc_closeOtherTabs.Name = "tsm_doc_closeOtherTabs";
            this.tsm_doc_closeOtherTabs.Size = new System.Drawing.Size(177, 22);
            this.tsm_doc_closeOtherTabs.Tag = "Closeothertabs1";
            this.tsm_doc_closeOtherTabs.Text = "Close Other Tabs";
            this.tsm_doc_closeOtherTabs.Click += new System.EventHandler(this.tsm_doc_closeOtherTabs_Click);
            // 
            // tsm_doc_closeAllTabs
            // 
            this.tsm_doc_closeAllTabs.Name = "tsm_doc_closeAllTabs";
            this.tsm_doc_closeAllTabs.Size = new System.Drawing.Size(177, 22);
            this.tsm_doc_closeAllTabs.Tag = "CloseAllTabs1";
            this.tsm_doc_closeAllTabs.Text = "Close All Tabs";
            this.tsm_doc_closeAllTabs.Click += new System.EventHandler(this.tsm_doc_closeAllTabs_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(174, 6);
            // 
            // lab_tool_appInfo
            // 
            this.lab_tool_appInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_tool_appInfo.AutoEllipsis = true;
            this.lab_tool_appInfo.BackColor = System.Drawing.Color.Transparent;
            this.lab_tool_appInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab_tool_appInfo.Location = new System.Drawing.Point(68, 5);
            this.lab_tool_appInfo.Name = "lab_tool_appInfo";
            this.lab_tool_appInfo.Size = new System.Drawing.Size(388, 17);
            this.lab_tool_appInfo.TabIndex = 44;
            this.lab_tool_appInfo.Text = "            ";
            this.lab_tool_appInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_docTitle
            // 
            this.panel_docTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_docTitle.BackColor = System.Drawing.Color.Transparent;
            this.panel_docTitle.Controls.Add(this.lab_tool_docTitle);
            this.panel_docTitle.Controls.Add(this.pic_remind);
            this.panel_docTitle.Location = new System.Drawing.Point(68, 22);
            this.panel_docTitle.Name = "panel_docTitle";
            this.panel_docTitle.Size = new System.Drawing.Size(388, 18);
            this.panel_docTitle.TabIndex = 45;
            // 
            // lab_tool_docTitle
            // 
            this.lab_tool_docTitle.AutoEllipsis = true;
            this.lab_tool_docTitle.BackColor = System.Drawing.Color.Transparent;
            this.lab_tool_docTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_tool_docTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_tool_docTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_tool_docTitle.Location = new System.Drawing.Point(16, 0);
            this.lab_tool_docTitle.Margin = new System.Windows.Forms.Padding(1);
            this.lab_tool_docTitle.Name = "lab_tool_docTitle";
            this.lab_tool_docTitle.Size = new System.Drawing.Size(372, 18);
            this.lab_tool_docTitle.TabIndex = 45;
            this.lab_tool_docTitle.Text = "        ";
            this.lab_tool_docTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_remind
            // 
            this.pic_remind.BackgroundImage = global::eCTDViewer4.Properties.Resources.remind_y;
            this.pic_remind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_remind.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_remind.Location = new System.Drawing.Point(0, 0);
            this.pic_remind.Margin = new System.Windows.Forms.Padding(1);
            this.pic_remind.Name = "pic_remind";
            this.pic_remind.Size = new System.Drawing.Size(16, 18);
            this.pic_remind.TabIndex = 0;
            this.pic_remind.TabStop = false;
            // 
            // cms_tools
            // 
            this.cms_tools.BackColor = System.Drawing.Color.White;
            this.cms_tools.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_tool_back,
            this.tsm_tool_forward,
            this.tsm_tool_history,
            this.tsm_locateTree,
            this.tsm_doc_openNew,
            this.tsm_doc_openPDF,
            this.tsm_doc_locate,
            this.toolStripSeparator1,
            this.tsm_doc_cross,
            this.toolStripSeparator5,
            this.tsm_tool_setReview,
            this.tss_tool_review,
            this.tsm_doc_copeLink,
            this.tsm_doc_addPrint,
            this.tsm_doc_addBookmarks,
            this.toolStripSeparator2,
            this.tsm_doc_PDFLink,
            this.tss_doc_PDFLink,
            this.tsm_CloseTab_all,
            this.tsm_CloseTab_other,
            this.tsm_CloseTab_this,
            this.tss_closeTabs,
            this.tsm_doc_verifyChecksum,
            this.tsm_doc_properties});
            this.cms_tools.Name = "cms_tools";
            this.cms_tools.Size = new System.Drawing.Size(243, 508);
            this.cms_tools.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_tools_Closed);
            this.cms_tools.Opening += new System.ComponentModel.CancelEventHandler(this.cms_tools_Opening);
            // 
            // tsm_tool_back
            // 
            this.tsm_tool_back.Image = global::eCTDViewer4.Properties.Resources.back1;
            this.tsm_tool_back.Name = "tsm_tool_back";
            this.tsm_tool_back.Size = new System.Drawing.Size(242, 26);
            this.tsm_tool_back.Tag = "str.back";
            this.tsm_tool_back.Text = "Back";
            this.tsm_tool_back.Click += new System.EventHandler(this.tsm_tool_back_Click);
            // 
            // tsm_tool_forward
            // 
            this.tsm_tool_forward.Image = global::eCTDViewer4.Properties.Resources.forward;
            this.tsm_tool_forward.Name = "tsm_tool_forward";
            this.tsm_tool_forward.Size = new System.Drawing.Size(242, 26);
            this.tsm_tool_forward.Tag = "str.forward";
            this.tsm_tool_forward.Text = "Forward";
            this.tsm_tool_forward.Click += new System.EventHandler(this.tsm_tool_forward_Click);
            // 
            // tsm_tool_history
            // 
            this.tsm_tool_history.Image = global::eCTDViewer4.Properties.Resources.history_new;
            this.tsm_tool_history.Name = "tsm_tool_history";
            this.tsm_tool_history.Size = new System.Drawing.Size(242, 26);
            this.tsm_tool_history.Tag = "btnOpenHistory";
            this.tsm_tool_history.Text = "History";
            // 
            // tsm_locateTree
            // 
            this.tsm_locateTree.Name = "tsm_locateTree";
            this.tsm_locateTree.Size = new System.Drawing.Size(242, 26);
            this.tsm_locateTree.Tag = "LocateinNavigationPane1";
            this.tsm_locateTree.Text = "Locate in Navigation Pane";
            this.tsm_locateTree.Click += new System.EventHandler(this.tsm_locateTree_Click);
            // 
            // tsm_doc_openNew
            // 
            this.tsm_doc_openNew.Name = "tsm_doc_openNew";
            this.tsm_doc_openNew.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_openNew.Tag = "OpeninNewWindow1";
            this.tsm_doc_openNew.Text = "Open in New Window";
            this.tsm_doc_openNew.Click += new System.EventHandler(this.tsm_doc_openNew_Click);
            // 
            // tsm_doc_openPDF
            // 
            this.tsm_doc_openPDF.Name = "tsm_doc_openPDF";
            this.tsm_doc_openPDF.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_openPDF.Tag = "mniOpenInDefaultPDFReader5";
            this.tsm_doc_openPDF.Text = "Open in default PDF Reader";
            this.tsm_doc_openPDF.Click += new System.EventHandler(this.tsm_doc_openPDF_Click);
            // 
            // tsm_doc_locate
            // 
            this.tsm_doc_locate.Image = global::eCTDViewer4.Properties.Resources.locate;
            this.tsm_doc_locate.Name = "tsm_doc_locate";
            this.tsm_doc_locate.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_locate.Tag = "mniLocateInWindowsExplore1";
            this.tsm_doc_locate.Text = "Locate in Windows Explorer";
            this.tsm_doc_locate.Click += new System.EventHandler(this.tsm_doc_locate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_doc_cross
            // 
            this.tsm_doc_cross.Image = global::eCTDViewer4.Properties.Resources.cross;
            this.tsm_doc_cross.Name = "tsm_doc_cross";
            this.tsm_doc_cross.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_cross.Tag = "btnReferenceList";
            this.tsm_doc_cross.Text = "View Cross-references";
            this.tsm_doc_cross.Click += new System.EventHandler(this.tsm_doc_cross_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_tool_setReview
            // 
            this.tsm_tool_setReview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_tool_notReviewed,
            this.tsm_tool_attention,
            this.tsm_tool_qcPass,
            this.tsm_tool_approved});
            this.tsm_tool_setReview.Image = global::eCTDViewer4.Properties.Resources.status_filter;
            this.tsm_tool_setReview.Name = "tsm_tool_setReview";
            this.tsm_tool_setReview.Size = new System.Drawing.Size(242, 26);
            this.tsm_tool_setReview.Tag = "miSetReviewStatus";
            this.tsm_tool_setReview.Text = "Set Review Status";
            // 
            // tsm_tool_notReviewed
            // 
            this.tsm_tool_notReviewed.Name = "tsm_tool_notReviewed";
            this.tsm_tool_notReviewed.Size = new System.Drawing.Size(164, 22);
            this.tsm_tool_notReviewed.Text = "Not Reviewed";
            this.tsm_tool_notReviewed.Click += new System.EventHandler(this.tsm_tool_notReviewed_Click);
            // 
            // tsm_tool_attention
            // 
            this.tsm_tool_attention.Image = global::eCTDViewer4.Properties.Resources.needAttention;
            this.tsm_tool_attention.Name = "tsm_tool_attention";
            this.tsm_tool_attention.Size = new System.Drawing.Size(164, 22);
            this.tsm_tool_attention.Text = "Need Attention";
            this.tsm_tool_attention.Click += new System.EventHandler(this.tsm_tool_attention_Click);
            // 
            // tsm_tool_qcPass
            // 
            this.tsm_tool_qcPass.Image = global::eCTDViewer4.Properties.Resources.qcPass;
            this.tsm_tool_qcPass.Name = "tsm_tool_qcPass";
            this.tsm_tool_qcPass.Size = new System.Drawing.Size(164, 22);
            this.tsm_tool_qcPass.Text = "Q.C. Pass";
            this.tsm_tool_qcPass.Click += new System.EventHandler(this.tsm_tool_qcPass_Click);
            // 
            // tsm_tool_approved
            // 
            this.tsm_tool_approved.Image = global::eCTDViewer4.Properties.Resources.approved;
            this.tsm_tool_approved.Name = "tsm_tool_approved";
            this.tsm_tool_approved.Size = new System.Drawing.Size(164, 22);
            this.tsm_tool_approved.Text = "Approved";
            this.tsm_tool_approved.Click += new System.EventHandler(this.tsm_tool_approved_Click);
            // 
            // tss_tool_review
            // 
            this.tss_tool_review.Name = "tss_tool_review";
            this.tss_tool_review.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_doc_copeLink
            // 
            this.tsm_doc_copeLink.Image = ((System.Drawing.Image)(resources.GetObject("tsm_doc_copeLink.Image")));
            this.tsm_doc_copeLink.Name = "tsm_doc_copeLink";
            this.tsm_doc_copeLink.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_copeLink.Tag = "miCopyLinkTab";
            this.tsm_doc_copeLink.Text = "Copy Link";
            this.tsm_doc_copeLink.Click += new System.EventHandler(this.tsm_doc_copeLink_Click);
            // 
            // tsm_doc_addPrint
            // 
            this.tsm_doc_addPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsm_doc_addPrint.Image")));
            this.tsm_doc_addPrint.Name = "tsm_doc_addPrint";
            this.tsm_doc_addPrint.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_addPrint.Tag = "AddtoPrintJob1";
            this.tsm_doc_addPrint.Text = "Add To Print Queue";
            this.tsm_doc_addPrint.Click += new System.EventHandler(this.tsm_doc_addPrint_Click);
            // 
            // tsm_doc_addBookmarks
            // 
            this.tsm_doc_addBookmarks.DropDown = this.cms_set_bkTag;
            this.tsm_doc_addBookmarks.Image = global::eCTDViewer4.Properties.Resources.bookmarks;
            this.tsm_doc_addBookmarks.Name = "tsm_doc_addBookmarks";
            this.tsm_doc_addBookmarks.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_addBookmarks.Tag = "AddToOfflineWorkspace2";
            this.tsm_doc_addBookmarks.Text = "Add To Bookmarks";
            // 
            // cms_set_bkTag
            // 
            this.cms_set_bkTag.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_set_bkTag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set_bkTag_tss1,
            this.set_bkTag_setting});
            this.cms_set_bkTag.Name = "cms_set_bkTag";
            this.cms_set_bkTag.OwnerItem = this.tsm_doc_addBookmarks;
            this.cms_set_bkTag.Size = new System.Drawing.Size(197, 32);
            // 
            // set_bkTag_tss1
            // 
            this.set_bkTag_tss1.Name = "set_bkTag_tss1";
            this.set_bkTag_tss1.Size = new System.Drawing.Size(193, 6);
            this.set_bkTag_tss1.Visible = false;
            // 
            // set_bkTag_setting
            // 
            this.set_bkTag_setting.Name = "set_bkTag_setting";
            this.set_bkTag_setting.Size = new System.Drawing.Size(196, 22);
            this.set_bkTag_setting.Tag = "btnBookmarkSetting";
            this.set_bkTag_setting.Text = "Bookmarks Setting...";
            this.set_bkTag_setting.Visible = false;
            this.set_bkTag_setting.Click += new System.EventHandler(this.set_bkTag_setting_Click);
            // 
            // tsm_addBookMark
            // 
            this.tsm_addBookMark.DropDown = this.cms_set_bkTag;
            this.tsm_addBookMark.Image = global::eCTDViewer4.Properties.Resources.addBK;
            this.tsm_addBookMark.Name = "tsm_addBookMark";
            this.tsm_addBookMark.Size = new System.Drawing.Size(242, 26);
            this.tsm_addBookMark.Tag = "AddToOfflineWorkspace2";
            this.tsm_addBookMark.Text = "Add To Bookmarks";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_doc_PDFLink
            // 
            this.tsm_doc_PDFLink.Image = global::eCTDViewer4.Properties.Resources.pdfLinks;
            this.tsm_doc_PDFLink.Name = "tsm_doc_PDFLink";
            this.tsm_doc_PDFLink.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_PDFLink.Tag = "PDFLinks1";
            this.tsm_doc_PDFLink.Text = "PDF Links...";
            this.tsm_doc_PDFLink.Click += new System.EventHandler(this.tsm_doc_PDFLink_Click);
            // 
            // tss_doc_PDFLink
            // 
            this.tss_doc_PDFLink.Name = "tss_doc_PDFLink";
            this.tss_doc_PDFLink.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_CloseTab_all
            // 
            this.tsm_CloseTab_all.Name = "tsm_CloseTab_all";
            this.tsm_CloseTab_all.Size = new System.Drawing.Size(242, 26);
            this.tsm_CloseTab_all.Tag = "CloseAllTabs1";
            this.tsm_CloseTab_all.Text = "Close All Tabs";
            this.tsm_CloseTab_all.Click += new System.EventHandler(this.tsm_doc_closeAllTabs_Click);
            // 
            // tsm_CloseTab_other
            // 
            this.tsm_CloseTab_other.Name = "tsm_CloseTab_other";
            this.tsm_CloseTab_other.Size = new System.Drawing.Size(242, 26);
            this.tsm_CloseTab_other.Tag = "Closeothertabs1";
            this.tsm_CloseTab_other.Text = "Close Other Tabs";
            this.tsm_CloseTab_other.Click += new System.EventHandler(this.tsm_doc_closeOtherTabs_Click);
            // 
            // tsm_CloseTab_this
            // 
            this.tsm_CloseTab_this.Image = global::eCTDViewer4.Properties.Resources.closeThis;
            this.tsm_CloseTab_this.Name = "tsm_CloseTab_this";
            this.tsm_CloseTab_this.Size = new System.Drawing.Size(242, 26);
            this.tsm_CloseTab_this.Tag = "CloseThisTab1";
            this.tsm_CloseTab_this.Text = "Close tab";
            this.tsm_CloseTab_this.Click += new System.EventHandler(this.tsm_doc_closeTab_Click);
            // 
            // tss_closeTabs
            // 
            this.tss_closeTabs.Name = "tss_closeTabs";
            this.tss_closeTabs.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_doc_verifyChecksum
            // 
            this.tsm_doc_verifyChecksum.Name = "tsm_doc_verifyChecksum";
            this.tsm_doc_verifyChecksum.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_verifyChecksum.Tag = "MenuItem6";
            this.tsm_doc_verifyChecksum.Text = "Verify Checksum...";
            this.tsm_doc_verifyChecksum.Click += new System.EventHandler(this.tsm_doc_verifyChecksum_Click);
            // 
            // tsm_doc_properties
            // 
            this.tsm_doc_properties.Image = global::eCTDViewer4.Properties.Resources.properties;
            this.tsm_doc_properties.Name = "tsm_doc_properties";
            this.tsm_doc_properties.Size = new System.Drawing.Size(242, 26);
            this.tsm_doc_properties.Tag = "MenuItem15";
            this.tsm_doc_properties.Text = "Properties";
            this.tsm_doc_properties.Click += new System.EventHandler(this.tsm_doc_properties_Click);
            // 
            // web_BrowserMain
            // 
            this.web_BrowserMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web_BrowserMain.Location = new System.Drawing.Point(0, 0);
            this.web_BrowserMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.web_BrowserMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_BrowserMain.Name = "web_BrowserMain";
            this.web_BrowserMain.Size = new System.Drawing.Size(533, 401);
            this.web_BrowserMain.TabIndex = 0;
            this.web_BrowserMain.Tag = "WebBrowserMain";
            // 
            // cms_TitleList_search
            // 
            this.cms_TitleList_search.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_TitleList_search.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_title_export,
            this.tsm_title_clear});
            this.cms_TitleList_search.Name = "cms_TitleList_search";
            this.cms_TitleList_search.Size = new System.Drawing.Size(119, 56);
            this.cms_TitleList_search.Tag = "";
            this.cms_TitleList_search.Opening += new System.ComponentModel.CancelEventHandler(this.cms_TitleList_search_Opening);
            // 
            // tsm_title_export
            // 
            this.tsm_title_export.Image = global::eCTDViewer4.Properties.Resources.export;
            this.tsm_title_export.Name = "tsm_title_export";
            this.tsm_title_export.Size = new System.Drawing.Size(118, 26);
            this.tsm_title_export.Tag = "sbtnExportSR";
            this.tsm_title_export.Text = "Export";
            this.tsm_title_export.Click += new System.EventHandler(this.tsm_title_export_Click);
            // 
            // tsm_title_clear
            // 
            this.tsm_title_clear.Image = global::eCTDViewer4.Properties.Resources.btn_clear;
            this.tsm_title_clear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsm_title_clear.Name = "tsm_title_clear";
            this.tsm_title_clear.Size = new System.Drawing.Size(118, 26);
            this.tsm_title_clear.Tag = "sbtnClearAllResults";
            this.tsm_title_clear.Text = "Clear";
            this.tsm_title_clear.Click += new System.EventHandler(this.tsm_title_clear_Click);
            // 
            // csm_SearchResult
            // 
            this.csm_SearchResult.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.csm_SearchResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_sr_open,
            this.tsm_sr_del,
            this.tsm_sr_delAll});
            this.csm_SearchResult.Name = "cms_Filter";
            this.csm_SearchResult.Size = new System.Drawing.Size(146, 82);
            this.csm_SearchResult.Opening += new System.ComponentModel.CancelEventHandler(this.csm_SearchResult_Opening);
            // 
            // tsm_sr_open
            // 
            this.tsm_sr_open.Image = ((System.Drawing.Image)(resources.GetObject("tsm_sr_open.Image")));
            this.tsm_sr_open.Name = "tsm_sr_open";
            this.tsm_sr_open.Size = new System.Drawing.Size(145, 26);
            this.tsm_sr_open.Tag = "mniOpenSR";
            this.tsm_sr_open.Text = "Open";
            this.tsm_sr_open.Click += new System.EventHandler(this.tsm_sr_open_Click);
            // 
            // tsm_sr_del
            // 
            this.tsm_sr_del.Image = ((System.Drawing.Image)(resources.GetObject("tsm_sr_del.Image")));
            this.tsm_sr_del.Name = "tsm_sr_del";
            this.tsm_sr_del.Size = new System.Drawing.Size(145, 26);
            this.tsm_sr_del.Tag = "mniRemoveSR";
            this.tsm_sr_del.Text = "&Remove";
            this.tsm_sr_del.Click += new System.EventHandler(this.tsm_sr_del_Click);
            // 
            // tsm_sr_delAll
            // 
            this.tsm_sr_delAll.Name = "tsm_sr_delAll";
            this.tsm_sr_delAll.Size = new System.Drawing.Size(145, 26);
            this.tsm_sr_delAll.Tag = "mniRemoveAllSR";
            this.tsm_sr_delAll.Text = "Remove &All";
            this.tsm_sr_delAll.Click += new System.EventHandler(this.tsm_sr_delAll_Click);
            // 
            // stateImageList
            // 
            this.stateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImageList.ImageStream")));
            this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.stateImageList.Images.SetKeyName(0, "replace.png");
            this.stateImageList.Images.SetKeyName(1, "replaced.png");
            this.stateImageList.Images.SetKeyName(2, "delete.png");
            this.stateImageList.Images.SetKeyName(3, "deleted.png");
            this.stateImageList.Images.SetKeyName(4, "appended02.png");
            this.stateImageList.Images.SetKeyName(5, "appended01.png");
            // 
            // cms_filter_bkTag
            // 
            this.cms_filter_bkTag.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_filter_bkTag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tss_filter_bkTag,
            this.filter_bkTag_all,
            this.filter_bkTag_setting});
            this.cms_filter_bkTag.Name = "cms_filter_bkTag";
            this.cms_filter_bkTag.Size = new System.Drawing.Size(197, 54);
            this.cms_filter_bkTag.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_filter_bkTag_Closed);
            this.cms_filter_bkTag.Opening += new System.ComponentModel.CancelEventHandler(this.cms_filter_bkTag_Opening);
            // 
            // tss_filter_bkTag
            // 
            this.tss_filter_bkTag.Name = "tss_filter_bkTag";
            this.tss_filter_bkTag.Size = new System.Drawing.Size(193, 6);
            // 
            // filter_bkTag_all
            // 
            this.filter_bkTag_all.CheckOnClick = true;
            this.filter_bkTag_all.Name = "filter_bkTag_all";
            this.filter_bkTag_all.Size = new System.Drawing.Size(196, 22);
            this.filter_bkTag_all.Tag = "btnShowAllTags";
            this.filter_bkTag_all.Text = "All Bookmarks";
            this.filter_bkTag_all.Click += new System.EventHandler(this.filter_bkTag_all_Click);
            // 
            // filter_bkTag_setting
            // 
            this.filter_bkTag_setting.Name = "filter_bkTag_setting";
            this.filter_bkTag_setting.Size = new System.Drawing.Size(196, 22);
            this.filter_bkTag_setting.Tag = "btnBookmarkSetting";
            this.filter_bkTag_setting.Text = "Bookmarks Setting...";
            this.filter_bkTag_setting.Click += new System.EventHandler(this.tsm_bkTag_setting_Click);
            // 
            // cms_NodeTitle
            // 
            this.cms_NodeTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cms_NodeTitle.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_NodeTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_changeView,
            this.tsm_addSequence,
            this.tss_change,
            this.tsm_expandAll,
            this.tsm_collapseAll,
            this.tss_collapse,
            this.tsm_sectionOnly,
            this.tss_only,
            this.tsm_openDocument,
            this.tsm_openWith,
            this.tsm_openNew,
            this.tsm_openDefaultPDF,
            this.tsm_locate,
            this.tsm_createShortcut,
            this.tss_locate,
            this.tsm_toRegylatoryView,
            this.tsm_mergeRepeatingSections,
            this.tsm_revision,
            this.tsm_update,
            this.tsm_crossF,
            this.tss_viewRevisions,
            this.tsm_setReview,
            this.tss_review,
            this.tsm_copyLink,
            this.tsm_copy,
            this.tsm_addPrint,
            this.tsm_addBookMark,
            this.tss_bookmark,
            this.tsm_raReport,
            this.tsm_raReportOne,
            this.tsm_studyReport,
            this.tss_report,
            this.tsm_export,
            this.tsm_exportSection,
            this.tss_export,
            this.tsm_subInfo,
            this.tsm_verify,
            this.tsm_properties});
            this.cms_NodeTitle.Name = "cms_NodeTitle";
            this.cms_NodeTitle.Size = new System.Drawing.Size(243, 812);
            this.cms_NodeTitle.Opening += new System.ComponentModel.CancelEventHandler(this.cms_NodeTitle_Opening);
            // 
            // tsm_changeView
            // 
            this.tsm_changeView.Image = global::eCTDViewer4.Properties.Resources.current_show;
            this.tsm_changeView.Name = "tsm_changeView";
            this.tsm_changeView.Size = new System.Drawing.Size(242, 26);
            this.tsm_changeView.Tag = "msg.mainunit.mi.to.cumulative.view";
            this.tsm_changeView.Text = "Switch to Cumulative View";
            this.tsm_changeView.Click += new System.EventHandler(this.tsm_changeView_Click);
            // 
            // tsm_addSequence
            // 
            this.tsm_addSequence.Enabled = false;
            this.tsm_addSequence.Image = global::eCTDViewer4.Properties.Resources.add1;
            this.tsm_addSequence.Name = "tsm_addSequence";
            this.tsm_addSequence.Size = new System.Drawing.Size(242, 26);
            this.tsm_addSequence.Tag = "AddInprogressSequence1";
            this.tsm_addSequence.Text = "Add In-progress Sequence";
            this.tsm_addSequence.Click += new System.EventHandler(this.tsm_addSequence_Click);
            // 
            // tss_change
            // 
            this.tss_change.Name = "tss_change";
            this.tss_change.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_expandAll
            // 
            this.tsm_expandAll.Image = global::eCTDViewer4.Properties.Resources.expandAll;
            this.tsm_expandAll.Name = "tsm_expandAll";
            this.tsm_expandAll.Size = new System.Drawing.Size(242, 26);
            this.tsm_expandAll.Tag = "miAVExpandAll";
            this.tsm_expandAll.Text = "Expand All";
            this.tsm_expandAll.Click += new System.EventHandler(this.tsm_expandAll_Click);
            // 
            // tsm_collapseAll
            // 
            this.tsm_collapseAll.Image = global::eCTDViewer4.Properties.Resources.collapseAll;
            this.tsm_collapseAll.Name = "tsm_collapseAll";
            this.tsm_collapseAll.Size = new System.Drawing.Size(242, 26);
            this.tsm_collapseAll.Tag = "miAVCollapseAll";
            this.tsm_collapseAll.Text = "Collapse All";
            this.tsm_collapseAll.Click += new System.EventHandler(this.tsm_CollapseAll_Click);
            // 
            // tss_collapse
            // 
            this.tss_collapse.Name = "tss_collapse";
            this.tss_collapse.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_sectionOnly
            // 
            this.tsm_sectionOnly.Name = "tsm_sectionOnly";
            this.tsm_sectionOnly.Size = new System.Drawing.Size(242, 26);
            this.tsm_sectionOnly.Tag = "str.view.this.section.only";
            this.tsm_sectionOnly.Text = "View this section only";
            this.tsm_sectionOnly.Click += new System.EventHandler(this.tsm_sectionOnly_Click);
            // 
            // tss_only
            // 
            this.tss_only.Name = "tss_only";
            this.tss_only.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_openDocument
            // 
            this.tsm_openDocument.Image = global::eCTDViewer4.Properties.Resources.openDoc;
            this.tsm_openDocument.Name = "tsm_openDocument";
            this.tsm_openDocument.Size = new System.Drawing.Size(242, 26);
            this.tsm_openDocument.Tag = "miCVOpenFile";
            this.tsm_openDocument.Text = "Open";
            this.tsm_openDocument.Click += new System.EventHandler(this.tsm_openDocument_Click);
            // 
            // tsm_openWith
            // 
            this.tsm_openWith.Name = "tsm_openWith";
            this.tsm_openWith.Size = new System.Drawing.Size(242, 26);
            this.tsm_openWith.Tag = "miFVOpenWith";
            this.tsm_openWith.Text = "Open &with";
            this.tsm_openWith.Click += new System.EventHandler(this.tsm_openWith_Click);
            // 
            // tsm_openNew
            // 
            this.tsm_openNew.Name = "tsm_openNew";
            this.tsm_openNew.Size = new System.Drawing.Size(242, 26);
            this.tsm_openNew.Tag = "OpeninNewWindow1";
            this.tsm_openNew.Text = "Open in New Window";
            this.tsm_openNew.Click += new System.EventHandler(this.tsm_openNew_Click);
            // 
            // tsm_openDefaultPDF
            // 
            this.tsm_openDefaultPDF.Name = "tsm_openDefaultPDF";
            this.tsm_openDefaultPDF.Size = new System.Drawing.Size(242, 26);
            this.tsm_openDefaultPDF.Tag = "mniOpenInDefaultPDFReader5";
            this.tsm_openDefaultPDF.Text = "Open in default PDF Reader";
            this.tsm_openDefaultPDF.Click += new System.EventHandler(this.tsm_openDefault_Click);
            // 
            // tsm_locate
            // 
            this.tsm_locate.Image = global::eCTDViewer4.Properties.Resources.locate;
            this.tsm_locate.Name = "tsm_locate";
            this.tsm_locate.Size = new System.Drawing.Size(242, 26);
            this.tsm_locate.Tag = "mniLocateInWindowsExplore1";
            this.tsm_locate.Text = "Locate in Windows Explorer";
            this.tsm_locate.Click += new System.EventHandler(this.tsm_locate_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}
