/*
 * Holds the filter settings in two classes: FilterIchData keeps the ICH modules m2 to m5, the ICH
 * section codes and the global filter switches, and FilterRegionData keeps one region's m1 module,
 * sequence, submission type, country and date choices. FilterApi writes a list of
 * FilterRegionData, one per region, and a single FilterIchData to separate JSON files.
 */
#region using
using System;
using System.Collections.Generic;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
#endregion
namespace eCTDViewer4.DBBusiness
{
    public class FilterIchData
    {
        /// <summary>
        /// isFilter turns on the section and revision/bookmark checks; isFilterSetting turns on the
        /// sequence, type, date and country checks.
        /// </summary>
        public bool isFilter = false;
        public bool isFilterSetting = false;
        /// <summary>
        /// Mx means the module is chosen at least in part, and Mx_All means it is chosen whole.
        /// </summary>
        public bool M2 = true;
        public bool M3 = true;
        public bool M4 = true;
        public bool M5 = true;
        public bool M2_All = true;
        public bool M3_All = true;
        public bool M4_All = true;
        public bool M5_All = true;
        /// <summary>
        /// ich section
        /// </summary>
        public List<string> list_ichSection = new List<string>();
        public bool All_Modules
        {
            get
            {
                return M2_All && M3_All && M4_All && M5_All && M2 && M3 && M4 && M5;
            }
        }
    }

    public class FilterRegionData
    {
        public bool All_Modules { get { return M1_All && M1; } }
        public bool NoSpecialFilter { get { return BusinessType == BusinessType.Default && NoRevisionOrBookmarks; } }
        /// <summary>
        /// Also reads the static FilterInfo switches, so the result can change without this object
        /// changing. It is true only for Default with no revision or bookmark filter, every module
        /// chosen whole, and itemFilter set.
        /// </summary>
        public bool DefaultToAll { get { return NoSpecialFilter && All_Modules && itemFilter && FilterInfo.ichData.All_Modules; } }
        public bool NoRevisionOrBookmarks { get { return !FilterInfo.revisionFilter && !FilterInfo.bookmarksFilter; } }
        public string region = ECTDSettings.region;
        //FilterApi.SetFilter
        public bool isFilterRegion = false;
        //全部设置：UC_FilterModules
        public bool itemFilter = true;
        //全部设置：item Filter
        public List<string> sequence = new List<string>();
        //全部设置：Submission Type
        public Dictionary<string, string> submissionType = new Dictionary<string, string>();
        //全部设置：国家
        public Dictionary<string, string> country = new Dictionary<string, string>();

        /// <summary>
        /// region section
        /// </summary>
        public bool M1 = true;
        /// <summary>
        /// region section
        /// </summary>
        public bool M1_All = true;
        //全部设置：Business filtering
        public BusinessType BusinessType = BusinessType.ALL;
        /// <summary>
        /// region section
        /// </summary>
        public List<string> list_regionSections = new List<string>();
        //全部设置：Date range
        public DateTime dateTime_from = DateTime.MinValue;
        /// <summary>
        /// The MinValue and MaxValue defaults let every submission date pass.
        /// </summary>
        public DateTime dateTime_to = DateTime.MaxValue;
    }
}
