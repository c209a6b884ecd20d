/*
 * Keeps one merged record per document id and per keyword code in the shared ECTDInfo
 * dictionaries, and records how titles, languages and keyword display names change across
 * sequences. It also marks navigation tree nodes that carry keyword updates or empty sections.
 * Every history entry is appended through AddUpdateHistory, which keeps each list sorted by
 * numeric sequence and raises a static flag. Callers clear that flag with InitUpdateFlag before a
 * load and read it afterwards through GetUpdateFlag. GetValueBySequence later reads a history back
 * to get the value in force at a given sequence. Empty-section codes are gathered per sequence and
 * later attached to matching tree nodes as hidden placeholder children.
 */
using eCTDViewer4.DBCommon;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCTDViewer4.DBBusiness
{
    class ECTDUpdateApi
    {
        //只能标记一次，遇有更新即标记
        private static bool updatenFlag = false;

        /// <summary>
        /// Only the two AddUpdateHistory overloads set the flag and only InitUpdateFlag clears it,
        /// so it tells whether any history entry was added since the last reset.
        /// </summary>
        public static bool GetUpdateFlag
        {
            get { return updatenFlag; }
        }

        /// <summary>
        /// 每次注入前初始化为false
        /// </summary>
        public static void InitUpdateFlag()
        {
            updatenFlag = false;
        }

        /// <summary>
        /// 更新document
        /// </summary>
        /// <param name="document"></param>
        /// <param name="unitPath"></param>
        public static void UpdateDocument(INFO_document document, string unitPath)
        {
            try
            {
                // The first document seen for an id is stored as the merged record itself. Later
                // documents with the same id either raise a duplicate warning or change that
                // stored record; they are never added.
                if (ECTDInfo.all_document.ContainsKey(document.document_id))
                {
                    // With neither update mode set, the second document is only logged, naming
                    // both its own unit path and the stored record's path; the stored record stays
                    // unchanged.
                    if (string.IsNullOrEmpty(document.updateMode) && string.IsNullOrEmpty(document.updateMode_language))
                    {
                        string s = "Repeat id: [" + document.document_id + "] in <" + unitPath + "> and <" + ECTDInfo.all_document[document.document_id].path + ">. ";
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat id for the document element.The id should be unique.", s);
                    }
                    else
                    {
                        INFO_document all_document = ECTDInfo.all_document[document.document_id];
                        if (!string.IsNullOrEmpty(document.updateMode))
                        {
                            // On the first title change, the stored baseline title is written into
                            // the history with its own sequence. Example: stored title "A" at
                            // sequence 1, update to "B" at sequence 3 gives [(1,A),(3,B)] and the
                            // stored title becomes "B".
                            if (all_document.list_updateTitle.Count == 0)
                            {
                                AddUpdateHistory(all_document.document_title, all_document.sequenceNumber, all_document.list_updateTitle);
                            }
                            AddUpdateHistory(document.document_title, document.sequenceNumber, all_document.list_updateTitle);
                            // The stored title takes whichever update is processed last, while the
                            // history list stays ordered by sequence.
                            all_document.document_title = document.document_title;
                        }
                        if (!string.IsNullOrEmpty(document.updateMode_language))
                        {
                            if (all_document.list_updateLanguage.Count == 0)
                            {
                                AddUpdateHistory(all_document.language, all_document.sequenceNumber, all_document.list_updateLanguage);
                            }
                            AddUpdateHistory(document.language, document.sequenceNumber, all_document.list_updateLanguage);
                            all_document.language = document.language;
                        }
                    }
                }
                else
                {
                    // The caller's object becomes the merged record, so later updates change that
                    // same instance.
                    ECTDInfo.all_document.Add(document.document_id, document);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, including a non-numeric sequence number
                // rejected by the sort in AddUpdateHistory.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "UpdateDocument error ", ex.ToString());
            }
        }

        //更新keywordDefinition
        public static void UpdateKeywordDefinition(INFO_keywordDefinition keywordDefinition, string unitPath, bool showRepeatCode)
        {
            try
            {
                // An update expects its code to be stored already; a missing key throws and is
                // logged below.
                if (!string.IsNullOrEmpty(keywordDefinition.updateMode))
                {
                    INFO_keywordDefinition all_kd = ECTDInfo.all_keywordDefinition[keywordDefinition.value_code];
                    if (all_kd.list_update.Count == 0)//第一次聚沙，要修改原始数据
                    {
                        // The baseline entry and every later entry use the stored definition's
                        // attributeName, so all entries in one history share the same attribute
                        // name.
                        AddUpdateHistory(all_kd.value_code, all_kd.displayName, all_kd.sequenceNumber, all_kd.attributeName, all_kd.list_update);
                    }
                    AddUpdateHistory(keywordDefinition.value_code, keywordDefinition.displayName, keywordDefinition.sequenceNumber, all_kd.attributeName, all_kd.list_update);
                    // Only the display name changes; the stored code, attribute name and path stay
                    // the same.
                    all_kd.displayName = keywordDefinition.displayName;
                }
                else if (showRepeatCode)
                {
                    // A repeated code without an update mode changes nothing; the warning is
                    // written only when the caller passes showRepeatCode.
                    string s = "Repeat code: [" + keywordDefinition.value_code +
                        "], codeSystem: [" + keywordDefinition.value_codeSystem +
                        "] in <" + unitPath + "> and <" + ECTDInfo.all_keywordDefinition[keywordDefinition.value_code].path + ">.";


                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat code for the keywordDefinition element.The code should be unique.", s);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "UpdateKeywordDefinition error ", ex.ToString());
            }
        }

        public static void SetSectionAttrUpdate(INFO_NodeTag nodeTag, INFO_contextOfUse cou)
        {
            try
            {
                // Nodes that show no section attributes keep their current list_updateKeywords
                // untouched.
                if (cou.IsUpdateKeyword && nodeTag.HasShowSectionAttr)
                {
                    // The list is replaced rather than appended to, so calling this again for the
                    // same node does not duplicate entries.
                    nodeTag.list_updateKeywords = new List<INFO_UpdateInfo>();
                    for (int i = 0; i < cou.list_updateKeywords.Count; i++)
                    {
                        // An update is kept when any shown attribute has the same code; kept
                        // entries follow the order of cou.list_updateKeywords.
                        if (nodeTag.dic_ShowSectionAttr.Where(item => item.Value.value_code == cou.list_updateKeywords[i].code).Any())
                        {
                            nodeTag.list_updateKeywords.Add(cou.list_updateKeywords[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SetSectionUpdate error ", ex.ToString());
            }
        }

        public static void SetKeywordNodeUpdate(INFO_NodeTag nodeTag, INFO_contextOfUse cou, string treeViewName, string sequenceNumber)
        {
            try
            {
                if (cou.IsUpdateKeyword)
                {
                    // From here on the node's update list is reset even when no code is found
                    // below, so other node types end up with an empty list.
                    nodeTag.list_updateKeywords = new List<INFO_UpdateInfo>();
                    string code = string.Empty;
                    // The code to match comes from the node's own contextOfUse, while the
                    // candidate updates come from the cou argument.
                    switch (nodeTag.nodeType)
                    {
                        case NodeType.StudyID_StudyTitle:
                            code = nodeTag.contextOfUse.GetStudyKeywordCode();
                            break;
                        case NodeType.Group:
                            code = nodeTag.contextOfUse.GetGroupKeywordCode();
                            break;
                        case NodeType.SiteID:
                            code = nodeTag.contextOfUse.GetSiteIDKeywordCode();
                            break;
                    }
                    if (!string.IsNullOrEmpty(code))
                    {
                        // The node's sequence for this tree is recorded only when a keyword code
                        // was found.
                        nodeTag.SetNodeSequence(sequenceNumber, treeViewName);
                        for (int i = 0; i < cou.list_updateKeywords.Count; i++)
                        {
                            if (cou.list_updateKeywords[i].code == code)
                            {
                                nodeTag.list_updateKeywords.Add(cou.list_updateKeywords[i]);
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SetSectionUpdate error ", ex.ToString());
            }
        }

        private static void AddUpdateHistory(string _code, string _value, string _sequenceNumber, string _attrName, List<INFO_UpdateInfo> list)
        {
            updatenFlag = true;
            list.Add(new INFO_UpdateInfo { code = _code, sequenceNumber = _sequenceNumber, value = _value, attrName = _attrName });
            // Sorting after each append keeps the list in ascending numeric sequence order, which
            // GetValueBySequence relies on. int.Parse throws on an empty or non-numeric sequence
            // number after the entry has already been appended.
            list.Sort((x, y) => int.Parse(x.sequenceNumber).CompareTo(int.Parse(y.sequenceNumber)));
        }

        private static void AddUpdateHistory(string _value, string _sequenceNumber, List<INFO_UpdateInfo> list)
        {
            updatenFlag = true;
            // This overload fills only sequence and value, leaving code and attrName unset.
            list.Add(new INFO_UpdateInfo { sequenceNumber = _sequenceNumber, value = _value });
            list.Sort((x, y) => int.Parse(x.sequenceNumber).CompareTo(int.Parse(y.sequenceNumber)));
        }

        public static string GetValueBySequence(string sequenceNumber, List<INFO_UpdateInfo> list)
        {
            // Returns the value of the last entry whose sequence is not above the requested one.
            // Example: with [(0,A),(3,B),(7,C)], sequence 5 takes A, then B, stops at 7 and
            // returns B. Sequence 3 returns B. A sequence below the first entry, or an empty list,
            // returns an empty string.
            int currentSequence = CommonApi.GetIntParse(sequenceNumber);
            string value = string.Empty;
            foreach (INFO_UpdateInfo item in list)
            {
                int updateSequence = CommonApi.GetIntParse(item.sequenceNumber);
                if (currentSequence < updateSequence)
                {
                    break;
                }
                value = item.value;
                if (currentSequence == updateSequence)
                {
                    break;
                }
            }
            return value;
        }


        //以Study id、-和Title拆分
        public static void SetStudyInfo(string studyID_StudyTitle, out string studyId, out string studyTitle)
        {
            // By default the id is empty and the title is the whole input, so input of length 0 or
            // 1, or input with no separator, comes back unchanged.
            studyId = "";
            studyTitle = studyID_StudyTitle;
            try
            {
                if (studyTitle.Length > 1)
                {
                    // Separators are tried in array order. Only the first separator found is used,
                    // at its first position. Example with a separator " - ": "S01 - Title - Part"
                    // gives id "S01" and title "Title - Part".
                    for (int i = 0; i < ECTDInfo.StudySeparator.Length; i++)
                    {
                        string type = ECTDInfo.StudySeparator[i];
                        if (studyTitle.Contains(type))
                        {
                            int index = studyTitle.IndexOf(type);
                            if (index > -1)
                            {
                                studyId = studyTitle.Substring(0, index);
                                studyTitle = studyTitle.Substring(index + type.Length);
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public static string GetSectionAttrNameBySequence(Dictionary<string, INFO_keyword> dic_ShowSectionAttr, string sequenceNumber, List<INFO_UpdateInfo> list)
        {
            // Builds one " value," piece per shown attribute in dictionary order. An attribute
            // with entries in the list uses its value at the sequence; otherwise it uses its
            // current displayName. Example: attributes X (no updates) and Y (value "Y2" at this
            // sequence) give " X, Y2,", with a leading space and a trailing comma.
            string name = string.Empty;
            foreach (var attr in dic_ShowSectionAttr)
            {
                List<INFO_UpdateInfo> attrUpdateList = list.Where(item => item.code == attr.Value.value_code).ToList();
                if (attrUpdateList.Count > 0)
                {
                    name += (" " + GetValueBySequence(sequenceNumber, attrUpdateList) + ",");
                }
                else
                {
                    name += (" " + attr.Value.displayName + ",");
                }
            }
            return name;
        }
    }

    class EmptySectionApi
    {
        public static void SetEmptySection(INFO_submissionUnit submissionUnit)
        {
            // For each empty-section code, collects the distinct sequence numbers of the units
            // that declare it as empty. all_emptySection then maps each code to those sequences.
            if (submissionUnit.list_emptySection.Count > 0)
            {
                for (int i = 0; i < submissionUnit.list_emptySection.Count; i++)
                {
                    string code = submissionUnit.list_emptySection[i];
                    if (!ECTDInfo.all_emptySection.ContainsKey(code))
                    {
                        ECTDInfo.all_emptySection.Add(code, new List<string>());
                    }
                    if (!ECTDInfo.all_emptySection[code].Contains(submissionUnit.primaryApplication.sequenceNumber))
                    {
                        ECTDInfo.all_emptySection[code].Add(submissionUnit.primaryApplication.sequenceNumber);
                    }
                }
            }
        }

        /// <summary>
        /// v5.7.9版本开始，为区域加了emptyFlag属性，即时为空也会添加到数据库（不再使用之前的方式），因此有内容也有空白区域的树节点Visible可能需要重新设置
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="viewFlag"></param>
        /// <param name="dic_treeview"></param>
        public static void AddEmptySectionToTree(string treeViewName, string viewFlag, Dictionary<string, TreeNode> dic_treeview)
        {
            try
            {
                // For each collected code, this finds the tree node whose dictionary key matches
                // and adds a hidden placeholder under it. It then marks that node and its
                // ancestors as having an empty section.
                if (ECTDInfo.all_emptySection.Count > 0)
                {
                    foreach (var item in ECTDInfo.all_emptySection)
                    {
                        string viewCode = item.Key;//视图区域代码
                        // With no viewFlag, the node is looked up by the bare section code.
                        if (!string.IsNullOrEmpty(viewFlag))
                        {
                            string viewKey = viewFlag;
                            //当注入为Sequence树时，序列文档菜单默认全选
                            if (TreeViewName.IsSequenceView(treeViewName))
                            {
                                // In a sequence tree, viewFlag is a sequence number, and codes
                                // that were not empty in that sequence are skipped.
                                if (!item.Value.Contains(viewFlag))
                                {
                                    continue;
                                }
                            }
                            //当注入为Activity树时，需要判断limitByActivity和activity、stage的关联关系				
                            else if (TreeViewName.IsRegulatoryView(treeViewName))
                            {
                                // In a regulatory tree, a code is kept only if it was empty in at
                                // least one sequence of the activity named by viewFlag. An unknown
                                // activity leaves the list empty, so every code is skipped.
                                List<string> list_sequence = new List<string>();
                                if (ECTDInfo.regulatoryActivity.ContainsKey(viewFlag))
                                {
                                    List<INFO_submission> list_regulatory = ECTDInfo.regulatoryActivity[viewFlag];
                                    if (list_regulatory.Count > 0)
                                    {
                                        for (int j = 0; j < list_regulatory.Count; j++)
                                        {
                                            list_sequence.Add(list_regulatory[j].sequenceNumber);
                                        }
                                    }
                                }

                                if (!item.Value.Any(x => list_sequence.Contains(x)))
                                {
                                    continue;
                                }
                                viewKey = TreeViewApi.GetRegulatoryKeyById(viewFlag);
                            }
                            // For any other tree name, viewFlag itself is used with no filtering.
                            // Example: prefix "0002" and code "m1" look up "0002-m1".
                            viewCode = viewKey + "-" + viewCode;
                        }

                        TreeNode node = TreeViewApi.FindNodeByDic(viewCode, dic_treeview);
                        if (node != null)
                        {
                            // The placeholder carries only the section code in a Cou tag and is
                            // hidden, so the visible tree does not change.
                            TreeNode itemNode = TreeViewApi.GetNewNode();
                            INFO_NodeTag nodeTag = new INFO_NodeTag();
                            INFO_contextOfUse cou = new INFO_contextOfUse();
                            nodeTag.nodeType = NodeType.Cou;
                            cou.code = item.Key;
                            nodeTag.contextOfUse = cou;
                            itemNode.Tag = nodeTag;
                            itemNode.Visible = false;
                            nodeTag.isShow = false;
                            node.Nodes.Add(itemNode);

                            SeEmptySectionVisible(node);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 递归设置有无空白节点
        /// </summary>
        /// <param name="node"></param>
        public static void SeEmptySectionVisible(TreeNode node)
        {
            // Walks up the parent chain setting hasEmptySection; it never changes Visible. It
            // stops at a node that is already marked, because that node's ancestors were marked on
            // an earlier pass. It also stops at a node without a tag or past the root.
            if (node != null)
            {
                INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                if (nodeTag != null)
                {
                    if (nodeTag.hasEmptySection)
                    {
                        return;
                    }
                    nodeTag.hasEmptySection = true;
                    SeEmptySectionVisible(node.Parent);
                }
            }
        }
    }
}
