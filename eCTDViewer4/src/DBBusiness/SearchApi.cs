/*
 * Runs the viewer's three searches over the loaded dossier: text over the contents, a keyword
 * combination, and studies. Each search runs off the UI thread and walks the contexts of use or
 * study nodes cached in ECTDInfo. It filters them by the criteria held in the static SearchInfo,
 * adds one SearchResult per hit to SearchInfo.searchList keyed by item key, and then asks the main
 * form to show the results. SearchInfo must be filled before a search starts, and for the text
 * search SetSearchBusiness must first build the allowed section codes. Old results are cleared
 * only by the SearchInfo.Init methods.
 */
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using eCTDViewer4.DBCommon;
using System.Threading;

namespace eCTDViewer4.DBBusiness
{
    class SearchApi
    {
        /// <summary>
        /// Runs SearchToc on a background thread, so the form stays responsive and an unfinished
        /// search does not keep the process alive at exit.
        /// </summary>
        public static void StartSearchToc()
        {
            Thread somethreadone = new Thread(new ThreadStart(SearchToc));
            somethreadone.IsBackground = true;
            somethreadone.Start();
        }

        /// <summary>
        /// Shows the busy message, tests every context of use through SearchString, then shows the
        /// results. Results accumulate in searchList without clearing it first. A context whose key
        /// is already present makes the Add in SetSearchInfo throw; SearchString catches that for
        /// the one item, and the search carries on.
        /// </summary>
        public static void SearchToc()
        {
            try
            {
                DBForms.Main.SetSearchMsg(true);

                foreach (var item in ECTDInfo.all_contextOfUse)
                {
                    SearchString(item.Value);
                }

                DBForms.Main.ShowSearchInfo();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchToc  error ", ex.ToString());
            }
        }

        /// <summary>
        /// Applies cheap gates before any text matching, in this order. In current view only
        /// Current lifecycle entries pass, entries without a document reference are dropped, and
        /// then the sequence and section filters apply. The first gate that fails returns false.
        /// </summary>
        public static bool SearchCou(INFO_contextOfUse cou)
        {
            bool ret = true;
            if (ECTDSettings.IsCurrentView && cou.lifecycleStatus != LifecycleStatus.Current)
            {
                return false;
            }

            if (string.IsNullOrEmpty(cou.documentReference_id))
            {
                return false;
            }

            if (!SearchSequence(cou.sequenceNumber))
            {
                return false;
            }

            if (!SearchSections(cou.code))
            {
                return false;
            }

            return ret;
        }

