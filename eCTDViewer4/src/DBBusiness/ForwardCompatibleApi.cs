/*
 * Turns submission sequences into DATA_backbone objects and then into cached submission units;
 * each sequence is an index.xml with a regional XML and optional study tagging files.
 * CheckAppCache is the entry point: it loads the last readable regional file to set the region and
 * metadata, compares the newest source write time with the cache, and calls ReadBackbone only when
 * the cache is stale. ReadBackbone drives ReadIndexXml, which reads the regional file first, then
 * walks sections, leaves and node extensions recursively, then ReadSTF. Shared static state lives
 * in lastBackBone and ForwardCompatibleInfo, which ReadBackbone resets first. Each reader logs and
 * swallows its own exceptions.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.MelreBex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Almost everything here is static and works on the backbone passed in, plus the shared
    /// dictionaries in ForwardCompatibleInfo, so calls from different sequences add to the same
    /// global keyword, study and Japanese document tables.
    /// </summary>
    public class ForwardCompatibleApi
    {
        /// <summary>
        /// Replaced at the start of every CheckAppCache call and then set to the backbone of the
        /// last index whose regional XML loaded; GetLastXmlNodeAttribute and
        /// GetLastXmlNodeAttributeList resolve keyword codes through this backbone's region rule.
        /// </summary>
        public static DATA_backbone lastBackBone = new DATA_backbone();
        public string cachePath = ECTDSettings.appDataPath + "/ForwardCompatible";
        /// <summary>
        /// Static field initializer, so this holds the rule object ForwardCompatibleInfo.RULE_ICH
        /// referred to when the type was first initialized; a later reassignment of that property
        /// is not seen here.
        /// </summary>
        public static INFO_RULE_ICH RULE_ICH = ForwardCompatibleInfo.RULE_ICH;
        public const string indexFlag = "index.xml";
        /// <summary>
        /// SetLifecycleStatus compares the raw operation with this value, and a "new" leaf never
        /// gets an append, suspend or related link even when it names a modified file.
        /// </summary>
        private const string OPERATION_NEW = "new";
        /// <summary>
        /// Passed as xmlType for index.xml content; GetLeafFullPath resolves such hrefs against the
        /// sequence folder, and it becomes the middle part of cou ids such as "0002.ich#abc".
        /// </summary>
        private const string XML_TYPE_ICH = "ich";
        public static string forwardRegion = "";
        /// <summary>
        /// Returns the regional XmlDocument of the last index in indexList whose index and regional
        /// files both parsed, or the EAEU folder result when there is no index. It returns null
        /// when neither path yields a document. As side effects it sets ECTDSettings.region, fills
        /// lastBackBone with metadata, rebuilds the cache if stale and loads the cached units into
        /// unitList.
        /// </summary>
        public static XmlDocument CheckAppCache(List<string> indexList, List<string> unitList, Boolean openSignleSequence, string path, Boolean findEAEU, bool isDiscover)
        {
            XmlDocument result = null;
            // Both statics are reset first so that a failed or empty call does not leave the
            // previous dossier's backbone or region behind.
            lastBackBone = new DATA_backbone();
            forwardRegion = "";
            try {
                if (indexList.Count > 0) {
                    // Starts at DateTime's default value and is passed through
                    // ForwardCompatibleCache.GetFileLastTime for every parsed index and regional
                    // file, so it ends as the single time stamp that is compared with the cache's
                    // stored source time below.
                    var max_lastChange = default(DateTime);
                    for (int i = 0; i < indexList.Count; i++) {
                        // A fresh backbone per index; only one that reaches a loaded regional file
                        // replaces lastBackBone, so the survivor is the last such index in list
                        // order.
                        DATA_backbone tempBackbone = new DATA_backbone();
                        tempBackbone.path_index = indexList[i];
                        if (tempBackbone.IsValid && File.Exists (tempBackbone.path_index)) {
                            //获取backbone，获取region，并获取最大的lastchange时间
                            XmlDocument index_xml = CommonApi.GetXmlDocument (tempBackbone.path_index);
                            // An index that fails to parse is skipped before its time stamp is
                            // counted, so it can neither trigger nor prevent a cache rebuild.
                            if (index_xml == null) {
                                continue;
                            }
                            max_lastChange = ForwardCompatibleCache.GetFileLastTime(tempBackbone.path_index, max_lastChange);
                            XmlNamespaceManager indexXml_nsMgr = new XmlNamespaceManager(index_xml.NameTable);
                            // The ICH namespace prefix has to be registered on this manager, or
                            // the prefixed XPath in RULE_ICH.path_region would not match anything.
                            indexXml_nsMgr.AddNamespace(RULE_ICH.index_namespace_flag, RULE_ICH.index_namespace_value);
                            string path_region = GetXmlNodeAttribute(index_xml, tempBackbone, indexXml_nsMgr, RULE_ICH.path_region);
                            if (!string.IsNullOrEmpty(path_region)) {
                                // The regional href is relative to the sequence folder;
                                // GetFullPath collapses any "..", so the stored path is absolute
                                // and comparable.
                                tempBackbone.path_region = Path.GetFullPath (Path.Combine (tempBackbone.GetFolderPath, path_region));
                                if (File.Exists(tempBackbone.path_region)) {
                                    var region_xml = CommonApi.GetXmlDocument(tempBackbone.path_region);
                                    if (region_xml != null) {
                                        // Overwritten on every successful load, so with indexes
                                        // for 0000, 0001 and 0002 that all load, the result and
                                        // lastBackBone come from 0002.
                                        result = region_xml;
                                        max_lastChange = ForwardCompatibleCache.GetFileLastTime(tempBackbone.path_region, max_lastChange);
                                        lastBackBone = tempBackbone;
                                    }
                                }
                            }

                        }
                    }

                    // Nothing below runs unless at least one regional file loaded; in that case
                    // the region and metadata come only from that last loaded file.
                    if (null != result) {
                        // The ba-regional file shares its root element name with the EU backbone,
                        // so the path is used to tell them apart before the region and rule
                        // lookups.
                        string rootName = GetRootName(result.DocumentElement.Name, lastBackBone.path_region);
                        string region = CompatibilityViewApi.GetRegionByElementName (rootName);
                        //设置区域
                        ECTDSettings.region = region;
                        lastBackBone.regionName = region;
                        //NEW 获取
                        if (ForwardCompatibleInfo.dic_regionRule.ContainsKey (rootName)) {
                            lastBackBone.RULE_region = ForwardCompatibleInfo.dic_regionRule [rootName];
                            XmlNamespaceManager regionXml_nsMgr = new XmlNamespaceManager (result.NameTable);
                            // The prefix is bound to the URI that CompatibilityViewApi returns for
                            // this document, given the rule's prefix and default URI, so the
                            // rule's prefixed XPaths are evaluated against it.
                            regionXml_nsMgr.AddNamespace (lastBackBone.RULE_region.regional_namespace_flag, CompatibilityViewApi.GetXmlNamespaceValueByName (result, lastBackBone.RULE_region.regional_namespace_flag, lastBackBone.RULE_region.regional_namespace_value));
                            // The version flag read here picks the metadata rule in every
                            // ReadMetadata variant, so it has to be set before ReadMetadata.
                            lastBackBone.region_version_flag = GetXmlNodeAttribute (result, lastBackBone, regionXml_nsMgr, lastBackBone.RULE_region.region_version_flag);
                            // Fills the metadata and the sequence and application numbers of
                            // lastBackBone before the cache path is built from this backbone
                            // below.
                            ReadMetadata (result, regionXml_nsMgr, lastBackBone);
                            string appCachePath = GetAppCachePath (openSignleSequence, lastBackBone);
                            bool newReadBackbone = true;
                            // The cache is reused only when its folder exists, the folder count
                            // matches the index count (or a single sequence is open), and the
                            // stored source time is set and equals max_lastChange. Example: three
                            // indexes and three cached folders with equal times reuse the cache;
                            // adding a fourth sequence gives 3 ≠ 4 and a rebuild; editing any
                            // parsed index or regional file changes the time and also forces a
                            // rebuild.
                            if (Directory.Exists (appCachePath)) {
                                //如果是详细视图或者文件个数相等
                                if (openSignleSequence || Directory.GetDirectories(appCachePath).Length == indexList.Count) {
                                    DateTime app_lastChange = ForwardCompatibleCache.GetAppSourceLastTime (appCachePath);
                                    if (app_lastChange != default && max_lastChange == app_lastChange) {
                                        newReadBackbone = false;
                                    }
                                }
                            }
                            //如果不是最新就重新创建cache
                            if (newReadBackbone) {
                                // ReadBackbone deletes and rewrites the whole folder, so a stale
                                // cache is never patched in place.
                                ReadBackbone (indexList, appCachePath);
                            }
                            //读取cache
                            ForwardCompatibleCache.ReadSubmissionUnit (appCachePath,unitList, openSignleSequence);
                        }
                    }
                }
                //没有index.xml
                else if (findEAEU)
                {
                    // The full EAEU analysis runs only when a rule for the EAEU root exists and
                    // the call is not a discovery pass. Otherwise CheckEAEUFolder's document
                    // becomes the return value.
                    if (ForwardCompatibleInfo.dic_regionRule.ContainsKey("doc:DrugRegistrationDocDossierContentDetails") && !isDiscover)
                    {
                        ForwardCompatible_EAEU.RULE_EAEU = ForwardCompatibleInfo.dic_regionRule["doc:DrugRegistrationDocDossierContentDetails"];
                        ForwardCompatible_EAEU.AnalyzeEAEU(path, unitList,  openSignleSequence);
                    }
                    else {
                        result = CompatibilityViewApi.CheckEAEUFolder(path, indexList, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method still returns what result held at that
                // point, which may already be a loaded regional document.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CheckAppCache error", ex.ToString());
            }
            return result;
        }

        //ba-regional.xml的Root名也是eu-backbone，只能额外判断以区分
        public static string GetRootName(string elementName, string path) {
            if (elementName == "eu:eu-backbone" && path.Contains ("ba-regional.xml")) {
                return "ba-regional.xml";
            } else {
                return elementName;
            }
        }

        /// <summary>
        /// Single-sequence viewing caches under the sequence's own path, and full viewing caches
        /// under the application's path, both below ForwardCompatibleCache.cachePath.
        /// </summary>
        public static string GetAppCachePath(Boolean openSignleSequence,DATA_backbone backbone) {
            return openSignleSequence ? backbone.GetSequenceCachePath (ForwardCompatibleCache.cachePath) : backbone.GetAppCachePath (ForwardCompatibleCache.cachePath);
        }


        /// <summary>
        /// Rebuilds the cache for all sequences: it deletes the cache folder, resets the shared
        /// ForwardCompatibleInfo tables, parses every index into a backbone, drops non-numeric
        /// folders that repeat a sequence number, then adds study keywords and converts each
        /// backbone into submission units before saving the cache index.
        /// </summary>
        public static void ReadBackbone(List<string> indexList, string appCachePath) {
            try {

                // Deleted first so that units of sequences no longer present do not survive the
                // rebuild.
                CommonApi.DelteFolder(appCachePath);
                // Must run before any parsing, because ReadLeaf, ReadSTF and
                // AddKeywordDefinitionToBackbone add to the global dictionaries and skip keys that
                // already exist, so leftovers from a previous dossier would win.
                ForwardCompatibleInfo.InitData();
                var backbones = new List<DATA_backbone>();

                //Chinese和xMapping的情况下，有的文件夹名称不是数字
                var temp_backbones = new List<DATA_backbone>();
                for (int i = 0; i < indexList.Count; i++)
                {
                    DATA_backbone tempBackbone = new DATA_backbone();
                    tempBackbone.path_index = indexList[i];
                    ReadIndexXml(tempBackbone);
                    string folderName = Path.GetFileName(tempBackbone.GetFolderPath);
                    // Folders named only by digits are kept in index order. Others are set aside
                    // so that they can be checked against the sequence numbers of the numeric
                    // ones.
                    if (CommonApi.IsOnlyNumber(folderName))
                    {
                        backbones.Add(tempBackbone);
                    }
                    else
                    {
                        temp_backbones.Add(tempBackbone);
                    }
                }
                for (var i = 0; i < temp_backbones.Count; i++)
                {
                    // notExistSeq is true when a numeric-folder backbone already has this sequence
                    // number. Example: folders "0003" and "0003-map" that both declare 0003 keep
                    // only "0003"; a folder "abc" declaring 0004 is appended after all numeric
                    // ones.
                    var notExistSeq = backbones.Any(x => x.sequenceNumber == temp_backbones[i].sequenceNumber);
                    if (!notExistSeq)
                    {
                        backbones.Add(temp_backbones[i]);
                    }
                }

                // The source path is registered only when there is something to convert; SaveCache
                // still runs for an empty set.
                if (backbones.Count > 0)
                {
                    ForwardCompatibleCache.AddAppSourcePath(appCachePath);
                    for (int k = 0; k < backbones.Count; k++)
                    { 
                        // SetAllSTF must precede CreateSubmissionUnit so that study codes and
                        // categories are already on the contexts of use when they are converted.
                        SetAllSTF(backbones[k]);
                        ConvertSubmissionUnit.CreateSubmissionUnit(backbones[k], appCachePath);
                    }
                }

                ForwardCompatibleCache.SaveCache();

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadBackbone error", ex.ToString());
            }
        }

        /// <summary>
        /// 设置所有STF studyID的KEYWORD，来自各个STF
        /// </summary>
        public static void SetAllSTF(DATA_backbone backbone)
        {
            try
            {
                foreach (KeyValuePair<string, DATA_STF_KEYWORD> kvp in backbone.dic_stf_keyword)
                {
                    //另外处理所有的study
                    DATA_STF_KEYWORD stf = kvp.Value;
                    //1. studyCode
                    string studyCode = stf.studyID + "_$" + stf.title;
                    AddKeywordDefinitionToBackbone(backbone, studyCode, studyCode, RULE_ICH.STF.studyCode);
                    stf.studyCode = studyCode;
                    for (int k = 0; k < stf.list_cou.Count; k++) {
                        if (!stf.list_cou [k].list_keyword.Contains (stf.studyCode)) {
                            stf.list_cou [k].list_keyword.Add (stf.studyCode);
                        }
                        for (int i = 0; i < stf.categorys.Count; i++) {
                            if (!stf.list_cou [k].list_keyword.Contains (stf.categorys [i])) {
                                stf.list_cou [k].list_keyword.Add (stf.categorys [i]);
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
        /// 读取index.xml，获取path_region路径
        /// </summary>
        /// <param name="backbone"></param>
        public static void ReadIndexXml(DATA_backbone backbone)
        {
            try
            {
                if (backbone.IsValid && File.Exists(backbone.path_index))
                {
                    // Starts with the region of the rule the backbone currently holds;
                    // ReadRegionXml replaces both regionName and RULE_region when it recognizes
                    // the regional root.
                    backbone.regionName = backbone.RULE_region.region;

                    XmlDocument index_xml = CommonApi.GetXmlDocument(backbone.path_index);
                    if (index_xml == null) {
                        return;
                    }
                    XmlNamespaceManager indexXml_nsMgr = new XmlNamespaceManager(index_xml.NameTable);
                    indexXml_nsMgr.AddNamespace(RULE_ICH.index_namespace_flag, RULE_ICH.index_namespace_value);
                    // The regional file must be read before the index sections, because ReadLeaf
                    // builds ids from sequenceNumber and section codes from RULE_region, both of
                    // which the regional read sets.
                    string path_region = GetXmlNodeAttribute(index_xml, backbone, indexXml_nsMgr, RULE_ICH.path_region);
                    if (!string.IsNullOrEmpty(path_region))
                    {
                        backbone.path_region = Path.GetFullPath(Path.Combine(backbone.GetFolderPath, path_region));
                        backbone.checksum_region = GetXmlNodeAttribute(index_xml, backbone, indexXml_nsMgr, RULE_ICH.checksum_region);
                        ReadRegionXml(backbone);
                    }

                    //再次读取index.xml的信息
                    //按照顺序读取document
                    XElement x_root = CommonApi.GetXDocumentRoot(backbone.path_index);
                    if (x_root != null)
                    {
                        foreach (XElement x_element in x_root.Elements())
                        {
                            //跳过m1
                            if (x_element.Name.LocalName.Contains("m1-")) {
                                continue;
                            }
                            // Each top-level element starts with an empty attribute dictionary, so
                            // section attributes never carry over from one module to the next.
                            ReadSection(x_element, backbone, XML_TYPE_ICH, new Dictionary<string, DATA_sectionAttrbute>());
                        }
                    }
                    // Runs after all sections because study documents are matched against dic_cou
                    // and dic_path_cou_list, which ReadLeaf fills.
                    ReadSTF(backbone);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadIndexXml error", ex.ToString());
            }
        }

        /// <summary>
        /// 读取STF文件
        /// </summary>
        /// <param name="backbone"></param>
        public static void ReadSTF(DATA_backbone backbone)
        {
            try
            {

                foreach (KeyValuePair<string, DATA_STF> kvp in backbone.dic_stf)
                {
                    // dic_stf is keyed by the leaf href, which is relative to the sequence folder;
                    // a file that does not exist is skipped entirely.
                    string stfPath = Path.GetFullPath(Path.Combine(backbone.GetFolderPath, kvp.Key));
                    if (File.Exists(stfPath))
                    {
                        DATA_STF stf = kvp.Value;
                        stf.path = stfPath;//记录STF文件地址
                        XElement x_root = CommonApi.GetXDocumentRoot(stfPath);
                        var section_list = new List<string>();
                        // Keywords of the section that held the STF leaf; definition attributes
                        // contribute their key and the others their code. ReadSTFDocument adds
                        // them only to documents that had to be created because no leaf matched.
                        foreach (KeyValuePair<string, DATA_sectionAttrbute> kvp_attr in stf.section_attr)
                        {
                            string xml_attr = kvp_attr.Value.isDefinition ? kvp_attr.Value.key : kvp_attr.Value.code;
                            section_list.Add(xml_attr);
                        }
                        if (x_root != null)
                        {
                            foreach (XElement x_element in x_root.Elements())
                            {
                                if (x_element.Name.LocalName == "study-identifier" || x_element.Name.LocalName == "document-identifier")
                                {
                                    foreach (XElement x_consituent in x_element.Elements())
                                    {
                                        switch (x_consituent.Name.LocalName)
                                        {
                                            case "title": stf.title = x_consituent.Value; break;
                                            case "study-id":
                                            case "doc-id": stf.studyID = x_consituent.Value; break;
                                            // A category is kept only when it is non-empty and
                                            // found in the rule's category map, and the mapped
                                            // code is stored, not the raw text.
                                            case "category":
                                                if(!string.IsNullOrEmpty (x_consituent.Value) && RULE_ICH.STF.dic_category.ContainsKey(x_consituent.Value))
                                                    stf.categorys.Add(RULE_ICH.STF.dic_category[x_consituent.Value]);break;
                                        }
                                    }
                                }
                                else if (x_element.Name.LocalName == "study-document"|| x_element.Name.LocalName == "document")
                                {
                                    ReadSTFDocument(backbone, x_element, stf, section_list,  stfPath);
                                }
                            }
                        }

                        //读取统一table对象
                        DATA_STF_KEYWORD data_stf = new DATA_STF_KEYWORD();
                        // The shared study object is created by the first sequence that names this
                        // studyID. Its categorys is the same List instance as that STF's, because
                        // List is a reference type.
                        if (ForwardCompatibleInfo.dic_all_stf_keyword.ContainsKey(stf.studyID))
                        {
                            data_stf = ForwardCompatibleInfo.dic_all_stf_keyword[stf.studyID];
                        }
                        else
                        {
                            data_stf.studyID = stf.studyID;
                            data_stf.title = stf.title;
                            data_stf.categorys = stf.categorys;
                            ForwardCompatibleInfo.dic_all_stf_keyword.Add(stf.studyID, data_stf);
                        }
                        if (!backbone.dic_stf_keyword.ContainsKey(stf.studyID))
                        {
                            backbone.dic_stf_keyword.Add(stf.studyID, data_stf);
                        }
                        // An STF flagged IsAppend overwrites the shared title and categories with
                        // its own, so the last appending sequence read decides what SetAllSTF
                        // uses.
                        if (stf.IsAppend)
                        {
                            data_stf.title = stf.title;
                            data_stf.categorys = stf.categorys;
                        }
                        for (int k = 0; k < stf.documents.Count; k++) {
                            string id = stf.documents [k].ID;
                            // Documents whose ID has no context of use in this backbone are
                            // ignored here; the contexts of use of matched ones keep their
                            // existing keywords and get the document keywords added without a
                            // duplicate check.
                            if (backbone.dic_cou.ContainsKey (id)) {
                                data_stf.list_cou.Add (backbone.dic_cou [id]);
                                backbone.dic_cou [id].stfFile = stfPath;
                                foreach (string keyword in stf.documents [k].keywords) {
                                    backbone.dic_cou [id].list_keyword.Add (keyword);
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
        /// Walks one STF element and turns every doc-content into a study document. Properties and
        /// file tags seen earlier under the same parent become its starting keywords, and each
        /// doc-content adds its own. Nested content-blocks recurse with a new list, so outer
        /// properties do not reach them, and properties after a doc-content never apply to it.
        /// </summary>
        public static void ReadSTFDocument(DATA_backbone backbone, XElement x_parent, DATA_STF stfInfo, List<string> section_attr, string stfPath) {
            try {
                List<string> attr_list = new List<string>();
                foreach (XElement x in x_parent.Elements()) {
                    if (x.Name.LocalName == "content-block") {
                        ReadSTFDocument (backbone, x, stfInfo, section_attr, stfPath);
                    }
                    //属性
                    else if (x.Name.LocalName == "property") {
                        string value = x.Value;
                        // "#name" makes GetXElAttribute skip any child navigation and return the
                        // name attribute of this element itself, or an empty string.
                        string value_name = GetXElAttribute (x, "#name");

                        if(value_name == "site-identifier") {
                            // Site identifiers are kept as "site-identifier#<value>"; for "S01"
                            // the keyword is "site-identifier#S01" and its definition displays
                            // "S01" under the site ID code.
                            string site_value = value_name + "#" + value;
                            attr_list.Add (site_value);
                            //添加到keyword
                            AddKeywordDefinitionToBackbone (backbone, site_value, value,RULE_ICH.STF.siteIDCode);
                        }
                        else
                            AddStudyAttrToList(attr_list, value_name);
                    }
                    //FileTag属性
                    else if (x.Name.LocalName == "file-tag") {
                        string value_name = GetXElAttribute (x, "#name");
                        AddDocumentTypeToList(attr_list, value_name);
                    } else if (x.Name.LocalName == "doc-content") {
                        //文档
                        DATA_studyDocument document = new DATA_studyDocument ();
                        //1. keywords
                        document.keywords = attr_list.Copy();
                        string reference = GetXElAttribute (x, "#href");
                        // Only an href with '#' after its first character yields an id; a plain
                        // file href leaves ID empty and is resolved by path further down.
                        document.ID = GetIDBySTFLink (backbone, reference);
                        //2. document属性
                        foreach (XElement x2 in x.Elements ()) {
                            string value = x2.Value;
                            string value_name = GetXElAttribute (x2, "#name");
                            if (x2.Name.LocalName == "file-tag") {
                                AddDocumentTypeToList (document.keywords, value_name);
                            }
                            //属性
                            else if (x2.Name.LocalName == "property") {
                                if (value_name == "leaf-id") {
                                    // An explicit leaf-id property overrides the id taken from the
                                    // href.
                                    document.ID = GetIDBySTFLink (backbone, value);
                                }
                                else if(value_name == "site-identifier") {
                                    string site_value = value_name + "#" + value;
                                    //添加到keyword
                                    AddKeywordDefinitionToBackbone (backbone, site_value, value,RULE_ICH.STF.siteIDCode);
                                    document.keywords.Add (site_value);
                                }
                                else
                                    AddStudyAttrToList (document.keywords, value_name);
                            }
                        }

                        // Without an id, the href is resolved against the STF's folder and looked
                        // up among the leaf paths of this sequence. Example: a path used by three
                        // leaves [a, b, c] adds copies with b and c inside the loop, and then the
                        // original with a at the end.
                        if (string.IsNullOrEmpty (document.ID)) {
                            string docPath = Path.GetFullPath (Path.Combine (Path.GetDirectoryName (stfPath), reference));
                            if (backbone.dic_path_cou_list.ContainsKey (docPath)) {
                                List<string> cou_list = backbone.dic_path_cou_list [docPath];
                                for (int i = 0; i < cou_list.Count; i++) {
                                    if (i == 0)
                                        document.ID = cou_list [i];
                                    else {
                                        DATA_studyDocument doc = document.Copy ();
                                        doc.ID = cou_list [i];
                                        stfInfo.documents.Add (doc);
                                    }
                                }
                            } else {
                                //stf引用的文档，不在适用中，手动添加到当前backbone的cou和document
                                string newID = Guid.NewGuid ().ToString ();
                                document.ID = newID;
                                // Because this context of use has no section of its own, the
                                // document inherits the keywords of the section that held the STF
                                // leaf.
                                for (int i = 0; i < section_attr.Count; i++) {
                                    document.keywords.Add (section_attr [i]);
                                }
                                DATA_contextOfUse data_cou = new DATA_contextOfUse ();
                                data_cou.code = stfInfo.sectionCode;
                                data_cou.id = newID;
                                data_cou.statusCode = "active";

                                DATA_document data_doc = new DATA_document ();
                                data_doc.id = data_cou.GetDocId;
                                data_doc.reference = GetContentBlockReference (backbone, stfPath, reference).Replace("\\","/");
                                data_cou.documentReference = data_doc.id;
                                data_doc.title = GetContentBlockDocTitle (backbone, stfPath, reference);

                                if (!backbone.dic_cou.ContainsKey (newID)) {
                                    backbone.dic_cou.Add (newID, data_cou);
                                }
                                if (!backbone.dic_document.ContainsKey (data_doc.id)) {
                                    backbone.dic_document.Add (data_doc.id, data_doc);
                                }
                            }
                        }
                        // Every doc-content ends up in the study's document list, including one
                        // whose ID stayed empty.
                        stfInfo.documents.Add (document);
                    }
                }
            }
            catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "ReadSTFDocument error", ex.ToString ());
            }
        }

        /// <summary>
        /// A mapped file tag adds its code; an unmapped, non-empty name is prefixed, so "xyz"
        /// becomes "ich_document_type_xyz". Empty names add nothing.
        /// </summary>
        public static void AddDocumentTypeToList(List<String> list,string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty (typeName)) {
                    if (RULE_ICH.STF.dic_fileTag.ContainsKey(typeName))
                    {
                        list.Add(RULE_ICH.STF.dic_fileTag[typeName]);
                    }
                    else
                    {
                        typeName = "ich_document_type_" + typeName;
                        list.Add(typeName);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddDocumentTypeToList error", ex.ToString());
            }
        }

        /// <summary>
        /// Category and file-tag lookups are independent. A name in both maps adds two codes, one
        /// only in the category map adds its code and then the raw name, and an unmapped name adds
        /// the raw name alone.
        /// </summary>
        public static void AddStudyAttrToList(List<String> list, string typeName)
        {
            try
            {
                if (!string.IsNullOrEmpty (typeName)) {
                    if (RULE_ICH.STF.dic_category.ContainsKey (typeName)) {
                        list.Add (RULE_ICH.STF.dic_category [typeName]);
                    }

                    if (RULE_ICH.STF.dic_fileTag.ContainsKey (typeName)) {
                        list.Add (RULE_ICH.STF.dic_fileTag [typeName]);
                    } else {
                        list.Add (typeName);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddStudyAttrToList error", ex.ToString());
            }
        }

        /// <summary>
        /// The first definition per value code wins in both the global and the backbone dictionary,
        /// and both dictionaries then share that same object, so later calls with a different
        /// display name or code change nothing.
        /// </summary>
        public static void AddKeywordDefinitionToBackbone(DATA_backbone backbone, string valueCode,string displayName,string code) { 
            try {
                DATA_keywordDefinition key = new DATA_keywordDefinition();
                key.code = code;
                key.value_code = valueCode;
                key.displayName = displayName;
                if (!ForwardCompatibleInfo.dic_keywordDefinition.ContainsKey (valueCode)) {
                    ForwardCompatibleInfo.dic_keywordDefinition.Add (valueCode, key);
                }
                if (!backbone.dic_keywordDefinition.ContainsKey (valueCode)) {
                    backbone.dic_keywordDefinition.Add (valueCode, key);
                }
            }
            catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "AddKeywordDefinitionToBackbone error", ex.ToString ());
            }
        }

        /// <summary>
        /// 读取leaf节点 
        /// </summary>
        /// <param name="x_parent"></param>
        /// <param name="data_backbone"></param>
        public static void ReadLeaf(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    if (x_parent.Name.LocalName == "leaf")
                    {
                        //xml属性
                        string contextOfUse_version = "", contextOfUse_href = "", contextOfUse_id = "", operation = "", modifiedFile = "", appVersion = "", lang = "";
                        //leaf属性
                        //contextOfUse_id
                        foreach (KeyValuePair<string, RULE_attribute> kvp in RULE_ICH.contextOfUse.dic_attrs)
                        {
                            if (!kvp.Value.HasAttr) {
                                continue;
                            }
                            switch (kvp.Key)
                            {
                                // Ids take the form "<sequence>.<xmlType>#<xml id>", e.g.
                                // "0002.ich#abc"; GetIDByModifiedFile and GetIDBySTFLink build the
                                // same form so that references from other sequences match.
                                case "id": contextOfUse_id = backbone.sequenceNumber + "." + xmlType + "#" + GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "statusCode": operation = GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "modifiedFile": modifiedFile = GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "version": contextOfUse_version = GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "reference": contextOfUse_href = GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "application-version": appVersion = GetXElAttribute(x_parent, kvp.Value.value); break;
                                case "lang": lang = GetXElAttribute(x_parent, kvp.Value.value); break;
                                default: break;
                            }
                        }
                        //这一步是为了接下来读取referenceID而做的，因为要传递相关的一些信息
                        if (backbone.dic_cou.ContainsKey(contextOfUse_id))
                            contextOfUse_id = contextOfUse_id + "#" + backbone.dic_cou.Count.ToString();
                        //获取appendID或suspend等ID
                        string modifiedID = GetIDByModifiedFile(backbone, modifiedFile);
                        //STF 1. 处理STF文件
                        if (CommonApi.ContainsString(contextOfUse_version, "STF") || CommonApi.ContainsString(appVersion, "STF")) {
                            if (!backbone.dic_stf.ContainsKey (contextOfUse_href))
                            {
                                DATA_STF stfInfo = new DATA_STF();
                                stfInfo.id = contextOfUse_id;
                                stfInfo.operation = operation;
                                stfInfo.title = "";
                                stfInfo.appendID = modifiedID;
                                // The STF keeps the attribute dictionary it was found under, which
                                // ReadSTF later uses as keywords for documents that have no leaf.
                                stfInfo.section_attr = dic_attr;
                                stfInfo.sectionCode = (Rule_NodeName.GetSectionCode(x_parent.Parent,backbone));
                                foreach (var attrInfo in RULE_ICH.document.dic_attrs)
                                {
                                    if (attrInfo.Value.HasAttr)
                                    {
                                        string docAttributeValue = GetXElAttribute(x_parent, attrInfo.Value.value);
                                        switch (attrInfo.Key)
                                        {
                                            case "title": stfInfo.title = docAttributeValue; break;
                                            case "checksum": stfInfo.checksum = docAttributeValue; break;
                                            default: break;
                                        }
                                    }
                                }
                                backbone.dic_stf.Add(contextOfUse_href, stfInfo);
                            }
                        }
                        else
                        {
                            //cou对象
                            DATA_contextOfUse data_cou = new DATA_contextOfUse();
                            // The section code comes from the leaf's parent element, and US
                            // form-type codes are split by AddCouCode into a code plus a keyword.
                            AddCouCode (data_cou, Rule_NodeName.GetSectionCode(x_parent.Parent,backbone));
                            data_cou.id = contextOfUse_id;
                            data_cou.operation = operation;
                            data_cou.modifiedFile = modifiedFile;
                            data_cou.appVersion = appVersion;
                            data_cou.href = contextOfUse_href;
                            data_cou.lang = lang;

                            // May replace the id with modifiedID for a suspension, so the id must
                            // be assigned before this call and everything below uses the possibly
                            // replaced id.
                            SetLifecycleStatus(data_cou, modifiedID);
                            //file对象
                            string fullpath = GetLeafFullPath(backbone, xmlType, contextOfUse_href);
                            // Leaves without a resolvable path are dropped before anything is
                            // recorded for them.
                            if (string.IsNullOrEmpty(fullpath))
                            {
                                return;
                            }
                            // For Japan the same file under the same section code is recorded once
                            // across all sequences read since the last InitData; later leaves for
                            // it are dropped, and ReadJPDocument shares the same table.
                            if (backbone.regionName == "JP") {
                                string fullpath_key = data_cou.code + "#" + fullpath;
                                if (ForwardCompatibleInfo.dic_jp_docKey.ContainsKey (fullpath_key)) {
                                    return;
                                } else {
                                    ForwardCompatibleInfo.dic_jp_docKey.Add (fullpath_key, data_cou.GetDocId);
                                }
                            }
                            // Suspended leaves only retire an earlier context of use, so they get
                            // no document; replace, new and append leaves do.
                            if (!StatusCodeType.IsSuspended(data_cou.statusCode))//只有replace与new和append有文件
                            {
                                DATA_document data_doc = new DATA_document();
                                //fullpath存储的是绝对地址 Common/xxx.pdf
                                data_doc.id = data_cou.GetDocId;
                                // Stored relative to the sequence folder, or with a "../" prefix
                                // when the file lies in another sequence of the application.
                                data_doc.reference = GetNewReference(backbone, xmlType, contextOfUse_href);
                                data_cou.documentReference = data_doc.id;
                                //属性
                                foreach (var attrInfo in RULE_ICH.document.dic_attrs)
                                {
                                    if (attrInfo.Value.HasAttr)
                                    {
                                        string docAttributeValue = GetXElAttribute(x_parent, attrInfo.Value.value);
                                        switch (attrInfo.Key)
                                        {
                                            case "title": data_doc.title = docAttributeValue; break;
                                            case "checkType": data_doc.integrityCheckAlgorithm = docAttributeValue; break;
                                            case "checksum": data_doc.integrityCheck = docAttributeValue; break;
                                            default: break;
                                        }
                                    }
                                }
                                if (!backbone.dic_document.ContainsKey(data_doc.id)) {
                                    backbone.dic_document.Add(data_doc.id, data_doc);
                                }
                            }
                            // Every context of use, suspended ones included, is indexed by
                            // absolute file path, so ReadSTFDocument can map an STF href back to
                            // all leaves that use that file.
                            if (!backbone.dic_path_cou_list.ContainsKey(fullpath)) {
                                backbone.dic_path_cou_list.Add(fullpath, new List<String>());
                            }
                            backbone.dic_path_cou_list[fullpath].Add(data_cou.id);

                            //记录cou
                            if (!backbone.dic_cou.ContainsKey (data_cou.id)) {
                                backbone.dic_cou.Add (data_cou.id, data_cou);
                            }
                            foreach (KeyValuePair<string, DATA_sectionAttrbute> kvp_attr in dic_attr) {
                                // Form-derived attributes carry the root id of the enclosing
                                // application form. The context of use is then referenced to the
                                // backbone root and to every application whose root differs from
                                // it. Example: backbone root "A#1", applications "B#1" and "C#1",
                                // form "B#1" gives references "A#1" and "C#1".
                                if (kvp_attr.Value.HasSubmissionRootID) {
                                    //处理reference
                                    //1.1.1
                                    if (backbone.dic_application.Count > 0) {
                                        //1.1.1.1
                                        string root_id = backbone.GetSubmissionRootID;
                                        if (root_id != kvp_attr.Value.submissionRootID) {
                                            data_cou.list_submissionReference.Add (root_id);
                                        }
                                        //分申请时，每个申请里都要添加主申请的ID
                                        foreach (var kvp in backbone.dic_application)
                                        {
                                            root_id = kvp.Value.GetSubmissionRootID;
                                            if (root_id != kvp_attr.Value.submissionRootID)
                                            {
                                                data_cou.list_submissionReference.Add(root_id);
                                            }
                                        }
                                    }
                                }
                                else {
                                    string attr = kvp_attr.Value.isDefinition ? kvp_attr.Value.key : kvp_attr.Value.code;
                                    // Country attributes are stored as "country#<value>"; when the
                                    // region rule maps the bare value to another code, that code
                                    // is used instead, otherwise the "country#" keyword stays.
                                    if (kvp_attr.Value.name == "country" && kvp_attr.Value.code.Contains ("country")) {
                                        string countryCode = backbone.RULE_region.GetKeywordCode (attr.Replace ("country#", ""));
                                        if (countryCode != attr) {
                                            attr = countryCode;
                                        }
                                    }
                                    data_cou.list_keyword.Add (attr);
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
        /// A code with exactly one '#' inside a US form-type section, e.g. "P#K", gives code "P"
        /// and adds "K" as a keyword; any other shape is stored whole as the code.
        /// </summary>
        private static void AddCouCode(DATA_contextOfUse cou,string sectionCode) {
            //处理美国Other这种区分国际，但是singel sequence里有有些地区的没有
            if (CommonApi.ContainsString (sectionCode, "us_form_type")) {
                string[] codes = sectionCode.Split (new char[] { '#' });
                if (codes.Length == 2) {
                    cou.code = codes [0];
                    cou.list_keyword.Add (codes [1]);
                } else {
                    cou.code = sectionCode;
                }
            }
            else {
                cou.code = sectionCode;
            }
        }

        /// <summary>
        /// 递归读取section
        /// </summary>
        /// <param name="x_parent"></param>
        /// <param name="backbone"></param>
        /// <param name="xmlType"></param>
        /// <param name="dic_attr"></param>
        public static void ReadSection(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr){
            try  {
                if (x_parent != null)
                {
                    switch(x_parent.Name.LocalName)
                    {
                        case "leaf":
                            {
                                ReadLeaf(x_parent, backbone, xmlType, dic_attr);
                                break;
                            }
                        case "node-extension":
                            {
                                ReadNodeExtension(x_parent, backbone, xmlType, dic_attr);
                                break;
                            }
                        default:
                            {
                                if(x_parent.HasElements)
                                {
                                    // Additions below go into attrCopy, the dictionary returned by
                                    // Copy(), which is what the children receive, so siblings do
                                    // not see each other's attributes.
                                    var attrCopy = dic_attr.Copy();
                                    //读取submissinRootID,必须放在AddSectionAttrbutes()之前，避免主申请和辅申请是同一个值
                                    if (x_parent.Name.LocalName == "form")
                                    {
                                        // ReadNodeForm clears attrCopy and puts the form's
                                        // submission root id in it; running AddSectionAttrbutes
                                        // afterwards keeps the form's own attributes, which the
                                        // clear would otherwise wipe out.
                                        ReadNodeForm(x_parent, backbone, attrCopy);
                                    }

                                    AddSectionAttrbutes(x_parent, backbone, attrCopy);
                                    foreach (var x in x_parent.Elements())
                                    {
                                        ReadSection(x, backbone, xmlType,attrCopy);
                                    }
                                } else {
                                    //再次读取
                                    CheckEmptySection(x_parent, backbone);
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSection error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds every non-empty attribute of the element as "name#value", keeping an entry already
        /// inherited under the same key. Country attributes use the key as code; for pi-doc, type
        /// maps to a keyword code and the rest use the key. Elsewhere a value missing from the
        /// region's keyword list becomes a registered definition, while known values take their
        /// mapped code.
        /// </summary>
        public static void AddSectionAttrbutes(XElement x_parent, DATA_backbone backbone, Dictionary<string, DATA_sectionAttrbute> dic_attr) {
            if (x_parent.HasAttributes) {
                foreach (var x in x_parent.Attributes ()) {
                    string attrName = x.Name.LocalName;
                    //瑞士这样使用，需要替换掉，否则会出现两个相同节点的情况，记录到定义文档中
                    if (RegionType.IsSwitzerland(backbone.regionName) && x_parent.Name.LocalName == "m1-galenic-form") {
                        attrName = "galenic_form";
                    }
                    string attrValue = x.Value;
                    string keyword = attrName + "#" + attrValue;
                    if (!dic_attr.ContainsKey (keyword) && !string.IsNullOrEmpty (attrValue)) {
                        DATA_sectionAttrbute sectionAttr = new DATA_sectionAttrbute ();
                        sectionAttr.name = attrName;
                        sectionAttr.value = attrValue;
                        sectionAttr.key = keyword;
                        if (attrName == "country") {
                            sectionAttr.code = keyword;
                        } else {
                            if (x_parent.Name.LocalName == "pi-doc")
                            {
                                sectionAttr.code = attrName == "type" ? backbone.RULE_region.GetKeywordCode(attrValue) : keyword;
                            }
                            else
                            {
                                // Example: attribute "attr" with unlisted value "v1" gives key
                                // "attr#v1", isDefinition true and a definition displaying "v1"
                                // under the section-attribute code for "attr", or under "attr"
                                // itself when the rule has none.
                                if (!backbone.RULE_region.dic_keywordList.ContainsKey(attrValue))
                                {
                                    sectionAttr.isDefinition = true;
                                    string attrKeyword = backbone.RULE_region.GetSectionAttrubte(attrName);
                                    attrKeyword = string.IsNullOrEmpty(attrKeyword) ? attrName : attrKeyword;
                                    AddKeywordDefinitionToBackbone(backbone, keyword, attrValue, attrKeyword);
                                }
                                else
                                {
                                    sectionAttr.code = backbone.RULE_region.GetKeywordCode(attrValue);
                                }

                            }
                        }
                        dic_attr.Add (keyword, sectionAttr);
                    }
                }
            }
        }
        /// <summary>
        /// 如果是空node,检测是否缺少了关键节点
        /// </summary>
        /// <param name="x_node"></param>
        /// <param name="backbone"></param>
        public static void CheckEmptySection(XElement x_node, DATA_backbone backbone) { 
            try {
                string nodeName = x_node.Name.LocalName;
                if (nodeName.Contains("m1-")) {
                    return;
                }
                if (backbone.RULE_region.dic_sectionCode.ContainsKey(nodeName)) {
                    string nodeCode = backbone.RULE_region.dic_sectionCode[nodeName];
                    if (!backbone.list_emptySection.Contains(nodeCode)) {
                        backbone.list_emptySection.Add(nodeCode);
                    }
                }
            }
            catch {
            }

        }


        /// <summary>
        /// 读取node-extension
        /// </summary>
        /// <param name="x_parent"></param>
        /// <param name="backbone"></param>
        /// <param name="xmlType"></param>
        /// <param name="dic_attr"></param>
        public static void ReadNodeExtension(XElement x_parent, DATA_backbone backbone, string xmlType, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    var attrCopy = dic_attr.Copy();
                    if (x_parent.HasElements)
                    {
                        foreach (var x in x_parent.Elements())
                        {
                            if (x.Name.LocalName == "title")
                            {
                                string attrValue = x.Value;
                                string keyword = "group#" + attrValue;
                                if (RegionType.IsShowStudyNodeExtension(backbone.RULE_region.region)) {
                                    keyword = "fc_node_extension#" + attrValue;
                                }
                                if (!attrCopy.ContainsKey(keyword))
                                {
                                    DATA_sectionAttrbute sectionAttr = new DATA_sectionAttrbute();
                                    sectionAttr.value = attrValue;
                                    sectionAttr.key = keyword;
                                    attrCopy.Add(keyword, sectionAttr);
                                    // Set after the Add, yet it still applies, because the
                                    // dictionary holds a reference to the same object.
                                    sectionAttr.isDefinition = true;
                                    AddKeywordDefinitionToBackbone(backbone, keyword, attrValue, "ich_keyword_type_11");
                                }
                            }
                            else
                            {
                                //x: leaf元素
                                ReadLeaf(x, backbone, xmlType, attrCopy);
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
        /// Replaces the inherited attributes with the submission root id of the application two
        /// levels up; the clear happens even when that ancestor is not an application. An element
        /// without a parent throws, and that is only logged.
        /// </summary>
        public static void ReadNodeForm(XElement x_parent, DATA_backbone backbone, Dictionary<string, DATA_sectionAttrbute> dic_attr)
        {
            try
            {
                if (x_parent != null)
                {
                    dic_attr.Clear();
                    XElement x_app = x_parent.Parent.Parent;
                    if (x_app != null && x_app.Name.LocalName == "application")
                    {
                        string flag = GetXElAttribute(x_app, backbone.RULE_region.application.flag);
                        string applicationNumber = "";
                        string sequenceNumber = "";
                        string submissionID = "";
                        foreach (KeyValuePair<string, string> kvp in backbone.RULE_region.application.dic_application)
                        {
                            if(kvp.Key=="ApplicationNumber")
                                applicationNumber = GetXElAttribute(x_app, kvp.Value);
                            else if(kvp.Key == "SequenceNumber")
                                sequenceNumber = GetXElAttribute(x_app, kvp.Value);
                            else if (kvp.Key == "SubmissionID")
                                submissionID = GetXElAttribute(x_app, kvp.Value);
                        }
                        var attr = (new DATA_sectionAttrbute());
                        
                        //属性
                        attr.submissionFlag = flag;
                        // Example: application number "123456", no submission ID and sequence
                        // "0005" give "123456#0005"; a submission ID, when present, replaces the
                        // sequence number.
                        attr.key = attr.submissionRootID = applicationNumber + "#" + (string.IsNullOrEmpty(submissionID)?sequenceNumber:submissionID);
                        if (!dic_attr.ContainsKey(attr.key))
                        {
                            dic_attr.Add(attr.key, attr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadNodeForm error", ex.ToString());
            }
        }

        /// <summary>
        /// Example: an STF in "C:\d\0001\m5" with href "x/y.pdf" gives "m5/x/y.pdf" when the
        /// sequence folder is "C:\d\0001". On error the href is returned unchanged.
        /// </summary>
        public static string GetContentBlockReference(DATA_backbone backbone,string stfPath,string reference) {
            string result = reference;
            try {
                string full_path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(stfPath), reference));
                result = full_path.Replace (backbone.GetFolderPath + "\\", "").Replace ("\\","/");
            } catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "GetContentBlockReference error", ex.ToString ());
            }
            return result;
        }

        /// <summary>
        /// Builds a title from the STF folder name and the href segments. Example: folder "study1"
        /// and href "data/report.pdf" give "study1-data-report"; only '/' separates segments, and
        /// any segment with a dot contributes its file name without extension.
        /// </summary>
        public static string GetContentBlockDocTitle(DATA_backbone backbone, string stfPath, string reference) {
            string result = reference;
            try {
                DirectoryInfo dir = new DirectoryInfo (Path.GetDirectoryName (stfPath));
                string appendText = dir.Name;
                result = appendText + "-";
                string[] references = reference.Split (new char[]{ '/' });
                for (int i = 0; i < references.Length; i++) {
                    if (references [i].Contains (".")) {
                        result += Path.GetFileNameWithoutExtension (references [i]);
                    } else {
                        result = result + references[i] + "-";
                    }
                }
            } catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "GetContentBlockDocTitle error", ex.ToString ());
            }
            return result;
        }

        /// <summary>
        /// 返回修改后的reference
        /// </summary>
        /// <param name="xmlType"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static string GetNewReference(DATA_backbone backbone,string xmlType, string reference)
        {
            string newReference = reference;
            try
            {
                string fullpath = GetLeafFullPath(backbone, xmlType, reference);
                if (fullpath.Contains(backbone.GetFolderPath)){
                    newReference = fullpath.Replace(backbone.GetFolderPath + "\\", "");
                }
                else if (fullpath.Contains(backbone.GetApplicationFolderPath)) {
                    newReference = fullpath.Replace (backbone.GetApplicationFolderPath + "\\", "../");
                } else {
                    Uri uriIndex = new Uri (backbone.path_index);
                    Uri uriReference = new Uri (fullpath);
                    Uri uriRelative = uriIndex.MakeRelativeUri(uriReference);
                    string relativeStr = Uri.UnescapeDataString(uriRelative.ToString());
                    newReference = relativeStr;
                }
                newReference = newReference.Replace("\\","/");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetNewReference error", ex.ToString());
            }
            return newReference;
        }

        /// <summary>
        /// The ICH type resolves against the sequence folder and any other non-empty type against
        /// the regional file's folder. An empty type, or a failure in path resolution, returns the
        /// href unchanged.
        /// </summary>
        public static string GetLeafFullPath(DATA_backbone backbone,string xmlType,string reference)
        {
            try
            {
                if(!string.IsNullOrEmpty(xmlType))
                {
                    //  ich.xml
                    if (XML_TYPE_ICH.Equals(xmlType))
                    {
                        return Path.GetFullPath(Path.Combine(backbone.GetFolderPath, reference));
                    }
                    else
                    {
                        return Path.GetFullPath(Path.Combine(backbone.GetRegionFolderPath, reference));
                    }
                }
            }
            catch
            {
            }
            return reference;
        }
        /// <summary>
        /// operation to status code
        /// </summary>
        /// <param name="data_cou"></param>
        /// <param name="modifiedID"></param>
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
                    case "active"://active status
                        data_cou.relatedContextOfUse = modifiedID;
                        break;
                }
            }
        }

        /// <summary>
        /// 根据modifiedFile获取appendID,suspendID,relatedID
        /// </summary>
        /// <param name="backbone"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static string GetIDByModifiedFile(DATA_backbone backbone, string reference)
        {
            string appendID = string.Empty;
            try
            {
                if (reference.IndexOf("#") > 0)
                {
                    // Every "../" is removed, so the first remaining folder segment is taken as
                    // the sequence of the target.
                    string cacheRef = reference.Replace("../", "");
                    string modifiedID = cacheRef.Substring(cacheRef.IndexOf("#") + 1);
                    string[] subRef = cacheRef.Substring(0, cacheRef.IndexOf("#")).Split(new char[] { '/' });
                    if (subRef.Length > 0)
                    {
                        string xmlType = subRef[subRef.Length - 1];//ich.xml|regional.xml
                        xmlType = xmlType.Contains(backbone.RULE_region.xml_type_regional) ? backbone.RULE_region.xml_type_regional : XML_TYPE_ICH;
                        modifiedID = xmlType + "#" + modifiedID;
                        for (int i = 0; i < subRef.Length; i++)
                        {
                            string sub = subRef[i];
                            if (!sub.Contains(".xml"))
                            {
                                modifiedID = sub + "." + modifiedID;
                                break;
                            }
                            else
                            {
                                modifiedID = backbone.sequenceNumber + "." + modifiedID;
                            }
                        }
                        appendID = modifiedID;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetIDByModifiedFile error", ex.ToString());
            }
            return appendID;
        }


        /// <summary>
        /// Like GetIDByModifiedFile, except any folder segments are ignored and the current
        /// sequence is always used. With sequence "0002", "index.xml#d7" gives "0002.ich#d7" when
        /// the name lacks the regional type.
        /// </summary>
        public static string GetIDBySTFLink(DATA_backbone backbone, string reference) {
            string relatedID = string.Empty;
            try {
                if (reference.IndexOf ("#") > 0) {
                    //../m1-administration.xml#__d2_2_re_1
                    string xmlRef = reference.Replace ("../", "");
                    //从#开始截取，分区读取的时候，path会在fullpath字符串的后面添加上"#id",故转换的时候，分割市也得从#后开始处理
                    string iD = xmlRef.Substring(xmlRef.IndexOf("#") + 1);
                    string[] subRef = xmlRef.Substring(0, xmlRef.IndexOf("#")).Split(new char[] { '/' });
                    if (subRef.Length > 0)
                    {
                        string xmlType = subRef[subRef.Length - 1];
                        xmlType = xmlType.Contains(backbone.RULE_region.xml_type_regional) ? backbone.RULE_region.xml_type_regional : XML_TYPE_ICH;
                        iD = xmlType + "#" + iD;
                        relatedID = backbone.sequenceNumber + "." + iD;
                    }
                }
            } catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetIDBySTFLink error", ex.ToString());
            }

            return relatedID;
        }

        /// <summary>
        /// Reads a rule path of the form "seg/seg#attr": it walks child elements by name and then
        /// returns the named attribute, or the element text when no '#' is given. Segments are
        /// matched as names without a namespace, a segment with no matching child is skipped so the
        /// walk stays where it is, and any exception yields an empty string.
        /// </summary>
        public static string GetXElAttribute(XElement x_parent, string value)
        {
            string result = string.Empty;
            try
            {
                string attribute = string.Empty;
                if (value.Contains("#"))
                {
                    // Only the first '#' splits the path; any further '#' characters are removed
                    // from the attribute name.
                    attribute = value.Substring(value.IndexOf("#")).Replace("#", "");
                    value = value.Substring(0, value.IndexOf("#"));
                }
                if (!string.IsNullOrEmpty(value))
                {
                    string[] values = value.Split(new char[] { '/' });
                    for (var i = 0; i < values.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(values[i])) {
                            if (x_parent.Element (values [i]) != null) {
                                x_parent = x_parent.Element (values [i]);
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(attribute))
                {
                    result = x_parent.Value;
                }
                else
                {
                    var attrNode = x_parent.Attributes().Where(a => a.Name.LocalName == attribute).FirstOrDefault();
                    if (attrNode != null)
                    {
                        result = attrNode.Value;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        //读取一个sequence的sequenceNumber,applicationNumber
        public static void SetSequenceNumberByPath(DATA_backbone backbone)
        {
            backbone.sequenceNumber = backbone.GetMetadata("SequenceNumber");
            backbone.applicationNumber = backbone.GetMetadata("ApplicationNumber");
            if (string.IsNullOrEmpty(backbone.sequenceNumber))
            {
                //西班牙一开始没写SequenceNumber
                DirectoryInfo info = new DirectoryInfo(backbone.GetFolderPath);
                backbone.sequenceNumber = info.Name;
            }else if ("JP" == backbone.regionName) {
                if (backbone.sequenceNumber.Contains ("-")) {
                    backbone.sequenceNumber = backbone.sequenceNumber.Substring (backbone.sequenceNumber.LastIndexOf ('-') + 1);
                }
            }
        }

        /// <summary>
        /// Reads one regional file into the backbone: it sets the region and rule from the root
        /// element, then reads version flag, metadata and contacts, then documents. Japan reads
        /// documents by XPath in ReadJPDocument, other regions through ReadSection. An unrecognized
        /// root leaves the rule unchanged and reads nothing.
        /// </summary>
        public static void ReadRegionXml(DATA_backbone backbone) {
            try {
                if (File.Exists (backbone.path_region)) {
                    XmlDocument region_xml = CommonApi.GetXmlDocument (backbone.path_region);
                    if (region_xml != null) {
                        string rootName = GetRootName(region_xml.DocumentElement.Name, backbone.path_region);
                        backbone.regionName = CompatibilityViewApi.GetRegionByElementName(rootName);
                        //NEW 获取
                        if (ForwardCompatibleInfo.dic_regionRule.ContainsKey (rootName)) {
                            backbone.RULE_region = ForwardCompatibleInfo.dic_regionRule [rootName];
                            var regionXml_nsMgr = new XmlNamespaceManager (region_xml.NameTable);
                            regionXml_nsMgr.AddNamespace (backbone.RULE_region.regional_namespace_flag, CompatibilityViewApi.GetXmlNamespaceValueByName (region_xml, backbone.RULE_region.regional_namespace_flag, backbone.RULE_region.regional_namespace_value));
                            backbone.region_version_flag = GetXmlNodeAttribute (region_xml, backbone, regionXml_nsMgr, backbone.RULE_region.region_version_flag);
                            ReadMetadata (region_xml, regionXml_nsMgr, backbone);
                            ReadContact (region_xml, regionXml_nsMgr, backbone);
                            //读取regionXml中的节点
                            XElement x_root = CommonApi.GetXDocumentRoot (backbone.path_region);

                            if (x_root != null) {
                                //如果是日本，添加到指定的catch目录
                                if (backbone.RULE_region.region == "JP") {
                                    ReadJPDocument (region_xml, regionXml_nsMgr, backbone);
                                } else {
                                    foreach (XElement x_element in x_root.Elements ()) {
                                        ReadSection (x_element, backbone, backbone.RULE_region.xml_type_regional, new Dictionary<string, DATA_sectionAttrbute>());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "ReadRegionXml error", ex.ToString ());
            }
        }

        /// <summary>
        /// Dispatches to the region's metadata reader and always derives the sequence number
        /// afterwards, unless the reader itself throws past its own handler.
        /// </summary>
        public static void ReadMetadata(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                switch (backbone.RULE_region.region) { 
                    case "US":
                        ReadMetadata_US(xmlRegion, nsMgr,backbone);
                        break;
                    case "EU":
                    case "GCC":
                    case "BA":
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
                    case "JP":
                        ReadMetadata_JP(xmlRegion, nsMgr, backbone);
                        break;
                    case "AU":
                        ReadMetadata_AU(xmlRegion, nsMgr, backbone);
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
        /// US ApplicationNumbers ApplicationNumber
        /// </summary>
        /// <param name="xmlRegion"></param>
        /// <param name="nsMgr"></param>
        /// <param name="backbone"></param>
        public static void ReadMetadata_US(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone)
        {
            try
            {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null)
                {
                    //backbone metadata
                    foreach (KeyValuePair<string, string> kvp_metadata in metadataRule.dic_metadata) {
                        string value = GetXmlNodeAttribute (xmlRegion, backbone, nsMgr, kvp_metadata.Value);
                        string keyword = kvp_metadata.Key;
                        // Metadata read from the rule comes first and keeps its value, so the
                        // primary application's metadata below only fills keys still missing.
                        if (!backbone.metadata.dic_metadata.ContainsKey (keyword)) {
                            backbone.metadata.dic_metadata.Add (keyword, value);
                        }
                    }
                }
                //application and primary
                if (backbone.region_version_flag == backbone.RULE_region.application.version) {
                    //读取主申请信息
                    XmlNodeList applicationList = GetXmlNodeList (xmlRegion, backbone.RULE_region.application.location, nsMgr);
                    if (applicationList != null) {
                        DATA_application primaryApplication = null;
                        foreach (XmlNode xmlNode in applicationList) {
                            if (xmlNode != null) {
                                DATA_application application = new DATA_application ();
                                //是否是主申请
                                application.flag = GetXmlNodeAttribute (xmlNode, backbone, nsMgr, backbone.RULE_region.application.flag);
                                foreach (KeyValuePair<string, string> kvp_application in backbone.RULE_region.application.dic_application) {

                                    if (kvp_application.Key == "ApplicationReference") {
                                        application.list_applicationReference = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp_application.Value);
                                    } else if (kvp_application.Key == "ApplicationReferenceType") {
                                        application.list_applicationReferenceType = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp_application.Value);
                                    } else{
                                        var value = GetXmlNodeAttribute(xmlNode, backbone, nsMgr, kvp_application.Value);
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            if (!application.dic_metadata.ContainsKey(kvp_application.Key))
                                            {
                                                application.dic_metadata.Add(kvp_application.Key, value);
                                            }
                                            if (kvp_application.Key == "ApplicationNumber"){
                                                application.applicationNumber = value;
                                            }else if (kvp_application.Key == "SequenceNumber"){
                                                application.sequenceNumber = value;
                                            }
                                        }
                                    }
                                }
                                if (application.flag == "true" && primaryApplication == null) {
                                    primaryApplication = application;
                                }
                                // Applications with the same key are kept once, first one wins, so
                                // a primary that repeats an earlier key is still chosen but its
                                // removal drops that earlier entry.
                                if (!backbone.dic_application.ContainsKey (application.key)) {
                                    backbone.dic_application.Add (application.key, application);
                                }
                            }
                        }
                        if (primaryApplication == null && backbone.dic_application.Count > 0) {
                            primaryApplication = backbone.dic_application.FirstOrDefault ().Value;
                        }
                        if (primaryApplication != null) {
                            primaryApplication.isPrimary = true;
                            backbone.list_applicationReference = primaryApplication.list_applicationReference;
                            backbone.list_applicationReferenceType = primaryApplication.list_applicationReferenceType;
                            foreach (KeyValuePair<string, string> kvp in primaryApplication.dic_metadata) {
                                if (!backbone.metadata.dic_metadata.ContainsKey (kvp.Key)) {
                                    backbone.metadata.dic_metadata.Add (kvp.Key, kvp.Value);
                                }
                            }
                            backbone.dic_application.Remove (primaryApplication.key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_US error", ex.ToString());
            }
        }

        public static void ReadMetadata_EU(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    //backbone metadata
                    foreach (KeyValuePair<string, string> kvp_metadata in metadataRule.dic_metadata) {
                        string value = GetXmlNodeAttribute(xmlRegion, backbone, nsMgr, kvp_metadata.Value);
                        if (!backbone.metadata.dic_metadata.ContainsKey(kvp_metadata.Key))
                        {
                            backbone.metadata.dic_metadata.Add(kvp_metadata.Key, value);
                        }
                    }
                    ReadMetadata_Envelope(xmlRegion, nsMgr, backbone, metadataRule);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_EU error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one envelope per node matched by the rule's location and keys it by country, the
        /// first envelope per country winning. List-valued fields store only non-empty lists, with
        /// "TrackingNumber2" filed under "TrackingNumber" when that key is still free. An empty
        /// agency does not overwrite one read earlier.
        /// </summary>
        public static void ReadMetadata_Envelope(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone, RULE_metadata metadata)
        {
            try {
                XmlNodeList envelopeList = GetXmlNodeList (xmlRegion, metadata.location, nsMgr);
                if (envelopeList != null)
                {
                    foreach (XmlNode xmlNode in envelopeList)
                    {
                        if (xmlNode != null)
                        {
                            DATA_envelope envelope = new DATA_envelope();
                            foreach (KeyValuePair<string, string> kvp_envelope in metadata.dic_envelope)
                            {
                                string value = GetXmlNodeAttribute(xmlNode, backbone, nsMgr, kvp_envelope.Value);
                                switch (kvp_envelope.Key) {
                                    case "INN":
                                    case "InventedName":
                                    case "TrackingNumber":
                                    case "TrackingNumber2":
                                    case "ATC":
                                    case "RelatedSequence": {
                                        List<string> listValue = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp_envelope.Value);
                                        if (listValue.Count > 0) {
                                            string key = kvp_envelope.Key;
                                            if (key == "TrackingNumber2") {
                                                key = "TrackingNumber";
                                            }
                                            if (!envelope.dic_info.ContainsKey (key)) {
                                                envelope.dic_info.Add (key, listValue);
                                            }
                                        }
                                    }
                                    break;
                                case "Country": envelope.country = value; break;
                                case "AgencyName":
                                case "Agency":
                                    if (!string.IsNullOrEmpty (value)) {
                                        envelope.agency = value;
                                    }
                                    break;
                                case "SubmissionNumber": envelope.submissionNumber = value; break;
                                }
                            }
                            if (!backbone.metadata.dic_envelope.ContainsKey(envelope.country))
                            {
                                backbone.metadata.dic_envelope.Add(envelope.country, envelope);
                            }
                        }
                    }
                }
                //有的文件里Envelope没有ApplicationNumber,其他文件有，所以用ApplicationNumber2赋值;DK-6-0
                string applicationNumber = backbone.GetMetadata("ApplicationNumber");
                // When neither metadata nor envelopes supplied an application number, the value
                // stored as ApplicationNumber2 is used.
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
        /// Country is read with XmlXPathApi directly and stored raw, without the keyword-code
        /// mapping applied to every other field. List fields are added only when they have at least
        /// one value, and existing keys are never overwritten.
        /// </summary>
        public static void ReadMetadata_Common(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    //backbone的metadata
                    foreach (KeyValuePair<string, string> kvp_metadata in metadataRule.dic_metadata) {
                        string value = GetXmlNodeAttribute(xmlRegion, backbone, nsMgr, kvp_metadata.Value);
                        //country每个国家存储的名称不一样
                        if (kvp_metadata.Key == "Country")
                        {
                            backbone.metadata.country = XmlXPathApi.GetAttribute(xmlRegion, nsMgr, kvp_metadata.Value);
                        }
                        else if (!backbone.metadata.dic_metadata.ContainsKey(kvp_metadata.Key))
                        {
                            backbone.metadata.dic_metadata.Add(kvp_metadata.Key, value);
                        }
                    }
                    foreach (KeyValuePair<string, string> kvp_metadata in metadataRule.dic_metadataList) {
                        List<string> valueList = GetXmlNodeAttributeList(xmlRegion, backbone, nsMgr, kvp_metadata.Value);
                        if (!backbone.metadata.dic_metadataList.ContainsKey(kvp_metadata.Key) && valueList.Count > 0)
                        {
                            backbone.metadata.dic_metadataList.Add(kvp_metadata.Key, valueList);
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
        /// The Swiss galenic lists are read before the common fields; if the version has no
        /// metadata rule, ReadMetadata_Common finds none either and adds nothing.
        /// </summary>
        public static void ReadMetadata_CH(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.galenic_location, metadataRule.dic_galenic, backbone.metadata.list_galenic);
                }
                ReadMetadata_Common(xmlRegion, nsMgr,backbone);
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_CH error", ex.ToString());
            }
        }

        public static void ReadMetadata_JP(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.BrandName_location, metadataRule.dic_brandName, backbone.metadata.list_brandName);
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.GenericName_location, metadataRule.dic_genericName, backbone.metadata.list_genericName);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            } catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "ReadMetadata_JP error", ex.ToString ());
            }
        }

        public static void ReadMetadata_ZA(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.submission_location, metadataRule.dic_submission, backbone.metadata.list_submission);
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.multipleApplications_location, metadataRule.dic_multipleApplication, backbone.metadata.list_multipleApplicaiton);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_ZA error", ex.ToString());
            }
        }

        public static void ReadMetadata_AU(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.WorkSharing_location, metadataRule.dic_workSharing, backbone.metadata.list_workSharing);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_ZA error", ex.ToString());
            }
        }

        public static void ReadMetadata_TW(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.applicant_location, metadataRule.dic_applicant, backbone.metadata.list_applicant);
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.inventedName_location, metadataRule.dic_inventedName, backbone.metadata.list_inventedName);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_TW error", ex.ToString());
            }
        }

        public static void ReadMetadata_WA_SG(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    ReadMetadata_List(xmlRegion, nsMgr, backbone, metadataRule.submission_location, metadataRule.dic_submission, backbone.metadata.list_submission);
                }
                ReadMetadata_Common(xmlRegion, nsMgr, backbone);
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_CH error", ex.ToString());
            }
        }

        /// <summary>
        /// Appends one dictionary per node matched by listLocation, even when it ends up empty, and
        /// keeps only fields that have values. Example: two matched nodes with one field each give
        /// two entries in data_info. An empty location or no rule for the version adds nothing.
        /// </summary>
        public static void ReadMetadata_List(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone, string listLocation,Dictionary<string, string> rule_info, List<Dictionary<string, List<string>>> data_info) {
            try {
                RULE_metadata metadataRule = backbone.RULE_region.GetMetadata(backbone.region_version_flag);
                if (metadataRule != null) {
                    if (!string.IsNullOrEmpty(listLocation)) {
                        XmlNodeList galenicList = GetXmlNodeList(xmlRegion, listLocation, nsMgr);
                        if (galenicList != null) {
                            foreach (XmlNode xmlNode in galenicList) {
                                if (xmlNode != null) {
                                    var dic = new Dictionary<string, List<string>>();
                                    foreach (KeyValuePair<string, string> kvp in rule_info) {
                                        if (!dic.ContainsKey(kvp.Key))
                                        {
                                            List<string> valueList = GetXmlNodeAttributeList(xmlNode, backbone, nsMgr, kvp.Value);
                                            if (valueList.Count > 0) {
                                                dic.Add (kvp.Key, valueList);
                                            }
                                        }
                                    }
                                    data_info.Add(dic);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadMetadata_List error", ex.ToString());
            }
        }

        /// <summary>
        /// Japanese regional documents are found by XPath rather than by the section walk. Each
        /// node with an href becomes a context of use keyed by a fresh GUID, deduplicated on
        /// section plus absolute path across all sequences read since InitData. A modified href
        /// resolves to the GUID of the earlier document at that section and path when one was
        /// recorded.
        /// </summary>
        public static void ReadJPDocument(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                // Registers the xlink prefix on the caller's namespace manager, so it stays
                // registered after this call.
                nsMgr.AddNamespace (XmlXPathApi.XLINK, XmlXPathApi.XLINK_VALUE);
                XmlNodeList JPDoc = xmlRegion.SelectNodes (XmlXPathApi.JP_DOCUMENT_FLAG, nsMgr);//定位Section下，所有标记有xlink的节点
                if (JPDoc != null) {
                    foreach (XmlNode xmlNode in JPDoc) {
                        string reference = xmlNode.Attributes [XmlXPathApi.JP_HREF]?.Value;
                        //有的没有文件，仅仅列出了文件的名称   CTD_ANNEX_2_3_R_02_027
                        if (!string.IsNullOrEmpty (reference)) {
                            string section = xmlNode.ParentNode?.Attributes [XmlXPathApi.JP_SECTION]?.InnerText;
                            string heading = XmlXPathApi.GetSingleNodeText (xmlNode.ParentNode, XmlXPathApi.JP_BLOCK_TITLE, nsMgr);
                            string full_reference = CommonApi.GetCombineFullPath (backbone.GetRegionFolderPath, reference);
                            string operation = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_OPERATION, nsMgr);
                            string checksum = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_CHECKSUM, nsMgr);
                            string checksum_type = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_CHECKSUM_TYPE, nsMgr);
                            string title = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_TITLE, nsMgr);
                            string modified = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_MODIFIED, nsMgr);
                            string lang = XmlXPathApi.GetSingleNodeText (xmlNode, XmlXPathApi.JP_LANG, nsMgr);
                            // A mapped section code is used directly. Otherwise a leading number
                            // with at least one dot is taken from the title (module 1 or no
                            // section) or the block heading: "2.3.1 Quality" gives "jp_m2.3.1",
                            // while "2 Quality" or an unnumbered title leaves section unchanged.
                            if (!string.IsNullOrEmpty (section) && backbone.RULE_region.dic_sectionCode.ContainsKey (section)) {
                                section = backbone.RULE_region.dic_sectionCode [section];
                            } else {
                                string modularTitle = title;
                                if (!string.IsNullOrEmpty (section) && !section.Contains ("m1")) {
                                    modularTitle = heading;
                                }
                                string pattern = @"^\d+(\.\d+)+";
                                Match p_result = Regex.Match (modularTitle, pattern);
                                if (p_result.Success) {
                                    section = "jp_m" + p_result.Value;
                                }
                            }
                            string cou_key = section + "#" + full_reference;
                            string cou_id = string.Empty;

                            if (!ForwardCompatibleInfo.dic_jp_docKey.ContainsKey (cou_key)) {
                                //id结合后的绝对地址
                                cou_id = Guid.NewGuid().ToString();
                                ForwardCompatibleInfo.dic_jp_docKey.Add (cou_key, cou_id);
                                // When the modified file was recorded earlier under the same
                                // section, its GUID is used as the link target; otherwise the
                                // composed section and path key is passed on as is.
                                string modifiedKey = section + "#" + Path.GetFullPath (Path.Combine (backbone.GetRegionFolderPath, modified));
                                if (ForwardCompatibleInfo.dic_jp_docKey.ContainsKey (modifiedKey)) {
                                    modifiedKey = ForwardCompatibleInfo.dic_jp_docKey [modifiedKey];
                                }
                                DATA_contextOfUse data_cou = new DATA_contextOfUse ();
                                data_cou.code = section;
                                data_cou.id = cou_id;
                                data_cou.operation = operation;
                                data_cou.modifiedFile = modified;
                                data_cou.href = reference;
                                data_cou.lang = lang;

                                SetLifecycleStatus (data_cou, modifiedKey);
                                // Unlike ReadLeaf, a suspended Japanese entry adds nothing to
                                // dic_cou; only its key in dic_jp_docKey remains, which blocks
                                // later documents with the same section and path.
                                if (!StatusCodeType.IsSuspended (data_cou.statusCode))//只有replace与new和append有文件
                                {
                                    DATA_document data_doc = new DATA_document ();
                                    data_doc.id = data_cou.GetDocId;
                                    data_doc.reference = GetNewReference(backbone, backbone.RULE_region.xml_type_regional, reference);
                                    data_cou.documentReference = data_doc.id;

                                    data_doc.title = title;
                                    data_doc.integrityCheckAlgorithm = checksum_type;
                                    data_doc.integrityCheck = checksum;
                                    if (!backbone.dic_cou.ContainsKey(data_cou.id)) {
                                        backbone.dic_cou.Add(data_cou.id, data_cou);
                                    }
                                    if (!backbone.dic_document.ContainsKey(data_doc.id)) {
                                        backbone.dic_document.Add(data_doc.id, data_doc);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex) {
                DBLog.WriteLog (DBLog.LogLevel.ERROR, "ReadJPDocument error", ex.ToString ());
            }
        }
        /// <summary>
        /// Builds one contact per node matched by the contact rule, with its type code and name.
        /// E-mail addresses are added to the telecom list while the rule is walked, and phone
        /// numbers are added after the loop. Phone numbers are paired with types by position, so
        /// values [p1, p2] with types [t1] give p2 no use or capabilities.
        /// </summary>
        public static void ReadContact(XmlDocument xmlRegion, XmlNamespaceManager nsMgr, DATA_backbone backbone) {
            try {
                XmlNodeList contactList = GetXmlNodeList(xmlRegion, backbone.RULE_region.contact.location, nsMgr);
                if (contactList != null) {
                    foreach (XmlNode xmlNode in contactList) {
                        if (xmlNode != null) {
                            DATA_contact contact = new DATA_contact();
                            var telecomValues = new List<string>();
                            var telecomTypes = new List<string>();
                            foreach (KeyValuePair<string, RULE_attribute> kvp in backbone.RULE_region.contact.dic_attrs)
                            {
                                if (kvp.Value.HasAttr) {
                                    //value
                                    switch (kvp.Key) {
                                    case "ContactType": {
                                            contact.code = GetXmlNodeAttribute (xmlNode, backbone, nsMgr, kvp.Value.value);
                                        }
                                        break;
                                    case "ContactName": {
                                            contact.contactPerson_name = GetXmlNodeAttribute (xmlNode, backbone, nsMgr, kvp.Value.value);
                                        }
                                        break;
                                    case "TelephoneNumber": {
                                            telecomValues = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp.Value.value);
                                        }
                                        break;
                                    case "TelephoneNumberType": {
                                            telecomTypes = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp.Value.value);
                                        }
                                        break;
                                    case "Email": {
                                            List<string> emailList = GetXmlNodeAttributeList (xmlNode, backbone, nsMgr, kvp.Value.value);
                                            for (int i = 0; i < emailList.Count; i++) {
                                                DATA_telecom telecom = new DATA_telecom ();
                                                telecom.value = emailList [i];
                                                contact.contactPerson_telecom_s.Add (telecom);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            for (int i = 0; i < telecomValues.Count; i++)
                            {
                                DATA_telecom telecom = new DATA_telecom();
                                telecom.value = telecomValues[i];
                                if(telecomTypes.Count > i && backbone.RULE_region.dic_telecom.ContainsKey(telecomTypes[i]))
                                {
                                    telecom.use = backbone.RULE_region.dic_telecom[telecomTypes[i]].use;
                                    telecom.capabilities = backbone.RULE_region.dic_telecom[telecomTypes[i]].capabilities;
                                }
                                contact.contactPerson_telecom_s.Add(telecom);
                            }
                            backbone.contacts.Add(contact);
                        }
                    }
                }
            }
            catch (Exception ex) {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadContact error", ex.ToString());
            }
        }


        /// <summary>
        /// Returns null for an empty XPath or when evaluation throws, so callers must check for
        /// null before iterating.
        /// </summary>
        public static XmlNodeList GetXmlNodeList(XmlDocument xmlRegion,string xpath,XmlNamespaceManager nsMgr) {
            XmlNodeList nodeList = null;
            try {
                if (!string.IsNullOrEmpty(xpath)) {
                    nodeList = xmlRegion.SelectNodes (xpath, nsMgr);
                }
            }
            catch {
            }
            return nodeList;
        }

        /// <summary>
        /// Every value read through the rule is passed through the region's keyword mapping, so
        /// callers get the mapped code whenever one exists.
        /// </summary>
        public static string GetXmlNodeAttribute(XmlNode parentNode, DATA_backbone backbone, XmlNamespaceManager nsMgr, string value)
        {
            return backbone.RULE_region.GetKeywordCode(XmlXPathApi.GetAttribute(parentNode, nsMgr, value));
        }
        /// <summary>
        /// Uses lastBackBone's region rule, so it only maps correctly after CheckAppCache has set
        /// that backbone.
        /// </summary>
        public static string GetLastXmlNodeAttribute(XmlNode parentNode,  XmlNamespaceManager nsMgr, string value)
        {
            return GetXmlNodeAttribute(parentNode,lastBackBone, nsMgr, value);
        }
        /// <summary>
        /// Maps the returned list in place, element by element, with the same keyword mapping as
        /// the single-value form.
        /// </summary>
        public static List<string> GetXmlNodeAttributeList(XmlNode parentNode, DATA_backbone backbone, XmlNamespaceManager nsMgr, string value)
        {
            List<string> list = XmlXPathApi.GetAttributeList(parentNode, nsMgr, value);
            for (int i = 0; i < list.Count; i++)
            {
                list[i] = backbone.RULE_region.GetKeywordCode(list[i]);
            }
            return list;
        }
        public static List<string> GetLastXmlNodeAttributeList(XmlNode parentNode, XmlNamespaceManager nsMgr, string value) {
            return GetXmlNodeAttributeList (parentNode, lastBackBone, nsMgr, value);
        }

        /// <summary>
        /// Fills allTitle with the child element names of the root of the System en.xml file,
        /// clearing it first; nothing is added unless the root is named "ectd_titles".
        /// </summary>
        public static void ReadSectionTitle() {
            allTitle.Clear();
            XElement x_root = CommonApi.GetXDocumentRoot(testPath);
            if (x_root != null) {
                if (x_root.Name.LocalName == "ectd_titles") {
                    foreach (XElement child in x_root.Elements()) {
                        allTitle.Add(child.Name.LocalName);
                    }
                }
            }
        }
        public static List<string> allTitle = new List<string>();
        public static string testPath = Application.StartupPath + "/System/en.xml";
        public static List<string> allSTF = new List<string>();
        public static string stfPath = Application.StartupPath + "/System/valid-values.xml";
        /// <summary>
        /// Collects the value read by GetXElAttribute from every grandchild of the valid-values
        /// file root into allSTF, clearing it first.
        /// </summary>
        public static void ReadSTF_test() {
            allSTF.Clear();
            XElement x_root = CommonApi.GetXDocumentRoot(stfPath);
            if (x_root != null) {
                foreach (XElement child in x_root.Elements()) {
                    foreach (XElement child1 in child.Elements()) {
                        allSTF.Add (GetXElAttribute(child1, "#value"));
                    }
                }
            }
        }
        /// <summary>
        /// Writes to the console each category or file-tag key missing from allSTF and each allSTF
        /// value found in neither map. It relies on ReadSTF_test having filled allSTF beforehand.
        /// </summary>
        public static void CheckSTF_test() {
            foreach (KeyValuePair<string, string> kvp in RULE_ICH.STF.dic_category) {
                if (!allSTF.Contains(kvp.Key)) {
                    Console.WriteLine("dic_category 不包含包含 [" + kvp.Key + "]");
                }
            }
            foreach (KeyValuePair<string, string> kvp in RULE_ICH.STF.dic_fileTag) {
                if (!allSTF.Contains(kvp.Key)) {
                    Console.WriteLine("dic_fileTag 不包含包含 [" + kvp.Key + "]");
                }
            }
            for (int i = 0; i < allSTF.Count; i++) {
                if (!RULE_ICH.STF.dic_fileTag.ContainsKey(allSTF[i]) && !RULE_ICH.STF.dic_category.ContainsKey (allSTF [i])) {
                    Console.WriteLine ("缺少属性  [" + allSTF[i] + "]");
                }
            }
                
        }
    }
}
