/*
 * Process-wide static settings: edition-dependent title and folder names, paths under the user's
 * application-data folder and the install folder, the loaded configuration and the current view
 * type. Every member is static, so a change is seen at once by all readers, such as INFO_NodeTag's
 * visibility checks through IsCumulativeView and CanShowDuplicateSections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4
{
    class ECTDSettings
    {
        public const string Copyright = "Copyright@2004 - 2025";
        public static string regionVersion = "V1.5";
        public static string ichVersion = "V1.5";
        public static List<string> recentOpen = new List<string>();
        public static string releaseVersion => " R" + Application.ProductVersion;

        /// <summary>
        /// Fixed application name, then an edition suffix chosen by Program.IsRiviewer, then
        /// releaseVersion.
        /// </summary>
        public static string showViewerTitle
        {
            get
            {
                if (Program.IsRiviewer())
                {
                    return "ROSETTA eCTD Viewer" + " app" + releaseVersion;
                }
                else
                {
                    return "ROSETTA eCTD Viewer" + " Desktop Edition" + releaseVersion;
                }
            }
        }
        public static string help_url
        {
            get
            {
                if (Program.IsRiviewer())
                {
                    return "https://docs.product.example/product-help/ectd-viewer-app/en/R7/";
                }
                else
                {
                    return "https://docs.product.example/product-help/ectd-viewer-desktop-edition-win/en/R7/";
                }
            }
        }
        public static string update_url
        {
            get
            {
                return "https://docs.product.example/download/?ver=" + Application.ProductVersion;

            }
        }

        public const string M4Flag = "ich_4";
        public const string M5Flag = "ich_5";
        private const string JP_M5Flag = "jp_m5";
        public const string submissionUnitFlag = "submissionunit.xml";

        /// <summary>
        /// Module 5 codes are recognised by either the ICH or the Japanese marker inside the code.
        /// </summary>
        public static bool IsM5Code(string code) => code.ContainsString(M5Flag) || code.ContainsString(JP_M5Flag);

        public static bool IsM4Code(string code) => code.ContainsString(M4Flag);

        public static string dateFloderName
        {
            get
            {
                if (Program.IsRiviewer())
                {
                    return "eCTDViewerAppR";
                }
                else
                {
                    return "RosettaPhoenixR";
                }
            }
        }

        public static string appDataPath => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\TalraVio\\" + dateFloderName + GetMajorVersionNoSeparator;
        public static string userDataPath => appDataPath + "\\UserData";

        public static string recentXml => userDataPath + "\\recent.xml";
        public static string configPath => appDataPath + "\\Config.xml";

        public static string srartUpPath => Application.StartupPath + @"\docs\en\help\index.html";

        public static string activationPath => Application.StartupPath + @"\docs\en\activation.html";

        public static ConfigParam configParam = new ConfigParam();
        public static ViewType viewType = ViewType.Current;
        /// <summary>
        /// lastViewType sits alongside viewType; only viewType feeds IsCurrentView and
        /// IsCumulativeView.
        /// </summary>
        public static ViewType lastViewType = ViewType.Current;

        public static bool IsCurrentView => viewType == ViewType.Current;
        public static bool IsCumulativeView => viewType == ViewType.Cumulative;
        /// <summary>
        /// Duplicate sections are shown only while ShowSectionInLogical is off.
        /// </summary>
        public static bool CanShowDuplicateSections => !configParam.ShowSectionInLogical;

        public static string currentApplication;
        public static string applicationText;

        public static string currentAppPath;
        public static string region = "N";
        public const string sequenceSeparator = ": ";
        public static string GetMajorVersionNoSeparator => GetMajorVersion.Replace(".", "");
        public static string GetMajorVersion => Application.ProductVersion.Substring(0, Application.ProductVersion.LastIndexOf("."));

        // 系统节点字体颜色
        public static Color ColorSequence;
        public static Color ColorSubmissionType;

        public static Color ColorRepeatSects;
    }
}