        /// <summary>
        /// True only if code was collected into SearchInfo.sections by SetSearchBusiness. With an
        /// empty list every entry fails, so that call must come first.
        /// </summary>
        public static bool SearchSections(string code)
        {
            bool ret = true;
            if (!SearchInfo.sections.Contains(code))
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Matches the title first and tries keywords only on a miss. A title hit therefore stores
        /// an empty searchKeyword, while a keyword hit stores the matched keyword's display name.
        /// Any exception is logged and counted as no match.
        /// </summary>
        public static bool SearchString(INFO_contextOfUse cou)
        {
            bool ret = false;
            try
            {
                if (SearchCou(cou))
                {
                    string keyWord = "";
                    ret = SearchTitle(cou, SearchInfo.searchString_toc);
                    if (!ret)
                    {
                        keyWord = SearchKeyWord(cou, SearchInfo.searchString_toc);
                        ret = !string.IsNullOrEmpty(keyWord);
                    }
                    if (ret)
                    {
                        SearchResult info = new SearchResult();
                        info.searchKeyword = keyWord;
                        SetSearchInfo(info, cou);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchString  error ", ex.ToString());
            }
            return ret;
        }

        public static bool SearchTitle(INFO_contextOfUse cou, string searchString)
        {
            bool ret = false;
            INFO_document doc = TreeViewApi.GetCouDocument(cou);
            // A context of use with no document never matches, whatever its title would be.
            if (doc != null)
            {
                if (CommonApi.ContainsString(doc.GetTitle, searchString))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the display name of the first keyword that contains the search text, not the
        /// search text itself. Returns an empty string when nothing matches or the list is empty.
        /// </summary>
        public static string SearchKeyWord(INFO_contextOfUse cou, string keyword)
        {
            string ret = "";
            if (cou.keyword_s.Count > 0)
            {
                for (int i = 0; i < cou.keyword_s.Count; i++)
                {
                    if (CommonApi.ContainsString(cou.keyword_s[i].displayName, keyword))
                    {
                        ret = cou.keyword_s[i].displayName;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs the same keyword scan as SearchKeyWord, then falls back to the code-list text of
        /// the submission's type and then of its unit type. Returns whichever text matched first.
        /// The fallbacks are skipped when submission_key is not in all_submission.
        /// </summary>
        public static string SearchKeyWordAndType(INFO_contextOfUse cou, string keyword)
        {
            string ret = "";
            if (cou.keyword_s.Count > 0)
            {
                for (int i = 0; i < cou.keyword_s.Count; i++)
                {
                    if (CommonApi.ContainsString(cou.keyword_s[i].displayName, keyword))
                    {
                        ret = cou.keyword_s[i].displayName;
                        return ret;
                    }
                }
            }

            if (ECTDInfo.all_submission.ContainsKey(cou.submission_key))
            {
                string submissionType = ECTDInfo.GetCodeList(ECTDInfo.all_submission[cou.submission_key].submissionType_key);
                if (CommonApi.ContainsString(submissionType, keyword))
                {
                    return submissionType;
                }

                string unitType = ECTDInfo.GetCodeList(ECTDInfo.all_submission[cou.submission_key].submissionUnitType_key);
                if (CommonApi.ContainsString(unitType, keyword))
                {
                    return unitType;
                }
            }
            return ret;
        }

        public static bool SearchSequence(string sequenceNumber)
        {
            bool ret = true;
            // The sequence and unit type filters apply only while a text search string is set;
            // with an empty string every sequence passes.
            if (SearchInfo.IsSearch_Toc)
            {
                if (!SearchInfo.sequence.Contains(sequenceNumber))
                {
                    return false;
                }

                // When isOpenForwardCompatible and RegionType.IsZA() both hold, a sequence can
                // carry several unit types and passes if any one of them is selected. E.g. unit
                // types A and B with only B selected passes. Otherwise a single unit type is
                // checked, and a sequence with no unit type passes.
                if (OpenApplicationApi.isOpenForwardCompatible && RegionType.IsZA())
                {
                    List<string> sutList = CommonApi.GetSubmissionUnitTypeList(sequenceNumber);
                    ret = sutList.Any(item => SearchInfo.submissionUnitType.ContainsKey(item));
                }
                else
                {
                    string sut = CommonApi.GetSubmissionUnitType(sequenceNumber);
                    if (!string.IsNullOrEmpty(sut) &&
                        !SearchInfo.submissionUnitType.ContainsKey(sut))
                    {
                        return false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds SearchInfo.sections from the four business flags. The m2.2 subtree is added
        /// afterwards whatever the flags are, so it is always searchable. E.g. with only Quality
        /// set, the list holds the codes under m3, m2.3 and m2.2.
        /// </summary>
        public static void SetSearchBusiness()
        {
            SearchInfo.sections.Clear();
            if (SearchInfo.Administrative)
            {
                SetBusiness(BusinessType.Administrative);
            }
            if (SearchInfo.Quality)
            {
                SetBusiness(BusinessType.Quality);
            }
            if (SearchInfo.NonClinical)
            {
                SetBusiness(BusinessType.NonClinical);
            }
            if (SearchInfo.Clinical)
            {
                SetBusiness(BusinessType.Clinical);
            }

            TreeNode m2 = GetNodeForName("m2", TreeViewApi.sectionView.Nodes);
            if (m2 != null)
            {
                GetNodes(GetNodeForName("m2.2", m2.Nodes));
            }
        }
        /**
         *  Administrative  m1
         *  Quality         m3 m2.3
         *  NonClinical     m4 m2.4 m2.6
         *  Clinical        m5 m2.5 m2.7
         */
        public static void SetBusiness(BusinessType BusinessType)
        {
            // name is looked up among the top-level nodes of the section view. Each pipe-separated
            // part of name1 is looked up only among the direct children of m2. A name that is not
            // found adds nothing.
            string name = "";
            string name1 = "";
            switch (BusinessType)
            {
                case BusinessType.Administrative:
                    name = "m1";
                    break;
                case BusinessType.Quality:
                    name = "m3";
                    name1 = "m2.3";
                    break;
                case BusinessType.NonClinical:
                    name = "m4";
                    name1 = "m2.4|m2.6";
                    break;
                case BusinessType.Clinical:
                    name = "m5";
                    name1 = "m2.5|m2.7";
                    break;
            }
            if (!string.IsNullOrEmpty(name))
            {
                GetNodes(GetNodeForName(name, TreeViewApi.sectionView.Nodes));
            }
            if (!string.IsNullOrEmpty(name1))
            {
                TreeNode m2 = GetNodeForName("m2", TreeViewApi.sectionView.Nodes);
                if (m2 != null)
                {
                    foreach (string part in name1.Split('|'))
                    {
                        GetNodes(GetNodeForName(part, m2.Nodes));
                    }
                }
            }
        }

        /// <summary>
        /// Scans one level only, comparing Name exactly, and returns the first match or null.
        /// </summary>
        public static TreeNode GetNodeForName(string name, TreeNodeCollection nodeCollection)
        {
            TreeNode retNode = null;
            foreach (TreeNode item in nodeCollection)
            {
                if (item.Name == name)
                {
                    retNode = item;
                    break;
                }
            }
            return retNode;
        }

        /// <summary>
        /// Adds the node's own code and then every descendant code. A null node, as from a failed
        /// lookup, is ignored. The node itself must carry a tag.
        /// </summary>
        public static void GetNodes(TreeNode node)
        {
            if (node != null)
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(node);

                if (!SearchInfo.sections.Contains(tag.code))
                {
                    SearchInfo.sections.Add(tag.code);
                }
                GetSections(node.Nodes);
            }
        }

        /// <summary>
        /// Recurses depth-first. An untagged node adds nothing, but its children are still visited.
        /// Contains keeps each code once, at a linear cost per node.
        /// </summary>
        public static void GetSections(TreeNodeCollection nodeCollection)
        {
            foreach (TreeNode item in nodeCollection)
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(item);
                if (tag != null)
                {
                    if (!SearchInfo.sections.Contains(tag.code))
                    {
                        SearchInfo.sections.Add(tag.code);
                    }
                }
                GetSections(item.Nodes);
            }
        }

        /// <summary>
        /// The returned task is not awaited, so this returns as soon as the work is queued.
        /// Failures never reach the caller; they are logged inside SearchCombination.
        /// </summary>
        public static void StartSearchCombination()
        {
            SearchCombination();
        }

        public static async System.Threading.Tasks.Task SearchCombination()
        {
            try
            {
                // Awaiting the Task.Run lets an exception thrown on the pool thread surface here,
                // where it is logged.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    DBForms.Main.SetSearchMsg(true);

                    foreach (var item in ECTDInfo.all_contextOfUse)
                    {
                        SearchKeywords(item.Value);
                    }

                    DBForms.Main.ShowSearchInfo();
                });
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchCombination  error ", ex.ToString());
            }
        }

        /// <summary>
        /// Only the current-view lifecycle filter applies here; the sequence and section filters do
        /// not. keyWordCount counts the conditions that matched, while list keeps each matched text
        /// once. Two conditions hitting the same keyword therefore count twice but list that
        /// keyword once.
        /// </summary>
        public static void SearchKeywords(INFO_contextOfUse cou)
        {
            try
            {
                if (ECTDSettings.IsCurrentView && cou.lifecycleStatus != LifecycleStatus.Current)
                {
                    return;
                }

                List<string> list = new List<string>();
                int keyWordCount = 0;
                for (int i = 0; i < SearchInfo.conditionList.Count; i++)
                {
                    string keyword = SearchKeyWordAndType(cou, SearchInfo.conditionList[i]);
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        keyWordCount++;
                        if (!list.Contains(keyword))
                        {
                            list.Add(keyword);
                        }
                    }
                }

                if (list.Count > 0)
                {
                    // In AND mode every condition must have matched; in OR mode one is enough.
                    // E.g. conditions tablet and 10 mg may both be found in one keyword. Then
                    // keyWordCount is 2, equal to the condition count, so the entry is added with
                    // that single keyword.
                    if (!SearchInfo.Conditional_And || SearchInfo.conditionList.Count == keyWordCount)
                    {
                        SearchResult info = new SearchResult();
                        info.searchKeyword_s = list;
                        SetSearchInfo(info, cou);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchKeywords  error ", ex.ToString());
            }
        }

        /// <summary>
        /// A result is made only for a context of use whose document is found, and it is keyed by
        /// cou.key. A key already in searchList makes Add throw, and the caller's catch handles it.
        /// </summary>
        private static void SetSearchInfo(SearchResult info, INFO_contextOfUse cou)
        {
            INFO_document doc = TreeViewApi.GetCouDocument(cou);
            if (doc != null)
            {
                info.key = cou.key;
                info.cou_id = cou.id;
                info.sectionCode = cou.section_code;
                info.sectionNum = cou.SectionNum;
                info.title = doc.document_title;
                info.nType = NodeType.Cou;
                info.lifecycleStatus = cou.lifecycleStatus;
                info.lifecycleOperation = cou.lifecycleOperation;
                info.sequence = cou.sequenceNumber;
                info.reference = doc.reference;
                info.filePath = doc.GetFullPath;
                info.showPath = RiViewerApi.GetShowFileLocation(doc);
                info.docType = doc.docType;
                info.isLifeCycle = cou.isLifeCycle;
                SearchInfo.searchList.Add(cou.key, info);
            }
        }

        /// <summary>
        /// A null from GetObjByType stays null; an object of any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static List<string> GetListType(object obj)
        {
            return (List<string>)TreeViewApi.GetObjByType(obj, typeof(List<string>));
        }

        /// <summary>
        /// True when msg contains any one of the combination conditions; false when the condition
        /// list is empty.
        /// </summary>
        public static bool GetContainsList(string msg)
        {
            bool ret = false;
            for (int i = 0; i < SearchInfo.conditionList.Count; i++)
            {
                if (CommonApi.ContainsString(msg, SearchInfo.conditionList[i]))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same background-thread pattern as StartSearchToc, here running SearchStudy.
        /// </summary>
        public static void StartStudySearch()
        {
            Thread somethreadone = new Thread(new ThreadStart(SearchStudy));
            somethreadone.IsBackground = true;
            somethreadone.Start();
        }

        /// <summary>
        /// Study and group title hits are added before document hits, into the same searchList.
        /// </summary>
        public static void SearchStudy()
        {
            try
            {
                DBForms.Main.SetSearchMsg(true);

                SearchStudyID_StudyTitle();
                SearchStudyDocument();

                DBForms.Main.ShowSearchInfo();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchStudy  error ", ex.ToString());
            }
        }

        public static void SearchStudyID_StudyTitle()
        {
            try
            {
                // Study nodes must pass the module filter, match on their study title text, and
                // pass the study category filter. The group extensions below are matched on code
                // and group title only, with no category check.
                if (SearchInfo.hasStudyID_StudyTitel)
                {
                    foreach (TreeNode item in ECTDInfo.studyNodes.Values)
                    {
                        INFO_NodeTag tag = TreeViewApi.GetNodeTag(item);
                        if (tag == null)
                        {
                            continue;
                        }
                        if (!CheckStudyCode(tag.code))
                        {
                            continue;
                        }

                        if (DBCommon.CommonApi.ContainsString(tag.studyId_StudyTitle, SearchInfo.searchString_study))
                        {
                            if (CheckStudyCategory(tag.contextOfUse))
                            {
                                SearchResult info = new SearchResult();
                                info.nType = NodeType.StudyID_StudyTitle;
                                info.key = item.Key;
                                info.sectionCode = tag.code;
                                info.sectionNum = tag.sectionNum;
                                info.title = tag.studyId_StudyTitle;
                                SearchInfo.searchList.Add(item.Key, info);
                            }
                        }
                    }

                    foreach (var item in ECTDInfo.all_studyNodeExtension)
                    {
                        if (!CheckStudyCode(item.Value.code))
                        {
                            continue;
                        }
                        if (DBCommon.CommonApi.ContainsString(item.Value.GroupTitle, SearchInfo.searchString_study))
                        {
                            SearchResult info = new SearchResult();
                            info.nType = NodeType.Group;
                            info.key = item.Key;
                            info.sectionCode = item.Value.section_code;
                            info.sectionNum = item.Value.SectionNum;
                            info.title = item.Value.GroupTitle;
                            SearchInfo.searchList.Add(item.Key, info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchStudyID_StudyTitle  error ", ex.ToString());
            }
        }

        /// <summary>
        /// The non-clinical flag admits codes that IsM4Code accepts, and the clinical flag admits
        /// those IsM5Code accepts. With both flags off nothing passes.
        /// </summary>
        public static bool CheckStudyCode(string code)
        {
            bool ret = SearchInfo.hasNonClinical && ECTDSettings.IsM4Code(code);
            if (!ret)
            {
                ret = SearchInfo.hasClinical && ECTDSettings.IsM5Code(code);
            }
            return ret;
        }

        /// <summary>
        /// An entry with no study categories always passes. Otherwise at least one of its category
        /// keys must be in studyCodeList, so an empty studyCodeList rejects every categorised
        /// entry.
        /// </summary>
        public static bool CheckStudyCategory(INFO_contextOfUse cou)
        {
            bool ret = false;
            if (cou.otherStudyPro.Count > 0)
            {
                foreach (var item in cou.otherStudyPro)
                {
                    if (SearchInfo.studyCodeList.Contains(item.Key))
                    {
                        ret = true; break;
                    }
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// An entry with no document type code passes. Otherwise its code must be a key of
        /// SearchInfo.documentType, so an empty dictionary rejects every typed entry.
        /// </summary>
        public static bool CheckDocumentType(INFO_contextOfUse cou)
        {
            string type = cou.DocumentType.code;
            if (!string.IsNullOrEmpty(type) && !SearchInfo.documentType.ContainsKey(type))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filters study contexts of use by lifecycle in current view, then title, module, category
        /// and document type, in that order. The try wraps the whole loop, so one failure, such as
        /// a duplicate key in searchList, ends the scan of the remaining documents.
        /// </summary>
        public static void SearchStudyDocument()
        {
            try
            {
                if (SearchInfo.hasStudyDocument)
                {
                    foreach (var item in ECTDInfo.all_studyContextOfUse.Values)
                    {
                        if (ECTDSettings.IsCurrentView && item.lifecycleStatus != LifecycleStatus.Current)
                        {
                            continue;
                        }

                        if (SearchTitle(item, SearchInfo.searchString_study))
                        {
                            if (CheckStudyCode(item.code) && CheckStudyCategory(item) && CheckDocumentType(item))
                            {
                                SearchResult info = new SearchResult();
                                SetSearchInfo(info, item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SearchStudyDocument  error ", ex.ToString());
            }
        }
    }

    /// <summary>
    /// One hit as shown in the results list. nType defaults to Cou and is set to anything else only
    /// for study and group title hits.
    /// </summary>
    public class SearchResult
    {
        public string key;
        public string sectionNum;
        public string cou_id;
        public string sectionCode;
        public string sequence;
        public string title;
        public string filePath;
        public string showPath;
        public string reference;
        public NodeType nType = NodeType.Cou;
        public string docType = ".pdf";

        public string searchKeyword;
        /// <summary>
        /// Wraps each matched keyword in angle brackets and joins them with no separator, e.g. A
        /// and B give &lt;A&gt;&lt;B&gt;. An empty list gives an empty string.
        /// </summary>
        public string GetStrKeyword_s()
        {
            string ret = "";
            for (int i = 0; i < searchKeyword_s.Count; i++)
            {
                ret += "<" + searchKeyword_s[i] + ">";
            }
            return ret;
        }
        public List<string> searchKeyword_s = new List<string>();

        public bool isLifeCycle = false;

        public LifecycleStatus lifecycleStatus = LifecycleStatus.Current;

        public LifecycleOperation lifecycleOperation = LifecycleOperation.Active;
    }


    public class SearchTabName
    {
        public const string Default = "NO";//无有效tab
        public const string String = "tp_string";
        public const string Study = "tp_study";
        public const string Keyword = "tp_keyword";

        public static bool isDefault(string name)
        {
            return Default == name;
        }
        public static bool isString(string name)
        {
            return String == name;
        }
        public static bool isStudy(string name)
        {
            return Study == name;
        }
        public static bool isKeyword(string name)
        {
            return Keyword == name;
        }
    }

    /// <summary>
    /// Static criteria and results shared by all three searches and the threads that run them;
    /// there is one set per process.
    /// </summary>
    class SearchInfo
    {
        public static int searchTabIndex = 0;
        /// <summary>
        /// Tab index 0 reads the contents search string; every other index reads the study string.
        /// </summary>
        public static string GetSearchString
        {
            get
            {
                return searchTabIndex == 0 ? searchString_toc : searchString_study;
            }
        }

        #region Toc

        public static string searchString_toc = string.Empty;
        public static bool IsSearch_Toc
        {
            get
            {
                return searchString_toc.Length > 0;
            }
        }
        public static bool includeSection = false;
        public static List<string> sequence = new List<string>();
        public static Dictionary<string, string> submissionUnitType = new Dictionary<string, string>();

        public static bool Administrative = true;
        public static bool Quality = true;
        public static bool NonClinical = true;
        public static bool Clinical = true;

        /// <summary>
        /// Section codes the text search may match, filled by SearchApi.SetSearchBusiness.
        /// </summary>
        public static List<string> sections = new List<string>();
        #endregion
        #region KeyWord
        /// <summary>
        /// Holds the results of the searches run since the last Init, keyed by item key, so each
        /// key appears at most once.
        /// </summary>
        public static Dictionary<string, SearchResult> searchList = new Dictionary<string, SearchResult>();

        public static bool Conditional_And = true;

        public static List<string> conditionList = new List<string>();
        #endregion

        #region Study
        public static bool hasStudyID_StudyTitel = true;
        public static bool hasStudyDocument = true;
        public static bool hasNonClinical = true;
        public static bool hasClinical = true;

        public static string searchString_study = string.Empty;
        public static bool isSearch_Study
        {
            get
            {
                return searchString_study.Length > 0;
            }
        }

        public static List<string> studyCodeList = new List<string>();

        public static Dictionary<string, string> documentType = new Dictionary<string, string>();
        #endregion
        /// <summary>
        /// Each Init_ method also clears searchList, so resetting any one tab discards all current
        /// results. Init_TOC leaves the four business flags unchanged.
        /// </summary>
        public static void Init()
        {
            searchTabIndex = 0;
            Init_TOC();
            Init_Keyword();
            Init_Study();
        }

        public static void Init_TOC()
        {
            searchList.Clear();
            searchString_toc = string.Empty;
            sequence.Clear();
            submissionUnitType.Clear();
            sections.Clear();
        }

        public static void Init_Keyword()
        {
            searchList.Clear();
            Conditional_And = true;
            conditionList.Clear();
        }

        public static void Init_Study()
        {
            searchList.Clear();
            hasStudyID_StudyTitel = true;
            hasStudyDocument = true;
            hasNonClinical = true;
            hasClinical = true;

            searchString_study = string.Empty;
            studyCodeList.Clear();
            documentType.Clear();
        }
    }
}
