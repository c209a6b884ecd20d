/*
 * Finds document ids and keyword codes that contexts of use in the loaded sequence point to but
 * that are missing from ECTDInfo's document and keyword tables, then fills those gaps from the
 * submissionunit.xml files of the sequence folders, read in numeric order. CheckInvalidData drives
 * the work: GetInvalidData builds the two pending lists, and AnalyzeUnit scans one unit file and
 * passes each matching node to AnalyzeDocument or AnalyzeKeywordDefinition, which add entries to
 * the shared ECTDInfo dictionaries. Ids leave the pending lists as they are found, and every loop
 * stops once both lists are empty. GetAttributes does every attribute read and returns an empty
 * string when a node or attribute is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// The pending lists belong to the instance and are never cleared here, but ids already listed
    /// are skipped, so repeated GetInvalidData calls add no duplicates.
    /// </summary>
    class SingleSequenceApi
    {
        private List<string> list_invalidDocumentId = new List<string>();//存储关联失败的document id
        private List<string> list_invalidKeywords = new List<string>();//存储关联失败的keyword

        /// <summary>
        /// These paths use the ns prefix, which AnalyzeUnit binds to urn:hl7-org:v3; without that
        /// binding, selecting them throws an XPath exception.
        /// </summary>
        private const string XML_PATH_DOC = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1/ns:submission/ns:componentOf/ns:application/ns:component/ns:document";
        private const string XML_PATH_KEYWORD = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1/ns:submission/ns:componentOf/ns:application/ns:referencedBy/ns:keywordDefinition";
        /// <summary>
        /// The value attribute at this path is stamped on every document recovered from that unit
        /// file.
        /// </summary>
        private const string XML_PATH_SEQUENCE = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1/ns:sequenceNumber";

        /// <summary>
        /// True while either list still holds an id; CheckInvalidData and AnalyzeUnit use it to
        /// stop early.
        /// </summary>
        public bool HasInvalidData()
        {
            return HasInvalidDoc() || HasInvalidKeyword();
        }

        public bool HasInvalidDoc()
        {
            return list_invalidDocumentId.Count > 0;
        }

        public bool HasInvalidKeyword()
        {
            return list_invalidKeywords.Count > 0;
        }

        /// <summary>
        /// The subfolders of the directory that contains path are scanned, so passing the open
        /// sequence folder makes that folder and its siblings the candidates.
        /// </summary>
        public void CheckInvalidData(string path)
        {
            try
            {
                GetInvalidData();
                if (HasInvalidData())
                {
                    List<string> list_unit = new List<string>();
                    List<string> list_index = new List<string>();

                    DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(path));
                    DirectoryInfo[] dirSub = dirInfo.GetDirectories();
                    // Folders are ordered by the number in the first run of digits in their names,
                    // so "seq9" comes before "seq10", which a plain string sort would reverse.
                    Array.Sort(dirSub, (x1, x2) =>
                    {
                        return CommonApi.GetIntParse(Regex.Match(x1.Name, @"\d+").Value).CompareTo(CommonApi.GetIntParse(Regex.Match(x2.Name, @"\d+").Value));
                    });

                    for (int j = 0; j < dirSub.Length; j++)
                    {
                        FileInfo[] arr_file = dirSub[j].GetFiles();
                        if (arr_file.Length > 0)
                        {
                            // A folder adds at most one file, whichever of submissionunit.xml or
                            // index.xml is listed first, because both branches break out of the
                            // file loop.
                            for (int i = 0; i < arr_file.Length; i++)
                            {
                                if (CommonApi.EqualIgnoreCase(arr_file[i].Name, "submissionunit.xml"))
                                {
                                    list_unit.Add(arr_file[i].FullName);
                                    break;
                                }
                                else if (CommonApi.EqualIgnoreCase(arr_file[i].Name, "index.xml"))
                                {
                                    list_index.Add(arr_file[i].FullName);
                                    break;
                                }
                            }
                        }
                    }
                    OpenApplicationApi.isOpenForwardCompatible = list_index.Count > 0;//存在index文件则为向前兼容版本，否则为v3版本
                    ForwardCompatibleApi.CheckAppCache(list_index, list_unit, false, string.Empty, true, false);
                    // Only unit files are searched, in folder order; since AnalyzeDocument keeps
                    // the first entry stored for an id, the lowest-numbered sequence that defines
                    // an id supplies it.
                    for (int i = 0; i < list_unit.Count; i++)
                    {
                        if (!HasInvalidData())
                        {
                            return;//数据完整不继续找document关联信息
                        }
                        AnalyzeUnit(list_unit[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable folder, ends the scan and keeps whatever
                // entries were already recovered.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SingleSequenceApi CheckInvalidData error", ex.ToString());
            }
        }

        /// <summary>
        /// A document id is pending when it is not a key of all_document, and a keyword code is
        /// pending when it is not in all_keywordDefinition and ECTDInfo.GetValidKeyword also
        /// returns false. If an exception occurs, it is swallowed, and the lists keep only what was
        /// added before it.
        /// </summary>
        public void GetInvalidData()
        {
            try
            {
                foreach (INFO_contextOfUse item in ECTDInfo.all_contextOfUse.Values)
                {
                    // Contexts of use with an empty document reference are skipped and never
                    // recorded as pending.
                    if (!string.IsNullOrEmpty(item.documentReference_id))
                    {
                        if (!ECTDInfo.all_document.ContainsKey(item.documentReference_id))
                        {
                            if (!list_invalidDocumentId.Contains(item.documentReference_id))
                            {
                                list_invalidDocumentId.Add(item.documentReference_id);
                            }
                        }
                    }
                    for (int i = 0; i < item.keyword_s.Count; i++)
                    {
                        string key = item.keyword_s[i].value_code;
                        if (!ECTDInfo.all_keywordDefinition.ContainsKey(key))
                        {
                            if (!ECTDInfo.GetValidKeyword(key))
                            {
                                if (!list_invalidKeywords.Contains(key))
                                {
                                    list_invalidKeywords.Add(key);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The unit file is parsed once, its sequence number is read once, and then documents and
        /// keywords are searched in turn, each only while ids of that kind are still pending.
        /// </summary>
        public void AnalyzeUnit(string unitPath)
        {
            try
            {
                XmlDocument doc = CommonApi.GetXmlDocument(unitPath);
                if (doc == null)
                {
                    return;
                }
                string unitFolder = Path.GetDirectoryName(unitPath);
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(doc.NameTable);
                nsMgr.AddNamespace("ns", "urn:hl7-org:v3");
                // Empty when the unit has no sequence number element or value attribute.
                string sequence = GetAttributes(doc, XML_PATH_SEQUENCE, "value", nsMgr);
                if (HasInvalidDoc())
                {
                    #region Document
                    XmlNodeList list_node = doc.SelectNodes(XML_PATH_DOC, nsMgr);
                    if (list_node != null)
                    {
                        foreach (XmlNode node in list_node)
                        {
                            string document_id = GetAttributes(node, "ns:id", "root", nsMgr);
                            // A matching id leaves the pending list even when AnalyzeDocument
                            // stores nothing, so later unit files are never searched for it.
                            if (list_invalidDocumentId.Contains(document_id))
                            {
                                INFO_document document = new INFO_document();
                                document.document_id = document_id;
                                AnalyzeDocument(node, document, nsMgr, unitFolder, sequence);
                                list_invalidDocumentId.Remove(document_id);
                                if (!HasInvalidDoc())
                                {
                                    // Stops reading the remaining document nodes once no document
                                    // id is pending.
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }

                if (HasInvalidKeyword())
                {
                    #region Keyword
                    XmlNodeList list_node2 = doc.SelectNodes(XML_PATH_KEYWORD, nsMgr);
                    if (list_node2 != null)
                    {
                        foreach (XmlNode node in list_node2)
                        {
                            // A keyword definition is matched by the code on its value item, the
                            // same code held in the keyword lists of contexts of use.
                            string value_code = GetAttributes(node, "ns:value/ns:item", "code", nsMgr);
                            if (list_invalidKeywords.Contains(value_code))
                            {
                                INFO_keywordDefinition keywordDefinition = new INFO_keywordDefinition();
                                keywordDefinition.value_code = value_code;
                                AnalyzeKeywordDefinition(node, keywordDefinition, nsMgr, unitFolder);
                                list_invalidKeywords.Remove(value_code);
                                if (!HasInvalidKeyword())
                                {
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SingleSequenceApi AnalyzeUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Stores the document only when its id is non-empty and not yet a key, so an entry already
        /// loaded is never replaced. Each field is read relative to rootNode, and a missing element
        /// leaves that field empty.
        /// </summary>
        public void AnalyzeDocument(XmlNode rootNode, INFO_document document, XmlNamespaceManager nsMgr, string unitFolder, string sequenceNumber)
        {
            try
            {
                if (!string.IsNullOrEmpty(document.document_id))
                {
                    if (!ECTDInfo.all_document.ContainsKey(document.document_id))
                    {
                        document.sequenceNumber = sequenceNumber;
                        document.document_title = GetAttributes(rootNode, "ns:title", "value", nsMgr);
                        document.integrityCheckAlgorithm = GetAttributes(rootNode, "ns:text", "integrityCheckAlgorithm", nsMgr);
                        document.language = GetAttributes(rootNode, "ns:text", "language", nsMgr);
                        document.reference = GetAttributes(rootNode, "ns:text/ns:reference", "value", nsMgr);
                        document.docType = CommonApi.GetExtensionToLower(document.reference);
                        // path records the folder of the unit file where the document was found,
                        // not the folder of the open sequence.
                        document.path = unitFolder;

                        // integrityCheck is taken from the element text and stays unset when the
                        // element is absent.
                        XmlNode node = rootNode.SelectSingleNode("ns:text/ns:integrityCheck", nsMgr);
                        if (node != null)
                        {
                            document.integrityCheck = node.InnerText;
                        }
                        ECTDInfo.all_document.Add(document.document_id, document);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keyed by value_code, and as with documents, an existing definition is kept and the new
        /// one is dropped.
        /// </summary>
        public void AnalyzeKeywordDefinition(XmlNode rootNode, INFO_keywordDefinition keywordDefinition, XmlNamespaceManager nsMgr, string unitFolder)
        {
            try
            {
                if (!string.IsNullOrEmpty(keywordDefinition.value_code))
                {
                    if (!ECTDInfo.all_keywordDefinition.ContainsKey(keywordDefinition.value_code))
                    {
                        keywordDefinition.statusCode = GetAttributes(rootNode, "ns:statusCode", "code", nsMgr);
                        keywordDefinition.code = GetAttributes(rootNode, "ns:code", "code", nsMgr);
                        keywordDefinition.codeSystem = GetAttributes(rootNode, "ns:code", "codeSystem", nsMgr);
                        keywordDefinition.value_codeSystem = GetAttributes(rootNode, "ns:value/ns:item", "codeSystem", nsMgr);
                        keywordDefinition.displayName = GetAttributes(rootNode, "ns:value/ns:item/ns:displayName", "value", nsMgr);
                        keywordDefinition.validTimeLow = GetAttributes(rootNode, "ns:value/ns:item/ns:displayName", "validTimeLow", nsMgr);
                        keywordDefinition.updateMode = GetAttributes(rootNode, "ns:value/ns:item/ns:displayName", "updateMode", nsMgr);
                        keywordDefinition.path = unitFolder;
                        ECTDInfo.all_keywordDefinition.Add(keywordDefinition.value_code, keywordDefinition);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// selectName is an XPath relative to rootNode, and only the first match is read. An empty
        /// string comes back when the node or attribute is missing or the XPath throws, so callers
        /// cannot tell "absent" from "empty".
        /// </summary>
        public string GetAttributes(XmlNode rootNode, string selectName, string attribute, XmlNamespaceManager nsMgr)
        {
            string str = "";
            try
            {
                XmlNode node = rootNode.SelectSingleNode(selectName, nsMgr);
                if (node != null && node.Attributes[attribute] != null)
                {
                    str = node.Attributes[attribute].Value;
                }
            }
            catch
            {
            }
            return str;
        }
    }
}
