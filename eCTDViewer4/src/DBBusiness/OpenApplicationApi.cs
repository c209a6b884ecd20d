/*
 * Opens a submission path and routes it to the right view. ReadSubmissionUnit first looks for
 * submissionunit.xml or index.xml in the folder itself, and otherwise in each subfolder.
 * Submission units are parsed, licence-checked and turned into the application view; an index file
 * alone goes to the compatibility view. With no index file, the folder is tried as NeeS before
 * falling back to a plain folder view. InitStatus resets the static flags at the start of each
 * open, and other code reads them afterwards. The one-argument overload shows follow-up messages
 * after a short delay, but only when the folder changed.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using static eCTDViewer4.DBForms.Main;
using eCTDViewer4.HomePage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
namespace eCTDViewer4.DBBusiness
{
    class OpenApplicationApi
    {
        /// <summary>
        /// Derived rather than stored: true unless openApplication is set.
        /// </summary>
        public static bool openSingleSequence { get { return !openApplication; } }
        /// <summary>
        /// Set once valid context-of-use data has been read; together with NeeSApi.isNeeS, it
        /// decides whether the open is recorded in history.
        /// </summary>
        public static bool isOpenCorrecInfo = false;
        //open cmpatible application
        public static bool isOpenForwardCompatible = false;
        /// <summary>
        /// Holds the result of FilterInfo.InitInfo; false makes ShowDialogAsync rename the view
        /// type and tell the user that filter settings changed.
        /// </summary>
        public static bool isFiletrInit = true;
        /// <summary>
        /// Set when no index file was found directly in the folder, so its subfolders were scanned
        /// as the sequences of one application.
        /// </summary>
        public static bool openApplication = false;
        /// <summary>
        /// Only reset in this class; while it is true, desktop reads do not open the load-progress
        /// dialog.
        /// </summary>
        public static bool isReadFcEAEU = false;
        public static void InitStatus()
        {
            // Runs at the start of each read so that flags from the previous submission cannot
            // carry over. isFiletrInit starts true, so no filter message appears unless the new
            // filter setup reports false.
            isOpenCorrecInfo = false;
            isOpenForwardCompatible = false;
            isFiletrInit = true;
            openApplication = false;
            ShowLoadingApi.isOpenAppComplete = false;

            CompatibilityViewApi.InitForwardCompatibleApp();

            FolderViewApi.isFolder = false;
            isReadFcEAEU = false;
        }

        public static void ReadSubmissionUnit(string path)
        {
            bool isChangeFolder = false;
            if (!string.IsNullOrEmpty(path))
            {
                // The change test must come before the read below, because that read overwrites
                // ECTDSettings.currentAppPath. Full paths are compared so that relative and
                // absolute forms of one folder match. The comparison is ordinal, so a difference
                // only in letter case still counts as a change.
                if (string.IsNullOrEmpty(ECTDSettings.currentAppPath))
                {
                    isChangeFolder = true;
                }
                else
                {
                    string nowPath = Path.GetFullPath(ECTDSettings.currentAppPath);
                    string newPath = Path.GetFullPath(path);
                    if (!string.Equals(nowPath, newPath))
                    {
                        isChangeFolder = true;
                    }
                }
            }

            // Always performed as a desktop read; an empty path ends in the path-not-found
            // message.
            ReadSubmissionUnit(path, true);

            if (isChangeFolder)
            {
                ShowDialogAsync();
            }
        }
        public static async void ShowDialogAsync()
        {
            // The delay lets the open finish before message boxes appear. As an async void method,
            // the caller does not wait for it, and any exception after the delay is swallowed by
            // the catch.
            await Task.Delay(400);
            try
            {
                // Messages appear in a fixed order: annotation service, checksum report, then
                // filter change. SaveOpendDocApi.OpenCloseDocAsync runs last, pairing with the
                // SaveOpenDocument call made before the read.
                if (RiViewerApi.ShowRaacsMsg())
                {
                    CommonApi.ShowMessage("The ROSETTA Phoneinx riViewer is unable to connect to the Annotation Service at this time."
                      + "The Annotation Server may be down or there are network issues. Annotations, including comments and tasks,"
                      + "associated with the submissions will not be displayed in ROSETTA Phoneinx riViewer.", MBIcon.Exclamation);
                }
                if (RiViewerApi.ShowChecksumFailedMsg())
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.checksum.report.error"), MBIcon.Exclamation);
                }
                if (!isFiletrInit)
                {
                    mainForm.ChangeViewTypName();
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.mainunit.change.filter.setting"), MBIcon.Information);
                }

                SaveOpendDocApi.OpenCloseDocAsync();
            }
            catch
            {
            }
        }
        /// <summary>
        ///  read application xml info
        /// </summary>
        public static void ReadSubmissionUnit(string path, bool isDesktop)
        {
            try
            {
                // When isDesktop is true, review state is reset, the progress dialog is shown,
                // history is recorded, and progress ends at 100 instead of 95.
                if (isDesktop)
                {
                    RiViewerApi.InitReview();
                }
                //save open document
                SaveOpendDocApi.SaveOpenDocument();
                // Open documents are saved before any state is cleared; a missing folder only
                // produces a message.
                if (Directory.Exists(path))
                {
                    // All open-related flags are reset before anything from the new path is read.
                    InitStatus();
                    // Start time for the duration that is logged at the end.
                    TimeSpan dt_1 = new TimeSpan(DateTime.Now.Ticks);
                    Console.WriteLine("open time1 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));

                    List<string> submissionUnitList = new List<string>();
                    List<string> indexList = new List<string>();

                    try
                    {
                        if (File.Exists(path))
                        {
                            if (CommonApi.EqualIgnoreCase(Path.GetFileName(path), "submissionunit.xml"))
                            {
                                submissionUnitList.Add(path);
                            }
                            else if (CommonApi.EqualIgnoreCase(Path.GetFileName(path), "index.xml"))
                            {
                                indexList.Add(path);
                            }
                        }
                        else
                        {
                            DirectoryInfo dir_Unit = new DirectoryInfo(path);
                            FileInfo[] files = dir_Unit.GetFiles();
                            if (files.Length != 0)
                            {
                                // Only the first matching file is taken: the loop stops at
                                // whichever of submissionunit.xml or index.xml comes first, so at
                                // most one path is collected from this folder.
                                for (int j = 0; j < files.Length; j++)
                                {
                                    if (CommonApi.EqualIgnoreCase(files[j].Name, "submissionunit.xml"))
                                    {
                                        submissionUnitList.Add(files[j].FullName);
                                        break;
                                    }
                                    else if (CommonApi.EqualIgnoreCase(files[j].Name, "index.xml"))
                                    {
                                        indexList.Add(files[j].FullName);
                                        break;
                                    }
                                }
                            }

                            // With no index file directly in path, the folder is treated as an
                            // application folder whose subfolders are sequences, each contributing
                            // at most one file.
                            if (submissionUnitList.Count == 0 && indexList.Count == 0)
                            {
                                openApplication = true;
                                DirectoryInfo[] dirs = dir_Unit.GetDirectories();
                                // Subfolders are ordered by the value of the first run of digits
                                // in their names, so 0002, 0010 and 0001 are read as 0001, 0002,
                                // 0010 whatever order the directory listing gives.
                                Array.Sort(dirs, (x1, x2) => CommonApi.GetIntParse(Regex.Match(x1.Name, @"\d+").Value).CompareTo(CommonApi.GetIntParse(Regex.Match(x2.Name, @"\d+").Value)));

                                for (int i = 0; i < dirs.Length; i++)
                                {
                                    FileInfo[] tmp_files = dirs[i].GetFiles();
                                    if (tmp_files.Length != 0)
                                    {
                                        for (int j = 0; j < tmp_files.Length; j++)
                                        {
                                            if (CommonApi.EqualIgnoreCase(tmp_files[j].Name, "submissionunit.xml"))
                                            {
                                                submissionUnitList.Add(tmp_files[j].FullName);
                                                break;
                                            }
                                            else if (CommonApi.EqualIgnoreCase(tmp_files[j].Name, "index.xml"))
                                            {
                                                indexList.Add(tmp_files[j].FullName);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Finding any index.xml marks the open as forward compatible.
                        isOpenForwardCompatible = (indexList.Count > 0);

                        NeeSApi.InitStatus();
                        AppInfo appInfo = new AppInfo();
                        ECTDInfo.InitInfo();
                        mainForm.ClearSearchList();
                        mainForm.CloseAllDocumentView();

                        // The collected files and the single-sequence flag are passed to
                        // ForwardCompatibleApi.CheckAppCache; its returned document is used only
                        // when no submission unit was found.
                        XmlDocument indexDoc = ForwardCompatibleApi.CheckAppCache(indexList, submissionUnitList, openSingleSequence, path, true, false);

                        int nowPrecent = 10;
                        // Without a submission unit there are three outcomes: the compatibility
                        // view for an index file, the NeeS view, or the plain folder view.
                        if (submissionUnitList.Count == 0)
                        {
                            if (indexDoc != null && CompatibilityViewApi.HasCompatibilityView)
                            { // just have index file 
                                AppInfo noFCInfo = CompatibilityViewApi.GetNoFCApplicationInfo(indexDoc, path, openSingleSequence);
                                if (noFCInfo != null)
                                {
                                    // History is recorded before the licence check, so a refused
                                    // region still appears in history.
                                    HistoryAndFavApi.AddViewHistory(noFCInfo);
                                    if (!LicenseApi.VerifyRegional(noFCInfo.region))
                                    {
                                        return;
                                    }
                                }

                                // In normal mode the compatibility view opens in this window;
                                // otherwise it opens in a new window and this form closes.
                                if (Program.IsNormal())
                                {
                                    CompatibilityViewApi.OpenNoForwardCompatibleECtd(path);
                                }
                                else
                                {
                                    CommonApi.OpenInNewWindow(noFCInfo);
                                    CommonApi.FormClosing();
                                }
                                return;
                            }
                            // Reset so that the NeeS and folder views count as a single-sequence
                            // open.
                            openApplication = false;

                            // canSetPath is true, so CheckNeeSFolder also sets
                            // ECTDSettings.currentAppPath, which the NeeS document nodes need for
                            // their references.
                            NeeSApi.CheckNeeSFolder(path, appInfo, true);
                            if (NeeSApi.isNeeS)
                            {
                                // The licence check uses the fixed name NeeS rather than the
                                // detected region; the region is copied into ECTDSettings.region
                                // only after the check passes.
                                if (!LicenseApi.VerifyRegional("NeeS"))
                                {
                                    //未授权
                                    InitStatus();
                                    mainForm.ClearAllTreeView();
                                    return;
                                }
                                ECTDSettings.region = NeeSApi.NeeSRegion;
                                mainForm.Draw_Nees(path);
                            }
                            else
                            {
                                // A path that is neither eCTD nor NeeS is still shown, as a plain
                                // folder tree, after a warning.
                                CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.mainunit.file.open.folder.view"), MBIcon.Exclamation);
                                mainForm.Draw_Folder(path);// all open folder
                            }
                        }
                        else
                        {
                            if (isDesktop)
                            {
                                // Progress starts at 10 percent, and the dialog is skipped while
                                // isReadFcEAEU is set.
                                if (!isReadFcEAEU)
                                {
                                    ShowLoadingApi.ShowOpenPro();
                                    ShowLoadingApi.SetLoadingOpenApp(nowPrecent); // 10
                                }
                            }

                            for (int i = 0; i < submissionUnitList.Count; i++)
                            {
                                try
                                {
                                    // Each unit is parsed on its own; a failure is logged and the
                                    // loop moves on to the next file.
                                    XElement root = CommonApi.GetXDocumentRoot(submissionUnitList[i]);
                                    if (root != null)
                                    {
                                        INFO_submissionUnit subUnit_temp = new INFO_submissionUnit();
                                        subUnit_temp.unitPath = Path.GetDirectoryName(submissionUnitList[i]);
                                        AnalyzeXML.Analyze_submissionUnit(root, subUnit_temp);
                                        if (subUnit_temp.primaryApplication != null)
                                        {
                                            // The licence is checked against ECTDSettings.region
                                            // as it stands after the unit is analysed. A refusal
                                            // clears the trees and returns, and only the finally
                                            // block still runs.
                                            if (!LicenseApi.VerifyRegional(ECTDSettings.region))
                                            {
                                                mainForm.ClearAllTreeView();
                                                return;
                                            }

                                            if (openSingleSequence)
                                            {
                                                appInfo.unitDescription = subUnit_temp.title;
                                            }
                                            // Application details come from the last unit in the
                                            // list; when subfolders were scanned, the numeric sort
                                            // makes this the highest-numbered sequence.
                                            if (i == submissionUnitList.Count - 1)
                                            {
                                                ECTDSettings.currentAppPath = path;
                                                appInfo.appPath = path;
                                                appInfo.region = ECTDSettings.region;
                                                appInfo.ID = subUnit_temp.primaryApplication.application_key;
                                                appInfo.type = ECTDInfo.GetCodeList(subUnit_temp.primaryApplication.applicationType_key);
                                                appInfo.typeKey = subUnit_temp.primaryApplication.applicationType_key;
                                                appInfo.drugName = subUnit_temp.primaryApplication.GetShowDrugName();
                                                appInfo.isFcApp = subUnit_temp.primaryApplication.IsForwardCompatible;
                                                CreateSampleApi.xmlDoc = root.Document;
                                                CreateSampleApi.xmlRoot = root;
                                                ECTDInfo.applictionInfo = appInfo;
                                            }
                                        }

                                        // Progress runs from 10 to 40 across the units and is
                                        // shown only when it gains more than 5 points. With 11
                                        // units, i=1 gives 13 and is skipped, while i=2 gives 16
                                        // and is shown.
                                        int percent = CalculatePercentage(i, submissionUnitList.Count, 10, 40);

                                        if (percent > nowPrecent + 5)
                                        {
                                            nowPrecent = percent;
                                            ShowLoadingApi.SetLoadingOpenApp(nowPrecent);
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    DBLog.WriteLog(DBLog.LogLevel.ERROR, "read  single submissionUnit xml error ,[" + submissionUnitList[i] + "]", e.ToString());
                                }
                            }

                            // An application open checks how its sequences group, while a single
                            // sequence is checked for invalid data under path.
                            if (openApplication)
                            {
                                TreeViewApi.CheckGroupApplication();
                            }
                            else
                            {
                                SingleSequenceApi singleSequenceApi = new SingleSequenceApi();
                                singleSequenceApi.CheckInvalidData(path);
                            }
                            Console.WriteLine("open time2 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                            ShowLoadingApi.SetLoadingOpenApp(40);
                            // Without context-of-use entries, no view is drawn and only a warning
                            // is logged.
                            if (ECTDInfo.sequence_contextOfUse.Count > 0)
                            {
                                isOpenCorrecInfo = true;
                                // Keys are sorted numerically, so 10 follows 9. int.Parse throws
                                // on a non-numeric key, and the outer catch reports that as an
                                // open error.
                                ECTDInfo.sequence_contextOfUse = ECTDInfo.sequence_contextOfUse.OrderBy(o => int.Parse(o.Key)).ToDictionary(o => o.Key, p => p.Value);
                                // Titles, context-of-use data and cross references are analysed
                                // before bookmarks, filters and search are set up, and the view is
                                // drawn last at 50 percent.
                                AnalyzeNodeTitle.GetNodeTitle(TreeViewApi.sectionView);

                                AnalyzeXML.AnalyzeCouInfo();
                                ECTDSettings.applicationText = ECTDInfo.GetApplicationText(appInfo, true);

                                AnalyzeXML.AnalyzeCross();

                                BookmarksApi.ReadBookMarks();
                                
                                isFiletrInit = FilterInfo.InitInfo();

                                Main.ShowFilterBtn();
                                SearchInfo.Init();

                                ShowLoadingApi.SetLoadingOpenApp(50);
                                mainForm.DrawView();
                            }
                            else
                            {
                                DBLog.WriteLog(DBLog.LogLevel.WARNING, "There application is currently a no valid cou information", path);
                            }
                            FilterApi.ClearSectionOnly();
                        }
                        if (isDesktop)
                        {
                            // Only opens that produced context-of-use data or a NeeS view are
                            // recorded; the plain folder view is not, and the compatibility path
                            // has already returned.
                            if (isOpenCorrecInfo || NeeSApi.isNeeS)
                            {
                                HistoryAndFavApi.AddViewHistory(appInfo);
                            }
                        }
                        mainForm.ShowTabPag();
                        mainForm.SetToolBtn();
                        mainForm.SetNeesToolBtn();

                    }
                    catch (Exception e)
                    {
                        DBLog.WriteLog(DBLog.LogLevel.ERROR, "read submissionUnit error", e.ToString());
                        CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.open.submission.error"), MBIcon.Exclamation);
                    }
                    finally
                    {
                        // This block also runs after the early returns for a licence refusal or
                        // the compatibility view, so the progress reaches its end and
                        // isOpenAppComplete is always set.
                        ShowLoadingApi.SetLoadingOpenApp(isDesktop ? 100 : 95);
                        ShowLoadingApi.isOpenAppComplete = true;
                        Memory.ClearMemory();
                    }

                    // Reached only when the try block did not return early; it shows the main form
                    // when the open came from a hidden main form with a home page.
                    if (Home.HasHome() && !mainForm.Visible)
                    {
                        Home.homePage.ShowMainForm();
                        mainForm.SetDocViewVisible();
                    }

                    TimeSpan dt_2 = new TimeSpan(DateTime.Now.Ticks);
                    // Duration() makes the result positive even though start minus end is
                    // negative.
                    TimeSpan ts = dt_1.Subtract(dt_2);
                    ts = ts.Duration();
                    string time = ts.ToString();
                    Console.WriteLine("open time end |" + time);
                    DBLog.WriteLog(DBLog.LogLevel.DEBUG, "open path [" + path + "],耗时 ", time);
                }
                else
                {
                    CommonApi.ShowMessage(string.Format(ECTDLanguages.GetShowInfo("str.path.not.found"), path), MBIcon.Exclamation);
                }
            }
            catch (Exception e2)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSubmissionUnit error ", e2.ToString());
            }
        }

        private static int CalculatePercentage(int current, int total, int minPercent, int maxPercent)
        {
            // Maps an item index linearly onto the percent range, with integer division
            // truncating. A single item gives minPercent and the last item gives maxPercent; for
            // example, 4 items give 10, 20, 30, 40.
            if (total <= 1) return minPercent;
            return minPercent + (maxPercent - minPercent) * current / (total - 1);
        }
    }
}
