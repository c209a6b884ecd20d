/*
 * The user's settings, held in ECTDSettings.configParam and saved to Config.xml with XmlSerializer
 * by CommonApi, so every member is a public field. A new instance carries the defaults that a first
 * start uses: the install folder's English start and activation pages, tree font size 9, the
 * ordering options at their first values, and the confirmations and the first-start guide on. The
 * four lists stay null until their owners fill them (LicenseApi.InitLicenseReminder,
 * BookmarksApi.InitBookMarksTag, the Language settings page).
 */
using System.Collections.Generic;
using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBCommon
{
    public class ConfigParam
    {
        public string ActivationPath = ECTDSettings.activationPath;
        public string StartupPageAddr = ECTDSettings.srartUpPath;
        public string Language = "en";

        public bool ShowGuideForm = true;
        public bool ShowSearchPanel = false;
        public bool RibbonMinimized = false;
        public bool isLeftFold = false;
        public float PinnedPanelRatio = 0.5f;
        public bool DiscoverAutoRefresh = false;

        // Display
        public int TreeFontSize = 9;
        public bool ShowSequence = true;
        public bool ShowSubmissionType = true;
        public bool ShowSectionInLogical = false;
        public bool ShowEmptySections = false;
        public string ColorSequenceText = "#FF0000";
        public string ColorSubmissionTypeText = "#008000";
        public string ColorRepeatSectsText = "#808080";
        public string ColorCrossText = "#800080";
        public bool SaveCloseDoc = true;
        public bool AlertOrphan = true;
        public bool OpenLongPath = true;

        // Ordering
        public OrderOfDocument OrderOfDocument = OrderOfDocument.Default;
        public OrderByType OrderOfDefault = OrderByType.Ascending;
        public OrderByType OrderOfFileName = OrderByType.Ascending;
        public OrderByType OrderOfDocumentTitle = OrderByType.Ascending;
        public OrderOfStudy OrderOfStudy = OrderOfStudy.Default;
        public OrderByType OrderOfStudyTitle = OrderByType.Ascending;
        public OrderOfDocType OrderOfDocType = OrderOfDocType.Default;
        public OrderByType OrderOfDocTypeName = OrderByType.Ascending;
        public OrderByType OrderOfKeyword = OrderByType.Ascending;
        public bool SubsectionsFirst = false;

        // PDF window
        public OpenDocInWhichTab openDocInWhichTab = OpenDocInWhichTab.sameTab;
        public PDFInitView pdfInitView = PDFInitView.Default;
        public bool PDFDefView = true;
        public PDFViewConfig pdfViewConfig = new PDFViewConfig();
        public bool SavePDFLog = false;

        public List<INFO_BookMarkTag> BookMarkTags;
        public List<INFO_Day> LicenseReminder;
        public List<INFO_NodeTitleLangFile> TocLangSetting;

        /// <summary>
        /// The node-title language chosen for the region on the Language settings page; "en" when
        /// the region has no entry.
        /// </summary>
        public string GetLangCode(string region)
        {
            INFO_NodeTitleLangFile langFile = TocLangSetting?.Find(t => t.region == region);
            if (langFile == null || string.IsNullOrEmpty(langFile.LangCode))
            {
                return "en";
            }
            return langFile.LangCode;
        }
    }
}
