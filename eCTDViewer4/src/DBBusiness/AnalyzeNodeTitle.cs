/*
 * Builds a hidden, fully checked tree of dossier sections from a region title XML file, optionally
 * followed by a shared ICH file, and keeps static lookups of titles, leaf codes and attribute
 * codes for the rest of the application. InitSectionAttr has to run before GetNodeTitle, because
 * AddTreeNode reads dic_sectionAttrInfo while it walks the XML, so each section inherits its
 * ancestors' attribute codes. GetNodeTitle calls ClearInfo and then rebuilds the per-tree maps.
 * The attribute, type and move-section data are never cleared and persist across reloads.
 * ReadMoveSection fills a code-to-code map that GetMoveSectionCode applies only to the TOC view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using eCTDViewer4.DBCommon;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBBusiness
{
    class AnalyzeNodeTitle
    {
        /// <summary>
        /// Folder with a trailing slash; GetRegionNodePath and GetNodeTitle append file names to
        /// it.
        /// </summary>
        public static string NodeTitlePath = Application.StartupPath + "/System/NodeTitle/";
        public static string SectionAttrPath = Application.StartupPath + "/System/SectionAttributes/SectionAttributes.xml";
        public static string moveSectionPath = Application.StartupPath + "/System/MoveSectrion.xml";
        /// <summary>
        /// Each section's own attribute codes as listed in the attributes file, keyed by section
        /// code; AddTreeNode reads it without inheritance.
        /// </summary>
        public static Dictionary<string, List<string>> dic_sectionAttrInfo = new Dictionary<string, List<string>>();
        /// <summary>
        /// Filled by AddTreeNode: each node's inherited plus own attribute codes, keyed by node
        /// code.
        /// </summary>
        public static Dictionary<string, List<string>> all_sectionAttrInfo = new Dictionary<string, List<string>>();
        /// <summary>
        /// Every distinct attribute code seen in the attributes file, including both codes of each
        /// translation-status element.
        /// </summary>
        public static List<string> all_sectionAttrType = new List<string>();
        /// <summary>
        /// Codes accepted by AnalyzeSectionAttrCode, which is also the only method that adds to
        /// this list.
        /// </summary>
        public static List<string> all_sectionAttrCode = new List<string>();
        /// <summary>
        /// These two maps are always filled together with the first tree node registered for a code
        /// that carries attributes.
        /// </summary>
        public static Dictionary<string, TreeNode> dic_sectionAttrNode = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> all_serctionAttr_code_list = new Dictionary<string, TreeNode>();
        /// <summary>
        /// Section code to title; for a duplicate code the first title loaded is kept.
        /// </summary>
        public static Dictionary<string, string> all_sectionTitle = new Dictionary<string, string>();
        public static Dictionary<string, string> all_moveSection = new Dictionary<string, string>();
        /// <summary>
        /// Nothing is cleared first, so a second call adds the same attr codes again to the
        /// existing lists. A missing "code" or "code2" attribute throws, which is caught and logged
        /// below, and whatever was read before that point is kept.
        /// </summary>
        public static void InitSectionAttr()
        {
            try
            {
                if (File.Exists(SectionAttrPath))
                {
                    XElement x_root = CommonApi.GetXDocumentRoot(SectionAttrPath);
                    if (x_root != null)
                    {
                        if (x_root.Name.LocalName == "ectd_SectionAttributes")
                        {
                            foreach (XElement x_element in x_root.Elements())
                            {
                                if (x_element.Name.LocalName == "section")
                                {
                                    string code = x_element.Attribute("code").Value;
                                    if (!dic_sectionAttrInfo.ContainsKey(code))
                                    {
                                        List<string> list = new List<string>();
                                        dic_sectionAttrInfo.Add(code, list);
                                    }

                                    foreach (XElement child in x_element.Elements())
                                    {
                                        if (child.Name.LocalName == "attr")
                                        {
                                            string child_code = child.Attribute("code").Value;
                                            // Duplicate attr children of one section are kept as
                                            // duplicates in its list.
                                            dic_sectionAttrInfo[code].Add(child_code);
                                            if (!all_sectionAttrType.Contains(child_code))
                                            {
                                                all_sectionAttrType.Add(child_code);
                                            }
                                        }
                                    }
                                }

                                if (x_element.Name.LocalName == "translation-status")
                                {
                                    string attr1 = x_element.Attribute("code").Value;
                                    string attr2 = x_element.Attribute("code2").Value;
                                    if (!all_sectionAttrType.Contains(attr1))
                                    {
                                        all_sectionAttrType.Add(attr1);
                                    }

                                    if (!all_sectionAttrType.Contains(attr2))
                                    {
                                        all_sectionAttrType.Add(attr2);
                                    }

                                    foreach (XElement child in x_element.Elements())
                                    {
                                        if (child.Name.LocalName == "item")
                                        {
                                            string code = child.Attribute("code").Value;
                                            // A section already listed by a "section" element
                                            // keeps its own list, and the translation-status pair
                                            // is not added to it. Of two translation-status items
                                            // with the same code, the first one wins.
                                            if (!dic_sectionAttrInfo.ContainsKey(code))
                                            {
                                                List<string> list = new List<string>()
                                                {
                                                    attr1,
                                                    attr2
                                                };
                                                dic_sectionAttrInfo.Add(code, list);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get section attr error", ex.ToString());
            }
        }

        public static bool HasSectionAttr(string code)
        {
            return all_sectionAttrInfo.ContainsKey(code);
        }

        public static bool HsaSectionAttrPro(string code)
        {
            return all_sectionAttrCode.Contains(code);
        }

        /// <summary>
        /// Adds code to the accepted list when it equals a known attribute type, or when
        /// CommonApi.ContainsString matches it against any type. It stops at the first match, and
        /// the outer check keeps the list free of duplicates.
        /// </summary>
        public static void AnalyzeSectionAttrCode(string code)
        {
            if (!all_sectionAttrCode.Contains(code))
            {
                if (all_sectionAttrType.Contains(code))
                {
                    all_sectionAttrCode.Add(code);
                }
                else
                {
                    for (int i = 0; i < all_sectionAttrType.Count; i++)
                    {
                        if (CommonApi.ContainsString(code, all_sectionAttrType[i]))
                        {
                            all_sectionAttrCode.Add(code);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On success the node's old children are replaced by the region sections, then the ICH
        /// sections if enabled, and a clone is stored for filtering. If the file is missing,
        /// nothing is logged and the tree is left as it was.
        /// </summary>
        public static void GetNodeTitle(TreeNode node)
        {
            try
            {

            string path = GetRegionNodePath();
            if (File.Exists(path))
            {
                XElement x_root = CommonApi.GetXDocumentRoot(path);
                if (x_root != null)
                {
                    // This clears the lookups as soon as the file loads, even if the root name
                    // check below fails.
                    ClearInfo();
                    if (x_root.Name.LocalName == "ectd_titles")
                    {
                        node.Nodes.Clear();

                        AddTreeNode(node, x_root, new List<string>());

                        // A missing useICH attribute throws here after the region sections were
                        // added. The catch logs it, and sectionViewToFilter is then not updated.
                        // Only the exact lowercase "true" enables ICH.
                        string useICH = x_root.Attribute("useICH").Value;
                        if (!string.IsNullOrEmpty(useICH) && useICH == "true")
                        {
                            string ichPath = NodeTitlePath + "ICH-NodeTitle.xml";
                            if (File.Exists(ichPath))
                            {
                                XElement x_root_ich = CommonApi.GetXDocumentRoot(ichPath);
                                if (x_root_ich != null)
                                {
                                    // ICH sections are added to the same root after the region
                                    // sections, so for a shared code the region title stays in
                                    // all_sectionTitle.
                                    AddTreeNode(node, x_root_ich, new List<string>());
                                }
                            }
                            else
                            {
                                DBLog.WriteLog(DBLog.LogLevel.WARNING, "ICH-NodeTitle xml is not exist", "");
                            }
                        }

                        TreeViewApi.sectionViewToFilter = TreeViewApi.GetNodeClone(node);
                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get node title error", ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds NodeTitlePath + region + "-NodeTitle" + suffix + ".xml". For example, a
        /// multi-language region with lang code "de" gives "&lt;region&gt;-NodeTitle-de.xml", and
        /// English gets no suffix.
        /// </summary>
        public static string GetRegionNodePath()
        {
            string p = NodeTitlePath + ECTDSettings.region + "-NodeTitle";
            // Switzerland opened forward-compatibly always takes "-FC" and skips any language
            // suffix.
            if (RegionType.IsSwitzerland() && OpenApplicationApi.isOpenForwardCompatible)
            {
                p += "-FC";
            }
            else if (RegionType.IsMultiSectionLanguage())
            {
                string langCode = ECTDSettings.configParam.GetLangCode(ECTDSettings.region);
                if (langCode != "en")
                {
                    p += "-" + langCode;
                }
            }

            return p + ".xml";
        }

        /// <summary>
        /// Resets only what AddTreeNode rebuilds. The attribute info from InitSectionAttr and the
        /// move-section map are kept.
        /// </summary>
        public static void ClearInfo()
        {
            dic_sectionAttrNode.Clear();
            all_serctionAttr_code_list.Clear();
            all_sectionAttrInfo.Clear();
            all_sectionTitle.Clear();
            CreateSampleApi.sectionCode.Clear();
        }

        /// <summary>
        /// Recursively turns each child element into a hidden, checked tree node. Attribute codes
        /// pass down the recursion through parentAttr, so a node's list is its parent's list plus
        /// any of its own codes not yet present.
        /// </summary>
        public static void AddTreeNode(TreeNode parentNode, XElement x_root, List<string> parentAttr)
        {
            foreach (XElement x_child in x_root.Elements())
            {
                INFO_NodeTag nodeTag = new INFO_NodeTag();
                // Missing "code" or "name" attributes throw, and the exception reaches the
                // caller's catch.
                nodeTag.code = x_child.Attribute("code").Value;
                nodeTag.name = x_child.Attribute("name").Value;
                // The section number is the element name without its first character, so an
                // element named "a3.2" gives "3.2".
                nodeTag.sectionNum = x_child.Name.ToString().Substring(1);
                ECTDInfo.SetSectionNum(nodeTag.code, nodeTag.sectionNum);

                TreeNode tNode = TreeViewApi.GetNewNode();
                tNode.Key = nodeTag.code;
                tNode.Tag = nodeTag;
                tNode.Name = x_child.Name.ToString();
                tNode.Content = TreeViewApi.GetSectionText(nodeTag, false, string.Empty);
                nodeTag.nodeType = NodeType.Section;
                if (!all_sectionTitle.ContainsKey(nodeTag.code))
                {
                    all_sectionTitle.Add(nodeTag.code, nodeTag.name);
                }

                List<string> copy_parentAttr = parentAttr.Copy();
                if (dic_sectionAttrInfo.ContainsKey(nodeTag.code))
                {
                    // showSectionAttr holds only the node's own codes, while sectionAttr below
                    // also holds the inherited ones. For example, parent [A] and own [A, B] give
                    // showSectionAttr [A, B] and sectionAttr [A, B].
                    nodeTag.showSectionAttr = dic_sectionAttrInfo[nodeTag.code].Copy();

                    for (int i = 0; i < dic_sectionAttrInfo[nodeTag.code].Count; i++)
                    {
                        if (!copy_parentAttr.Contains(dic_sectionAttrInfo[nodeTag.code][i]))
                        {
                            copy_parentAttr.Add(dic_sectionAttrInfo[nodeTag.code][i]);
                        }
                    }
                }

                // The same list object is stored on the tag and in all_sectionAttrInfo, and is
                // passed to the children as their parentAttr.
                nodeTag.sectionAttr = copy_parentAttr;
                if (nodeTag.HasSectionAttr)
                {
                    // Only the first node with a given code is registered, and later duplicates of
                    // that code are skipped in all three maps.
                    if (!all_sectionAttrInfo.ContainsKey(nodeTag.code))
                    {
                        all_sectionAttrInfo.Add(nodeTag.code,copy_parentAttr);
                        if (!dic_sectionAttrNode.ContainsKey(nodeTag.code))
                        {
                            dic_sectionAttrNode.Add(nodeTag.code, tNode);
                            all_serctionAttr_code_list.Add(nodeTag.code, tNode);
                        }
                    }
                }

                // Children are built before this node is added to its parent, and only nodes
                // without child elements count as leaves in CreateSampleApi.sectionCode.
                if (x_child.HasElements)
                {
                    AddTreeNode(tNode, x_child, copy_parentAttr);
                }
                else
                {
                    if (!CreateSampleApi.sectionCode.Contains(nodeTag.code))
                    {
                        CreateSampleApi.sectionCode.Add(nodeTag.code);
                    }
                }

                tNode.Visible = false;
                tNode.Checked = true;
                parentNode.Nodes.Add(tNode);

                // save Section node objects to ECTDInfo
                if ("ich_4".Equals(nodeTag.code))
                {
                    ECTDInfo.M4_Node = tNode;
                }

                if ("ich_5".Equals(nodeTag.code))
                {
                    ECTDInfo.M5_Node = tNode;
                }
            }
        }

        public static bool IsRepeatSection(string code)
        {
            // True only when duplicate sections are enabled and the code has an entry from the
            // attributes file, either from a section element or from a translation-status item.
            return ECTDSettings.CanShowDuplicateSections && dic_sectionAttrInfo.ContainsKey(code);
        }

        /// <summary>
        /// Falls back to the code itself when no title was loaded, so an unknown "x" returns "x".
        /// </summary>
        public static string GetSectionTitle(string code)
        {
            string show_code = code;
            if (all_sectionTitle.ContainsKey(code))
            {
                show_code = all_sectionTitle[code];
            }

            return show_code;
        }

        /// <summary>
        /// Reads "item" elements at any depth and keeps only items that have both code and moveCode
        /// set. The first mapping for a code wins, and since the map is never cleared, repeated
        /// calls only add new codes.
        /// </summary>
        public static void ReadMoveSection()
        {
            try
            {

            if (File.Exists(moveSectionPath))
            {
                XDocument xDoc = XDocument.Load(moveSectionPath);
                IEnumerable<XElement> items = xDoc.Descendants("item");
                foreach (XElement element in items)
                {
                    string code = element.Attribute("code")?.Value;
                    string move_code = element.Attribute("moveCode")?.Value;
                    if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(move_code))
                    {
                        if (!all_moveSection.ContainsKey(code))
                        {
                            all_moveSection.Add(code, move_code);
                        }
                    }
                }
            }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get node title error", ex.ToString());
            }
        }

        /// <summary>
        /// Relocation applies only to the TOC view. Every other view, and any code without a
        /// mapping, gets the input code back unchanged.
        /// </summary>
        public static string GetMoveSectionCode(string treeviewName, string code)
        {
            if (TreeViewName.IsTocView(treeviewName))
            {
                if (all_moveSection.ContainsKey(code))
                {
                    return all_moveSection[code];
                }
            }

            return code;
        }
    }
}
