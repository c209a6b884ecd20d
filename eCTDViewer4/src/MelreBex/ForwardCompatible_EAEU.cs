/*
 * Turns EAEU dossier XML files found under a folder into the viewer's backbone model and collects
 * the submission-unit files built from them. AnalyzeEAEU drives the run: FindXMl gathers .xml
 * paths recursively, and ReadEAEU streams each one. For a file that holds the dossier element,
 * ReadEAEU builds one DATA_backbone whose documents and contexts of use come from
 * ReadRegistrationDossierDetails. Each backbone is then converted into its own cache folder, and
 * ReadSubmissionUnit adds the submissionunit.xml paths found there. Embedded document bodies are
 * stored as text in .eaeu files and are decoded to real files later by GetEaeuCachePath.
 */
using eCTDViewer4.DBBusiness;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.MelreBex
{
    /// <summary>
    /// Every member is static, so RULE_EAEU and dic_attrName are shared by all parses in the
    /// process.
    /// </summary>
    class ForwardCompatible_EAEU
    {
        // 文件的大小最大为300M
        public const long MaxFileSizeInBytes = 300 * 1024 * 1024;
        /// <summary>
        /// Its dic_sectionCode maps DrugRegistrationDocCode values to section codes; values it
        /// lacks are kept as they are.
        /// </summary>
        public static INFO_RULE_region RULE_EAEU = new INFO_RULE_region();

        // xmlns:hcsdo="urn:EEC:M:HC:SimpleDataObjects:v1.0.3"
        public const string EAEU_namespaceFlag = "xmlns:hcsdo";
        public const string EAEU_namespaceValue = "urn:EEC:M:HC:SimpleDataObjects:v1.0.3";
        public const string EAEU_applicationId = "hcsdo:ApplicationId";
        public const string EAEU_UnifiedCountryCode = "csdo:UnifiedCountryCode";

        /// <summary>
        /// Results go into unitList in the order the backbones are processed. Any exception is
        /// logged and ends the run; SaveCache is then skipped, though cache folders already written
        /// stay on disk.
        /// </summary>
        public static void AnalyzeEAEU(string path, List<String> unitList, bool openSignleSequence)
        {
            try
            {
                List<string> list_xml = new List<string>();

                // 1.读取index.xml文件
                FindXMl(path, list_xml);

                // Runs once per call, before any file is parsed.
                ForwardCompatibleInfo.InitData();

                // 2.解析index.xml文件
                DATA_backbone backbone = new DATA_backbone();
                List<DATA_backbone> list_backbones = new List<DATA_backbone>();
                // Files without the dossier element add nothing, so list_backbones can be shorter
                // than list_xml.
                foreach (string x in list_xml)
                {
                    ReadEAEU(x, list_backbones);
                }

                // 3.解析submissionunit.xml数据
                if (list_backbones.Count > 0)
                {
                    for (int i = 0; i < list_backbones.Count; i++)
                    {
                        // Each backbone gets its own folder under the cache root and is registered
                        // with the cache before conversion writes into it.
                        string eaeuPath = list_backbones[i].GetAppCachePath(ForwardCompatibleCache.cachePath);
                        ForwardCompatibleCache.AddAppSourcePath(eaeuPath);
                        // 3.1 转换文件
                        ConvertSubmissionUnit.CreateSubmissionUnit(list_backbones[i], eaeuPath);

                        // 3.2 解析数据
                        ReadSubmissionUnit(eaeuPath, unitList, openSignleSequence);
                    }
                    // The region is set only when at least one backbone was read; otherwise it
                    // keeps its earlier value.
                    ECTDSettings.region = "EAEU";
                }
                // Runs even when no backbone was found.
                ForwardCompatibleCache.SaveCache();
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU AnalyzeEAEU error", ex.ToString());
            }
        }

        /// <summary>
        /// Depth-first: a folder's own .xml files are added before those of its subfolders. The
        /// extension is lowercased, so ".XML" matches too. A missing path adds nothing, and an
        /// exception keeps whatever was found before it.
        /// </summary>
        public static void FindXMl(string path, List<string> list_xml)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(path);
                    FileInfo[] fileInfo = dirInfo.GetFiles();
                    if (fileInfo.Length > 0)
                    {
                        for (int j = 0; j < fileInfo.Length; j++)
                        {
                            string extension = CommonApi.GetExtensionToLower(fileInfo[j].FullName);
                            if (extension == ".xml")
                            {
                                list_xml.Add(fileInfo[j].FullName);
                            }
                        }

                    }
                    DirectoryInfo[] dirSub = dirInfo.GetDirectories();
                    if (dirSub.Length > 0)
                    {
                        for (int k = 0; k < dirSub.Length; k++)
                        {
                            FindXMl(dirSub[k].FullName, list_xml);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Only a file that contains an element whose qualified name, prefix included, is
        /// "doc:DrugRegistrationDocDossierContentDetails" yields a backbone. Everything after that
        /// element is read in one forward pass.
        /// </summary>
        public static void ReadEAEU(string path, List<DATA_backbone> list_backbones)
        {
            try
            {
                if (File.Exists(path))
                {
                    // DTDs are ignored and there is no resolver, so external references are not
                    // fetched; a limit of 0 means no size cap.
                    XmlReaderSettings settings = new XmlReaderSettings()
                    {
                        ValidationType = ValidationType.None,
                        MaxCharactersInDocument = 0,
                        MaxCharactersFromEntities = 0,
                        DtdProcessing = DtdProcessing.Ignore,
                        XmlResolver = null,
                    };
                    using (XmlReader reader = XmlReader.Create(path, settings))
                    {
                        reader.Read();
                        if (reader.ReadToFollowing("doc:DrugRegistrationDocDossierContentDetails"))
                        {
                            // isReadFcEAEU stays true afterwards, so the loading display is shown
                            // only for the first matching file.
                            if (!OpenApplicationApi.isReadFcEAEU)
                            {
                                ShowLoadingApi.ShowOpenPro();
                                ShowLoadingApi.SetLoadingOpenApp(25);
                            }
                            OpenApplicationApi.isReadFcEAEU = true;
                            DATA_backbone backbone = new DATA_backbone();
                            backbone.regionName = "EAEU";
                            backbone.path_index = path;
                            backbone.path_region = path;
                            backbone.EAEUXmlName = Path.GetFileNameWithoutExtension(path);

                            bool isEDocCode = false;
                            // The sequence cache folder must exist before the dossier details are
                            // read, because ReadRegistrationDossierDetails writes .eaeu files into
                            // it.
                            string eaeuCachePath = backbone.GetSequenceCachePath(ForwardCompatibleCache.cachePath);
                            CommonApi.CreateDirectoryNotExistByDir(eaeuCachePath);
                            bool skipRead = false;
                            // GetElementContent leaves the reader on the node after the end tag.
                            // skipRead makes the next pass look at that node without calling Read;
                            // otherwise a following sibling would be skipped.
                            while (skipRead || reader.Read())
                            {
                                skipRead = false;
                                if (reader.IsStartElement())
                                {
                                    string name = reader.LocalName;
                                    // From EDocCode on, every start element is stored as metadata
                                    // until a RegistrationDossierDocDetails element turns this
                                    // off. EDocCode itself is stored under the key "EDocCode".
                                    if (name == "EDocCode")
                                    {
                                        isEDocCode = true;
                                    }
                                    if (name == "RegistrationDossierDocDetails")
                                    {
                                        isEDocCode = false;
                                        ReadRegistrationDossierDetails(reader, backbone, eaeuCachePath);
                                    }
                                    if (isEDocCode)
                                    {
                                        // An empty element does not move the reader, so Read is
                                        // still needed for it; only a non-empty element sets
                                        // skipRead.
                                        skipRead = !reader.IsEmptyElement;
                                        string content = GetElementContent(reader);
                                        if (name == "ApplicationId")
                                        {
                                            backbone.applicationNumber = content;
                                        }
                                        else
                                        {
                                            // Every "Id" in the name becomes "ID", e.g.
                                            // "ProcedureId" becomes "ProcedureID". ApplicationId
                                            // is handled just before this and goes to
                                            // applicationNumber instead.
                                            name = name.Replace("Id", "ID");
                                            switch (name)
                                            {
                                                case "UnifiedCountryCode":
                                                    content = ISO_INFO.GetCountryName(content);
                                                    break;
                                                case "RegistrationKindCode":
                                                    name = "RegistrationProcedureType";
                                                    // "01" gives "Mutual Recognition Procedure"; any
                                                    // other value, an empty one included, gives
                                                    // "Decentralized Procedure".
                                                    if (content == "01")
                                                    {
                                                        content = "Mutual Recognition Procedure";
                                                    }
                                                    else
                                                    {
                                                        content = "Decentralized Procedure";
                                                    }
                                                    break;
                                            }

                                            backbone.SetMetadata(name, content);
                                        }
                                    }

                                }
                            }

                            // Added once the dossier element is found, even if no document details
                            // were parsed.
                            list_backbones.Add(backbone);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU ReadEAEU error", ex.ToString());
            }
        }

        /// <summary>
        /// In single-sequence mode, looks only in path itself and takes at most one
        /// submissionunit.xml, matched without regard to case. Otherwise it scans the immediate
        /// subfolders from last to first and inserts each match at index 0. For folders [A,B,C]
        /// this gives [A,B,C] placed ahead of existing entries, so later backbones in AnalyzeEAEU
        /// end up before earlier ones.
        /// </summary>
        public static void ReadSubmissionUnit(string path, List<string> unitList, bool openSignleSequence)
        {
            try
            {
                DirectoryInfo sequeceDi = new DirectoryInfo(path);

                if (openSignleSequence)
                {
                    FileInfo[] fileInfo = sequeceDi.GetFiles();
                    if (fileInfo.Length > 0)
                    {
                        for (int j = 0; j < fileInfo.Length; j++)
                        {
                            if (CommonApi.EqualIgnoreCase(fileInfo[j].Name, "submissionunit.xml"))
                            {
                                unitList.Add(fileInfo[j].FullName);
                                break;
                            }
                        }

                    }
                }
                else
                {
                    DirectoryInfo[] dirSub = sequeceDi.GetDirectories();
                    for (int k = dirSub.Length - 1; k >= 0; k--)
                    {
                        FileInfo[] fileInfo = dirSub[k].GetFiles();
                        if (fileInfo.Length > 0)
                        {
                            for (int j = 0; j < fileInfo.Length; j++)
                            {
                                if (CommonApi.EqualIgnoreCase(fileInfo[j].Name, "submissionunit.xml"))
                                {
                                    unitList.Insert(0, fileInfo[j].FullName);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU ReadSubmissionUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Returns "" for a null reader, an empty element or a failed read, and leaves the reader
        /// where it is in those cases. On success the reader sits past the end tag, which the
        /// callers' skipRead logic depends on.
        /// </summary>
        public static string GetElementContent(XmlReader reader)
        {
            try
            {
                if (reader != null && !reader.IsEmptyElement)
                {
                    return reader.ReadElementContentAsString();
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Only these five element names produce keywords; each value is the attribute name used in
        /// the keyword.
        /// </summary>
        public static Dictionary<string, string> dic_attrName = new Dictionary<string, string>()
        {
            {"ActiveSubstanceName", "substance"},
            {"AuxiliarySubstanceName", "excipient"},
            {"DrugProductName", "product name"},
            {"IndicationText", "indication"},
            {"ManufacturerName", "manufacturer"},
        };
        /// <summary>
        /// Called with the reader on a RegistrationDossierDocDetails start tag. It reads up to and
        /// including the matching end tag, building one context of use and one document from it.
        /// </summary>
        private static void ReadRegistrationDossierDetails(XmlReader reader, DATA_backbone backbone, string cachePath)
        {
            try
            {
                DATA_contextOfUse cou = new DATA_contextOfUse();
                Dictionary<string, string> dic_ExtendedAttribute = new Dictionary<string, string>();
                DATA_document doc = new DATA_document();

                // With the start tag at depth 3, children are at depth 4. The loop goes on while
                // it is deeper than that, and also at the end tag back at depth 3, which is then
                // handled and ends the loop.
                int tagDepth = reader.Depth;
                reader.Read();
                StringBuilder sb_eaeu = new StringBuilder();
                // Starts true because the Read just above already moved to the first child, which
                // must be examined before reading on.
                bool skipRead = true;
                while ((skipRead || reader.Read()) && (reader.Depth > tagDepth || (reader.Depth == tagDepth && reader.NodeType == System.Xml.XmlNodeType.EndElement)))
                {
                    skipRead = false;
                    string nodeName = reader.LocalName;
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (nodeName == "DocCopyBinaryText")
                        {
                            // Only the last DocCopyBinaryText is kept. It is held until the end
                            // tag, by which point DocId is known and names the output file.
                            sb_eaeu.Clear();
                            sb_eaeu.Append(reader.ReadElementContentAsString());
                            skipRead = true;
                        }
                        else
                        {
                            string DrugAttributeEnumText = "";
                            if (nodeName == "DrugAttributeEnumText")
                            {
                                // The attribute is read before the content, because reading the
                                // content moves the reader off the element and its attributes.
                                DrugAttributeEnumText = reader.GetAttribute("AttributeKindName");
                            }

                            skipRead = !reader.IsEmptyElement;
                            string content = GetElementContent(reader);
                            // Elements with empty or missing text change nothing: no field,
                            // keyword or info entry.
                            if (!string.IsNullOrEmpty(content))
                            {
                                switch (nodeName)
                                {
                                    // The same id links the context of use to its document.
                                    case "DocId":
                                        cou.id = content;
                                        cou.documentReference = content;
                                        doc.id = content;
                                        break;
                                    case "DocName":
                                        doc.title = content;
                                        break;
                                    case "DrugRegistrationDocCode":
                                        if (RULE_EAEU.dic_sectionCode.ContainsKey(content))
                                        {
                                            cou.code = RULE_EAEU.dic_sectionCode[content];
                                        }
                                        else
                                        {
                                            cou.code = content;
                                        }
                                        break;
                                    case "DrugAttributeEnumText":
                                        // An attribute kind of "ModDocId" gives the file being
                                        // modified, which is later passed to SetLifecycleStatus;
                                        // any other kind overwrites doc.reference.
                                        if(DrugAttributeEnumText == "ModDocId")
                                        {
                                            cou.modifiedFile = content;
                                        }
                                        else
                                        {
                                            doc.reference = content;
                                        }
                                        break;
                                    case "OperationAtribute":
                                        cou.operation = content;
                                        break;
                                    case "SubmissionSequence":
                                        backbone.sequenceNumber = content;
                                        break;
                                    default:
                                        // ActiveSubstanceName with text "X" gives the keyword
                                        // "substance#X". It is added both to the backbone's
                                        // definitions and to this context's keyword list.
                                        if (dic_attrName.ContainsKey(nodeName))
                                        {
                                            string attrName = dic_attrName[nodeName];
                                            string keyword = $"{attrName}#{content}";

                                            DATA_sectionAttrbute attribute = new DATA_sectionAttrbute();
                                            attribute.name = attrName;
                                            attribute.value = content;
                                            attribute.key = keyword;
                                            attribute.isDefinition = true;

                                            ForwardCompatibleApi.AddKeywordDefinitionToBackbone(backbone, keyword, content, attrName);
                                            cou.list_keyword.Add(keyword);
                                        }
                                        break;
                                }

                                // For each element name only the first value is kept; later
                                // duplicates are ignored.
                                if (!cou.dic_EAEU_INFO.ContainsKey(nodeName))
                                {
                                    cou.dic_EAEU_INFO.Add(nodeName, content);
                                }
                            }
                        }
                    }
                    // A context or document whose id is already stored is dropped together with
                    // its binary text, so for a repeated DocId the first entry wins.
                    if (nodeName == "RegistrationDossierDocDetails" && reader.NodeType == System.Xml.XmlNodeType.EndElement)
                    {
                        if (!backbone.dic_cou.ContainsKey(cou.id))
                        {
                            ForwardCompatibleApi.SetLifecycleStatus(cou, cou.modifiedFile);
                            backbone.dic_cou.Add(cou.id, cou);
                        }
                        if (!backbone.dic_document.ContainsKey(doc.id))
                        {
                            backbone.dic_document.Add(doc.id, doc);
                            // With a binary body, the reference becomes the title and the text is
                            // saved as "<DocId>.eaeu". This happens only when the resolved path
                            // stays inside cachePath; otherwise EAEUCachePath stays unset. An
                            // existing file is not overwritten.
                            if (sb_eaeu.Length > 0)
                            {
                                doc.reference = doc.title;
                                string appName = doc.id + ".eaeu";
                                string fullPath = Path.GetFullPath(Path.Combine(cachePath, appName));
                                if (IsPathInFolder(cachePath, fullPath))
                                {
                                    doc.EAEUCachePath = fullPath;
                                    if (!File.Exists(fullPath))
                                    {
                                        File.WriteAllText(fullPath, sb_eaeu.ToString());
                                    }
                                }
                            }
                        }
                        // The reader stays on the end tag; the caller's loop then calls Read to go
                        // past it.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU ReadRegistrationDossierDetails error", ex.ToString());
            }
        }

        /// <summary>
        /// Maps each attribute's qualified name to its value, with later duplicates overwriting
        /// earlier ones. MoveToElement returns the reader to the element so the caller can keep
        /// reading, and on an exception the map holds what was gathered so far.
        /// </summary>
        private static Dictionary<string, string> GetElementAttributes(XmlReader reader)
        {
            Dictionary<string, string> document = new Dictionary<string, string>();
            try
            {
                if (reader.HasAttributes)
                {
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        reader.MoveToAttribute(i);
                        string attributeName = reader.Name;
                        string attributeValue = reader.Value;
                        document[attributeName] = attributeValue;
                    }
                    reader.MoveToElement();
                }
            }
            catch (Exception ex)
            {
            }
            return document;
        }

        /// <summary>
        /// The output file sits beside the .eaeu file and is named by title. If the title leads
        /// outside that folder, only its file-name part is used, so "..\x.pdf" becomes "x.pdf". A
        /// title of ".." still resolves to the parent folder and throws.
        /// </summary>
        public static string GetEaeuCachePath(string EAEUCachePath, string title)
        {
            string dir = Path.GetDirectoryName(EAEUCachePath);
            string saveToPath = Path.Combine(dir, title);
            if (!IsPathInFolder(dir, saveToPath))
            {
                saveToPath = Path.Combine(dir, Path.GetFileName(title));
                if (!IsPathInFolder(dir, saveToPath))
                {
                    throw new UnauthorizedAccessException("Invalid document title: " + title);
                }
            }
            // Decoding happens only when the target is missing and opening has finished; otherwise
            // the returned path may not exist yet. Text that isn't valid base64 makes
            // FromBase64String throw to the caller.
            if (!File.Exists(saveToPath) && ShowLoadingApi.isOpenAppComplete)
            {
                string text = File.ReadAllText(EAEUCachePath);
                if (!string.IsNullOrEmpty(text))
                {
                    byte[] bytes = Convert.FromBase64String(text);
                    File.WriteAllBytes(saveToPath, bytes);
                }
            }
            return saveToPath;
        }

        /// <summary>
        /// The trailing separator stops "C:\cache" from matching "C:\cache2\f". The folder path
        /// itself gives false, and case is ignored.
        /// </summary>
        private static bool IsPathInFolder(string folder, string path)
        {
            string baseDir = Path.GetFullPath(folder);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
