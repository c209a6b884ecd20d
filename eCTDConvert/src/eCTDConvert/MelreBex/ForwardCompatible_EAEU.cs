/*
 * Converts EAEU dossier XML into submission units. AnalyzeEAEU collects every .xml file under a
 * folder tree and runs ForwardCompatibleInfo.InitData. It parses each file with ReadEAEU into at
 * most one DATA_backbone and passes each backbone to ConvertSubmissionUnit.CreateSubmissionUnit.
 * Inside a file, elements from EDocCode onward become backbone metadata, and each
 * RegistrationDossierDocDetails block becomes a context of use and a document. Embedded content is
 * saved as a text cache file named after the document id, which GetEaeuCachePath later decodes
 * from Base64 into the real file beside it. Both parsing loops share one XmlReader and keep a
 * pending flag so a node reached by ReadElementContentAsString is not skipped.
 */
using eCTDConvert.DBBusiness;
using eCTDConvert.DBCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
namespace eCTDConvert.MelreBex
{
    class ForwardCompatible_EAEU
    {
        /// <summary>
        /// 300 MiB, i.e. 314,572,800 bytes; the product is computed in int and fits below
        /// int.MaxValue before widening to long.
        /// </summary>
        public const long MaxFileSizeInBytes = 300 * 1024 * 1024;

        public const string EAEU_namespaceFlag = "xmlns:hcsdo";
        public const string EAEU_namespaceValue = "urn:EEC:M:HC:SimpleDataObjects:v1.0.3";

        public const string EAEU_applicationId = "hcsdo:ApplicationId";
        public const string EAEU_UnifiedCountryCode = "csdo:UnifiedCountryCode";

