/*
 * Main window of the submission viewer: it runs licence activation, loads configuration and user
 * settings, and then sets up the start page, the left tree views and the ribbon. Construction goes
 * through CreateMain, which registers the tree control licence, builds the controls, then calls
 * InitConfig and ShowInitForm. A single static mainForm reference lets the static helpers
 * ChangeLanguage, ChangeCrossReference and RefreshSort reach the live form's controls. Language
 * changes are pushed back onto the UI thread and refresh the ribbon, tool tips, start page,
 * metadata text, search results, bookmarks and cross-reference labels together. Most steps catch
 * and log their own exceptions, so a failure part way leaves the window partly initialised rather
 * than closing it.
 */
using AxFoxitPDFSDKProLib;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using eCTDViewer4.HomePage;
using LidorSystems.IntegralUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using static eCTDViewer4.DBCommon.CommonApi;
using static eCTDViewer4.DBCommon.DBLog;


namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        /// <summary>
        /// Stays false until Main_Shown runs, so it marks whether the window has been displayed at
        /// least once.
        /// </summary>
        bool isShown = false;
        public HomePage.Home homePage = null;
        /// <summary>
        /// Set first thing in CreateMain; every static member of this class reads the form's
        /// controls through it, so it points at the most recently constructed Main.
        /// </summary>
        public static Main mainForm;
        int raViewIndex = 1, folderViewIndex = 3, studyViewIndex = 4, categoryViewIndex = 0, outLineViewIndex = 1;
        // All page size
        public double[] scale_s_lv_Viewinghistory;
        public double[] scale_s_lv_Favorites;
        public double[] scale_s_lv_SearchResult;
        public double[] scale_s_lv_lv_bookMarks;

        public RevisionHistory lifecycleForm = null;
        CrossReferences crossForm = null;
        VerifyResult checksumForm = null;

        /// <summary>
        /// Passed to the tree view control's static License call in SetTreeViewLicense before any
        /// tree view is built.
        /// </summary>
        const string treeViewLicense = "YOUR-TREEVIEW-LICENSE-KEY";

        /// <summary>
        /// Replaces minLeftWidth in ShowInitForm when the program runs in Riviewer mode, widening
        /// the left panel and the splitter's minimum to 490 pixels.
        /// </summary>
        const int minLeftWidth_Riviewer = 490;
        const int tabPageMaxWidth = 240;
        /// <summary>
        /// Narrowest width of the left panel and the splitter's minimum; it starts at the panel's
        /// designed width and ShowInitForm raises it to minLeftWidth_Riviewer in Riviewer mode.
        /// </summary>
        static int minLeftWidth = 450;
        /// <summary>
        /// Height of pl_list when the search-result list is shown in full (RightViewShow).
        /// </summary>
        const int oneList_Height = 250;
        /// <summary>
        /// Set once SetReminBtn has switched the reminder icon to red; LogList clears it again.
        /// </summary>
        public static bool isShowReamin = false;

        /// <summary>
        /// ChangeLanguage retranslates the bookmark list only while this is true; when it is false
        /// the bookmark text is left as it was.
        /// </summary>
        public bool show_SRList = false;  //Whether the search result list is displayed
        bool min_SRList = false;
        /// <summary>
        /// Loaded from the saved configuration in ShowInitForm, so the folded or unfolded left
        /// panel survives restarts.
        /// </summary>
        public bool isLeftFold = false;

        Size leftViewSize = new Size(minLeftWidth, 0);
        NavigationPane nPane = new NavigationPane();

        string TabPagesName = "";
        public string setBkTagOpenName = "";

        /// <summary>
        /// The tree that is currently active; ShowInitForm points it at tv_TOC, so the
        /// table-of-contents tree is the default.
        /// </summary>
        LidorSystems.IntegralUI.Lists.TreeView tv_select;
        ChangeToolTip ctt;
        const int showLoadingListNum = 1000;  //When the list is greater than 1000, display the loading dialog box

        System.Windows.Forms.ListView selectSR = new System.Windows.Forms.ListView();

        int ribbonMinimizedHeight = 26;
        SelectReviewStatus srsForm;

        /// <summary>
        /// Component container and control fields, which InitializeComponent sets up; CreateMain
        /// calls it after the licence step and before any configuration is applied, so none of
        /// these exist before then.
        /// </summary>
        private IContainer components = null;
        private Panel panel_Back;
        /// <summary>
        /// Passed with the form to ECTDLanguages.UpdateDisplay so tool tip texts are translated
        /// along with the controls.
        /// </summary>
        public ToolTip toolTipMsg;
        private DBPanel pl_left;
        private Splitter splitter_main;
        private DBPanel pl_View;
        private Panel pl_top;
        private Label lab_title;
        private DBPanel pl_title;
        private Label lab_left;
        private Panel pl_right;
        private DBPanel pl_SRList;
        private TabControl tc_SRList;
        private TabPage tp_SearchResults;
        private TabPage tp_Bookmarks;
        private Panel pl_SRListTop;
        private Label lab_SRList;
        private Panel pl_SRListTop_btn;
        private MyButton btn_up_SRList;
        private Panel panel3;
        private System.Windows.Forms.ListView lv_SearchResult;
        private System.Windows.Forms.ColumnHeader ch_im;
        private System.Windows.Forms.ColumnHeader ch_Sequence;
        private System.Windows.Forms.ColumnHeader ch_Title;
        private System.Windows.Forms.ColumnHeader ch_FilePath;
        private System.Windows.Forms.ColumnHeader ch_LifecycleStatus;
        private Panel panel5;
        private System.Windows.Forms.ListView lv_bookMarks;
        private System.Windows.Forms.ColumnHeader ch_image_bk;
        private System.Windows.Forms.ColumnHeader ch_seq_bk;
        private System.Windows.Forms.ColumnHeader ch_title_bk;
        private System.Windows.Forms.ColumnHeader ch_file_bk;
        private System.Windows.Forms.ColumnHeader ch_lifecycle_bk;
        private Panel panel6;
        private DBPanel pl_list;
        private Panel pl_info;
        /// <summary>
        /// Shows the startup page; ShowInitForm turns off its context menu and drag-and-drop, and
        /// ChangeLanguage navigates it again so the page reloads in the new language.
        /// </summary>
        private WebBrowser web_BrowserMain;
        private ContextMenuStrip cms_tools;
        private ToolStripMenuItem tsm_doc_openNew;
        private ToolStripMenuItem tsm_doc_openPDF;
        private ToolStripMenuItem tsm_doc_locate;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsm_doc_copeLink;
        private ToolStripMenuItem tsm_doc_addPrint;
        private ToolStripMenuItem tsm_doc_addBookmarks;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsm_doc_PDFLink;
        private ToolStripMenuItem tsm_doc_verifyChecksum;
        private ToolStripSeparator tss_doc_PDFLink;
        private ToolStripSeparator tss_closeTabs;
        private ToolStripMenuItem tsm_doc_properties;
        private StatusStrip statusStrip;
        private ContextMenuStrip cms_Filter;
        private ToolStripMenuItem tsm_administrative;
        private ToolStripMenuItem tsm_quality;
        private ToolStripMenuItem tsm_nonClinical;
        private ToolStripMenuItem tsm_clinical;
        private ToolStripMenuItem tsm_promotionalMaterials;
        private ToolStripMenuItem tsm_showAll;
        private ToolStripMenuItem tsm_filterSettings;
        private ContextMenuStrip cms_NodeTitle;
        private ToolStripMenuItem tsm_openDocument;
        private ToolStripMenuItem tsm_openNew;
        private ToolStripMenuItem tsm_openDefaultPDF;
        private ToolStripMenuItem tsm_locate;
        private ToolStripSeparator tss_locate;
        private ToolStripMenuItem tsm_copyLink;
        private ToolStripMenuItem tsm_addPrint;
        private ToolStripMenuItem tsm_addBookMark;
        private ToolStripSeparator tss_bookmark;
        private ToolStripMenuItem tsm_verify;
        private ToolStripSeparator tss_collapse;
        private ToolStripMenuItem tsm_properties;
        private ToolStripMenuItem tsm_expandAll;
        private ToolStripMenuItem tsm_collapseAll;
        private ToolStripMenuItem tsm_mergeRepeatingSections;
        private ToolStripSeparator tss_viewRevisions;
        private ToolStripMenuItem tsm_revision;
        private ImageList otherImage;
        private ContextMenuStrip cms_AppList;
        private ToolStripMenuItem tsm_open;
        private ToolStripMenuItem tsm_openNewW;
        private ToolStripMenuItem tsm_addToF;
        private ToolStripMenuItem tsm_removeList;
        private ContextMenuStrip csm_SearchResult;
        private ToolStripMenuItem tsm_sr_open;
        private ToolStripMenuItem tsm_sr_del;
        private ToolStripMenuItem tsm_sr_delAll;
        private Button btn_ClearAllResults;
        private Button btn_ExportSR;
        private Button btn_ClearAllBK;
        private DBPanel pl_SRListBtn;
        private MyButton btn_close_SRList;
        private MyButton btn_down_SRList;
        private ToolStripMenuItem tsm_toRegylatoryView;
        private ToolStripMenuItem tsm_crossF;
        private ToolStripMenuItem tsm_openWith;
        private ToolStripMenuItem tsm_subInfo;
        private ToolStripMenuItem tsm_export;
        private ToolStripMenuItem tsm_exportToCOnly;
        private ToolStripMenuItem tsm_exportToCAndFile;
        private ToolStripMenuItem tsm_exportSection;
        private SplitButton btn_tools;
        private Panel panel_tools;
        private Label lab_tool_docTitle;
        private Label lab_tool_appInfo;
        private ToolStripMenuItem tsm_doc_cross;
        private ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ColumnHeader ch_section;
        private System.Windows.Forms.ColumnHeader ch_section_bk;
        private NotifyIcon notifyIcon_msg;
        private ToolStripMenuItem tsm_sectionOnly;
        private ToolStripSeparator tss_only;
        private ToolStripDropDownButton tsBtn_remind;
        private ContextMenuStrip cms_TitleList_search;
        /// <summary>
        /// ChangeLanguage only retranslates this label when it already has text, so an empty
        /// reminder stays empty after a language switch.
        /// </summary>
        private ToolStripStatusLabel tsl_remind;
        private ToolStripMenuItem tsm_title_export;
        private ToolStripMenuItem tsm_title_clear;
        private ContextMenuStrip cms_TitleList_app;
        private ToolStripMenuItem tsm_title_refresh;
        private ToolStripMenuItem tsm_title_remove;
        private ToolStripMenuItem tsm_copy;
        private PictureBox pic_remind;
        public ImageList imageList;
        private ToolStripMenuItem tsm_createDesktopShortcutToolStrip;
        private MyButton btn_fold_show;
        private MyButton btn_fixed;
        private System.Windows.Forms.Timer timer_mouse;
        private FlowLayoutPanel flp_TOC;
        private MyButton btn_m1;
        private MyButton btn_m2;
        private MyButton btn_m3;
        private MyButton btn_m4;
        private MyButton btn_m5;
        private MyButton btn_ReChoose;
        private SplitButton btn_Filter;
        private DBTabControl tab_view;
        private TabPage tp_TOC;
        private TabPage tp_Sequences;
        private ComboBox cbb_sequence;
        private Label lab_go;
        private TabPage tp_Regulatory;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Regulatory;
        /// <summary>
        /// This page gets its StudySearch control only in Main_Shown, so it stays empty until the
        /// form has been shown.
        /// </summary>
        private TabPage tp_Study;
        private DBTabControl tab_studyView;
        private TabPage tp_category;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Category;
        private TabPage tp_outline;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Outline;
        private Panel panel_treeview;
        private LidorSystems.IntegralUI.Lists.TreeView tv_Sequence;
        private FlowLayoutPanel panel_sequenceTop;
        private Panel panel_docTitle;
        private Label lab_search_msg;
        public ImageList stateImageList;
        private ToolStripSeparator tss_review;
        private ToolStripMenuItem tsm_setReview;
        private ToolStripMenuItem tsm_notReviewed;
        private ToolStripMenuItem tsm_needAttention;
        private ToolStripMenuItem tsm_qCPass;
        private ToolStripMenuItem tsm_status_pass;
        private ToolStripMenuItem tsm_status_attention;
        private ToolStripMenuItem tsm_status_approved;
        private ContextMenuStrip cms_status_filter;
        private ToolStripMenuItem tsm_status_notReviewed;
        private ToolStripMenuItem tsm_approved;
        private ToolStripMenuItem tsm_tool_setReview;
        private ToolStripMenuItem tsm_tool_notReviewed;
        private ToolStripMenuItem tsm_tool_attention;
        private ToolStripMenuItem tsm_tool_qcPass;
        private ToolStripMenuItem tsm_tool_approved;
        private ToolStripSeparator tss_tool_review;
        private Button btn_filter_status;
        private ToolStripMenuItem tsm_tool_back;
        private ToolStripMenuItem tsm_tool_forward;
        private ToolStripMenuItem tsm_tool_history;
        private ToolStripMenuItem tsm_changeView;
        private ToolStripSeparator tss_change;
        private ToolStripMenuItem tsm_studyReport;
        private ToolStripMenuItem tsm_raReport;
        private ToolStripMenuItem tsm_createShortcut;
        private ToolStripMenuItem tsm_locateTree;
        /// <summary>
        /// Filled to the whole form and brought to the front with the activation page when the
        /// licence is still invalid after activation, covering the rest of the UI.
        /// </summary>
        private WebBrowser web_active;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsm_local_app;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem tsm_update;
        private Label lab_s;
        private MyButton btn_filter_revision;
        /// <summary>
        /// Together with tv_Sequence, tv_Regulatory, tv_Outline and tv_Category, this is one of the
        /// five trees that RefreshSort sorts and ChangeCrossReference relabels.
        /// </summary>
        protected LidorSystems.IntegralUI.Lists.TreeView tv_TOC;
        private ContextMenuStrip cms_filter_bkTag;
        private ToolStripSeparator tss_filter_bkTag;
        private ToolStripMenuItem filter_bkTag_all;
        private ToolStripMenuItem filter_bkTag_setting;
        private ContextMenuStrip cms_set_bkTag;
        private ToolStripSeparator set_bkTag_tss1;
        private ToolStripMenuItem set_bkTag_setting;
        private SplitButton bkTagList_filter;
        private SplitButton btn_filter_bookmarks;
        private ToolStripMenuItem tsm_raReportOne;
        private ToolStripSeparator tss_report;
        private ToolStripSeparator tss_export;
        private ToolStripMenuItem tsm_addSequence;
        private Panel panel_main;
        private RibbonTab rTab_Settings;
        private RibbonTab rTab_Tools;
        private RibbonTab rTab_Report;
        private RibbonTab rTab_View;
        private RibbonTab rTab_File;
        /// <summary>
        /// Its captions are translated separately through ECTDLanguages.UpdateRibbonDisplay,
        /// because the general UpdateDisplay pass is given the form and tool tip only.
        /// </summary>
        private Ribbon ribbonBtn;
        private RibbonTab rTab_Help;
        private RibbonPanel rPanel_Open;
        private RibbonButton rBtn_Open;
        private RibbonButton rBtn_Bookmark;
        private RibbonPanel ribbonPanel11;
        private RibbonPanel rPanel_Tools;
        private RibbonPanel ribbonPanel7;
        private RibbonPanel ribbonPanel8;
        private RibbonPanel ribbonPanel5;
        private RibbonPanel ribbonPanel12;
        private RibbonButton rBtn_Current;
        private RibbonButton rBtn_Cumulative;
        private RibbonButton rBtn_PrintQueue;
        private RibbonButton rBtn_Filters;
        private RibbonButton ribbonButton1;
        private RibbonButton ribbonButton2;
        private RibbonPanel ribbonPanel3;
        private RibbonButton rBtn_Export;
        private RibbonButton rBtn_Shortcut;
        private RibbonButton rBtn_Extract;
        private RibbonButton rBtn_CleanupCache;
        private RibbonButton rBtn_Studies;
        private RibbonButton rBtn_reg;
        private RibbonButton rBtn_SectionAttributes;
        private RibbonButton rBtn_Cross;
        private RibbonButton rBtn_Checksum;
        private RibbonButton rBtn_Languages;
        private RibbonButton rBtn_Display;
        private RibbonButton rBtn_Bookmarks_Set;
        private RibbonButton rBtn_Ordering;
        private RibbonButton rBtn_PDF;
        private RibbonButton rBtn_Log;
        private RibbonButton rBtn_ExportTocAll;
        private RibbonButton rBtn_ExportTocOnly;
        private RibbonButton rBtn_Updates;
        private RibbonButton rBtn_Activate;
        private RibbonButton rBtn_About;
        private TabControl tab_docVIew;
        private RibbonButton rBtn_Promo;
        private RibbonButton rBtn_Chronology;
        private RibbonButton rBtn_TrackingTable;
        private MyButton btn_ExpandRibbon;
        private RibbonPanel rPanel_Result;
        private RibbonButton rBtn_SearchResults;
        private RibbonButton rBtn_Left;
        private RibbonSeparator ribbonSeparator1;
        private RibbonPanel rPanel_NeeS;
        private RibbonDescriptionMenuItem ribbonDescriptionMenuItem1;
        private ContextMenuStrip cms_document;
        private ToolStripSeparator toolStripSeparator6;
        private RibbonButton rBtn_NeeS;
        private ContextMenuStrip cms_NeeS;
        private ToolStripMenuItem cms_NeeS_ctd;
        private ToolStripMenuItem cms_NeeS_m1;
        private ToolStripMenuItem cms_NeeS_m2;
        private ToolStripMenuItem cms_NeeS_m3;
        private ToolStripMenuItem cms_NeeS_m4;
        private ToolStripMenuItem cms_NeeS_m5;
        private TabPage tp_Folder;
        /// <summary>
        /// The folder tree is not in the tree lists used by RefreshSort or ChangeCrossReference, so
        /// it is neither sorted nor relabelled by them.
        /// </summary>
        protected LidorSystems.IntegralUI.Lists.TreeView tv_Folder;
        private SplitButton btn_documents;
        private ToolStripMenuItem tsm_doc_closeTab;
        private ToolStripMenuItem tsm_doc_closeOtherTabs;
        private ToolStripMenuItem tsm_doc_closeAllTabs;
        private ToolStripMenuItem tsm_CloseTab_all;
        private ToolStripMenuItem tsm_CloseTab_other;
        private ToolStripMenuItem tsm_CloseTab_this;
        private MyButton btn_Help;
        private RibbonButton rRtn_Home;
        private RibbonButton rBtn_Exit;
        private MyButton btn_viewType;
        private Label lab_Cumulative;
        private FolderBrowserDialog folderBrowserDialog1;
        private MyButton btn_Search;
        private LidorSystems.IntegralUI.ContentPanel ContentPanel;
        private FlowLayoutPanel fl_tools;
        private SplitButton btn_NeeS;
        private MyButton btn_RefreshApp;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lab_noData;
        private Label lab_noData_bm;
        private RibbonButton rBtn_addSequence;

        /// <summary>
        /// Startup path: the form is built first, then, for an external build without a valid
        /// licence, the activation app is opened. If that yields a licence, configuration and the
        /// start view are loaded a second time so they reflect the licensed state. Otherwise the
        /// activation web page covers the window. In every case the start path is read and the form
        /// is raised to the top.
        /// </summary>
        public Main()
        {
            CreateMain();
            if (!LicenseApi.GetValidLicense && Program.IsExternal())
            {
                // OpenActiveApp is expected to update LicenseApi.GetValidLicense, which is checked
                // again right after it returns.
                OpenActiveApp();
                if (LicenseApi.GetValidLicense)
                {
                    // CreateMain already ran these once; they run again here so settings and the
                    // start view are reloaded after a successful activation.
                    InitConfig();
                    ShowInitForm();
                }
                else
                {
                    web_active.Visible = true;
                    web_active.Dock = DockStyle.Fill;
                    web_active.Navigate(ECTDSettings.configParam.ActivationPath);
                    web_active.BringToFront();
                }
            }

            RiViewerApi.GetStartPath();
            CommonApi.ShowFormTopMost(this);
        }

        //Home page jump
        public Main(HomePage.Home _homePage)
        {
            homePage = _homePage;
            CreateMain();
        }
        //Initialize the main window
        private void CreateMain()
        {
            try
            {
                // Assigned before anything else so that static helpers called during
                // initialisation, such as ChangeLanguage, already find this instance.
                mainForm = this;
                // Runs before InitializeComponent so the tree view licence is registered before
                // the controls are built.
                SetTreeViewLicense(); //Set the controller license
                InitializeComponent();
                InitConfig();
                ShowInitForm();
                // Any exception in this sequence is swallowed, so a failure leaves the remaining
                // steps undone without a log entry.
                SetRibbonMinimized();
            }
            catch { }
        }
        //Set the control authorization code
        public void SetTreeViewLicense()
        {
            try
            {
                // Errors from the licence call are ignored, so the form still builds when
                // registration fails.
                LidorSystems.IntegralUI.Lists.TreeView.License(treeViewLicense);
            }
            catch
            {
                // ignored
            }
        }
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = ECTDSettings.showViewerTitle;
                // Runs the language refresh once the form is loading; ChangeLanguage returns at
                // once if the window handle does not exist yet.
                Main.ChangeLanguage();
                SetNavigationPaneFixed();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(LogLevel.ERROR, "program initialization startup exception", ex.ToString());
            }
        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // The checksum ribbon button is shown in every mode except Riviewer, and in Riviewer
            // mode only when RiViewerApi.showChecksumReport is set.
            rBtn_Checksum.Visible = Program.IsNotRiviewer() || RiViewerApi.showChecksumReport;
            isShown = true;
            StudySearch sh = new StudySearch();
            // The study search control is added only when the form is shown, and BringToFront puts
            // it above the other controls already on the study page.
            tp_Study.Controls.Add(sh);
            sh.BringToFront();
            pl_left.Focus();
        }

        //Initialize the configuration
        public void InitConfig()
        {
            // Loading order matters: the log thread starts first so later steps can log, and the
            // licence data and config are read before the language is applied and the dialogs and
            // lists that depend on them are used. An exception stops the remaining steps and is
            // only logged.
            try
            {
                //Start log thread
                DBLog.InitLogThread();

                LicenseApi.ReadLicenseDat();

                CommonApi.ReadConfig();
                ECTDLanguages.SetLanguage(ECTDSettings.configParam.Language, false);
                if (Program.IsNormal())
                {
                    LicenseShow li = new LicenseShow();
                    // Shown modally, so startup waits here until the user closes the licence
                    // dialog in Normal mode.
                    li.ShowDialog();
                }

                ReadUserSetting();

                AnalyzeXML_CodeList.ReadCodeList();

                //Setting the cache directory
                RiViewerApi.ReadCachePath();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(LogLevel.ERROR, "InitForm error", ex.ToString());
            }
        }

        //Initializes the main form data
        private void InitMainForm()
        {
            try
            {
                // When the configured startup page file no longer exists, the address is reset to
                // the default start path and saved, so the next start does not hit the same
                // missing file.
                if (!File.Exists(ECTDSettings.configParam.StartupPageAddr))
                {
                    DBLog.WriteLog(LogLevel.WARNING, "Startup Page Addr error", ECTDSettings.configParam.StartupPageAddr);
                    ECTDSettings.configParam.StartupPageAddr = ECTDSettings.srartUpPath;
                    CommonApi.SaveConfig();
                }
                // The document tab area stays hidden at startup so the start page is what the user
                // sees first.
                tab_docVIew.Hide();
                ChangeViewTypName();
                SetToolBtn();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(LogLevel.ERROR, "init MainForm error", ex.ToString());
            }
        }

        public void ShowInitForm()
        {
            // Sort type is set before the trees are used, and the active tree defaults to the
            // table-of-contents view.
            SetViewSortType();
            tv_select = tv_TOC;
            // This navigates to the configured address before InitMainForm checks that the file
            // exists and replaces it.
            web_BrowserMain.Navigate(ECTDSettings.configParam.StartupPageAddr);
            web_BrowserMain.IsWebBrowserContextMenuEnabled = false;
            web_BrowserMain.AllowWebBrowserDrop = false;
            InitMainForm();

            //Let the left group of events get focus
            lab_title.Focus();

            isLeftFold = ECTDSettings.configParam.isLeftFold;

            // Riviewer mode needs a wider left panel; the splitter minimum and the panel width are
            // both set from the same value so the panel opens at its minimum width.
            if (Program.IsRiviewer())
            {
                minLeftWidth = minLeftWidth_Riviewer;
            }
            splitter_main.MinSize = minLeftWidth;
            pl_left.Width = minLeftWidth;
            CreateBKTagSetItem();
            SetToolBtnVliad();
        }

        //Reading configuration files
        private void ReadUserSetting()
        {
            // Reads the saved user data in a fixed order: filters, forward-compatibility rules and
            // their cache, special node titles, saved open documents, document reuse and moved
            // sections.
            FilterApi.ReadFilter();
            ForwardCompatibleInfo.ReadRule();  //Read the forward inference mechanism
            ForwardCompatibleCache.ReadCache();
            SpecialSectionApi.ReadSpecialNodeTitle();

            SaveOpendDocApi.ReadXml();
            DocumentReuseApi.ReadDocumentReuse();
            AnalyzeNodeTitle.ReadMoveSection();
        }

        //language conversion
        public static void ChangeLanguage()
        {
            try
            {
                // Without a window handle Invoke would throw, so calls made before the form exists
                // do nothing; Main_Load calls this again once the handle is there.
                if (!mainForm.IsHandleCreated)
                {
                    return;
                }

                Task.Run(() =>
                {
                    mainForm.Invoke(new Action(() =>
                    {
                        //Modify the language of the interface component
                        ECTDLanguages.UpdateRibbonDisplay(mainForm.ribbonBtn);
                        ECTDLanguages.UpdateDisplay(mainForm, mainForm.toolTipMsg);

                        //Refresh the display
                        mainForm.web_BrowserMain.Navigate(ECTDSettings.configParam.StartupPageAddr);  //Refresh the home page
                        mainForm.ChangeViewTypName();    //Change the Display mode name
                        // Metadata labels are retranslated only in the sequence tree.
                        MetadataShowApi.ChangeMetadataText(mainForm.tv_Sequence);
                        mainForm.ShowDocToolMsg();

                        //Modify the display in the Search result
                        ShowSearchInfo();

                        if (mainForm.show_SRList)
                        {
                            //Modify the display in the Bookmark
                            ShowBookMarksInfo();
                        }

                        if (!string.IsNullOrEmpty(mainForm.tsl_remind.Text))
                        {
                            mainForm.tsl_remind.Text = ECTDLanguages.GetShowInfo("msg.log.remind");
                        }
                        ChangeCrossReference();  //Change the display of the treeview cross-reference
                        // The document button's extra text is not translated by UpdateDisplay, so
                        // the button is rebuilt here; the empty argument is passed as it stands.
                        mainForm.RemoveAndRefreshDocumentBtn("");//There is additional display, and the language cannot be changed automatically.
                    }));
                });
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(LogLevel.ERROR, "ChangeLanguage  error ", ex.ToString());
            }
        }

        //Replace the cross reference text in the tree view
        public static void ChangeCrossReference()
        {
            try
            {
                List<LidorSystems.IntegralUI.Lists.TreeView> tvs = new List<LidorSystems.IntegralUI.Lists.TreeView>()
                {
                    mainForm.tv_TOC,
                    mainForm.tv_Regulatory,
                    mainForm.tv_Sequence,
                    mainForm.tv_Outline,
                    mainForm.tv_Category
                };

                TreeViewApi.ChangeCrossReferenceText(tvs);
            }
            catch { }
        }

        //Refresh sort
        public static void RefreshSort()
        {
            try
            {
                Console.WriteLine("refreshSort start time " + DateTime.Now.ToString(" HH:mm:ss.fff"));
                mainForm.tv_TOC.Sort();
                mainForm.tv_Sequence.Sort();
                mainForm.tv_Regulatory.Sort();
                mainForm.tv_Outline.Sort();
                mainForm.tv_Category.Sort();
                Console.WriteLine("refreshSort end time " + DateTime.Now.ToString(" HH:mm:ss.fff"));
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(LogLevel.ERROR, "tree view refersh sort  error ", ex.ToString());
            }
        }
    }
}
