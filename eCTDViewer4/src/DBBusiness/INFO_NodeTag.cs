/*
 * Holds what one document-tree node knows about itself: section code and name, node type, paths,
 * context-of-use and document objects, titles, metadata state, and the keyword attributes that
 * tell repeated sections apart. Tree code fills the fields. It fills showSectionAttr before
 * calling SetDicSectionAttr, which picks the keywords to show. GetSectionAttrName and GetNodeText
 * then build the label. Visibility is the AND of several flags read through GetVisible. It also
 * reads static state in ECTDSettings and StudyTitleFilterApi, so a node can change visibility
 * without any of its own fields changing.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Linq;
namespace eCTDViewer4.DBBusiness
{
    public class INFO_NodeTag
    {
        public string code;
        public string codeSystem;
        public string name;
        public string sectionNum;
        public NodeType nodeType;
        public string filePath;
        public string sequenceFolder;
        /// <summary>
        /// Only root, submission-type and sequence nodes return false; every other NodeType value
        /// returns true.
        /// </summary>
        public bool nodeTypeIsFilter()
        {
            if (nodeType == NodeType.ROOT || nodeType == NodeType.SubmissionType || nodeType == NodeType.Sequence)
            {
                return false;
            }
            return true;
        }
        public bool hasEmptySection = false;
        public bool hasProperties = false;
        public bool isShow = false;
        /// <summary>
        /// Only ever turns on: SetCurrent can set it to true but never back to false.
        /// </summary>
        private bool isCurrent = false;
        public bool onlySectionFlag = true;
        public bool filterFalg = true;
        public bool studyFilterFalg = false;
        public bool isStudyViewFilter = false;
        public INFO_contextOfUse contextOfUse = new INFO_contextOfUse();
        public INFO_document document = new INFO_document();
        public string groupTitle;
        public string contextGroupTitle;
        public string territorialAuthorityCode = "";
        public bool isMerge = false;
        public bool isAdd = false;
        public string studyId_StudyTitle;
        public string studyId;
        public string studyTitle;
        public bool isShowRed = false;
        public bool documentTypeShowRed = false;
        public string siteIDTitle;
        public string documentTypeTitle;
        public string documentTypeCode;
        public string PIDocumentTitle;
        public string territoryTitle;
        public string territorialAuthorityTitle;
        public string propertiesKey;
        public string metadata;

        public string metadataTitle;
        public string metadataText;
        public bool hasMetadataValue = false;

        public MetadataStatus MetadataStatus = MetadataStatus.Active;
        public bool IsMetadataSuspended => MetadataStatus == MetadataStatus.Suspended;//是否挂起
        public bool IsMetadataUpdate => MetadataStatus == MetadataStatus.Update;//是否更新

        public string regulatoryActivity_id;
        public string strRegulatoryActivity;

        public string strRASequence;

        public string strCategory;
        public string strCategoryTitle;
        public List<string> showSectionAttr = new List<string>();//需要查询显示的text值
        public List<string> sectionAttr = new List<string>();//需要查询的text值

        public Dictionary<string, INFO_keyword> dic_SectionAttr = new Dictionary<string, INFO_keyword>();//需要查询的text值
        public Dictionary<string, INFO_keyword> dic_ShowSectionAttr = new Dictionary<string, INFO_keyword>();//显示的关键字信息
        public bool CanShowSectionAttr => showSectionAttr.Count > 0;//是否显示匹配文本
        public bool HasSectionAttr => sectionAttr.Count > 0;//是否有匹配文本

        /// <summary>
        /// True only when duplicate sections may be shown (ShowSectionInLogical off) and
        /// SetDicSectionAttr selected at least one keyword; CanAddSectionAttr below is the same
        /// test without the setting.
        /// </summary>
        public bool HasShowSectionAttr => ECTDSettings.CanShowDuplicateSections && sectionAttr.Count > 0 && dic_ShowSectionAttr.Count > 0;
        public bool CanAddSectionAttr => sectionAttr.Count > 0 && dic_ShowSectionAttr.Count > 0;//获取关键字结果
        /// <summary>
        /// Rebuilds the selection from scratch. The input is reordered into dic_SectionAttr by
        /// descending key and dic_ShowSectionAttr is cleared. Each keyword in turn then takes the
        /// first unused show text that its code contains. A used text is removed, so it selects at
        /// most one keyword, and a code is never added twice. Example: text "ind", keywords keyed
        /// k2 (code "ind-2") and k1 (code "ind-1"): k2 comes first, takes "ind", and only ind-2 is
        /// shown. If either collection is empty, nothing is shown.
        /// </summary>
        public void SetDicSectionAttr(Dictionary<string, INFO_keyword> sectionAttr)
        {
            dic_SectionAttr = sectionAttr.Copy();
            dic_SectionAttr = dic_SectionAttr.OrderByDescending(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
            dic_ShowSectionAttr.Clear();
            if (dic_SectionAttr.Count > 0 && showSectionAttr.Count > 0)
            {
                List<string> list = showSectionAttr.Copy();
                foreach (var item in dic_SectionAttr)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (item.Value.code.ContainsString(list[i]))
                        {
                            if (!dic_ShowSectionAttr.ContainsKey(item.Value.code))
                            {
                                dic_ShowSectionAttr.Add(item.Value.code, item.Value);
                            }
                            list.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends each keyword key after '#': code "m5-1" with keys k2 and k1 gives "m5-1#k2#k1";
        /// with no keywords it is just the code.
        /// </summary>
        public string GetSectionAttrCode()
        {
            string result = code;
            foreach (var item in dic_SectionAttr)
            {
                result += "#" + item.Key;
            }
            return result;
        }

        /// <summary>
        /// Empty when ShowSectionInLogical is on, so GetSectionAttrName then adds no suffix outside
        /// attribute views.
        /// </summary>
        public string GetStrAttrValue()
        {
            if (ECTDSettings.CanShowDuplicateSections)
            {
                return GetAttrValueNoMerge();
            }
            return string.Empty;
        }

        /// <summary>
        /// With update keywords and a node sequence set by a sequence view, the text comes from
        /// ECTDUpdateApi; otherwise the selected display names are joined.
        /// </summary>
        public string GetAttrValueNoMerge()
        {
            string str = string.Empty;
            if (IsUpdateNodeKeyword && !string.IsNullOrEmpty(GetNodeSequence))
            {
                str = ECTDUpdateApi.GetSectionAttrNameBySequence(dic_ShowSectionAttr, GetNodeSequence, list_updateKeywords);
            }
            else
            {
                foreach (var item in dic_ShowSectionAttr)
                {
                    str += " " + item.Value.displayName + ",";
                }
            }
            // The loop gives " A, B,"; trimming the last comma and dropping the first character
            // yields "A, B". The first character is removed whenever a keyword is selected and the
            // text is longer than one character.
            str = str.TrimEnd(',');
            if (dic_ShowSectionAttr.Count > 0 && str.Length > 1)
            {
                str = str.Substring(1);
            }
            return str;
        }
        /// <summary>
        /// Attribute views always get the keyword text, other views only when the setting allows
        /// it. Example: name "Study report" with keywords A and B gives "Study report&lt;A, B&gt;";
        /// with no keyword text the name comes back unchanged.
        /// </summary>
        public string GetSectionAttrName(string treeviewName)
        {
            string result = "";
            string strSectionAttr = "";
            if (TreeViewName.IsSectionAttrView(treeviewName))
            {
                strSectionAttr = GetAttrValueNoMerge();
            }
            else
            {
                strSectionAttr = GetStrAttrValue();
            }
            if (strSectionAttr.Length > 0)
            {
                result = "<" + strSectionAttr + ">";
            }
            return name + result;
        }
        /// <summary>
        /// 获取序列序号
        /// </summary>
        public string GetSequenceNumber => contextOfUse.sequenceNumber;

        /// <summary>
        /// 获取转换后的序列序号
        /// </summary>
        /// <returns></returns>
        public int GetIntSequenceNumber()
        {
            return GetIntNumber(contextOfUse.sequenceNumber);
        }

        /// <summary>
        /// TryParse leaves 0 on failure, so null, empty or non-numeric text gives 0; "0003" gives
        /// 3.
        /// </summary>
        public int GetIntNumber(string strNumber)
        {
            int result = 0;
            Int32.TryParse(strNumber, out result);
            return result;
        }

        /// <summary>
        /// 设置序列序号
        /// </summary>
        public void SetSequenceNumber(string sequenceNumber)
        {
            contextOfUse.sequenceNumber = sequenceNumber;
        }

        /// <summary>
        /// 设置序列路径
        /// </summary>
        public void SetSequenceFolder(string path)
        {
            sequenceFolder = path;
        }

        private string nodeSequenceNumber = "";
        /// <summary>
        /// Other views leave the stored number as it was, which starts as an empty string.
        /// </summary>
        public void SetNodeSequence(string sequenceNumber, string treeViewName)
        {
            if (TreeViewName.IsSequenceView(treeViewName))
                nodeSequenceNumber = sequenceNumber;
        }
        public string GetNodeSequence => nodeSequenceNumber;

        /// <summary>
        /// 检测是否是临床节点
        /// </summary>
        public bool IsClinical => ECTDSettings.IsM5Code(code);

        /// <summary>
        /// Copies a subset of fields. sectionAttr, showSectionAttr and list_updateKeywords are the
        /// same list instances in both tags, so changing one changes the other. Fields not assigned
        /// here, such as isCurrent, hasEmptySection, the red flags, siteIDTitle and
        /// documentTypeTitle, keep their defaults in the clone.
        /// </summary>
        public INFO_NodeTag Clone()
        {
            INFO_NodeTag info = new INFO_NodeTag();
            info.code = code;
            info.codeSystem = codeSystem;
            info.name = name;
            info.sectionNum = sectionNum;
            info.nodeType = nodeType;
            info.hasProperties = hasProperties;
            info.isShow = isShow;
            info.onlySectionFlag = onlySectionFlag;
            info.filterFalg = filterFalg;
            info.contextOfUse = contextOfUse;
            info.document = document;
            info.groupTitle = groupTitle;
            info.isMerge = isMerge;
            info.propertiesKey = propertiesKey;
            info.metadata = metadata;
            info.sectionAttr = sectionAttr;
            info.showSectionAttr = showSectionAttr;
            info.dic_SectionAttr = dic_SectionAttr.Copy<Dictionary<string, INFO_keyword>>();
            info.dic_ShowSectionAttr = dic_ShowSectionAttr.Copy<Dictionary<string, INFO_keyword>>();
            info.regulatoryActivity_id = regulatoryActivity_id;
            info.isAdd = isAdd;
            info.strRegulatoryActivity = strRegulatoryActivity;
            info.studyId_StudyTitle = studyId_StudyTitle;
            info.studyId = studyId;
            info.studyTitle = studyTitle;
            info.list_updateKeywords = list_updateKeywords;
            info.nodeSequenceNumber = nodeSequenceNumber;
            info.PIDocumentTitle = PIDocumentTitle;
            return info;
        }

        /// <summary>
        /// Read as (isShow &amp;&amp; canLifeCycel) ? GetCurrent : isShow. A hidden node stays
        /// hidden. A shown node stays shown with lifecycle off; with lifecycle on it needs to be
        /// current or the view cumulative.
        /// </summary>
        public bool GetShowFlag(bool canLifeCycel)
        {
            return isShow && canLifeCycel ? GetCurrent : isShow;
        }

        /// <summary>
        /// Visible only when all four checks pass: filter flag, only-section flag, the show rule
        /// and the study-title filter.
        /// </summary>
        public bool GetVisible(bool canLifeCycel)
        {
            return filterFalg && onlySectionFlag && GetShowFlag(canLifeCycel) && GetStudyFilter;
        }

        public void SetCurrent(bool flag)
        {
            if (!isCurrent)
            {
                isCurrent = flag;
            }
        }

        /// <summary>
        /// In the cumulative view every node counts as current, whatever SetCurrent recorded.
        /// </summary>
        public bool GetCurrent => ECTDSettings.IsCumulativeView || isCurrent;

        public bool GetIsCurrent => isCurrent;

        /// <summary>
        /// Passes when the node is outside the study view filter, when study-title search is off,
        /// or when the node matched.
        /// </summary>
        private bool GetStudyFilter => !isStudyViewFilter || (!StudyTitleFilterApi.CanSearchStudyTitle || studyFilterFalg);

        public bool GetEmptySectionsVisible => onlySectionFlag && filterFalg;

        /// <summary>
        /// Types not listed, such as Cou, give an empty string.
        /// </summary>
        public string GetNodeText()
        {
            string str = string.Empty;
            switch (nodeType)
            {
                case NodeType.Group:
                    str = groupTitle;
                    break;
                case NodeType.DocumentType:
                    str = documentTypeTitle;
                    break;
                case NodeType.SiteID:
                    str = siteIDTitle;
                    break;
                case NodeType.Territory:
                    str = territoryTitle;
                    break;
                case NodeType.TerritorialAuthority:
                    str = territorialAuthorityTitle;
                    break;
                case NodeType.PIDocument:
                    str = PIDocumentTitle;
                    break;
                case NodeType.CrossLinkSection:
                    str = name;
                    break;
            }
            return str;
        }

        public bool IsUpdateDocument => document.IsUpdate && nodeType == NodeType.Cou;

        public bool IsUpdateNodeKeyword => list_updateKeywords.Count > 0;//是否可以显示update属性值-现在有些节点值不相同，所以不能显示
        public List<INFO_UpdateInfo> list_updateKeywords = new List<INFO_UpdateInfo>();
    }
}