        public static void AnalyzeEAEU(string path, string targetPath)
        {
            try
            {
                List<string> list_xml = new List<string>();
                FindXMl(path, list_xml);
                ForwardCompatibleInfo.InitData();
                DATA_backbone backbone = new DATA_backbone();
                List<DATA_backbone> list_backbones = new List<DATA_backbone>();


                foreach (string item in list_xml)
                {
                    ReadEAEU(item, list_backbones);
                }

                if (list_backbones.Count > 0)
                {
                    // Backbones are converted in the order their files were found, each written
                    // under targetPath.
                    for (int m = 0; m < list_backbones.Count; m++)
                    {
                        ConvertSubmissionUnit.CreateSubmissionUnit(list_backbones[m], targetPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // ReadEAEU logs its own failures per file. An exception from InitData or
                // CreateSubmissionUnit ends the whole run here and is only logged, not rethrown.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU AnalyzeEAEU error", ex.ToString());
            }
        }

        /// <summary>
        /// 遍历目录以下的文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="list_xml"></param>
        public static void FindXMl(string path, List<string> list_xml)
        {
            // Walks the tree depth-first, adding a folder's .xml files (extension compared in
            // lower case) before recursing into its subfolders. A missing path adds nothing. An
            // error in one folder is swallowed there, so its siblings are still scanned and
            // entries already found are kept.
            try
            {
                if (Directory.Exists(path))
                {
                    DirectoryInfo root = new DirectoryInfo(path);
                    FileInfo[] files = root.GetFiles();
                    if (files.Length != 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            string extension = CommonApi.GetExtensionToLower(files[i].FullName);

                            if (extension == ".xml")
                            {
                                list_xml.Add(files[i].FullName);
                            }
                        }
                    }
                    DirectoryInfo[] dirs = root.GetDirectories();
                    if (dirs.Length != 0)
                    {
                        foreach (DirectoryInfo dir in dirs)
                        {
                            FindXMl(dir.FullName, list_xml);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a backbone only when the file contains a
        /// doc:DrugRegistrationDocDossierContentDetails element. The backbone is appended after the
        /// whole document is read, so a file that throws midway is logged and contributes nothing.
        /// </summary>
        public static void ReadEAEU(string path, List<DATA_backbone> list_backbones)
        {

            try
            {
                if (File.Exists(path))
                {
                    // No schema validation, DTDs ignored and no resolver, so nothing the file
                    // refers to externally is fetched.
                    XmlReaderSettings settings = new XmlReaderSettings
                    {
                        ValidationType = ValidationType.None,
                        MaxCharactersInDocument = 0, // 0表示无限制
                        MaxCharactersFromEntities = 0,
                        DtdProcessing = DtdProcessing.Ignore,
                        XmlResolver = null
                    };

                    using (XmlReader reader = XmlReader.Create(path, settings))
                    {
                        reader.Read();

                        // ReadToFollowing compares the qualified name, so the element must carry
                        // the prefix doc exactly; everything before it is skipped.
                        if (reader.ReadToFollowing("doc:DrugRegistrationDocDossierContentDetails"))
                        {
                            DATA_backbone backbone = new DATA_backbone();
                            backbone.regionName = "EAEU";
                            backbone.path_index = path;
                            backbone.path_region = path;
                            backbone.EAEUXmlName = Path.GetFileNameWithoutExtension(path);
                            // Marks the stretch from an EDocCode element, itself included, up to
                            // the next RegistrationDossierDocDetails; elements in that stretch are
                            // stored as metadata.
                            bool currentNodeIsChange = false;
                            bool pending = false;
                            // Once GetElementContent has read an element's text, the reader
                            // already sits on the following node. pending therefore skips the next
                            // Read; without it that sibling would be lost.
                            while (pending || reader.Read())
                            {
                                pending = false;
                                if (reader.IsStartElement())
                                {
                                    string key = reader.LocalName;
                                    if (key == "EDocCode")
                                    {
                                        currentNodeIsChange = true;
                                    }

                                    //只读一个段落
                                    if (key == "RegistrationDossierDocDetails")
                                    {
                                        currentNodeIsChange = false;
                                        // Returns with the reader on the block's end tag, and the
                                        // next pass reads on from there. The empty cachePath puts
                                        // cache files in the process's current directory.
                                        ReadRegistrationDossierDetails(reader, backbone, "");
                                    }

                                    if (currentNodeIsChange)
                                    {
                                        // An empty element is not advanced by GetElementContent,
                                        // so pending stays false and Read moves on.
                                        pending = !reader.IsEmptyElement;
                                        string value = GetElementContent(reader);
                                        // ApplicationId goes to applicationNumber. Every other
                                        // captured element, including EDocCode and those with
                                        // empty content, goes through SetMetadata.
                                        if (key == "ApplicationId")
                                        {
                                            backbone.applicationNumber = value;
                                        }
                                        else
                                        {
                                            backbone.SetMetadata(key, value);
                                        }

                                    }
                                }
                            }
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
        /// With openSignleSequence, the folder itself is searched for submissionunit.xml (name
        /// compared ignoring case) and the first match is added. Otherwise each direct subfolder is
        /// searched the same way.
        /// </summary>
        public static void ReadSubmissionUnit(string path, List<string> unitList, bool openSignleSequence)
        {

            try
            {
                DirectoryInfo root = new DirectoryInfo(path);
                if (openSignleSequence)
                {
                    FileInfo[] files = root.GetFiles();
                    if (files.Length != 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (CommonApi.EqualIgnoreCase(files[i].Name, ECTDSettings.submissionUnitFlag))
                            {
                                unitList.Add(files[i].FullName);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    DirectoryInfo[] dirs = root.GetDirectories();
                    // Subfolders are visited last to first and each hit is inserted at index 0.
                    // The results thus follow GetDirectories order and come before anything
                    // already in unitList. E.g. with 0000 and 0001, 0001 is added first, then 0000
                    // is prepended, giving 0000, 0001.
                    for (int m = dirs.Length - 1; m >= 0; m--)
                    {
                        FileInfo[] files = dirs[m].GetFiles();
                        if (files.Length != 0)
                        {
                            for (int i = 0; i < files.Length; i++)
                            {
                                if (CommonApi.EqualIgnoreCase(files[i].Name, ECTDSettings.submissionUnitFlag))
                                {
                                    unitList.Insert(0, files[i].FullName);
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
        /// Returns the text of a non-empty element and leaves the reader on the node after its end
        /// tag. For a null reader or an empty element it returns "" without moving, and a read
        /// error also yields "".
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
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Starts on a RegistrationDossierDocDetails start tag and gathers its descendants into one
        /// context of use and one document, stopping on the block's end tag. An empty block element
        /// never enters the loop and records nothing.
        /// </summary>
        private static void ReadRegistrationDossierDetails(XmlReader reader, DATA_backbone backbone, string cachePath)
        {
            try
            {
                DATA_contextOfUse info_cou = new DATA_contextOfUse();
                DATA_document info_document = new DATA_document();

                int headDepth = reader.Depth;
                reader.Read();
                StringBuilder sb = new StringBuilder();
                // After the first Read the reader is either on the first child, which is deeper
                // and must be handled without another Read, or already past the block.
                bool pending = reader.Depth > headDepth;
                while (pending || reader.Depth > headDepth)
                {
                    if (pending || reader.Read())
                    {
                        pending = false;
                        string key = reader.LocalName;
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // The binary text is buffered rather than stored, and only the last
                            // such element in the block is kept; ReadElementContentAsString has
                            // moved past the end tag, hence pending.
                            if (key == "DocCopyBinaryText")
                            {
                                sb.Clear();
                                sb.Append(reader.ReadElementContentAsString());
                                pending = true;
                            }
                            else
                            {
                                pending = !reader.IsEmptyElement;
                                string value = GetElementContent(reader);
                                // Elements with empty content are ignored entirely: they set no
                                // field and are not added to dic_EAEU_INFO.
                                if (!string.IsNullOrEmpty(value))
                                {
                                    switch (key)
                                    {
                                        case "DocId":
                                            info_cou.id = value;
                                            info_cou.documentReference = value;

                                            info_document.id = value;
                                            break;
                                        case "DocName":
                                            info_document.title = value;
                                            break;
                                        // The section code is mapped through the region rule table
                                        // when that table has an entry; otherwise the raw value is
                                        // kept.
                                        case "DrugRegistrationDocCode":
                                            if (ForwardCompatibleApi.RULE_region.dic_sectionCode.ContainsKey(value))
                                            {
                                                info_cou.code = ForwardCompatibleApi.RULE_region.dic_sectionCode[value];
                                            }
                                            else
                                            {
                                                info_cou.code = value;
                                            }
                                            break;
                                        case "DrugAttributeEnumText":
                                            info_document.reference = value;
                                            break;
                                        case "OperationAtribute":
                                            info_cou.operation = value;
                                            break;
                                        case "SubmissionSequence":
                                            backbone.sequenceNumber = value;
                                            break;
                                    }


                                    // Every non-empty element is also kept by local name; on a
                                    // repeated name the first value wins.
                                    if (!info_cou.dic_EAEU_INFO.ContainsKey(key))
                                    {
                                        info_cou.dic_EAEU_INFO.Add(key, value);
                                    }

                                }
                            }
                        }

                        // At the block's end tag, the gathered context of use and document are
                        // registered unless one with the same id already exists, in which case the
                        // new one is dropped.
                        if (key == "RegistrationDossierDocDetails" && reader.NodeType == XmlNodeType.EndElement)
                        {
                            if (!backbone.dic_cou.ContainsKey(info_cou.id))
                            {
                                info_cou.statusCode = "active";
                                backbone.dic_cou.Add(info_cou.id, info_cou);
                            }

                            if (!backbone.dic_document.ContainsKey(info_document.id))
                            {
                                backbone.dic_document.Add(info_document.id, info_document);
                                // Only a document with embedded content gets a cache file. Its
                                // reference is replaced by its title, which GetEaeuCachePath later
                                // uses as the decoded file name.
                                if (sb.Length > 0)
                                {
                                    info_document.reference = info_document.title;

                                    string eaeuFileName = info_document.id + ".eaeu";

                                    // E.g. id D1 with an empty cachePath and working directory
                                    // C:\work gives C:\work\D1.eaeu.
                                    string EAEUCachePath = Path.GetFullPath(Path.Combine(cachePath, eaeuFileName));
                                    // If the id would place the file outside the cache folder, the
                                    // loop ends here and the document stays registered without a
                                    // cache path.
                                    if (!IsWithinFolder(cachePath, EAEUCachePath))
                                    {
                                        break;
                                    }
                                    info_document.EAEUCachePath = EAEUCachePath;

                                    // An existing cache file is left as is, so content for an id
                                    // is written only the first time it is met.
                                    if (!File.Exists(EAEUCachePath))
                                    {
                                        File.WriteAllText(EAEUCachePath, sb.ToString());
                                    }
                                }
                            }
                            // Leaves the reader on the end tag for the caller.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatible_EAEU ReadRegistrationDossierDetails error", ex.ToString());
            }
        }

        /// <summary>
        /// Decodes the Base64 text of the cache file into a file named title in the same folder and
        /// returns that path. An existing target is returned without decoding again. A title
        /// resolving outside the folder returns "", and an empty cache file returns the path with
        /// nothing written.
        /// </summary>
        public static string GetEaeuCachePath(string EAEUCachePath, string title)
        {
            string path = Path.GetDirectoryName(EAEUCachePath);
            string fileName = Path.Combine(path, title);
            if (!IsWithinFolder(path, Path.GetFullPath(fileName)))
            {
                return "";
            }
            if (!File.Exists(fileName))
            {
                string chunkBase64 = File.ReadAllText(EAEUCachePath);
                if (!string.IsNullOrEmpty(chunkBase64))
                {
                    // Text that is not valid Base64 makes FromBase64String throw FormatException,
                    // which nothing here catches, so it reaches the caller.
                    byte[] mergedData = Convert.FromBase64String(chunkBase64);
                    File.WriteAllBytes(fileName, mergedData);
                }
            }
            return fileName;
        }

        private static bool IsWithinFolder(string folder, string fullPath)
        {
            // An empty folder stands for the current directory; fullPath must already be absolute,
            // as it is compared as given.
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling such as C:\cache2\x from matching C:\cache.
            // The folder path itself, lacking the separator, does not count as inside.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // Prefix test ignoring case.
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
