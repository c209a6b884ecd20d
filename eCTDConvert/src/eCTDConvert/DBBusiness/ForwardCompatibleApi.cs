/*
 * Walks the sequences of a dossier and builds one DATA_backbone per sequence, holding metadata,
 * contacts, contexts of use, documents, keyword definitions and study-file keywords, then passes
 * each backbone to ConvertSubmissionUnit. CheckAppCache picks the regional XML that an index
 * points to, finds the region from that file's root element name, and stores the matching rule set
 * in the static RULE_region before calling ReadBackbone for every index. ReadIndexXml reads the
 * regional file first, because metadata fills the sequence number that ReadLeaf builds ids from.
 * It then walks the ICH sections and last reads the study files that the leaves collected.
 * RULE_region, RULE_ICH and the ForwardCompatibleInfo dictionaries are static and shared by every
 * sequence in a run, and each method logs its own exceptions and carries on.
 */
namespace eCTDConvert.DBBusiness
{
    using eCTDConvert.DBCommon;
    using eCTDConvert.MelreBex;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Holds no instance state: every member is static and works on the DATA_backbone passed in or
    /// on the shared rule and ForwardCompatibleInfo dictionaries.
    /// </summary>
    public class ForwardCompatibleApi
    {
        /// <summary>
        /// Active regional rule set. CheckAppCache replaces it when the regional root element has a
        /// rule. Section codes, keyword codes, metadata paths and every GetXmlNodeAttribute mapping
        /// read it, so it must be set before any index is read.
        /// </summary>
        public static INFO_RULE_region RULE_region = new INFO_RULE_region();
        /// <summary>
        /// The same ICH rule object that ForwardCompatibleInfo exposes, used for the index
        /// namespace, leaf and document attribute names, lifecycle mapping and STF code tables.
        /// </summary>
        public static INFO_RULE_ICH RULE_ICH = ForwardCompatibleInfo.RULE_ICH;
        public static string forwardRegion = "";
        /// <summary>
        /// Operation value for which SetLifecycleStatus never links a context of use to a modified
        /// file, even when the leaf names one.
        /// </summary>
        private const string OPERATION_NEW = "new";
        /// <summary>
        /// Marks index-file content: it is placed inside context-of-use ids and makes
        /// GetLeafFullPath resolve against the sequence folder instead of the regional folder.
        /// </summary>
        private const string XML_TYPE_ICH = "ich";
        #region PublicMethod

