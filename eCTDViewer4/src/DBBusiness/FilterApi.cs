/*
 * Decides, node by node, whether each node of a section tree stays visible under the current
 * filter, and edits the shared static filter state in FilterInfo.ichData and FilterInfo.regionData
 * that drives those decisions. The per-node checks (FilterCou and its sequence, submission type,
 * date, country, section, review-status and revision/bookmark checks) each return true when their
 * own filter is off. The setup methods fill the section code lists from the checked filter tree
 * and write the settings to JSON. TreeviewFilter runs two passes: SetCouFilter marks every node's
 * filterFalg and collects the keys of cou ancestors, then SetNodeFilter lifts the cou results up
 * through those ancestors. The View* methods toggle a setting and then call ViewFilter, which
 * saves the settings and asks the main form to refilter.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
#endregion
namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Holds only static members, so all callers share one filter state through FilterInfo and
    /// dic_sectionOnly.
    /// </summary>
    class FilterApi
    {
        #region cou 控制显示
        /// <summary>
        /// Maps a tree view's Name to the Name of the node isolated in it. A key being present
        /// means section-only mode is on for that view; SetSectionOnly toggles the entry and
        /// ClearSectionOnly empties the whole map.
        /// </summary>
        public static Dictionary<string, string> dic_sectionOnly = new Dictionary<string, string>();
        /// <summary>
        /// Filter cou
        /// </summary>
        /// <param name="cou"></param>
        /// <returns></returns>
        public static bool FilterCou(INFO_contextOfUse cou, LidorSystems.IntegralUI.Lists.TreeNode parentNode, INFO_NodeTag nodeTag)
        {
            // The checks run in a fixed order and the first rejection ends the method. Each check
            // passes when its own filter is inactive, so with every filter off every cou is shown.
            if (!FilterRevisionAndBookmarks(cou, nodeTag))
            {
                return false;
            }

            // FilterSequence covers three gates in one call: the sequence list, the submission
            // type and the date range.
            if (!FilterSequence(cou.sequenceNumber))
            {
                return false;
            }

            // parentNode matters only when the cou has more than one territorial authority; the
            // authority code is then read from the parent's tag.
            if (!FilterCountry(cou, parentNode))
            {
                return false;
            }

            if (!FilterSections(cou.code))
            {
                return false;
            }

            if (!FilterReviewStatus(cou))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Filter Review Status
        /// </summary>
        /// <param name="cou"></param>
        /// <returns></returns>
        public static bool FilterReviewStatus(INFO_contextOfUse cou)
        {
            // Every status passes unless ReviewStatusType.CanFilterStatus is set, and only then
            // does ShowFilterStatus decide.
            bool reviewStatus = true;
            if (ReviewStatusType.CanFilterStatus)
            {
                reviewStatus = ReviewStatusType.ShowFilterStatus(cou.review_status);
            }
            return reviewStatus;
        }
        /// <summary>
        /// filter section
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool FilterSections(string code)
        {
            bool reviewStatus = true;
            // Applies when either the ICH switch or the region switch is on. A code containing
            // "ich_" is looked up only in list_ichSection and any other code only in
            // list_regionSections, so an empty list hides every code of its kind.
            if (FilterInfo.ichData.isFilter || FilterInfo.regionData.isFilterRegion)
            {
                if (GetIchSection(code))
                {
                    if (!FilterInfo.ichData.list_ichSection.Contains(code))
                        return false;
                }
                else
                {
                    if (!FilterInfo.regionData.list_regionSections.Contains(code))
                        return false;
                }
            }
            return reviewStatus;
        }

        public static bool FilterSequenceType(string sequenceNumber)
        {
            bool reviewStatus = true;
            // Used for Sequence and Metadata nodes in sequence views. The sequence must be in
            // regionData.sequence and then inside the date range; unlike FilterSequence, the
            // submission type is not checked.
            if (FilterInfo.ichData.isFilterSetting)
            {
                if (!FilterInfo.regionData.sequence.Contains(sequenceNumber))
                    return false;
                reviewStatus = FilterSubmissionDate(sequenceNumber);
            }
            return reviewStatus;
        }
        public static bool FilterSubmissionDate(string sequenceNumber)
        {
            // A sequence with no recorded submission date always passes. Both bounds are
            // inclusive, and the default MinValue and MaxValue bounds accept every date.
            if (ECTDInfo.all_submissionDate.ContainsKey(sequenceNumber))
            {
                DateTime submissionDate = ECTDInfo.all_submissionDate[sequenceNumber];
                
                return submissionDate >= FilterInfo.regionData.dateTime_from && submissionDate <= FilterInfo.regionData.dateTime_to;
            }
            return true;
        }
        public static bool FilterSubmissionType(string sequenceNumber)
        {
            // Used for Sequence and SubmissionType nodes in regulatory views. Unlike
            // FilterSequence, an empty submission type is not excused: it passes only if
            // submissionType holds that key. The date range is checked afterwards.
            if (FilterInfo.ichData.isFilterSetting)
            {
                string sub_type = CommonApi.GetSubmissionType(sequenceNumber);
                
                if (!FilterInfo.regionData.submissionType.ContainsKey(sub_type))
                {
                    return false;
                }
                return FilterSubmissionDate(sequenceNumber);
            }
            return true;
        }
        /// <summary>
        /// add filter for Sequence
        /// </summary>
        /// <param name="sequenceNumber"></param>
        /// <returns></returns>
        public static bool FilterSequence(string sequenceNumber)
        {
            bool reviewStatus = true;
            // Only active while isFilterSetting is on. A sequence must pass three gates in turn:
            // membership in the chosen sequence list, a chosen submission type, and the date
            // range.
            if (FilterInfo.ichData.isFilterSetting)
            {
                if (!FilterInfo.regionData.sequence.Contains(sequenceNumber))
                    return false;
                #region sub_type
                string sub_type = CommonApi.GetSubmissionType(sequenceNumber);
                // A sequence whose submission type is null or empty skips the type gate, so it is
                // judged by the list and the date alone.
                if (!string.IsNullOrEmpty(sub_type))
                {
                    if (!FilterInfo.regionData.submissionType.ContainsKey(sub_type))
                    {
                        return false;
                    }
                }
                #endregion
                reviewStatus = FilterSubmissionDate(sequenceNumber);
            }
            return reviewStatus;
        }
        /// <summary>
        /// Filter Revision And Bookmarks
        /// </summary>
        /// <param name="cou"></param>
        /// <returns></returns>
        public static bool FilterRevisionAndBookmarks(INFO_contextOfUse cou, INFO_NodeTag nodeTag)
        {
            // Both checks apply only while the ICH isFilter switch is on. With the revision filter
            // set, a cou passes only if it has a lifecycle entry, an update keyword, or its node's
            // document is updated.
            if (FilterInfo.ichData.isFilter)
            {
                if (FilterInfo.revisionFilter)
                {
                    if (!cou.isLifeCycle && !cou.IsUpdateKeyword && !nodeTag.IsUpdateDocument)
                        return false;
                }
                if (FilterInfo.bookmarksFilter)
                {
                    // When bookmarksFilter is on but BookmarksApi.HasFilter is false, nothing is
                    // rejected here. When HasFilter is true, the result is returned at once: the
                    // cou needs at least one bookmark with its key and a valid tag name.
                    if (BookmarksApi.HasFilter)
                    {
                        return BookmarksApi.listBookMark.FindAll(t => t.key == cou.key && BookmarksApi.IsVaildTagName(t.tagName)).Count > 0;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 为国家关联13节内容添加筛选
        /// </summary>
        /// <param name="cou"></param>
        /// <returns></returns>
        public static bool FilterCountry(INFO_contextOfUse cou, LidorSystems.IntegralUI.Lists.TreeNode parentNode)
        {
            bool reviewStatus = true;
            // Applies only while isFilterSetting is on and either governing authorities are known
            // or RegionType.IsShowCreateReview() holds. Both flags start true, so a cou with
            // neither a territorial authority nor a territory nor a country passes.
            if (FilterInfo.ichData.isFilterSetting && (ECTDInfo.all_governingAuthority.Count > 0 || RegionType.IsShowCreateReview()))
            {
                //国家
                bool countryFlag = true;
                bool territorialAuthorityFlag = true;
                // A cou with a territorial authority starts out rejected and is accepted only if
                // its authority code is a chosen country key.
                if (cou.HasTerritorialAuthority)
                {
                    territorialAuthorityFlag = false;
                    // With several authorities, the code comes from the parent node's tag rather
                    // than from the cou itself. If the parent has no tag, the flag stays false and
                    // the cou is hidden.
                    if (cou.HasMoreTerritorialAuthority)
                    {
                        //获取Parent为Havingregional的主节点中的7节code
                        INFO_NodeTag tag = TreeViewApi.GetNodeTag(parentNode);
                        if (tag != null)
                            territorialAuthorityFlag = FilterInfo.regionData.country.ContainsKey(tag.territorialAuthorityCode);
                    }
                    else
                    {
                        territorialAuthorityFlag = FilterInfo.regionData.country.ContainsKey(cou.primaryInformationRecipient.first_governingAuthority.code);
                    }
                }
                // A territory code takes precedence over the Country code; the Country code is
                // checked only when there is no territory.
                if (cou.HasTerritory)
                {
                    countryFlag = FilterInfo.regionData.country.ContainsKey(cou.primaryInformationRecipient.territory.code);
                }
                else if (cou.HasCountry)
                {
                    countryFlag = FilterInfo.regionData.country.ContainsKey(cou.Country.code);
                }
                // This branch amounts to countryFlag AND territorialAuthorityFlag. For example, a
                // territory code that is chosen combined with an authority code that is not chosen
                // gives false.
                if (countryFlag)
                {
                    reviewStatus = territorialAuthorityFlag;
                }
                else
                {
                    reviewStatus = countryFlag;
                }
            }
            return reviewStatus;
        }
        #endregion

        #region 过滤条件设置
        /// <summary>
        /// Recursively traverses treeview for the sections
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="isAdd"></param>
        public static void GetTreeViewName(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, bool isAdd)
        {
            // Depth first: each node's code is added or removed before those of its children,
            // across the whole subtree of the collection.
            foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
            {
                AddSectionCode(TreeViewApi.GetNodeTag(node), isAdd);
                GetTreeViewName(node.Nodes, isAdd);
            }
        }
        /// <summary>
        /// 根据传入值isAdd,向过滤Module添加/移除code
        /// </summary>
        /// <param name="nodeTag"></param>
        /// <param name="isAdd"></param>
        public static void AddSectionCode(INFO_NodeTag nodeTag, bool isAdd)
        {
            // A null tag is ignored. Adding sorts the code by the "ich_" test into the ICH or the
            // region list, without duplicates. Removing deletes it from both lists, which does
            // nothing where it is absent.
            if (nodeTag != null)
            {
                if (isAdd)
                {
                    if (GetIchSection(nodeTag.code))
                    {
                        if (!FilterInfo.ichData.list_ichSection.Contains(nodeTag.code))
                        {
                            FilterInfo.ichData.list_ichSection.Add(nodeTag.code);
                        }
                    }
                    else
                    {
                        if (!FilterInfo.regionData.list_regionSections.Contains(nodeTag.code))
                        {
                            FilterInfo.regionData.list_regionSections.Add(nodeTag.code);
                        }
                    }
                    
                }
                else
                {
                    FilterInfo.regionData.list_regionSections.Remove(nodeTag.code);
                    FilterInfo.ichData.list_ichSection.Remove(nodeTag.code);
                }
            }
        }
        /// <summary>
        /// 	TreeNode中添加或移除节点code
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isAdd"></param>
        public static void GetSectionName(LidorSystems.IntegralUI.Lists.TreeNode node, bool isAdd)
        {
            // Applies AddSectionCode to the node itself and then to every descendant.
            AddSectionCode(TreeViewApi.GetNodeTag(node), isAdd);
            GetTreeViewName(node.Nodes, isAdd);
        }
        /// <summary>
        /// binds sections in treenodes with sections from checked tree
        /// </summary>
        /// <param name="node"></param>
        public static void GetSectionName(LidorSystems.IntegralUI.Lists.TreeNode node)
        {
            // This overload always adds, so the node's whole subtree becomes selected.
            GetSectionName(node, true);


        }

        /// <summary>
        /// Sets Checked on every node at every depth; the filter section lists are not touched.
        /// </summary>
        public static void SetTreeView(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, bool check)
        {
            foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
            {
                node.Checked = check;
                SetTreeView(node.Nodes, check);
            }
        }

        /// <summary>
        /// Turns on both the ICH and the region section switches and records the business type.
        /// Default rebuilds the lists from the module flags. Any other type clears every module
        /// flag and then adds the chosen area's codes to the lists, leaving codes already there in
        /// place. An exception ends the method before SaveFilter runs.
        /// </summary>
        public static void SetFilter(BusinessType BusinessType)
        {
            try
            {
                FilterInfo.ichData.isFilter = true;
                FilterInfo.regionData.isFilterRegion = true;
                FilterInfo.regionData.BusinessType = BusinessType;
                if (BusinessType == BusinessType.Default)
                {
                    SetTreeViewForMoudles();
                }
                else
                {
                    // All five module flags are cleared first, so only the flags set in the switch
                    // below end up true.
                    InitMoudleFilter(false);
                    string moudle = string.Empty;
                    string moudleM2_13 = string.Empty;
                    string moudleM1_15 = string.Empty;
                    // For Quality, for example, the whole m3 module is added, plus m2.3 found
                    // under the m2 node, and M2_All is set false because only part of m2 is
                    // chosen. PromotionalMaterials adds only m1.15 under m1. ALL matches no case,
                    // so no codes are added.
                    switch (BusinessType)
                    {
                        case BusinessType.Administrative:
                            moudle = "m1";
                            FilterInfo.regionData.M1 = true;
                            break;
                        case BusinessType.Quality:
                            moudle = "m3";
                            moudleM2_13 = "m2.3";
                            FilterInfo.ichData.M2 = true;
                            FilterInfo.ichData.M3 = true;
                            FilterInfo.ichData.M2_All = false;
                            break;
                        case BusinessType.NonClinical:
                            moudle = "m4";
                            // This is a pipe-separated list of m2 child node names, split apart
                            // below.
                            moudleM2_13 = "m2.4|m2.6";
                            FilterInfo.ichData.M2 = true;
                            FilterInfo.ichData.M4 = true;
                            FilterInfo.ichData.M2_All = false;
                            break;
                        case BusinessType.Clinical:
                            moudle = "m5";
                            moudleM2_13 = "m2.5|m2.7";
                            FilterInfo.ichData.M2 = true;
                            FilterInfo.ichData.M5 = true;
                            FilterInfo.ichData.M2_All = false;
                            break;
                        case BusinessType.PromotionalMaterials:
                            moudleM1_15 = "m1.15";
                            FilterInfo.regionData.M1 = true;
                            FilterInfo.regionData.M1_All = false;
                            break;
                    }
                    if (!string.IsNullOrEmpty(moudle))
                    {
                        // GetNodeForName searches only the top level of sectionViewToFilter, where
                        // the module nodes are.
                        GetSectionName(GetNodeForName(moudle, TreeViewApi.sectionViewToFilter.Nodes));
                    }
                    if (!string.IsNullOrEmpty(moudleM2_13))
                    {
                        // The m2.x names are child nodes, so they are looked up under the m2 node
                        // and not at the top level.
                        LidorSystems.IntegralUI.Lists.TreeNode node = GetNodeForName("m2", TreeViewApi.sectionViewToFilter.Nodes);
                        if (node != null)
                        {
                            var arr = moudleM2_13.Split('|');
                            for (int i = 0; i < arr.Length; i++)
                            {
                                GetSectionName(GetNodeForName(arr[i], node.Nodes));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(moudleM1_15))
                    {
                        LidorSystems.IntegralUI.Lists.TreeNode node = GetNodeForName("m1", TreeViewApi.sectionViewToFilter.Nodes);
                        if (node != null)
                        {
                            GetSectionName(GetNodeForName(moudleM1_15, node.Nodes));
                        }
                    }
                }
                SaveFilter();
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set filter error", err.ToString());
            }
        }
        /// <summary>
        /// save setting of filter
        /// </summary>
        public static void SaveFilter()
        {
            try
            {
                // Nothing is saved when the region is "N". Otherwise the first stored entry for
                // this region is removed and replaced by the current regionData, so each region
                // keeps at most the one entry that is written here.
                if (FilterInfo.regionData.region != "N")
                {
                    FilterRegionData filterRegion = FilterInfo.all_FilterData.Find(t => t.region == FilterInfo.regionData.region);
                    if (filterRegion != null)
                    {
                        FilterInfo.all_FilterData.Remove(filterRegion);
                    }
                    // ALL stores no region entry; FilterInfo.InitAll is called instead.
                    if (FilterInfo.regionData.BusinessType == BusinessType.ALL)
                    {
                        FilterInfo.InitAll();
                    }
                    else
                    {
                        FilterInfo.all_FilterData.Add(FilterInfo.regionData);
                    }

                    // The folder must exist before either JSON file is written into userDataPath.
                    if (!System.IO.Directory.Exists(ECTDSettings.userDataPath))
                    {
                        System.IO.Directory.CreateDirectory(ECTDSettings.userDataPath);
                    }
                    // The region list and the ICH data go to separate files, and ReadFilter reads
                    // them back in the same pair.
                    JsonSerialize.Write_Json(FilterInfo.all_FilterData, FilterInfo.filterJson);
                    JsonSerialize.Write_Json(FilterInfo.ichData,FilterInfo.ichSectionJson);
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save filter xml error", err.ToString());
            }
        }
        /// <summary>
        /// 读取过滤Json
        /// </summary>
        public static void ReadFilter()
        {
            try
            {
                // Each field is assigned only after its own read returns. A failure in the second
                // read is logged, leaves the newly loaded region list in place and keeps the
                // previous ichData.
                FilterInfo.all_FilterData = (List<FilterRegionData>)JsonSerialize.ReadJsonFile(FilterInfo.filterJson, FilterInfo.all_FilterData);
                FilterInfo.ichData = (FilterIchData)JsonSerialize.ReadJsonFile(FilterInfo.ichSectionJson, FilterInfo.ichData);
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read filter error", err.ToString());
            }
        }
        /// <summary>
        /// normally for default module checkboxes
        /// </summary>
        public static void SetTreeViewForMoudles()
        {
            // When nothing is narrowed, the method only switches to ALL and leaves the lists as
            // they are. Otherwise each top-level module node adds or removes its whole subtree
            // according to its flag; for example, with M3 false every code under m3 is removed.
            // Other top-level names are skipped.
            if (FilterInfo.regionData.DefaultToAll)
            {
                FilterInfo.regionData.BusinessType = BusinessType.ALL;
            }
            else
            {
                foreach (LidorSystems.IntegralUI.Lists.TreeNode node in TreeViewApi.sectionViewToFilter.Nodes)
                {
                    switch (node.Name)
                    {
                        case "m1":
                            GetSectionName(node, FilterInfo.regionData.M1);
                            break;
                        case "m2":
                            GetSectionName(node, FilterInfo.ichData.M2);
                            break;
                        case "m3":
                            GetSectionName(node, FilterInfo.ichData.M3);
                            break;
                        case "m4":
                            GetSectionName(node, FilterInfo.ichData.M4);
                            break;
                        case "m5":
                            GetSectionName(node, FilterInfo.ichData.M5);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 根据节点名返回节点
        /// </summary>
        /// <param name="name"></param>
        /// <param name="nodeCollection"></param>
        /// <returns></returns>
        public static LidorSystems.IntegralUI.Lists.TreeNode GetNodeForName(string name, LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection)
        {
            // Returns the first node with that Name in the given collection, without descending
            // into children, and null when none matches.
            LidorSystems.IntegralUI.Lists.TreeNode result = null;
            foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
            {
                if (node.Name == name)
                {
                    result = node;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Inverts the section selection. The module flags are flipped first. From ALL it switches
        /// to Default with the ICH switch on and both lists empty, which hides every section in
        /// FilterSections. Otherwise the lists are rebuilt as the complement of the old selection,
        /// and the result is saved.
        /// </summary>
        public static void ReversedChooseSection()
        {
            try
            {
                FilterInfo.regionData.M1 = GetReChooseMoudles(FilterInfo.regionData.M1, FilterInfo.regionData.M1_All);
                FilterInfo.ichData.M2 = GetReChooseMoudles(FilterInfo.ichData.M2, FilterInfo.ichData.M2_All);
                FilterInfo.ichData.M3 = GetReChooseMoudles(FilterInfo.ichData.M3, FilterInfo.ichData.M3_All);
                FilterInfo.ichData.M4 = GetReChooseMoudles(FilterInfo.ichData.M4, FilterInfo.ichData.M4_All);
                FilterInfo.ichData.M5 = GetReChooseMoudles(FilterInfo.ichData.M5, FilterInfo.ichData.M5_All);
                if (FilterInfo.regionData.BusinessType == BusinessType.ALL)
                {
                    FilterInfo.regionData.BusinessType = BusinessType.Default;
                    FilterInfo.ichData.isFilter = true;
                    FilterInfo.regionData.list_regionSections.Clear();
                    FilterInfo.ichData.list_ichSection.Clear();
                }
                else
                {
                    // DefaultToAll reads the module flags that were just flipped above.
                    if (FilterInfo.regionData.DefaultToAll)
                    {
                        FilterInfo.regionData.BusinessType = BusinessType.ALL;
                    }
                    else
                    {
                        // GetReChooseNode compares each code with section_region and section_ich
                        // while it refills the cleared lists, so these must still hold the old
                        // selection after the Clear calls.
                        List<string> section_region = ObjectExtensions.Copy(FilterInfo.regionData.list_regionSections);
                        List<string> section_ich = ObjectExtensions.Copy(FilterInfo.ichData.list_ichSection);
                        FilterInfo.regionData.list_regionSections.Clear();
                        FilterInfo.ichData.list_ichSection.Clear();
                        GetReChooseNode(TreeViewApi.sectionViewToFilter.Nodes, section_region, section_ich, true);
                    }
                }
                SaveFilter();
            }
            catch { }
        }
        /// <summary>
        /// Gives the module flag after inversion: an unchosen module becomes true, a fully chosen
        /// one becomes false, and a partly chosen one stays true. For example, M2 true with M2_All
        /// false gives true, because the unchosen part of m2 is selected after inversion.
        /// </summary>
        public static bool GetReChooseMoudles(bool moudle, bool all_moudle)
        {
            bool result = !moudle;
            if (moudle)
                result = !all_moudle;
            return result;
        }

        /// <summary>
        /// 这里 反向勾选不刷新树了
        /// </summary>
        /// <param name="nodeCollection"></param>
        public static bool GetReChooseNode(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, List<string> section_region, List<string> section_ich, bool isFirst)
        {
            // Returns true when no code in the collection's subtrees was in the old selection,
            // that is, when the whole subtree is newly selected. Every code not previously chosen
            // is added to its list.
            bool getCheck = true;
            foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
            {
                // At the top level the result resets for each module node, so each M*_All flag
                // reflects only its own module. At deeper levels one previously chosen node makes
                // the result false for the whole collection.
                if (isFirst)
                {
                    getCheck = true;
                }
                INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                if (nodeTag != null)
                {
                    // This uses the same "ich_" test as GetIchSection to choose between the ICH
                    // and the region lists.
                    if (CommonApi.ContainsString(nodeTag.code, "ich_"))
                    {
                        if (section_ich.Contains(nodeTag.code))
                        {
                            getCheck = false;
                        }
                        else
                        {
                            if (!FilterInfo.ichData.list_ichSection.Contains(nodeTag.code))
                            {
                                FilterInfo.ichData.list_ichSection.Add(nodeTag.code);
                            }
                        }
                    }
                    else
                    {
                        if (section_region.Contains(nodeTag.code))
                        {
                            getCheck = false;
                        }
                        else
                        {
                            if (!FilterInfo.regionData.list_regionSections.Contains(nodeTag.code))
                            {
                                FilterInfo.regionData.list_regionSections.Add(nodeTag.code);
                            }
                        }
                    }
                }
                // The recursion still runs when getCheck is already false, so unchosen codes
                // deeper down are added all the same.
                bool getCheckChild = GetReChooseNode(node.Nodes, section_region, section_ich, false);
                if (getCheck)
                {
                    getCheck = getCheckChild;
                }
                // The name is tested at every depth, but only the module nodes m1 to m5 set an
                // M*_All flag.
                switch (node.Name)
                {
                    case "m1":
                        FilterInfo.regionData.M1_All = getCheck;
                        break;
                    case "m2":
                        FilterInfo.ichData.M2_All = getCheck;
                        break;
                    case "m3":
                        FilterInfo.ichData.M3_All = getCheck;
                        break;
                    case "m4":
                        FilterInfo.ichData.M4_All = getCheck;
                        break;
                    case "m5":
                        FilterInfo.ichData.M5_All = getCheck;
                        break;
                }
            }
            return getCheck;
        }
        /// <summary>
        /// 清除OnlySection缓存数据,在创建一treeview后执行
        /// </summary>
        public static void ClearSectionOnly()
        {
            // Forgets section-only mode for every view. The nodes' onlySectionFlag values are left
            // as they are.
            dic_sectionOnly.Clear();
        }
        /// <summary>
        /// COU节点的过滤标记算法
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="filterList"></param>
        /// <param name="treeViewName"></param>
        public static void SetCouFilter(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, List<string> filterList, string treeViewName)
        {
            // First pass of TreeviewFilter. Each cou node gets its filterFalg from FilterCou, and
            // its direct children copy that flag. Other nodes are judged by the view kind, and
            // nodes not covered by any check keep their previous filterFalg. An exception silently
            // ends the whole pass.
            try
            {
                foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            nodeTag.filterFalg = FilterCou(nodeTag.contextOfUse, node.Parent, nodeTag);
                            // Ancestor keys are collected whether the cou passes or not;
                            // SetNodeFilter later uses them to decide which ancestors to update.
                            SetParentFilter(node.Parent, filterList);
                            foreach (LidorSystems.IntegralUI.Lists.TreeNode childNode in node.Nodes)
                            {
                                INFO_NodeTag child_NodeTag = TreeViewApi.GetNodeTag(childNode);
                                if (child_NodeTag != null)
                                {
                                    child_NodeTag.filterFalg = nodeTag.filterFalg;
                                }
                            }
                            // The tree below a cou's direct children is not visited.
                            continue;
                        }
                        else
                        {
                            if (TreeViewName.IsSequenceView(treeViewName))
                            {
                                if (nodeTag.nodeType == NodeType.Sequence || nodeTag.nodeType == NodeType.Metadata)
                                {
                                    nodeTag.filterFalg = FilterSequenceType(nodeTag.GetSequenceNumber);
                                }
                            }
                            else if (TreeViewName.IsRegulatoryView(treeViewName))
                            {
                                if (nodeTag.nodeType == NodeType.Sequence || nodeTag.nodeType == NodeType.SubmissionType)
                                {
                                    nodeTag.filterFalg = FilterSubmissionType(nodeTag.GetSequenceNumber);
                                }
                            }
                            else
                            {
                                if (nodeTag.nodeType == NodeType.Error || nodeTag.nodeType == NodeType.ErrorCou)
                                {
                                    // Outside sequence and regulatory views, error nodes are shown
                                    // only while the ICH section filter is off.
                                    nodeTag.filterFalg = !FilterInfo.ichData.isFilter;
                                }
                                else if (!string.IsNullOrEmpty(nodeTag.code))
                                {
                                    nodeTag.filterFalg = FilterSections(nodeTag.code);
                                }
                            }
                        }
                    }
                    SetCouFilter(node.Nodes, filterList, treeViewName);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 递归将COU节点的父节点添加到数组
        /// </summary>
        /// <param name="node"></param>
        /// <param name="filterList"></param>
        public static void SetParentFilter(LidorSystems.IntegralUI.Lists.TreeNode node, List<string> filterList)
        {
            // Walks up until it reaches the root or a key that is already listed. Stopping there
            // is enough, because that key's ancestors were added when it was listed.
            if (node != null)
            {
                if (!filterList.Contains(node.Key))
                {
                    filterList.Add(node.Key);
                    SetParentFilter(node.Parent, filterList);
                }
            }
        }
        /// <summary>
        /// 先找到COU节点, 再递归向上为它的父节点设置过滤标记
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="filterList"></param>
        public static bool SetNodeFilter(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, List<string> filterList)
        {
            //如果节点包含了cou的父节点,代表有cou是过滤范围,把整棵树都在过滤范围内,否则不做任何过滤
            bool hasFilter = false;
            // Second pass of TreeviewFilter. It returns true if any cou directly in the collection
            // passes, or if any listed child subtree returns true. For example, a section whose
            // two cou children are hidden and shown respectively returns true. Nodes absent from
            // filterList keep their first-pass flag.
            try
            {
                foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            if (!hasFilter)
                            {
                                hasFilter = nodeTag.filterFalg;
                            }
                            // Once a cou passes, later cou siblings are not rechecked, but later
                            // siblings of other types are still visited.
                            if (hasFilter)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (filterList.Contains(node.Key))
                            {
                                bool childFilter = SetNodeFilter(node.Nodes, filterList);
                                // Only node types for which nodeTypeIsFilter() is true take the
                                // subtree result as their own flag.
                                if (nodeTag.nodeTypeIsFilter())
                                {
                                    nodeTag.filterFalg = childFilter;
                                }
                                if (childFilter) { hasFilter = childFilter; }
                            }
                        }
                    }
                }
            }
            catch { }
            return hasFilter;
        }
        /// <summary>
        /// cou节点显示/隐藏算法
        /// </summary>
        /// <param name="treeView"></param>
        public static void TreeviewFilter(LidorSystems.IntegralUI.Lists.TreeView treeView)
        {
            // Redraw is suspended while all flags are recomputed. SetCouFilter must run before
            // SetNodeFilter, because the second pass reads both the flags and the key list left by
            // the first. Views that fail NotStudy skip both passes and are hidden by their
            // existing flags.
            treeView.SuspendUpdate();
            List<string> filterList = new List<string>();
            if (TreeViewName.NotStudy(treeView.Name))
            {
                SetCouFilter(treeView.Nodes, filterList, treeView.Name);
                SetNodeFilter(treeView.Nodes, filterList);
            }
            TreeViewApi.HideNode(treeView.Nodes, true);
            treeView.ResumeUpdate();
        }
        public static void SetSectionOnly(LidorSystems.IntegralUI.Lists.TreeNode node)
        {
            // Writes timestamps to the console before and after the toggle.
            Console.WriteLine("sectionOnly time1 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            if (node != null)
            {
                // Any call on a view that already has an isolated node turns the mode off, even
                // when a different node is passed. A null node does nothing.
                if (dic_sectionOnly.ContainsKey(node.TreeView.Name))
                {
                    dic_sectionOnly.Remove(node.TreeView.Name);
                    OnlySectionFilter(node.TreeView, node, false);
                }
                else
                {
                    dic_sectionOnly.Add(node.TreeView.Name, node.Name);
                    OnlySectionFilter(node.TreeView, node, true);
                }
            }
            Console.WriteLine("sectionOnly time2 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
        }
        /// <summary>
        /// filter all nodes but the one selected and its children
        /// </summary>
        /// <param name="node"></param>
        public static void OnlySectionFilter(LidorSystems.IntegralUI.Lists.TreeView treeView, LidorSystems.IntegralUI.Lists.TreeNode node, bool isOnly)
        {
            try
            {
                // The order matters: every flag is cleared, then the node and its ancestors are
                // set so the path to the node stays, then its whole subtree is set. Leaving the
                // mode sets every flag true. TreeviewFilter then reapplies both kinds of flag.
                if (isOnly)
                {
                    SetAllSectionFlag(treeView.Nodes, false);
                    SetOnlyParentFlag(node);
                    SetAllSectionFlag(node.Nodes, true);
                }
                else
                {
                    SetAllSectionFlag(treeView.Nodes, true);
                }
                TreeviewFilter(treeView);
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "only section filter error", err.ToString());
            }
        }
        /// <summary>
        /// 设置给定的flag到所有节点,(进入only模式前执行)
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="flag"></param>
        public static void SetAllSectionFlag(LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection nodeCollection, bool flag)
        {
            // Nodes without a tag are skipped, but their children are still visited.
            try
            {
                foreach (LidorSystems.IntegralUI.Lists.TreeNode node in nodeCollection)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        nodeTag.onlySectionFlag = flag;
                    }
                    SetAllSectionFlag(node.Nodes, flag);
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", err.ToString());
            }
        }
        /// <summary>
        /// set only section flag
        /// </summary>
        /// <param name="node"></param>
        public static void SetOnlyParentFlag(LidorSystems.IntegralUI.Lists.TreeNode node)
        {
            try
            {
                // Marks the node and every ancestor up to the root.
                if (node != null)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        nodeTag.onlySectionFlag = true;
                    }
                    SetOnlyParentFlag(node.Parent);
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set only parent flag error", err.ToString());
            }
        }
        #endregion
        #region 控制流程
        /// <summary>
        /// 添加过滤类型
        /// </summary>
        /// <param name="BusinessType"></param>
        public static void ViewFilter(BusinessType BusinessType)
        {
            // SetFilter already saves the settings. The progress value is advanced between steps,
            // and an exception skips all the remaining steps.
            try
            {
                ShowLoadingApi.ShowLoadingForm();
                SetFilter(BusinessType);
                ShowLoadingApi.SetLoadingValue(20);
                Main.ShowFilterBtn();
                ShowLoadingApi.SetLoadingValue(30);
                Main.mainForm.SetTreeviewFilter();
                ShowLoadingApi.SetLoadingValue(100);
            }
            catch { }
        }
        /// <summary>
        /// special business, need be keep default.
        /// </summary>
        /// <param name="BusinessType"></param>
        public static void ViewFilterSpecial(BusinessType BusinessType)
        {
            try
            {
                // Acts only when the requested type differs from the current one.
                // FilterInfo.InitAll runs first, so earlier selections do not carry into the new
                // type.
                if (FilterInfo.regionData.BusinessType != BusinessType)
                {
                    FilterInfo.InitAll();
                    ViewFilter(BusinessType);
                }
            }
            catch { }
        }
        /// <summary>
        /// show revision
        /// </summary>
        public static void ViewFilterRevision()
        {
            try
            {
                // The filter can be toggled only when lifecycle entries exist or the update flag
                // is set; otherwise a message is shown. ALL becomes Default so that SetFilter goes
                // through SetTreeViewForMoudles, because passing ALL would clear every module flag
                // and add no sections.
                if (LifecycleApi.all_Lifecycle.Count > 0 || ECTDUpdateApi.GetUpdateFlag)
                {
                    FilterInfo.revisionFilter = !FilterInfo.revisionFilter;
                    if (FilterInfo.regionData.BusinessType == BusinessType.ALL)
                    {
                        FilterInfo.regionData.BusinessType = BusinessType.Default;
                    }
                    // The revision filter always switches the view to cumulative.
                    if (!(ECTDSettings.viewType == ViewType.Cumulative))
                    {
                        ECTDSettings.viewType = ViewType.Cumulative;
                        Main.mainForm.ChangeViewType(false);
                    }
                    ViewFilter(FilterInfo.regionData.BusinessType);
                }
                else
                {
                    CommonApi.ShowMessageByLangauage("str.no.revisions", MBIcon.Information, MessageBoxButtons.OK);
                }
            }
            catch { }
        }
        public static void ViewFilterBookMarks()
        {
            try
            {
                // Also runs when the filter is on but no bookmarks remain, so the filter can still
                // be turned off. When HasFilter is true the tag selection is cleared; otherwise
                // every tag is selected.
                if (BookmarksApi.HasBookMarks || FilterInfo.bookmarksFilter)
                {
                    FilterInfo.bookmarksFilter = !FilterInfo.bookmarksFilter;
                    if (BookmarksApi.HasFilter)
                    {
                        BookmarksApi.list_filterTagName.Clear();
                        BookmarksApi.all_filterTag = false;
                    }
                    else
                    {
                        BookmarksApi.all_filterTag = true;
                        BookmarksApi.SetAllTag(true);
                    }
                    if (FilterInfo.regionData.BusinessType == BusinessType.ALL)
                    {
                        FilterInfo.regionData.BusinessType = BusinessType.Default;
                    }
                    ViewFilter(FilterInfo.regionData.BusinessType);
                }
            }
            catch { }
        }
        /// <summary>
        ///  show bookmarks for current sequnce and selected bookmarks tag only
        /// </summary>
        public static void ViewFilterBookMarksTag(string tagName)
        {
            try
            {
                if (BookmarksApi.HasBookMarks)
                {
                    // "bookmark_tag_all" toggles the all-tags flag and the bookmark filter
                    // together. Any other name is toggled in the selected list; the filter stays
                    // on while any tag is chosen, and all_filterTag is true only when five names
                    // are selected.
                    if (tagName == "bookmark_tag_all")
                    {
                        bool flag = !BookmarksApi.all_filterTag;
                        BookmarksApi.all_filterTag = flag;
                        FilterInfo.bookmarksFilter = flag;
                        BookmarksApi.SetAllTag(flag);
                    }
                    else
                    {
                        if (BookmarksApi.list_filterTagName.Contains(tagName))
                        {
                            BookmarksApi.list_filterTagName.Remove(tagName);
                        }
                        else
                        {
                            BookmarksApi.list_filterTagName.Add(tagName);
                        }
                        BookmarksApi.all_filterTag = BookmarksApi.list_filterTagName.Count == 5;
                        FilterInfo.bookmarksFilter = BookmarksApi.list_filterTagName.Count > 0;
                    }
                    if (FilterInfo.regionData.BusinessType == BusinessType.ALL)
                    {
                        FilterInfo.regionData.BusinessType = BusinessType.Default;
                    }
                    ViewFilter(FilterInfo.regionData.BusinessType);
                }
            }
            catch { }
        }
        #endregion
        public static void InitMoudleFilter(bool flag)
        {
            // The chained assignment gives all five module flags the same value.
            FilterInfo.regionData.M1 = FilterInfo.ichData.M2 = FilterInfo.ichData.M3 = FilterInfo.ichData.M4 = FilterInfo.ichData.M5 = flag;
        }
        public static void InitMoudleAllFilter(bool flag)
        {
            FilterInfo.regionData.M1_All = FilterInfo.ichData.M2_All = FilterInfo.ichData.M3_All = FilterInfo.ichData.M4_All = FilterInfo.ichData.M5_All = flag;
        }
        /// <summary>
        /// 判断是否属于IchCode
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool GetIchSection(string code)
        {
            // This single test splits section codes between the ICH and the region lists
            // throughout this class.
            return CommonApi.ContainsString(code, "ich_");
        }
    }
}
