/*
 * Holds the viewer's filter state in static fields shared by all callers: the current region's
 * filter settings, the ICH section settings, and the revision and bookmark toggles. InitInfo looks
 * up the saved entry for ECTDSettings.region in all_FilterData. It then resets everything through
 * InitAll, falls back to a fresh default region through InitRegion, or reuses the saved entry
 * after clearing its item selections. It returns true only on the paths where InitAll ran, so
 * false means a narrower filter is now in place, and it ends every path by calling
 * FilterApi.SaveFilter.
 */
using System.Collections.Generic;
using eCTDViewer4.DBCommon;
using Application = System.Windows.Forms.Application;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Filter information
    /// </summary>
    public class FilterInfo
    {
        #region IchFolder Name
        public const string M1_Nmae = "m1";
        public const string M2_Nmae = "m2";
        public const string M3_Nmae = "m3";
        public const string M4_Nmae = "m4";
        public const string M5_Nmae = "m5";
        public const string M2_2 = "m2.2";
        public const string Quality_Nmae = "m2.3";
        /// <summary>
        /// Values containing '|' name two sections under a single filter.
        /// </summary>
        public const string NonClinical_Nmae = "m2.4|m2.6";
        public const string Clinical_Nmae = "m2.5|m2.7";
        public const string PromotionalMaterials_Nmae = "m1.15";
        public const string ICH_SECTION_FLAG = "ich_";
        #endregion

        /// <summary>
        /// Filter file directory
        /// </summary>
        public static string filterJson = ECTDSettings.userDataPath + @"\filter.json";
        /// <summary>
        /// IchFolder file directory
        /// </summary>
        public static string ichSectionJson = ECTDSettings.userDataPath + @"\ichSection.json";
        /// <summary>
        /// Region Modified Information
        /// </summary>
        public static FilterRegionData regionData = new FilterRegionData();
        /// <summary>
        /// ICH information
        /// </summary>
        public static FilterIchData ichData = new FilterIchData();

        /// <summary>
        /// Whether only modified files are displayed
        /// </summary>
        public static bool revisionFilter = false;

        /// <summary>
        /// Whether only bookmarks are displayed
        /// </summary>
        public static bool bookmarksFilter = false;
        /// <summary>
        /// Saved modified information for different regions
        /// </summary>
        public static List<FilterRegionData> all_FilterData = new List<FilterRegionData>();

        public static bool InitInfo()
        {
            bool isInit = true;
            // Find returns the first entry for the region, or null when there is none; any later
            // duplicates for the same region are ignored.
            var regionInfo = all_FilterData.Find(t => t.region == ECTDSettings.region);
            if (regionInfo == null)
            {
                isInit = InitRegion();
            }
            else
            {
                if (regionInfo.BusinessType == BusinessType.ALL)
                {
                    InitAll();
                }
                else if (regionInfo.BusinessType == BusinessType.PromotionalMaterials && ECTDInfo.promoCou.Count == 0)
                {
                    isInit = InitRegion();
                }
                else
                {
                    // regionData now refers to the same object that is stored in all_FilterData,
                    // so the clearing done by InitFilterItem also changes the saved entry.
                    regionData = regionInfo;
                    InitRevisionAndBookmarks();
                    InitFilterItem();

                    if (regionData.DefaultToAll)
                    {
                        InitAll();
                    }
                    else
                    {
                        isInit = false;
                    }
                }
            }
            // Saved on every path, including after a reset, so the stored filter always matches
            // the state chosen here.
            FilterApi.SaveFilter();
            return isInit;
        }

        /// <summary>
        /// Initialize all
        /// </summary>
        public static void InitAll()
        {
            // New instances replace both the region and ICH settings, so any state they held is
            // dropped; revision and bookmark toggles are cleared as well.
            regionData = new FilterRegionData();
            InitRevisionAndBookmarks();
            ichData = new FilterIchData();
        }

        /// <summary>
        /// Initialization area information
        /// </summary>
        public static bool InitRegion()
        {
            bool isInit = true;
            // Reads ichData as it currently stands, so the outcome depends on the ICH settings
            // left by earlier calls.
            if (ichData.All_Modules)
            {
                InitAll();
            }
            else
            {
                regionData = new FilterRegionData();
                // Only the business type is set on the fresh entry; it is not added to
                // all_FilterData here.
                regionData.BusinessType = BusinessType.Default;
                InitRevisionAndBookmarks();
                isInit = false;
            }
            return isInit;
        }

        /// <summary>
        /// Initialization Area Information Item
        /// </summary>
        public static void InitFilterItem()
        {
            // Empties the sequence, submission type and country selections of the current region
            // entry.
            regionData.sequence.Clear();
            regionData.submissionType.Clear();
            regionData.country.Clear();
            ichData.isFilterSetting = false;
            regionData.itemFilter = true;
        }
        /// <summary>
        /// Initialize revisions and bookmarks
        /// </summary>
        public static void InitRevisionAndBookmarks()
        {
            bookmarksFilter = false;
            revisionFilter = false;
            // The bookmark tag filter lives in BookmarksApi, so it is reset here along with the
            // two local flags.
            BookmarksApi.list_filterTagName.Clear();
            BookmarksApi.all_filterTag = false;
        }
    }
}