        /// <summary>
        /// Returns the regional XmlDocument that was selected, or null when no index has a readable
        /// regional file, when a non-empty list yields none, or when an exception is logged. Every
        /// index is tried, and each successful load overwrites the earlier one, so the last
        /// loadable index wins. For example, with three indexes where only the first two have
        /// loadable regional files, the second is used. path is passed on unchanged to ReadBackbone
        /// and to the EAEU branch.
        /// </summary>
        public static XmlDocument CheckAppCache(string path, List<string> indexList, bool findEAEU)
        {
            XmlDocument xmlRegion = null;
            // Cleared on every call so that a value from a previous call does not carry over.
            forwardRegion = "";

            try
            {
                // The index-based path runs only when index files were found. An empty list falls
                // through to the EAEU handling, and only when findEAEU is set.
                if (indexList.Count > 0)
                {
                    // Placeholder that is replaced by the candidate whose regional file loads. If
                    // none loads, it is never used, because xmlRegion stays null.
                    DATA_backbone backbone = new DATA_backbone();
                    for (int i = 0; i < indexList.Count; i++)
                    {
                        DATA_backbone temp = new DATA_backbone();
                        temp.path_index = indexList[i];
                        // A candidate must pass the backbone's own IsValid check and exist on
                        // disk. Otherwise it is skipped without logging.
                        if (temp.IsValid && System.IO.File.Exists(temp.path_index))
                        {
                            XmlDocument xml = CommonApi.GetXmlDocument(temp.path_index);
                            if (xml == null) continue;
                            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
                            // The ICH prefix must be registered before the RULE_ICH.path_region
                            // XPath can resolve against the namespaced index document.
                            ns.AddNamespace(RULE_ICH.index_namespace_flag, RULE_ICH.index_namespace_value);
                            // The attribute value is the regional file's location relative to the
                            // index folder, after mapping through RULE_region.GetKeywordCode.
                            string location = GetXmlNodeAttribute(xml, ns, RULE_ICH.path_region);
                            if (!string.IsNullOrEmpty(location))
                            {
                                // GetFullPath collapses segments such as ".." so that the
                                // File.Exists test and later path comparisons use the absolute
                                // form.
                                temp.path_region = System.IO.Path.GetFullPath(System.IO.Path.Combine(temp.GetFolderPath, location));
                                if (System.IO.File.Exists(temp.path_region))
                                {
                                    XmlDocument regionTemp = CommonApi.GetXmlDocument(temp.path_region);
                                    if (regionTemp != null)
                                    {
                                        // Overwritten on each success, which is why a later index
                                        // takes priority over an earlier one.
                                        xmlRegion = regionTemp;
                                        backbone = temp;
                                    }
                                }
                            }
                        }
                    }

                    if (xmlRegion != null)
                    {
                        // The region is decided only by the root element name of the chosen
                        // regional file.
                        string element_name = xmlRegion.DocumentElement.Name;
                        string region = CompatibilityViewApi.GetRegionByElementName(element_name);
                        // Published through ECTDSettings so that code outside this class sees the
                        // detected region.
                        ECTDSettings.region = region;
                        backbone.regionName = region;
                        // A root element name with no entry in dic_regionRule still returns the
                        // document, but no backbone is read and RULE_region keeps its previous
                        // value.
                        if (ForwardCompatibleInfo.dic_regionRule.ContainsKey(element_name))
                        {
                            RULE_region = ForwardCompatibleInfo.dic_regionRule[element_name];
                            XmlNamespaceManager ns_r = new XmlNamespaceManager(xmlRegion.NameTable);
                            // The regional prefix is bound to a namespace URI that
                            // CompatibilityViewApi resolves from the document and the rule's
                            // configured value, so the rule's XPath expressions work on this file.
                            ns_r.AddNamespace(RULE_region.regional_namespace_flag, CompatibilityViewApi.GetXmlNamespaceValueByName(xmlRegion, RULE_region.regional_namespace_flag, RULE_region.regional_namespace_value));
                            // The version flag picks the metadata rule in RULE_region.GetMetadata
                            // and, for US, decides whether applications are read.
                            backbone.region_version_flag = GetXmlNodeAttribute(xmlRegion, ns_r, RULE_region.region_version_flag);
                            // ReadMetadata also runs SetSequenceNumberByPath on this backbone.
                            ReadMetadata(xmlRegion, ns_r, backbone);
                            // Runs only after RULE_region is assigned, because ReadIndexXml copies
                            // RULE_region.region into every backbone and all attribute lookups map
                            // through the rule.
                            ReadBackbone(indexList, path);
                        }
                    }
                }
                else if (findEAEU)
                {
                    // With no index files, a configured rule for the EAEU root element becomes
                    // RULE_region and ForwardCompatible_EAEU processes the folder, with path given
                    // as both arguments. In that case the method returns null. Otherwise the
                    // document from CompatibilityViewApi.CheckEAEUFolder is returned.
                    if (ForwardCompatibleInfo.dic_regionRule.ContainsKey("doc:DrugRegistrationDocDossierContentDetails"))
                    {
                        RULE_region = ForwardCompatibleInfo.dic_regionRule["doc:DrugRegistrationDocDossierContentDetails"];
                        ForwardCompatible_EAEU.AnalyzeEAEU(path, path);
                    }
                    else
                    {
                        xmlRegion = CompatibilityViewApi.CheckEAEUFolder(path, indexList);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, whatever xmlRegion held at that point is still returned.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CheckAppCache error", ex.ToString());
            }
            return xmlRegion;
        }

        /// <summary>
        /// Works in two passes: every index is read before any conversion. DATA_STF_KEYWORD objects
        /// are shared across sequences through ForwardCompatibleInfo.dic_all_stf_keyword. Reading
        /// all indexes first therefore lets a study's keyword gather contexts of use from every
        /// sequence before SetAllSTF tags them and CreateSubmissionUnit runs.
        /// </summary>
        public static void ReadBackbone(List<string> indexList, string appCachePath)
        {
            try
            {
                // Runs once per call, before the reads that fill shared ForwardCompatibleInfo
                // dictionaries such as dic_jp_docKey, dic_all_stf_keyword and
                // dic_keywordDefinition.
                ForwardCompatibleInfo.InitData();
                List<DATA_backbone> list_backbone = new List<DATA_backbone>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    DATA_backbone backbone = new DATA_backbone();
                    backbone.path_index = indexList[i];
                    // ReadIndexXml logs its own failures, so an index that cannot be read still
                    // adds a backbone, possibly empty, to the list and is still converted.
                    ReadIndexXml(backbone);
                    list_backbone.Add(backbone);
                }
                if (list_backbone.Count > 0)
                {
                    for (int i = 0; i < list_backbone.Count; i++)
                    {
                        // SetAllSTF must run before conversion so that study codes and categories
                        // are already in the keyword lists of the contexts of use.
                        SetAllSTF(list_backbone[i]);
                        ConvertSubmissionUnit.CreateSubmissionUnit(list_backbone[i], appCachePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception that escapes here stops the loop, and any remaining backbones are
                // not converted.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadBackbone error", ex.ToString());
            }
        }

        /// <summary>
        /// For each study registered on the backbone, builds the study code from studyID, "_$" and
        /// title, and registers it as a keyword definition with code RULE_ICH.STF.studyCode. It
        /// then adds the code and every category to each context of use linked to the study.
        /// Example: studyID "S1" and title "PK" give "S1_$PK". Because the keyword object is shared
        /// across sequences, its list_cou can hold contexts of use from other backbones, and those
        /// are tagged too.
        /// </summary>
        public static void SetAllSTF(DATA_backbone backbone)
        {
            try
            {
                foreach (KeyValuePair<string, DATA_STF_KEYWORD> entry in backbone.dic_stf_keyword)
                {
                    DATA_STF_KEYWORD temp = entry.Value;
                    // The code is also stored on the shared keyword, so later readers see the same
                    // string. A study with an empty ID and title becomes just "_$".
                    string studyCode = temp.studyID + "_$" + temp.title;
                    // Both the value code and the display name are the study code itself.
                    AddKeywordDefinitionToBackbone(backbone, studyCode, studyCode, RULE_ICH.STF.studyCode);
                    temp.studyCode = studyCode;
                    for (int i = 0; i < temp.list_cou.Count; i++)
                    {
                        // The Contains checks keep the lists free of repeats when the same keyword
                        // object is processed again for another backbone that holds the same
                        // contexts of use.
                        if (!temp.list_cou[i].list_keyword.Contains(temp.studyCode))
                        {
                            temp.list_cou[i].list_keyword.Add(temp.studyCode);
                        }
                        for (int j = 0; j < temp.categorys.Count; j++)
                        {
                            if (!temp.list_cou[i].list_keyword.Contains(temp.categorys[j]))
                            {
                                temp.list_cou[i].list_keyword.Add(temp.categorys[j]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SetAllSTF error", ex.ToString());
            }
        }

        /// <summary>
        /// Order matters. RULE_region.region is copied first, the regional file is read next
        /// (metadata fills sequenceNumber), then the ICH sections are walked, and last the study
        /// files that the leaves registered in dic_stf are read. If the index is invalid, missing
        /// or cannot be parsed, the backbone stays unread.
        /// </summary>
        public static void ReadIndexXml(DATA_backbone backbone)
        {
            try
            {
                if (backbone.IsValid && System.IO.File.Exists(backbone.path_index))
                {
                    // Set before ReadRegionXml, because SetSequenceNumberByPath and ReadLeaf both
                    // branch on the value "JP".
                    backbone.regionName = RULE_region.region;
                    XmlDocument xml = CommonApi.GetXmlDocument(backbone.path_index);
                    if (xml == null) return;
                    XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
                    ns.AddNamespace(RULE_ICH.index_namespace_flag, RULE_ICH.index_namespace_value);
                    // When the index names no regional file, only the ICH sections and study files
                    // are read.
                    string location = GetXmlNodeAttribute(xml, ns, RULE_ICH.path_region);
                    if (!string.IsNullOrEmpty(location))
                    {
                        // Stored on the backbone because GetRegionFolderPath and ReadRegionXml use
                        // it.
                        backbone.path_region = System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetFolderPath, location));
                        ReadRegionXml(backbone);
                    }
                    // The index is parsed again as an XDocument so the section walk can use LINQ
                    // to XML instead of XPath.
                    XElement x_root = CommonApi.GetXDocumentRoot(backbone.path_index);
                    if (x_root != null)
                    {
                        foreach (XElement x_node in x_root.Elements())
                        {
                            // Top-level children whose local name contains "m1-" are skipped, so
                            // only the other modules of the index are walked here.
                            if (!x_node.Name.LocalName.Contains("m1-"))
                            {
                                // Every top-level section starts with a new, empty attribute
                                // dictionary, so attributes found in one section never reach
                                // another.
                                ReadSection(x_node, backbone, XML_TYPE_ICH, new Dictionary<string, DATA_sectionAttrbute>());
                            }
                        }
                    }
                    // Must run last: it needs dic_stf, dic_cou and dic_path_cou_list, which
                    // ReadLeaf fills during the section walk.
                    ReadSTF(backbone);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadIndexXml error", ex.ToString());
            }
        }
        #endregion

        #region STF
        /// <summary>
        /// Keys in dic_stf are leaf references relative to the sequence folder. Each existing file
        /// is loaded, its title, study ID and categories are taken from the identifier block, and
        /// its documents are read by ReadSTFDocument. The study is then tied to one
        /// DATA_STF_KEYWORD per study ID, shared by the whole run. Each document that resolves to a
        /// known context of use adds that context to the keyword's list_cou and receives the
        /// document's keywords. Files that do not exist are skipped without a log entry.
        /// </summary>
        public static void ReadSTF(DATA_backbone backbone)
        {
            try
            {
                foreach (KeyValuePair<string, DATA_STF> entry in backbone.dic_stf)
                {
                    string stfPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetFolderPath, entry.Key));
                    if (System.IO.File.Exists(stfPath))
                    {
                        DATA_STF stfInfo = entry.Value;
                        XElement x_root = CommonApi.GetXDocumentRoot(stfPath);
                        List<string> section_attr = new List<string>();
                        foreach (KeyValuePair<string, DATA_sectionAttrbute> temp in stfInfo.section_attr)
                        {
                            // Section attributes are reduced to one string each: the attribute key
                            // when it is a keyword definition, otherwise its mapped code. ReadLeaf
                            // uses the same rule for its keywords.
                            string attr = temp.Value.isDefinition ? temp.Value.key : temp.Value.code;
                            section_attr.Add(attr);
                        }
                        if (x_root != null)
                        {
                            foreach (XElement x_child in x_root.Elements())
                            {
                                // Study files name these blocks in one of two ways, so both
                                // spellings are accepted, and "study-id" and "doc-id" are treated
                                // the same below.
                                if (x_child.Name.LocalName == "study-identifier" || x_child.Name.LocalName == "document-identifier")
                                {
                                    foreach (XElement temp in x_child.Elements())
                                    {
                                        switch (temp.Name.LocalName)
                                        {
                                            case "title":
                                                stfInfo.title = temp.Value;
                                                break;
                                            case "study-id":
                                            case "doc-id":
                                                stfInfo.studyID = temp.Value;
                                                break;
                                            case "category":
                                                // Categories missing from RULE_ICH.STF.dic_category
                                                // are dropped instead of being stored raw.
                                                if (!string.IsNullOrEmpty(temp.Value) && RULE_ICH.STF.dic_category.ContainsKey(temp.Value))
                                                {
                                                    stfInfo.categorys.Add(RULE_ICH.STF.dic_category[temp.Value]);
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                else if (x_child.Name.LocalName == "study-document" || x_child.Name.LocalName == "document")
                                {
                                    ReadSTFDocument(backbone, x_child, stfInfo, section_attr, stfPath);
                                }
                            }
                        }
                        DATA_STF_KEYWORD keyword = new DATA_STF_KEYWORD();
                        // The first file with a given study ID creates the keyword and stores it
                        // in the shared dictionary. Later files with that ID, in this or another
                        // sequence, reuse the same object, so title, categories and list_cou
                        // accumulate on it.
                        if (ForwardCompatibleInfo.dic_all_stf_keyword.ContainsKey(stfInfo.studyID))
                        {
                            keyword = ForwardCompatibleInfo.dic_all_stf_keyword[stfInfo.studyID];
                        }
                        else
                        {
                            keyword.studyID = stfInfo.studyID;
                            keyword.title = stfInfo.title;
                            // The list is assigned, not copied, so the keyword and this DATA_STF
                            // share one categories list.
                            keyword.categorys = stfInfo.categorys;
                            ForwardCompatibleInfo.dic_all_stf_keyword.Add(stfInfo.studyID, keyword);
                        }
                        // A study is registered only once per backbone, even if several of its
                        // files appear in the same sequence.
                        if (!backbone.dic_stf_keyword.ContainsKey(stfInfo.studyID))
                        {
                            backbone.dic_stf_keyword.Add(stfInfo.studyID, keyword);
                        }
                        // An appending study file overwrites title and categories on the shared
                        // object, which changes them for every sequence that uses this study.
                        if (stfInfo.IsAppend)
                        {
                            keyword.title = stfInfo.title;
                            keyword.categorys = stfInfo.categorys;
                        }
                        for (int i = 0; i < stfInfo.documents.Count; i++)
                        {
                            string docId = stfInfo.documents[i].ID;
                            // Documents whose ID does not match a context of use on this backbone
                            // add nothing to the keyword.
                            if (backbone.dic_cou.ContainsKey(docId))
                            {
                                keyword.list_cou.Add(backbone.dic_cou[docId]);
                                foreach (string temp in stfInfo.documents[i].keywords)
                                {
                                    backbone.dic_cou[docId].list_keyword.Add(temp);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSTF error", ex.ToString());
            }
        }

        /// <summary>
        /// Walks one study-document or content-block. property and file-tag children build a
        /// running keyword list, and each later doc-content element gets a copy of it, so only tags
        /// that come before a doc-content apply to it. Each doc-content's ID comes from its href
        /// fragment, then a leaf-id property, then a full-path lookup in dic_path_cou_list. If all
        /// of these fail, it comes from a new GUID context of use and document that inherit the
        /// leaf's section attributes.
        /// </summary>
        public static void ReadSTFDocument(DATA_backbone backbone, XElement x_parent, DATA_STF stfInfo, List<string> section_attr, string stfPath)
        {
            try
            {
                List<string> keywords = new List<string>();
                foreach (XElement x_child in x_parent.Elements())
                {
                    if (x_child.Name.LocalName == "content-block")
                    {
                        // A nested content-block starts with its own empty keyword list, so
                        // keywords gathered at this level are not passed into it.
                        ReadSTFDocument(backbone, x_child, stfInfo, section_attr, stfPath);
                    }
                    else
                    {
                        if (x_child.Name.LocalName == "property")
                        {
                            string value = x_child.Value;
                            // "#name" with no path makes GetXElAttribute return the name attribute
                            // of this element.
                            string name = GetXElAttribute(x_child, "#name");
                            if (name == "site-identifier")
                            {
                                // A site identifier becomes a keyword of the form name#value. For
                                // example, value "001" gives "site-identifier#001", registered
                                // with display name "001".
                                string valueCode = name + "#" + value;
                                keywords.Add(valueCode);
                                AddKeywordDefinitionToBackbone(backbone, valueCode, value, RULE_ICH.STF.siteIDCode);
                            }
                            else
                            {
                                // Any other property name is mapped through the category and
                                // file-tag tables.
                                AddStudyAttrToList(keywords, name);
                            }
                        }
                        else if (x_child.Name.LocalName == "file-tag")
                        {
                            string value = GetXElAttribute(x_child, "#name");
                            AddDocumentTypeToList(keywords, value);
                        }
                        else if (x_child.Name.LocalName == "doc-content")
                        {
                            DATA_studyDocument studyDocument = new DATA_studyDocument();
                            // Copied so that keywords added for this document do not leak into the
                            // list used by later doc-content siblings.
                            studyDocument.keywords = new List<string>(keywords);
                            string reference = GetXElAttribute(x_child, "#href");
                            // Empty unless the href has a "#" fragment after its first character,
                            // in which case the ID is built in the form ReadLeaf uses.
                            studyDocument.ID = GetIDBySTFLink(backbone, reference);
                            foreach (XElement x_temp in x_child.Elements())
                            {
                                string value = x_temp.Value;
                                string name = GetXElAttribute(x_temp, "#name");
                                if (x_temp.Name.LocalName == "file-tag")
                                {
                                    AddDocumentTypeToList(studyDocument.keywords, name);
                                }
                                else if (x_temp.Name.LocalName == "property")
                                {
                                    if (name == "leaf-id")
                                    {
                                        // A leaf-id property replaces any ID taken from the href.
                                        studyDocument.ID = GetIDBySTFLink(backbone, value);
                                    }
                                    else if (name == "site-identifier")
                                    {
                                        string valueCode = name + "#" + value;
                                        AddKeywordDefinitionToBackbone(backbone, valueCode, value, RULE_ICH.STF.siteIDCode);
                                        studyDocument.keywords.Add(valueCode);
                                    }
                                    else
                                    {
                                        AddStudyAttrToList(studyDocument.keywords, name);
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(studyDocument.ID))
                            {
                                // Resolved against the study file's folder to the same full-path
                                // form that GetLeafFullPath produced when ReadLeaf filled
                                // dic_path_cou_list, so the lookup can match.
                                string filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(stfPath), reference));
                                if (backbone.dic_path_cou_list.ContainsKey(filePath))
                                {
                                    List<string> list_cou = backbone.dic_path_cou_list[filePath];
                                    for (int i = 0; i < list_cou.Count; i++)
                                    {
                                        // One file can back several contexts of use. The first
                                        // takes this document and each other one gets a copy,
                                        // which is added to stfInfo before this document is.
                                        if (i == 0)
                                        {
                                            studyDocument.ID = list_cou[i];
                                        }
                                        else
                                        {
                                            DATA_studyDocument newStudyDocument = studyDocument.Copy();
                                            newStudyDocument.ID = list_cou[i];
                                            stfInfo.documents.Add(newStudyDocument);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no matching leaf, a new context of use and document are
                                    // made, keyed by a new GUID, so repeated runs produce
                                    // different ids.
                                    string cou_id = Guid.NewGuid().ToString();
                                    studyDocument.ID = cou_id;
                                    for (int j = 0; j < section_attr.Count; j++)
                                    {
                                        // These documents have no leaf of their own, so the study
                                        // leaf's section attributes are copied in as keywords.
                                        studyDocument.keywords.Add(section_attr[j]);
                                    }
                                    DATA_contextOfUse cou = new DATA_contextOfUse();
                                    // The code is the section code of the leaf that referenced the
                                    // study file.
                                    cou.code = stfInfo.sectionCode;
                                    cou.id = cou_id;
                                    cou.statusCode = "active";
                                    DATA_document doc = new DATA_document();
                                    doc.id = cou.GetDocId;
                                    // Stored relative to the sequence folder with forward slashes,
                                    // the same form GetNewReference gives leaf documents.
                                    doc.reference = GetContentBlockReference(backbone, stfPath, reference).Replace("\\", "/");
                                    cou.documentReference = doc.id;
                                    doc.title = GetContentBlockDocTitle(backbone, stfPath, reference);
                                    if (!backbone.dic_cou.ContainsKey(cou_id))
                                    {
                                        backbone.dic_cou.Add(cou_id, cou);
                                    }
                                    if (!backbone.dic_document.ContainsKey(doc.id))
                                    {
                                        backbone.dic_document.Add(doc.id, doc);
                                    }
                                }
                            }
                            // Added after any copies, so copies made from one href come before the
                            // original in stfInfo.documents.
                            stfInfo.documents.Add(studyDocument);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSTFDocument error", ex.ToString());
            }
        }

        /// <summary>
        /// Maps a file-tag name to its code through RULE_ICH.STF.dic_fileTag. An unknown name is
        /// kept as "ich_document_type_" followed by the name, so "x" becomes "ich_document_type_x".
        /// Null or empty names add nothing.
        /// </summary>
        public static void AddDocumentTypeToList(List<string> list, string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    if (RULE_ICH.STF.dic_fileTag.ContainsKey(typeName))
                    {
                        list.Add(RULE_ICH.STF.dic_fileTag[typeName]);
                    }
                    else
                    {
                        list.Add("ich_document_type_" + typeName);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddDocumentTypeToList error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds the category code when the name is a known category, and the file-tag code when it
        /// is a known file tag. If it is not a file tag, the raw name is added as well. So a name
        /// found only in the category table adds two entries (its category code and itself), a name
        /// in both tables adds both codes, and an unknown name adds itself.
        /// </summary>
        public static void AddStudyAttrToList(List<string> list, string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty(typeName))
                {
                    if (RULE_ICH.STF.dic_category.ContainsKey(typeName))
                    {
                        list.Add(RULE_ICH.STF.dic_category[typeName]);
                    }
                    if (RULE_ICH.STF.dic_fileTag.ContainsKey(typeName))
                    {
                        list.Add(RULE_ICH.STF.dic_fileTag[typeName]);
                    }
                    else
                    {
                        list.Add(typeName);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddStudyAttrToList error", ex.ToString());
            }
        }

        /// <summary>
        /// Registers a keyword definition under valueCode both in the shared ForwardCompatibleInfo
        /// dictionary and on this backbone. In each place the first registration wins and later
        /// calls with the same valueCode change nothing, even if the display name or code differ. A
        /// new definition object is built on each call, so the shared and backbone entries are the
        /// same object only when both were added in one call.
        /// </summary>
        public static void AddKeywordDefinitionToBackbone(DATA_backbone backbone, string valueCode, string displayName, string code)
        {
            try
            {
                DATA_keywordDefinition keyword = new DATA_keywordDefinition();
                keyword.code = code;
                keyword.value_code = valueCode;
                keyword.displayName = displayName;
                if (!ForwardCompatibleInfo.dic_keywordDefinition.ContainsKey(valueCode))
                {
                    ForwardCompatibleInfo.dic_keywordDefinition.Add(valueCode, keyword);
                }
                if (!backbone.dic_keywordDefinition.ContainsKey(valueCode))
                {
                    backbone.dic_keywordDefinition.Add(valueCode, keyword);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddKeywordDefinitionToBackbone error", ex.ToString());
            }
        }
        #endregion

        #region Leaf
        /// <summary>
        /// Turns one leaf element into either a study-file entry or a context of use. The id is
        /// sequenceNumber + "." + xmlType + "#" + the leaf's own id. For example, sequence "0003",
        /// type "ich" and leaf id "abc" give "0003.ich#abc". Leaves whose version or
        /// application-version contains "STF" go to dic_stf for ReadSTF. All other leaves get a
        /// context of use, an optional document, a path index entry and keywords built from the
        /// inherited section attributes.
        /// </summary>
        public static void ReadLeaf(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    if (x_parent.Name.LocalName == "leaf")
                    {
                        string version = "", reference = "", id = "", statusCode = "", modifiedFile = "", application_version = "";
                        // Which XML attributes supply each field comes from RULE_ICH.contextOfUse.
                        // Rule entries without an attribute leave the field empty.
                        foreach (KeyValuePair<string, RULE_attribute> temp in RULE_ICH.contextOfUse.dic_attrs)
                        {
                            if (temp.Value.HasAttr)
                            {
								switch (temp.Key) 
								{
									case "id":
										    id = backbone.sequenceNumber + "." + xmlType + "#" + GetXElAttribute (x_parent, temp.Value.value);
											break;
									case "statusCode":
										    statusCode = GetXElAttribute (x_parent, temp.Value.value);
											break;
									case "modifiedFile":
										    modifiedFile = GetXElAttribute (x_parent, temp.Value.value);
											break;
									case "version":
										    version = GetXElAttribute (x_parent, temp.Value.value);
											break;
									case "reference":
										    reference = GetXElAttribute (x_parent, temp.Value.value);
											break;
									case "application-version":
										    application_version = GetXElAttribute (x_parent, temp.Value.value);
											break;
								}
                            }
                        }
                        // A repeated id gets "#" plus the current dic_cou count appended. For
                        // example, "0003.ich#abc" becomes "0003.ich#abc#12" when 12 entries exist.
                        if (backbone.dic_cou.ContainsKey(id))
                        {
                            id = id + "#" + backbone.dic_cou.Count.ToString();
                        }
                        // The modified-file link is rebuilt into the id form of the leaf it points
                        // to, so lifecycle links can name an earlier context of use.
                        string appendID = GetIDByModifiedFile(backbone, modifiedFile);
                        if (CommonApi.ContainsString(version, "STF")|| CommonApi.ContainsString(application_version, "STF"))
                        {
                            // The first leaf referencing a given study file wins. The section code
                            // and attributes of later leaves pointing at the same file are not
                            // kept.
                            if (!backbone.dic_stf.ContainsKey(reference))
                            {
                                DATA_STF s_stf = new DATA_STF();
                                s_stf.id = id;
                                s_stf.operation = statusCode;
                                s_stf.appendID = appendID;
                                // The caller's attribute dictionary is stored as is and later
                                // flattened into keywords by ReadSTF.
                                s_stf.section_attr = dic_attr;
                                s_stf.sectionCode = Rule_NodeName.GetSectionCode(x_parent.Parent, RULE_region.dic_sectionCode);
                                backbone.dic_stf.Add(reference, s_stf);
                            }
                        }
                        else
                        {
                            DATA_contextOfUse s_cou = new DATA_contextOfUse();
                            // The section code comes from the parent element's name through the
                            // regional section-code table.
                            AddCouCode(s_cou, Rule_NodeName.GetSectionCode(x_parent.Parent, RULE_region.dic_sectionCode));
                            s_cou.id = id;
                            s_cou.operation = statusCode;
                            s_cou.modifiedFile = modifiedFile;
                            // SetLifecycleStatus can replace s_cou.id with appendID for a
                            // suspended leaf. Everything below therefore uses the possibly
                            // replaced id.
                            SetLifecycleStatus(s_cou, appendID);
                            string leafFullPath = GetLeafFullPath(backbone, xmlType, reference);
                            // An empty path, from an empty xmlType or a path that cannot be
                            // resolved, drops the leaf before anything is stored.
                            if (string.IsNullOrEmpty(leafFullPath)) return;
                            if (backbone.regionName == "JP")
                            {
                                // For JP, the key is section code plus full file path, and
                                // ReadJPDocument uses the same dictionary. A leaf whose key was
                                // already seen is skipped entirely.
                                string jp_key = s_cou.code + "#" + leafFullPath;
                                if (ForwardCompatibleInfo.dic_jp_docKey.ContainsKey(jp_key))
                                {
                                    return;
                                }
                                else
                                {
                                    ForwardCompatibleInfo.dic_jp_docKey.Add(jp_key, s_cou.GetDocId);
                                }
                            }
                            // Suspended contexts of use get no document, but they are still
                            // recorded under their path and in dic_cou below.
                            if (!StatusCodeType.IsSuspended(s_cou.statusCode))
                            {
                                DATA_document s_doc = new DATA_document();
                                s_doc.id = s_cou.GetDocId;
                                // The document reference is rewritten relative to the sequence
                                // folder, the application folder or the index file.
                                s_doc.reference = GetNewReference(backbone, xmlType, reference);
                                s_cou.documentReference = s_doc.id;
                                // Title and checksum fields are read from the attributes that
                                // RULE_ICH.document names.
                                foreach (KeyValuePair<string, RULE_attribute> temp in RULE_ICH.document.dic_attrs)
                                {
                                    if (temp.Value.HasAttr)
                                    {
                                        string value = GetXElAttribute(x_parent, temp.Value.value);
                                        switch (temp.Key)
                                        {
                                            case "title":
                                                s_doc.title = value;
                                                break;
                                            case "checkType":
                                                s_doc.integrityCheckAlgorithm = value;
                                                break;
                                            case "checksum":
                                                s_doc.integrityCheck = value;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                if (!backbone.dic_document.ContainsKey(s_doc.id))
                                {
                                    backbone.dic_document.Add(s_doc.id, s_doc);
                                }
                            }

                            // Maps a file's full path to every context-of-use id that uses it.
                            // ReadSTFDocument relies on this to attach study-file entries to the
                            // right contexts.
                            if (!backbone.dic_path_cou_list.ContainsKey(leafFullPath))
                            {
                                backbone.dic_path_cou_list.Add(leafFullPath, new List<string>());
                            }
                            backbone.dic_path_cou_list[leafFullPath].Add(s_cou.id);

                            // The first entry for an id stays. The path index above still lists
                            // this id either way.
                            if (!backbone.dic_cou.ContainsKey(s_cou.id))
                            {
                                backbone.dic_cou.Add(s_cou.id, s_cou);
                            }
                            foreach (KeyValuePair<string, DATA_sectionAttrbute> entry in dic_attr)
                            {
                                // A form-level entry (see ReadNodeForm) makes the context refer to
                                // other submissions. It adds the backbone's own root ID and each
                                // secondary application's root ID whenever that ID differs from
                                // the one on the form. This happens only when the backbone has
                                // secondary applications.
                                if (entry.Value.HasSubmissionRootID)
                                {
                                    if (backbone.dic_application.Count > 0)
                                    {
                                        string rootID = backbone.GetSubmissionRootID;
                                        if (rootID != entry.Value.submissionRootID)
                                        {
                                            s_cou.list_submissionReference.Add(rootID);
                                        }
                                        foreach (KeyValuePair<string, DATA_application> temp in backbone.dic_application)
                                        {
                                            rootID = temp.Value.GetSubmissionRootID;
                                            if (rootID != entry.Value.submissionRootID)
                                            {
                                                s_cou.list_submissionReference.Add(rootID);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    string attr = entry.Value.isDefinition ? entry.Value.key : entry.Value.code;
                                    // Any attribute string containing "country" becomes a country
                                    // code. The part after the first "#" is mapped through the
                                    // regional keyword table and added once. For example,
                                    // "country#xy" gives GetKeywordCode("xy").
                                    if (attr.Contains("country"))
                                    {
                                        string county = attr.Split('#')[1];
                                        county = RULE_region.GetKeywordCode(county);
                                        if (!s_cou.list_country.Contains(county))
                                        {
                                            s_cou.list_country.Add(county);
                                        }
                                    }
                                    else
                                    {
                                        // Every other attribute becomes a keyword, either its
                                        // definition key or its mapped code.
                                        s_cou.list_keyword.Add(attr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadLeaf error", ex.ToString());
            }
        }

        /// <summary>
        /// Section codes that contain "us_form_type" may carry a second value after "#". With
        /// exactly two parts, "A#B" gives code "A" and keyword "B". Any other shape, or a code
        /// without the marker, is used whole.
        /// </summary>
        private static void AddCouCode(DATA_contextOfUse cou, string sectionCode)
        {
            if (CommonApi.ContainsString(sectionCode, "us_form_type"))
            {
                var codes = sectionCode.Split('#');
                if (codes.Length == 2)
                {
                    cou.code = codes[0];
                    cou.list_keyword.Add(codes[1]);
                }
                else
                {
                    cou.code = sectionCode;
                }
            }
            else
            {
                cou.code = sectionCode;
            }
        }

        /// <summary>
        /// Recursive walk of the section tree. Leaves and node extensions are handed off. Other
        /// elements with children pass a copy of the inherited attribute dictionary, extended with
        /// their own attributes, to every child. As a result, attributes flow down to descendants
        /// but never across to siblings. Childless elements are checked as possibly empty sections.
        /// </summary>
        public static void ReadSection(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    switch (x_parent.Name.LocalName)
                    {
                        case "leaf":
                            ReadLeaf(x_parent, backbone, xmlType, dic_attr);
                            break;
                        case "node-extension":
                            ReadNodeExtension(x_parent, backbone, xmlType, dic_attr);
                            break;
                        default:
                            if (x_parent.HasElements)
                            {
                                // Shallow copy: new keys stay at this level and below, but the
                                // DATA_sectionAttrbute objects are shared with the parent's
                                // dictionary.
                                Dictionary<string, DATA_sectionAttrbute> attrs = dic_attr.ToDictionary(entry => entry.Key, entry => entry.Value);
                                if (x_parent.Name.LocalName == "form")
                                {
                                    // For a form element, ReadNodeForm clears the copy first, so
                                    // inherited attributes are dropped and only the submission
                                    // root entry plus the form's own attributes continue downward.
                                    ReadNodeForm(x_parent, attrs);
                                }
                                AddSectionAttrbutes(x_parent, backbone, attrs);
                                foreach (XElement x_child in x_parent.Elements())
                                {
                                    ReadSection(x_child, backbone, xmlType, attrs);
                                }
                            }
                            else
                            {
                                // A childless element may be an empty section. CheckEmptySection
                                // decides whether it is recorded.
                                CheckEmptySection(x_parent, backbone);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSection error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds one entry per non-empty attribute, keyed name#value. The
        /// application-containing-files attribute and keys already present are skipped. How each
        /// value is coded depends on the context. Country keeps its key as the code. On pi-doc,
        /// only the type attribute is mapped through the keyword table. Elsewhere, a value found in
        /// the regional keyword list gets its code, and any other value is marked as a definition
        /// and registered through AddKeywordDefinitionToBackbone. For example, lang="xx" with "xx"
        /// unlisted becomes definition "lang#xx".
        /// </summary>
        public static void AddSectionAttrbutes(XElement x_parent, DATA_backbone backbone, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            if (x_parent.HasAttributes)
            {
                foreach (XAttribute temp in x_parent.Attributes())
                {
                    string name = temp.Name.LocalName;
                    if (name == "application-containing-files") continue;
                    string value = temp.Value;
                    // For Switzerland, attributes on m1-galenic-form are renamed galenic_form, so
                    // the key becomes "galenic_form#" + value.
                    if (RegionType.IsSwitzerland(backbone.regionName) && x_parent.Name.LocalName == "m1-galenic-form")
                    {
                        name = "galenic_form";
                    }
                    string key = name + "#" + value;
                    if (!dic_attr.ContainsKey(key) && !string.IsNullOrEmpty(value))
                    {
                        DATA_sectionAttrbute s_attr = new DATA_sectionAttrbute();
                        s_attr.name = name;
                        s_attr.value = value;
                        s_attr.key = key;
                        if (name == "country")
                        {
                            s_attr.code = key;
                        }
                        else
                        {
                            if (x_parent.Name.LocalName == "pi-doc")
                            {
                                s_attr.code = name == "type" ? RULE_region.GetKeywordCode(value) : key;
                            }
                            else
                            {
                                if (!RULE_region.dic_keywordList.ContainsKey(value))
                                {
                                    s_attr.isDefinition = true;
                                    // The definition code is the rule's name for this attribute
                                    // when it has one, otherwise the attribute name itself.
                                    string definitionName = RULE_region.GetSectionAttrubte(name);
                                    definitionName = string.IsNullOrEmpty(definitionName) ? name : definitionName;
                                    AddKeywordDefinitionToBackbone(backbone, key, value, definitionName);
                                }
                                else
                                {
                                    s_attr.code = RULE_region.GetKeywordCode(value);
                                }
                            }
                        }
                        dic_attr.Add(key, s_attr);
                    }
                }
            }
        }

        /// <summary>
        /// Records the section code of a childless element once per backbone, using the regional
        /// section-code table. Names containing "m1-" and names without a code are ignored, and any
        /// exception is silently swallowed.
        /// </summary>
        public static void CheckEmptySection(XElement x_node, DATA_backbone backbone)
        {
            try
            {
                string name = x_node.Name.LocalName;
                if (name.Contains("m1-"))
                {
                    return;
                }
                if (RULE_region.dic_sectionCode.ContainsKey(name))
                {
                    string sectionCode = RULE_region.dic_sectionCode[name];
                    if (!backbone.list_emptySection.Contains(sectionCode))
                    {
                        backbone.list_emptySection.Add(sectionCode);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads a node-extension with a copy of the inherited attributes. A title child adds a
        /// group keyword to that copy. Every other child goes to ReadLeaf, which ignores anything
        /// that is not a leaf, so nested node-extensions are not read. Because the children are
        /// visited in order, only leaves that come after the title receive its group keyword.
        /// </summary>
        public static void ReadNodeExtension(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    Dictionary<string, DATA_sectionAttrbute> attrs = dic_attr.ToDictionary(entry => entry.Key, entry => entry.Value);
                    if (x_parent.HasElements)
                    {
                        foreach (XElement x_child in x_parent.Elements())
                        {
                            if (x_child.Name.LocalName == "title")
                            {
                                string value = x_child.Value;
                                // For example, title "Study A" gives "group#Study A". Regions for
                                // which RegionType.IsShowStudyNodeExtension is true use the prefix
                                // "fc_node_extension#" instead.
                                string keyGroup = "group#" + value;
                                if (RegionType.IsShowStudyNodeExtension(RULE_region.region))
                                {
                                    keyGroup = "fc_node_extension#" + value;
                                }
                                if (!attrs.ContainsKey(keyGroup))
                                {
                                    DATA_sectionAttrbute attr = new DATA_sectionAttrbute();
                                    attr.value = value;
                                    attr.key = keyGroup;
                                    attrs.Add(keyGroup, attr);
                                    attr.isDefinition = true;
                                    // The title is registered as a keyword definition with this
                                    // fixed definition code, and its display name is the title
                                    // text.
                                    AddKeywordDefinitionToBackbone(backbone, keyGroup, value, "ich_keyword_type_11");
                                }
                            }
                            else
                            {
                                ReadLeaf(x_child, backbone, xmlType, attrs);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadNodeExtension error", ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the given attribute dictionary with a single submission root entry read from
        /// the form's grandparent, but only when that grandparent is an application element. The
        /// key is ApplicationNumber + "#" + SubmissionID, or SequenceNumber when SubmissionID is
        /// empty. For example, "123456#0002". If the grandparent is something else, the dictionary
        /// is left empty.
        /// </summary>
        public static void ReadNodeForm(XElement x_parent, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
			try
			{
				if (x_parent != null) 
			    {
					// Clearing happens first, so even when no application element is found,
					// nothing inherited passes below the form.
					dic_attr.Clear();
					XElement x_parentTemp = x_parent.Parent.Parent;
					if (x_parentTemp != null && x_parentTemp.Name.LocalName == "application")
					{
						string applicationFlag = GetXElAttribute(x_parentTemp, RULE_region.application.flag);
						string applicationNumber = "", sequenceNumber = "", submissionID = "";
						foreach (KeyValuePair<string, string> temp in RULE_region.application.dic_application)
						{
							if (temp.Key == "ApplicationNumber")
							{
								applicationNumber = GetXElAttribute(x_parentTemp, temp.Value);
							}
							else if (temp.Key == "SequenceNumber")
							{
								sequenceNumber = GetXElAttribute(x_parentTemp, temp.Value);
							}
							else if (temp.Key == "SubmissionID")
							{
								submissionID = GetXElAttribute(x_parentTemp, temp.Value);
							}
						}
						DATA_sectionAttrbute s_attr = new DATA_sectionAttrbute();
						s_attr.submissionFlag = applicationFlag;
						s_attr.key = s_attr.submissionRootID = applicationNumber + "#" + (string.IsNullOrEmpty(submissionID) ? sequenceNumber : submissionID);
						if (!dic_attr.ContainsKey(s_attr.key))
						{
							dic_attr.Add(s_attr.key, s_attr);
						}
					}
				}
			}
			catch (Exception ex)
			{
				DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadNodeForm error", ex.ToString());
			}
        }
        #endregion

        #region STF Common

        /// <summary>
        /// Rewrites a study-file href as a path relative to the sequence folder. For example, with
        /// folder C:\d\0001, study file C:\d\0001\m5\stf.xml and reference "a/b.pdf", the result is
        /// "m5/a/b.pdf". If the target lies outside the folder, the absolute path is kept with
        /// forward slashes. On an exception, the raw reference is returned.
        /// </summary>
        public static string GetContentBlockReference(DATA_backbone backbone, string stfPath, string reference)
        {
            string newReference = reference;
            try
            {
                string temp = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(stfPath), reference));
                newReference = temp.Replace(backbone.GetFolderPath + System.IO.Path.DirectorySeparatorChar, "").Replace("\\", "/");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetContentBlockReference error", ex.ToString());
            }
            return newReference;
        }

        /// <summary>
        /// Builds a title from the study file's folder name and the href segments. Segments without
        /// a dot end in "-", and a segment with a dot contributes its file name without extension.
        /// For example, folder "m5" and "a/b.pdf" give "m5-", then "m5-a-", then "m5-a-b". On an
        /// exception, the partly built title is returned.
        /// </summary>
        public static string GetContentBlockDocTitle(DATA_backbone backbone, string stfPath, string reference)
        {
            string title = reference;
            try
            {
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(stfPath));
                string folderName = info.Name;
                title = folderName + "-";
                string[] list = reference.Split('/');
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Contains("."))
                    {
                        title = title + System.IO.Path.GetFileNameWithoutExtension(list[i]);
                    }
                    else
                    {
                        title = title + list[i] + "-";
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetContentBlockDocTitle error", ex.ToString());
            }
            return title;
        }

        /// <summary>
        /// Makes a leaf reference relative in one of three ways. It is relative to the sequence
        /// folder when the full path contains it. Otherwise it is relative to the application
        /// folder with a "../" prefix, so with application folder C:\s, the file C:\s\0001\m1\x.pdf
        /// gives "../0001/m1/x.pdf". Otherwise it is a URI-relative path from the index file. The
        /// sequence folder is tested first, so a path under both keeps the sequence-relative form.
        /// </summary>
        public static string GetNewReference(DATA_backbone backbone, string xmlType, string reference)
        {
            string link = reference;
            try
            {
                string temp = GetLeafFullPath(backbone, xmlType, reference);
                if (temp.Contains(backbone.GetFolderPath))
                {
                    link = temp.Replace(backbone.GetFolderPath + System.IO.Path.DirectorySeparatorChar, "");
                }
                else if (temp.Contains(backbone.GetApplicationFolderPath))
                {
                    link = temp.Replace(backbone.GetApplicationFolderPath + System.IO.Path.DirectorySeparatorChar, "../");
                }
                else
                {
                    // Uri.MakeRelativeUri is relative to the index file itself. The result is
                    // unescaped so that characters such as spaces are not left as percent codes.
                    Uri pathUri = new Uri(backbone.path_index);
                    Uri fileUri = new Uri(temp);
                    Uri relativeUri = pathUri.MakeRelativeUri(fileUri);
                    string relativePath = Uri.UnescapeDataString(relativeUri.ToString());
                    link = relativePath;
                }
                link = link.Replace("\\", "/");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetNewReference error", ex.ToString());
            }
            return link;
        }

        /// <summary>
        /// Resolves a leaf reference to a full path. ICH leaves resolve against the sequence folder
        /// and any other non-empty type against the regional folder. An empty type, or a path that
        /// throws, yields an empty string, which ReadLeaf treats as a reason to drop the leaf.
        /// </summary>
        public static string GetLeafFullPath(DATA_backbone backbone, string xmlType, string reference)
        {
            try
            {
                if (!string.IsNullOrEmpty(xmlType))
                {
                    if (XML_TYPE_ICH.Equals(xmlType))
                    {
                        return System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetFolderPath, reference));
                    }
                    else
                    {
                        return System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetRegionFolderPath, reference));
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Maps the XML operation to a status code through RULE_ICH.dic_lifecycle, leaving
        /// statusCode unchanged when there is no mapping. Only when a modified file is named and
        /// the operation is not "new" does the status decide the link. Suspended replaces the id,
        /// so the context stands for the earlier one. Append sets appendContextOfUse, and active
        /// sets relatedContextOfUse.
        /// </summary>
        public static void SetLifecycleStatus(DATA_contextOfUse data_cou, string modifiedID)
        {
            if (RULE_ICH.dic_lifecycle.ContainsKey(data_cou.operation))
            {
                data_cou.statusCode = RULE_ICH.dic_lifecycle[data_cou.operation];
            }
            if (data_cou.modifiedFile.Length > 0 && data_cou.operation != OPERATION_NEW)
            {
                switch (data_cou.statusCode)
                {
                    case "suspended":
                        data_cou.id = modifiedID;
                        break;
                    case "append":
                        data_cou.appendContextOfUse = modifiedID;
                        break;
                    case "active":
                        data_cou.relatedContextOfUse = modifiedID;
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a modified-file link into the context-of-use id format that ReadLeaf uses. Take
        /// "../0001/index.xml#abc" as an example, assuming index.xml does not contain
        /// RULE_region.xml_type_regional. Removing "../" gives "0001/index.xml#abc". The fragment
        /// "abc" becomes "ich#abc", and the first segment without ".xml" is prepended, giving
        /// "0001.ich#abc". A same-folder link "index.xml#abc" instead gets the current sequence
        /// number. A link without "#", or with "#" first, gives an empty string.
        /// </summary>
        public static string GetIDByModifiedFile(DATA_backbone backbone, string reference)
        {
            string id = string.Empty;
            try
            {
                if (reference.IndexOf("#") > 0)
                {
                    string temp = reference.Replace("../", "");
                    string number = temp.Substring(temp.IndexOf("#") + 1);
                    string[] pathArr = temp.Substring(0, temp.IndexOf("#")).Split('/');
                    if (pathArr.Length > 0)
                    {
                        string tagsName = pathArr[pathArr.Length - 1];
                        // The last path segment picks the type marker: the regional marker when
                        // the file name contains it, otherwise "ich".
                        tagsName = tagsName.Contains(RULE_region.xml_type_regional) ? RULE_region.xml_type_regional : XML_TYPE_ICH;
                        number = tagsName + "#" + number;
                        for (int i = 0; i < pathArr.Length; i++)
                        {
                            string value = pathArr[i];
                            if (!value.Contains(".xml"))
                            {
                                number = value + "." + number;
                                break;
                            }
                            else
                            {
                                number = backbone.sequenceNumber + "." + number;
                            }
                        }
                        id = number;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetIDByModifiedFile error", ex.ToString());
            }
            return id;
        }

        /// <summary>
        /// Builds a context-of-use id from a study-file href fragment. Unlike GetIDByModifiedFile,
        /// it always uses the current sequence number and ignores folders. For example, with
        /// sequence "0004" and an href ending in "index.xml#leaf1", the result is "0004.ich#leaf1"
        /// when the file name does not contain the regional marker. A link without "#" after its
        /// first character gives an empty string.
        /// </summary>
        public static string GetIDBySTFLink(DATA_backbone backbone, string reference)
        {
            string id = string.Empty;
            try
            {
                if (reference.IndexOf("#") > 0)
                {
                    string temp = reference.Replace("../", "");
                    string number = temp.Substring(temp.IndexOf("#") + 1);
                    string[] pathArr = temp.Substring(0, temp.IndexOf("#")).Split('/');
                    if (pathArr.Length > 0)
                    {
                        string tagsName = pathArr[pathArr.Length - 1];
                        tagsName = tagsName.Contains(RULE_region.xml_type_regional) ? RULE_region.xml_type_regional : XML_TYPE_ICH;
                        number = tagsName + "#" + number;
                        id = backbone.sequenceNumber + "." + number;
                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetIDBySTFLink error", ex.ToString());
            }
            return id;
        }
        #endregion

        #region MetaData
        /// <summary>
        /// The value uses the form "a/b#attr". It steps through child elements a and then b,
        /// matched by name with no namespace, skipping any segment that is missing and staying on
        /// the current element. It then returns the attribute whose local name is attr, or the
        /// element's text when no "#" part is given. For example, "#href" reads the href attribute
        /// of x_parent itself. A missing attribute or any exception gives an empty string.
        /// </summary>
        public static string GetXElAttribute(XElement x_parent, string value)
        {
            string text = string.Empty;
            try
            {
                string attribute = string.Empty;
                if (value.Contains("#"))
                {
                    attribute = value.Substring(value.IndexOf("#")).Replace("#", "");
                    value = value.Substring(0, value.IndexOf("#"));
                }
                if (!string.IsNullOrEmpty(value))
                {
                    string[] itemArr = value.Split('/');
                    for (int i = 0; i < itemArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(itemArr[i]) && x_parent.Element(itemArr[i]) != null)
                        {
                            x_parent = x_parent.Element(itemArr[i]);
                        }
                    }
                }
                if (string.IsNullOrEmpty(attribute))
                {
                    text = x_parent.Value;
                }
                else
                {
                    XAttribute result = x_parent.Attributes().Where(a => a.Name.LocalName == attribute).FirstOrDefault();
                    if (result != null)
                    {
                        text = result.Value;
                    }
                }
            }
            catch
            {

            }
            return text;
        }

        /// <summary>
        /// Takes the sequence and application numbers from metadata. With no sequence number, the
        /// name of the backbone's folder is used, so folder "0003" gives "0003". For JP, a metadata
        /// value containing "-" keeps only the part after the last dash, so "ABC-0005" becomes
        /// "0005". Leaf ids built later depend on this value.
        /// </summary>
        public static void SetSequenceNumberByPath(DATA_backbone backbone)
        {
            backbone.sequenceNumber = backbone.GetMetadata("SequenceNumber");
            backbone.applicationNumber = backbone.GetMetadata("ApplicationNumber");
            if (string.IsNullOrEmpty(backbone.sequenceNumber))
            {
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(backbone.GetFolderPath);
                backbone.sequenceNumber = info.Name;
            }
            else if ("JP" == backbone.regionName)
            {
                if (backbone.sequenceNumber.Contains("-"))
                {
                    backbone.sequenceNumber = backbone.sequenceNumber.Substring(backbone.sequenceNumber.LastIndexOf('-') + 1);
                }
            }
        }
        #endregion
        #region XmlRegion

        /// <summary>
        /// Reads the regional file in a fixed order: version flag, metadata (which also sets the
        /// sequence number), contacts, then content. JP documents are read through XPath in
        /// ReadJPDocument. Every other region walks each top-level element with ReadSection as
        /// regional content, starting from an empty attribute dictionary.
        /// </summary>
        public static void ReadRegionXml(DATA_backbone backbone)
        {
            try
            {
                if (System.IO.File.Exists(backbone.path_region))
                {
                    XmlDocument xmlRegion = CommonApi.GetXmlDocument(backbone.path_region);
                    if (xmlRegion != null)
                    {
                        XmlNamespaceManager ns_r = new XmlNamespaceManager(xmlRegion.NameTable);
                        // Same namespace setup as in CheckAppCache, repeated here for this
                        // backbone's own regional file.
                        ns_r.AddNamespace(RULE_region.regional_namespace_flag, CompatibilityViewApi.GetXmlNamespaceValueByName(xmlRegion, RULE_region.regional_namespace_flag, RULE_region.regional_namespace_value));
                        backbone.region_version_flag = GetXmlNodeAttribute(xmlRegion, ns_r, RULE_region.region_version_flag);
                        ReadMetadata(xmlRegion, ns_r, backbone);
                        ReadContact(xmlRegion, ns_r, backbone);
                        // Parsed again as an XDocument for the LINQ-based section walk. A file
                        // that loads as XmlDocument but returns a null root here gets metadata and
                        // contacts but no content.
                        XElement x_root = CommonApi.GetXDocumentRoot(backbone.path_region);
                        if (x_root != null)
                        {
                            if (RULE_region.region == "JP")
                            {
                                ReadJPDocument(xmlRegion, ns_r, backbone);
                            }
                            else
                            {
                                foreach (XElement x_node in x_root.Elements())
                                {
                                    ReadSection(x_node, backbone, RULE_region.xml_type_regional, new Dictionary<string, DATA_sectionAttrbute>());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRegionXml error", ex.ToString());
            }
        }

        /// <summary>
        /// Chooses the metadata reader for RULE_region.region. Regions without a dedicated reader
        /// use ReadMetadata_Common. Each reader catches its own errors, so SetSequenceNumberByPath
        /// still runs afterwards for every region.
        /// </summary>
        public static void ReadMetadata(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                switch (RULE_region.region)
                {
                    case "US":
                        ReadMetadata_US(xmlRegion, nsMgr, backbone);
                        break;
                    case "EU":
                    case "GCC":
                        ReadMetadata_EU(xmlRegion, nsMgr, backbone);
                        break;
                    case "CH":
                        ReadMetadata_CH(xmlRegion, nsMgr, backbone);
                        break;
                    case "ZA":
                        ReadMetadata_ZA(xmlRegion, nsMgr, backbone);
                        break;
                    case "TW":
                        ReadMetadata_TW(xmlRegion, nsMgr, backbone);
                        break;
                    case "WA":
                    case "SG":
                        ReadMetadata_WA_SG(xmlRegion, nsMgr, backbone);
                        break;
                    default:
                        ReadMetadata_Common(xmlRegion, nsMgr, backbone);
                        break;
                }
                SetSequenceNumberByPath(backbone);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads US metadata. The first value stored under a key wins. A SubmissionType value that
        /// is really a unit type is stored as SubmissionUnitType, and the missing partner key gets
        /// a fixed default, which a non-empty SubmissionUnitType read later replaces. When the
        /// version flag matches the application rule, it also reads every application node. One
        /// primary application is chosen, its metadata and references are copied to the backbone,
        /// and it is removed from dic_application. What remains there is the list of other
        /// applications that ReadLeaf adds as submission references.
        /// </summary>
        public static void ReadMetadata_US(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    foreach (KeyValuePair<string, string> entry in rule.dic_metadata)
                    {
                        string value = GetXmlNodeAttribute(xmlRegion, nsMgr, entry.Value);
                        string key = entry.Key;
                        if (key.Contains("SubmissionType"))
                        {
                            // For example, a value containing "us_submission_unit_type_" is stored
                            // under SubmissionUnitType, and SubmissionType defaults to
                            // "us_submission_type_1" if it is not already set.
                            if (value.Contains("us_submission_unit_type_"))
                            {
                                key = "SubmissionUnitType";
                                string itemKey = "SubmissionType";
                                if (!backbone.metadata.dic_metadata.ContainsKey(itemKey))
                                {
                                    backbone.metadata.dic_metadata.Add(itemKey, "us_submission_type_1");
                                }
                            }
                            else if (value.Contains("us_submission_type_"))
                            {
                                string itemKey = "SubmissionUnitType";
                                if (!backbone.metadata.dic_metadata.ContainsKey(itemKey))
                                {
                                    backbone.metadata.dic_metadata.Add(itemKey, "us_submission_unit_type_1");
                                }
                            }
                            // These two exact values also default SubmissionUnitType when it is
                            // still missing, in addition to being stored as SubmissionType.
                            if (value.Equals("us_other") || value.Equals("us_establishment-description-supplement"))
                            {
                                if (!backbone.metadata.dic_metadata.ContainsKey("SubmissionUnitType"))
                                {
                                    backbone.metadata.dic_metadata.Add("SubmissionUnitType", "us_submission_unit_type_1");
                                }
                            }
                        }
                        // The key may have been changed above. A sequence's own non-empty unit
                        // type replaces the default that its submission type set above.
                        if (!backbone.metadata.dic_metadata.ContainsKey(key) || (entry.Key == "SubmissionUnitType" && value != ""))
                        {
                            backbone.metadata.dic_metadata[key] = value;
                        }
                    }
                }
                if (backbone.region_version_flag == RULE_region.application.version)
                {
                    XmlNodeList list = GetXmlNodeList(xmlRegion, RULE_region.application.location, nsMgr);
                    if (list != null)
                    {
                        DATA_application primaryApplication = null;
                        foreach (System.Xml.XmlNode x_node in list)
                        {
                            if (x_node != null)
                            {
                                DATA_application application = new DATA_application();
                                application.flag = GetXmlNodeAttribute(x_node, nsMgr, RULE_region.application.flag);
                                foreach (KeyValuePair<string, string> entry in RULE_region.application.dic_application)
                                {
                                    if (entry.Key == "ApplicationReference")
                                    {
                                        // Reference lists are kept whole, in document order,
                                        // instead of as a single value.
                                        application.list_applicationReference = GetXmlNodeAttributeList(x_node, nsMgr, entry.Value);
                                    }
                                    else if (entry.Key == "ApplicationReferenceType")
                                    {
                                        application.list_applicationReferenceType = GetXmlNodeAttributeList(x_node, nsMgr, entry.Value);
                                    }
                                    else
                                    {
                                        string value = GetXmlNodeAttribute(x_node, nsMgr, entry.Value);
                                        // Empty values are not stored, so a primary application
                                        // cannot fill backbone metadata with blanks.
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            if (!application.dic_metadata.ContainsKey(entry.Key))
                                            {
                                                application.dic_metadata.Add(entry.Key, value);
                                            }
                                            if (entry.Key == "ApplicationNumber")
                                            {
                                                application.applicationNumber = value;
                                            }
                                            else if (entry.Key == "SequenceNumber")
                                            {
                                                application.sequenceNumber = value;
                                            }
                                        }
                                    }
                                }
                                // The first application flagged "true" becomes primary. Later
                                // flagged ones are kept as secondary.
                                if (application.flag == "true" && primaryApplication == null)
                                {
                                    primaryApplication = application;
                                }
                                // Applications with the same key keep only the first. Note that a
                                // duplicate of the primary is not added either.
                                if (!backbone.dic_application.ContainsKey(application.key))
                                {
                                    backbone.dic_application.Add(application.key, application);
                                }
                            }
                        }
                        if (primaryApplication == null && backbone.dic_application.Count > 0)
                        {
                            // With no flagged application, the first stored entry is used as
                            // primary.
                            primaryApplication = backbone.dic_application.FirstOrDefault().Value;
                        }
                        if (primaryApplication != null)
                        {
                            primaryApplication.isPrimary = true;
                            backbone.list_applicationReference = primaryApplication.list_applicationReference;
                            backbone.list_applicationReferenceType = primaryApplication.list_applicationReferenceType;
                            foreach (KeyValuePair<string, string> entry in primaryApplication.dic_metadata)
                            {
                                // Backbone metadata read earlier from the rule takes precedence.
                                // The primary application only fills keys that are still missing.
                                if (!backbone.metadata.dic_metadata.ContainsKey(entry.Key))
                                {
                                    backbone.metadata.dic_metadata.Add(entry.Key, entry.Value);
                                }
                            }
                            // Removing the primary leaves only the secondary applications, which
                            // ReadLeaf compares against each form's submission root ID.
                            backbone.dic_application.Remove(primaryApplication.key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_US error", ex.ToString());
            }
        }

        /// <summary>
        /// Used for EU and GCC. It stores the rule's single values, first value per key wins, and
        /// then reads the envelopes with the same rule.
        /// </summary>
        public static void ReadMetadata_EU(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    foreach (KeyValuePair<string, string> entry in rule.dic_metadata)
                    {
                        string value = GetXmlNodeAttribute(xmlRegion, nsMgr, entry.Value);
                        if (!backbone.metadata.dic_metadata.ContainsKey(entry.Key))
                        {
                            backbone.metadata.dic_metadata.Add(entry.Key, value);
                        }
                    }
                    ReadMetadata_Envelope(xmlRegion, nsMgr, backbone, rule);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_EU error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one DATA_envelope per node at the rule's location. List fields keep every value,
        /// while Country, Agency and SubmissionNumber take single values. Envelopes are keyed by
        /// country, and the first envelope per country wins. Afterwards, an empty ApplicationNumber
        /// is filled from ApplicationNumber2.
        /// </summary>
        public static void ReadMetadata_Envelope(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone, RULE_metadata metadata)
        {
            try
            {
                XmlNodeList list = GetXmlNodeList(xmlRegion, metadata.location, nsMgr);
                if (list != null)
                {
                    foreach (System.Xml.XmlNode x_node in list)
                    {
                        if (x_node != null)
                        {
                            DATA_envelope envelope = new DATA_envelope();
                            foreach (KeyValuePair<string, string> entry in metadata.dic_envelope)
                            {
                                string value = GetXmlNodeAttribute(x_node, nsMgr, entry.Value);
                                switch (entry.Key)
                                {
                                    case "INN":
                                    case "InventedName":
                                    case "TrackingNumber":
                                    case "TrackingNumber2":
                                    case "ATC":
                                        List<string> info = GetXmlNodeAttributeList(x_node, nsMgr, entry.Value);
                                        // A list field with no values is left out of dic_info
                                        // instead of being stored empty.
                                        if (info.Count > 0)
                                        {
                                            if (!envelope.dic_info.ContainsKey(entry.Key))
                                            {
                                                envelope.dic_info.Add(entry.Key, info);
                                            }
                                        }
                                        break;
                                    case "Country":
                                        envelope.country = value;
                                        break;
                                    case "AgencyName":
                                    case "Agency":
                                        // AgencyName and Agency both set the agency. An empty
                                        // value never overwrites one already set, so a later
                                        // non-empty value in rule order wins.
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            envelope.agency = value;
                                        }
                                        break;
                                    case "SubmissionNumber":
                                        envelope.submissionNumber = value;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            if (!backbone.metadata.dic_envelope.ContainsKey(envelope.country))
                            {
                                backbone.metadata.dic_envelope.Add(envelope.country, envelope);
                            }
                        }
                    }
                }
                string applicationNumber = backbone.GetMetadata("ApplicationNumber");
                if (string.IsNullOrEmpty(applicationNumber))
                {
                    backbone.SetMetadata("ApplicationNumber", backbone.GetMetadata("ApplicationNumber2"));
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_Envelope error", ex.ToString());
            }
        }

        /// <summary>
        /// Default reader, also run after the region-specific lists for CH, ZA, TW, WA and SG.
        /// Single values are stored first-wins. List values are stored only when at least one value
        /// was found.
        /// </summary>
        public static void ReadMetadata_Common(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    foreach (KeyValuePair<string, string> entry in rule.dic_metadata)
                    {
                        string value = GetXmlNodeAttribute(xmlRegion, nsMgr, entry.Value);
                        if (!backbone.metadata.dic_metadata.ContainsKey(entry.Key))
                        {
                            backbone.metadata.dic_metadata.Add(entry.Key, value);
                        }
                    }
                    foreach (KeyValuePair<string, string> entry in rule.dic_metadataList)
                    {
                        List<string> valueList = GetXmlNodeAttributeList(xmlRegion, nsMgr, entry.Value);
                        if (!backbone.metadata.dic_metadataList.ContainsKey(entry.Key) && valueList.Count > 0)
                        {
                            backbone.metadata.dic_metadataList.Add(entry.Key, valueList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_Common error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the galenic-form list for CH before the common fields.
        /// </summary>
        public static void ReadMetadata_CH(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.galenic_location, rule.dic_galenic, backbone.metadata.list_galenic);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_CH error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the submission and multiple-application lists for ZA before the common fields.
        /// </summary>
        public static void ReadMetadata_ZA(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.submission_location, rule.dic_submission, backbone.metadata.list_submission);
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.multipleApplications_location, rule.dic_multipleApplication, backbone.metadata.list_multipleApplicaiton);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_ZA error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the applicant and invented-name lists for TW before the common fields.
        /// </summary>
        public static void ReadMetadata_TW(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.applicant_location, rule.dic_applicant, backbone.metadata.list_applicant);
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.inventedName_location, rule.dic_inventedName, backbone.metadata.list_inventedName);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_TW error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the submission list for WA and SG before the common fields.
        /// </summary>
        public static void ReadMetadata_WA_SG(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, rule.submission_location, rule.dic_submission, backbone.metadata.list_submission);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_CH error", ex.ToString());
            }
        }

        /// <summary>
        /// Appends one dictionary per node at listLocation to data_info, taking each field through
        /// the rule's relative path. Values are mapped with GetKeywordValue rather than
        /// GetKeywordCode. Empty values are left out, but a node with no values still adds an empty
        /// dictionary. Nothing is read when the backbone's version flag has no metadata rule or the
        /// location is empty.
        /// </summary>
        public static void ReadMetadata_List(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone, string listLocation, Dictionary<string, string> rule_info, List<Dictionary<string, string>> data_info)
        {
            try
            {
                RULE_metadata rule = RULE_region.GetMetadata(backbone.region_version_flag);
                if (rule != null)
                {
                    if (!string.IsNullOrEmpty(listLocation))
                    {
                        XmlNodeList list = GetXmlNodeList(xmlRegion, listLocation, nsMgr);
                        if (list != null)
                        {
                            foreach (System.Xml.XmlNode x_node in list)
                            {
                                if (x_node != null)
                                {
                                    Dictionary<string, string> info = new Dictionary<string, string>();
                                    foreach (KeyValuePair<string, string> entry in rule_info)
                                    {
                                        string code = GetXmlNodeAttributeValue(x_node, nsMgr, entry.Value);
                                        if (!string.IsNullOrEmpty(code) && !info.ContainsKey(entry.Key))
                                        {
                                            info.Add(entry.Key, code);
                                        }
                                    }
                                    data_info.Add(info);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_List error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads JP documents by XPath instead of the section walk. The section code comes from the
        /// parent's section attribute when it is in the regional table. Otherwise it is built from
        /// a leading dotted number in the block title, or in the document title for module-1 or
        /// unnamed sections. Each section code plus full file path is handled only once per run. It
        /// gets a new GUID id, and a modified link resolves to the id of the earlier document when
        /// that one was seen.
        /// </summary>
        public static void ReadJPDocument(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                // The xlink prefix is added to the caller's namespace manager, which is needed for
                // the href and modified XPaths.
                nsMgr.AddNamespace(XmlXPathApi.XLINK, XmlXPathApi.XLINK_VALUE);
                XmlNodeList list = xmlRegion.SelectNodes(XmlXPathApi.JP_DOCUMENT_FLAG, nsMgr);
                if (list != null)
                {
                    foreach (XmlNode x_doc in list)
                    {
                        string href = x_doc.Attributes[XmlXPathApi.JP_HREF]?.Value;
                        if (!string.IsNullOrEmpty(href))
                        {
                            string jpSection = x_doc.ParentNode?.Attributes[XmlXPathApi.JP_SECTION]?.InnerText;
                            string blockTitle = XmlXPathApi.GetSingleNodeText(x_doc.ParentNode, XmlXPathApi.JP_BLOCK_TITLE, nsMgr);
                            string filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetRegionFolderPath, href));
                            string operation = XmlXPathApi.GetSingleNodeText(x_doc, XmlXPathApi.JP_OPERATION, nsMgr);
                            string checksum = XmlXPathApi.GetSingleNodeText(x_doc, XmlXPathApi.JP_CHECKSUM, nsMgr);
                            string checkType = XmlXPathApi.GetSingleNodeText(x_doc, XmlXPathApi.JP_CHECKSUM_TYPE, nsMgr);
                            string title = XmlXPathApi.GetSingleNodeText(x_doc, XmlXPathApi.JP_TITLE, nsMgr);
                            string modified = XmlXPathApi.GetSingleNodeText(x_doc, XmlXPathApi.JP_MODIFIED, nsMgr);

                            if (!string.IsNullOrEmpty(jpSection) && RULE_region.dic_sectionCode.ContainsKey(jpSection))
                            {
                                jpSection = RULE_region.dic_sectionCode[jpSection];
                            }
                            else
                            {
                                string temp = title;
                                // Outside module 1 the block title carries the number, while
                                // module-1 or unlabelled documents use their own title.
                                if (!string.IsNullOrEmpty(jpSection) && !jpSection.Contains("m1"))
                                {
                                    temp = blockTitle;
                                }
                                // At least one dot is required. "2.7.1 Summary" gives "jp_m2.7.1",
                                // while "3 Quality" does not match and the section stays as it
                                // was.
                                string pattern = @"^\d+(\.\d+)+";
                                Match match = Regex.Match(temp, pattern);
                                if (match.Success)
                                {
                                    jpSection = "jp_m" + match.Value;
                                }
                            }
                            string key = jpSection + "#" + filePath;
                            // The key is registered before the status is checked, so a suspended
                            // document still blocks later duplicates and can serve as a target for
                            // modified links.
                            if (!ForwardCompatibleInfo.dic_jp_docKey.ContainsKey(key))
                            {
                                string docId = Guid.NewGuid().ToString();
                                ForwardCompatibleInfo.dic_jp_docKey.Add(key, docId);

                                // A modified link is turned into the same section#path key. If
                                // that key was seen, it is swapped for the stored id. If not, the
                                // key string itself is passed on as the link.
                                string modifiedFile = jpSection + "#" + System.IO.Path.GetFullPath(System.IO.Path.Combine(backbone.GetRegionFolderPath, modified));
                                if (ForwardCompatibleInfo.dic_jp_docKey.ContainsKey(modifiedFile))
                                {
                                    modifiedFile = ForwardCompatibleInfo.dic_jp_docKey[modifiedFile];
                                }
                                DATA_contextOfUse s_cou = new DATA_contextOfUse();
                                s_cou.code = jpSection;
                                s_cou.id = docId;
                                s_cou.operation = operation;
                                s_cou.modifiedFile = modified;
                                SetLifecycleStatus(s_cou, modifiedFile);

                                // Unlike ReadLeaf, a suspended JP document adds neither a context
                                // of use nor a document to the backbone.
                                if (!StatusCodeType.IsSuspended(s_cou.statusCode))
                                {
                                    DATA_document s_doc = new DATA_document();
                                    s_doc.id = s_cou.GetDocId;
                                    s_doc.reference = GetNewReference(backbone, RULE_region.xml_type_regional, href);
                                    s_cou.documentReference = s_doc.id;
                                    s_doc.title = title;
                                    s_doc.integrityCheckAlgorithm = checkType;
                                    s_doc.integrityCheck = checksum;
                                    if (!backbone.dic_cou.ContainsKey(docId))
                                    {
                                        backbone.dic_cou.Add(docId, s_cou);
                                    }
                                    if (!backbone.dic_document.ContainsKey(s_doc.id))
                                    {
                                        backbone.dic_document.Add(s_doc.id, s_doc);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadJPDocument error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one DATA_contact per contact node, using the attribute paths in
        /// RULE_region.contact. Email addresses are added to the telecom list as they are read.
        /// Phone numbers are added after the loop, so emails always come first. Each phone is
        /// paired with the type at the same position, and use and capabilities are set only when
        /// that type exists and is in dic_telecom. For example, two phones with one listed type
        /// leave the second phone without use and capabilities.
        /// </summary>
        public static void ReadContact(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                XmlNodeList list = GetXmlNodeList(xmlRegion, RULE_region.contact.location, nsMgr);
                if (list != null)
                {
                    foreach (System.Xml.XmlNode x_node in list)
                    {
                        if (x_node != null)
                        {
                            DATA_contact contact = new DATA_contact();
                            List<string> list_tel = new List<string>();
                            List<string> list_type = new List<string>();
                            foreach (KeyValuePair<string, RULE_attribute> temp in RULE_region.contact.dic_attrs)
                            {
                                if (temp.Value.HasAttr)
                                {
                                    switch (temp.Key)
                                    {
                                        case "ContactType":
                                            contact.code = GetXmlNodeAttribute(x_node, nsMgr, temp.Value.value);
                                            break;
                                        case "ContactName":
                                            contact.contactPerson_name = GetXmlNodeAttribute(x_node, nsMgr, temp.Value.value);
                                            break;
                                        case "TelephoneNumber":
                                            list_tel = GetXmlNodeAttributeList(x_node, nsMgr, temp.Value.value);
                                            break;
                                        case "TelephoneNumberType":
                                            list_type = GetXmlNodeAttributeList(x_node, nsMgr, temp.Value.value);
                                            break;
                                        case "Email":
                                            List<string> list_email = GetXmlNodeAttributeList(x_node, nsMgr, temp.Value.value);
                                            for (int i = 0; i < list_email.Count; i++)
                                            {
                                                DATA_telecom s_telecom = new DATA_telecom();
                                                s_telecom.value = list_email[i];
                                                contact.contactPerson_telecom_s.Add(s_telecom);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            for (int i = 0; i < list_tel.Count; i++)
                            {
                                DATA_telecom s_telecom = new DATA_telecom();
                                s_telecom.value = list_tel[i];
                                if (list_type.Count > i && RULE_region.dic_telecom.ContainsKey(list_type[i]))
                                {
                                    s_telecom.use = RULE_region.dic_telecom[list_type[i]].use;
                                    s_telecom.capabilities = RULE_region.dic_telecom[list_type[i]].capabilities;
                                }
                                contact.contactPerson_telecom_s.Add(s_telecom);
                            }
                            backbone.contacts.Add(contact);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadContact error", ex.ToString());
            }
        }
        /// <summary>
        /// Returns null for an empty XPath or one that throws, and callers skip the read in that
        /// case.
        /// </summary>
        public static XmlNodeList GetXmlNodeList(XmlDocument xmlRegion, string xpath, XmlNamespaceManager nsMgr)
        {
            XmlNodeList list = null;
            try
            {
                if (!string.IsNullOrEmpty(xpath))
                {
                    list = xmlRegion.SelectNodes(xpath, nsMgr);
                }
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Every single value read by XPath is passed through the regional keyword table, so
        /// callers get codes instead of the raw XML text wherever the table has an entry.
        /// </summary>
        public static string GetXmlNodeAttribute(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            return RULE_region.GetKeywordCode(XmlXPathApi.GetAttribute(parentNode, nsMgr, value));
        }

        /// <summary>
        /// Same lookup as GetXmlNodeAttribute, but mapped with GetKeywordValue. Only
        /// ReadMetadata_List uses it.
        /// </summary>
        public static string GetXmlNodeAttributeValue(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            return RULE_region.GetKeywordValue(XmlXPathApi.GetAttribute(parentNode, nsMgr, value));
        }

        public static List<string> GetXmlNodeAttributeList(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            // Each value in the returned list is replaced in place with its regional keyword code,
            // and the order is kept.
            List<string> list = XmlXPathApi.GetAttributeList(parentNode, nsMgr, value);
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = RULE_region.GetKeywordCode(list[i]);
            }
            return list;
        }
        #endregion
    }
}
