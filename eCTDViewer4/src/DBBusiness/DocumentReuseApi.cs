/*
 * Keeps a per-application cache of documents that the open submission references but that live in
 * other sequence folders, and restores or searches for them. ReadDocumentReuse loads the two JSON
 * caches and SaveDocumentReuse writes them back. CheckDocumentReuse first fills referenced IDs
 * from the cache entries for the current application key, then rescans only the folders recorded
 * for that key. StartAnalyzeDocumentReuse runs a full scan of a chosen folder in the background.
 * AnalyzeDocumentReusePath walks folders recursively and removes each found ID from the shared
 * list_notReuseDOC. It records each found document in all_documentReuse, ECTDInfo.all_document and
 * all_findDcoumnet, and records the folder in dic_appReuse.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// All state is static, so every caller shares one cache, one pending-ID list and one stop
    /// flag. When started as StartType.Riviewer, isSaveDocumentReuse is false and all reading,
    /// saving and cache restoring is skipped.
    /// </summary>
    class DocumentReuseApi
    {
        //当前版本
        public static bool isSaveDocumentReuse = Program.startType != StartType.Riviewer;
        /// <summary>
        /// Both JSON caches live in this folder; SaveDocumentReuse creates it if it is missing.
        /// </summary>
        private static string cacheFolderPath = ECTDSettings.appDataPath + @"\DocumentReuse";
        /// <summary>
        /// The two old-layout paths are only used by ReadDocumentReuse, which deletes them if they
        /// are present.
        /// </summary>
        private static string appResusePath_old = cacheFolderPath + @"\appSource.json";
        private static string appFolderPath_old = ECTDSettings.appDataPath + @"\DocumentReuse\Application";
        /// <summary>
        /// Disk form of dic_appReuse.
        /// </summary>
        private static string reusedAppPath = cacheFolderPath + @"\reusedApplication.json";

        /// <summary>
        /// Disk form of all_documentReuse.
        /// </summary>
        private static string documentReusePath = cacheFolderPath + @"\documentReuse.json";
        /// <summary>
        /// Keyed by GetCurrentAppPath(). Each list holds folders in which a scan found at least one
        /// referenced document, each added once, so CheckDocumentReuse can rescan just those
        /// folders.
        /// </summary>
        public static Dictionary<string, List<string>> dic_appReuse = new Dictionary<string, List<string>>();
        /// <summary>
        /// Keyed by the application path and then by document ID. Each INFO_document records the
        /// sequence number and the folder of the submission unit in which it was found.
        /// </summary>
        public static Dictionary<string, Dictionary<string, INFO_document>> all_documentReuse = new Dictionary<string, Dictionary<string, INFO_document>>();

        
        /// <summary>
        /// Documents found by scans in this session, keyed by document ID across all applications.
        /// It is not saved to disk; NewSetReuseDocument reads from it.
        /// </summary>
        public static Dictionary<string, INFO_document> all_findDcoumnet = new Dictionary<string, INFO_document>();
        //存储未复用的文档的路径
        public static List<string> list_notReuseDOC = new List<string>();
        /// <summary>
        /// Shared progress tracker: the scan adds sub-folder counts to it, and
        /// StartAnalyzeDocumentReuse sets proValue to 100 when the scan ends.
        /// </summary>
        public static FolderProcessApi folderProcess = new FolderProcessApi();
        /// <summary>
        /// Checked on entry to every AnalyzeDocumentReusePath call, so setting it stops further
        /// descent while the current call finishes its own loop. StartAnalyzeDocumentReuse resets
        /// it.
        /// </summary>
        public static bool stopFind = false;


        /// <summary>
        /// A missing file leaves the matching dictionary unchanged. Any exception is logged, and
        /// whatever was loaded before it stays in memory.
        /// </summary>
        public static void ReadDocumentReuse()
        {
            try
            {
                if (isSaveDocumentReuse)
                {
                    //存储所有文档路径
                    if (File.Exists(documentReusePath))
                    {
                        // The result is cast to the nested dictionary type, so a file of another
                        // shape throws here and the error is logged.
                        all_documentReuse = (Dictionary<string, Dictionary<string, INFO_document>>)JsonSerialize.ReadJsonFile(documentReusePath, all_documentReuse);
                    }
                    //存储所有文档路径对应的application路径
                    if (File.Exists(reusedAppPath))
                    {
                        dic_appReuse = (Dictionary<string, List<string>>)JsonSerialize.ReadJsonFile(reusedAppPath, dic_appReuse);
                    }


                    // Old-layout files are deleted only after the current files have been read.
                    if (File.Exists(appResusePath_old))
                    {
                        File.Delete(appResusePath_old);
                    }
                    if (Directory.Exists(appFolderPath_old))
                    {
                        Directory.Delete(appFolderPath_old, true);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadDocumentReuse error", ex.ToString());
            }
        }

        /// <summary>
        /// Both dictionaries are written in full. Entries removed by RefreshPathReused leave the
        /// disk only on the next save.
        /// </summary>
        public static void SaveDocumentReuse()
        {
            try
            {
                if (isSaveDocumentReuse)
                {
                    if (!Directory.Exists(cacheFolderPath))
                    {
                        Directory.CreateDirectory(cacheFolderPath);
                    }

                    // all_documentReuse is written first; if that write throws, the dic_appReuse
                    // write is skipped.
                    JsonSerialize.Write_Json(all_documentReuse, documentReusePath);
                    //说明：需要将所有Application的索引重新进行保存：
                    JsonSerialize.Write_Json(dic_appReuse, reusedAppPath);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveGroupXml error", e.ToString());
            }
        }

        /// <summary>
        /// 检测当前路径在其他应用中是否被复用，若复用则检查复用信息是否改变
        /// </summary>
        public static bool CheckPathReusedChange(string path, string cou_id)
        {
            // Returns true only when no file exists at path and the document behind cou_id is
            // cached for the current application, meaning its link came from another sequence.
            string currentApp = GetCurrentAppPath();
            if (!File.Exists(path) && all_documentReuse.ContainsKey(currentApp))
            {
                // cou_id is mapped to a document ID through the tree view before the cache is
                // checked.
                string document_id = TreeViewApi.GetDocumentIdByCouId(cou_id);

                if (all_documentReuse[currentApp].ContainsKey(document_id))
                {
                    return true;
                }
            }
            return false;
        }

        //清除当前bookmark关联的路径缓存
        public static void RefreshPathReused(string path)
        {
            // Clears everything cached for the current application, so the next CheckDocumentReuse
            // or scan must find those documents again.
            string currentApp = GetCurrentAppPath();

            //从reuse_dic缓存中清除当前应用的文档复用记录：
            if (all_documentReuse.ContainsKey(currentApp))
            {
                // Documents restored from the cache are also taken out of ECTDInfo.all_document,
                // so they stop resolving until they are found again.
                foreach (var v1 in all_documentReuse[currentApp])
                {
                    if (ECTDInfo.all_document.ContainsKey(v1.Key))
                    {
                        ECTDInfo.all_document.Remove(v1.Key);
                    }
                }
                all_documentReuse.Remove(currentApp);
            }

            //从所有路径缓存中清除文件路径对复用路径的保存记录：
            if (dic_appReuse.ContainsKey(currentApp))
            {
                // Without this folder list, CheckDocumentReuse has nothing to rescan for this
                // application.
                dic_appReuse.Remove(currentApp);
            }
        }

        /// <summary>
        /// Builds the cache key. With a single sequence open, the parent directory is used:
        /// X\App\0002 gives X\App. Otherwise the setting is used unchanged.
        /// </summary>
        public static string GetCurrentAppPath()
        {
            if (OpenApplicationApi.openSingleSequence)
            {
                return Path.GetDirectoryName(ECTDSettings.currentAppPath);
            }
            else
                return ECTDSettings.currentAppPath;
        }

        /// <summary>
        /// Resolves IDs in place: every ID it can resolve is removed from list_reused, so the
        /// caller's list ends up holding only unresolved IDs.
        /// </summary>
        public static void CheckDocumentReuse(List<string> list_reused)
        {
            try
            {
                if (list_reused.Count > 0)
                {
                    // In reviewer mode the lookup is handed to RiViewerApi and the cache is not
                    // used.
                    if (Program.IsRiviewer())
                    {
                        RiViewerApi.GetCrossDocument(list_reused);
                    }
                    else
                    {
                        #region 引入外部文档复用缓存
                        if (isSaveDocumentReuse)
                        {
                            string path = GetCurrentAppPath();
                            // First step: restore from the cache without touching the disk.
                            if (all_documentReuse.ContainsKey(path))
                            {
                                //倒叙删除
                                for (int i = list_reused.Count - 1; i >= 0; i--)
                                {
                                    // The loop walks backwards, so RemoveAt(i) never shifts
                                    // entries it has not yet visited. An ID already in
                                    // ECTDInfo.all_document is still removed from the list,
                                    // because it is resolved either way.
                                    string document_id = list_reused[i];
                                    if (all_documentReuse[path].ContainsKey(document_id))
                                    {
                                        if (!ECTDInfo.all_document.ContainsKey(document_id))
                                        {
                                            ECTDInfo.all_document.Add(document_id, all_documentReuse[path][document_id]);
                                        }
                                        list_reused.RemoveAt(i);
                                    }
                                }
                            }

                            // Second step, only for IDs the cache could not supply: rescan the
                            // folders that held reused documents before.
                            if (list_reused.Count > 0)
                            {
                                if (dic_appReuse.ContainsKey(path))
                                {
                                    //已经确定的文档：
                                    int saveNum = list_reused.Count;
                                    // This makes list_notReuseDOC the same list object as
                                    // list_reused, so each RemoveAt during the scan also shrinks
                                    // list_reused. Example: 5 IDs are unresolved and 2 are found,
                                    // so Count becomes 3, differs from saveNum, and the cache is
                                    // saved.
                                    list_notReuseDOC = list_reused;
                                    stopFind = false;
                                    foreach (string xmlPath in dic_appReuse[path])
                                    {
                                        // Each stored folder is scanned again from depth 0. A scan
                                        // returns at once when no IDs remain.
                                        AnalyzeDocumentReusePath(xmlPath, 0);
                                    }

                                    if (saveNum != list_reused.Count)
                                    {
                                        SaveDocumentReuse();
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CheckDocumentReuse error", ex.ToString());
            }
        }

        /// <summary>
        /// 发现存在其他的application复用当前文档信息
        /// </summary>
        /// <param name="path">存放其他application的文件夹</param>
        public static async Task StartAnalyzeDocumentReuse(string path)
        {
            // Finds the referenced IDs not yet in ECTDInfo.all_document and scans the folder for
            // them on a worker thread. After the await it runs the cross analysis, saves the cache
            // and refreshes the tree if anything was found.
            try
            {
                //获取缓存库中未存在的documnetId
                list_notReuseDOC = (from p in ECTDInfo.list_referenceDocumentID
                                    where !(from p1 in ECTDInfo.all_document.Keys select p1).Contains(p)
                                    select p).Distinct().ToList();

                // Distinct stops an ID referenced twice from being counted twice in saveNum. With
                // nothing unresolved, the scan, save and progress update are all skipped.
                if (list_notReuseDOC != null && list_notReuseDOC.Count > 0)
                {
                    // Reset so that an earlier stop does not end this scan at once.
                    stopFind = false;
                    int saveNum = list_notReuseDOC.Count;
                    // The recursive scan writes the shared static collections off the UI thread;
                    // they are read again only after the await.
                    await Task.Run(() => AnalyzeDocumentReusePath(path, 0));

                    // Runs whether or not anything was found, and so does the save below.
                    AnalyzeXML.AnalyzeCross();

                    SaveDocumentReuse();

                    // A shorter pending list means at least one document was found, so the tree is
                    // redrawn with the new links.
                    if (saveNum != list_notReuseDOC.Count)
                    {
                        DBForms.Main.RefreshTreeViewContent(true);
                    }
                    // Progress is marked complete even when stopFind ended the scan early.
                    folderProcess.proValue = 100;
                    //解析完成
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "StartAnalyzeDocumentReuse error", ex.ToString());
            }
        }

        /// <summary>
        /// Depth-first search. A numbered sub-folder containing a file whose name contains
        /// submissionunit.xml counts as a sequence and its XML is parsed; every other sub-folder is
        /// searched recursively.
        /// </summary>
        public static void AnalyzeDocumentReusePath(string path, int currentDepth)
        {
            try
            {
                string currentPath = GetCurrentAppPath();
                if (stopFind)
                    return;

                // The open application's own folder is skipped, so its own sequences never count
                // as reuse sources. Missing folders are skipped too, and so are calls made after
                // every ID has been found.
                if (!Directory.Exists(path) || list_notReuseDOC.Count == 0 || path == currentPath)
                    return;

                DirectoryInfo TheFolder = new DirectoryInfo(path);
                List<string> list_subXML = new List<string>();

                DirectoryInfo[] subDic = TheFolder.GetDirectories();
                if (subDic.Length > 0)
                {
                    //先遍历没有subUnit的子文件以及解析上一级目录的文件
                    //先将指定目录下不含单序列的文件夹进行递归处理：
                    foreach (DirectoryInfo NextFolder in subDic)
                    {
                        // Example: under App, folder 0001 holding 0001\submissionunit.xml is
                        // queued and not descended into, while folder docs, or a numbered folder
                        // without that file, is recursed into.
                        bool b_next = true;
                        //同时需要搜索里面有没有存在subUnitxml的子目录
                        //开始遍历当前文件
                        if (CommonApi.IsOnlyNumber(NextFolder.Name))
                        {
                            FileInfo[] fileInfo = NextFolder.GetFiles();
                            if (fileInfo.Length > 0)
                            {
                                for (int j = 0; j < fileInfo.Length; j++)
                                {
                                    // Only the first matching file in each sequence folder is
                                    // taken.
                                    if (CommonApi.ContainsString(fileInfo[j].Name, "submissionunit.xml"))
                                    {
                                        list_subXML.Add(fileInfo[j].FullName);
                                        b_next = false;
                                        break;
                                    }
                                }
                            }
                        }

                        if (b_next)
                        {
                            AnalyzeDocumentReusePath(NextFolder.FullName, currentDepth + 1);
                        }
                    }

                    // Sequence files are parsed only after every sub-folder has been recursed, so
                    // IDs found deeper are already off the list when these files are read.
                    if (list_subXML.Count > 0)
                    {
                        int saveNum = list_notReuseDOC.Count;
                        foreach (string xmlPath in list_subXML)
                        {
                            try
                            {
                                XmlDocument doc = CommonApi.GetXmlDocument(xmlPath);
                                if (doc == null) continue;

                                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                                // Binds the HL7 v3 namespace to the prefix ns for the XPath
                                // expressions below.
                                nsmgr.AddNamespace("ns", "urn:hl7-org:v3");

                                //判断当前modificationType为replace or delete ,则不保存
                                bool containModifyTypes = doc.SelectSingleNode(XmlXPathApi.relativePath, nsmgr) == null;

                                // A sequence in which XmlXPathApi.relativePath matches a node is
                                // skipped entirely; its documents are used only when the path
                                // matches nothing.
                                if (containModifyTypes)
                                {
                                    //默认支持单序列复用：
                                    //需要找到所有当前application引用的documentId

                                    List<string> list_reuseId = XmlXPathApi.GetAttributeList(doc, nsmgr, XmlXPathApi.REUSE_DOC_ID);
                                    // Holds the reuse IDs listed in this sequence; only IDs that
                                    // the application still needs are taken from it.
                                    if (list_reuseId.Count > 0)
                                    {
                                        // The sequence number is the name of the folder holding
                                        // the XML: X\App\0004\submissionunit.xml gives 0004.
                                        string sequenceNumber = Path.GetFileName(Path.GetDirectoryName(xmlPath));
                                        // The loop runs backwards so that RemoveAt(j) keeps the
                                        // indexes it has not yet visited valid.
                                        for (int j = list_notReuseDOC.Count - 1; j >= 0; j--)
                                        {
                                            string documentId = list_notReuseDOC[j];
                                            if (list_reuseId.Contains(documentId))
                                            {
                                                // Results are filed under the open application's
                                                // key, not under the scanned folder.
                                                if (!all_documentReuse.ContainsKey(currentPath))
                                                {
                                                    all_documentReuse.Add(currentPath, new Dictionary<string, INFO_document>());
                                                }

                                                if (!all_documentReuse[currentPath].ContainsKey(documentId))
                                                {
                                                    // The document element is looked up by its id root.
                                                    // If it is absent, the ID is still removed from the
                                                    // list below, so this scan does not search for it
                                                    // again.
                                                    XmlNode node_document = doc.SelectSingleNode("//ns:component/ns:document[ns:id/@root='" + documentId + "']", nsmgr);
                                                    if (node_document != null)
                                                    {
                                                        INFO_document document = new INFO_document();
                                                        document.document_id = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:id/@root");
                                                        // A node with an empty id root is not cached, but
                                                        // its ID still leaves the pending list.
                                                        if (!string.IsNullOrEmpty(document.document_id))
                                                        {
                                                            document.sequenceNumber = sequenceNumber;
                                                            document.document_title = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:title/@value");
                                                            document.integrityCheckAlgorithm = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/@integrityCheckAlgorithm");
                                                            document.mediaType = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/@mediaType");
                                                            document.charset = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/@charset");
                                                            document.language = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/@language");
                                                            document.reference = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/ns:reference/@value");
                                                            document.thumbnail = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/ns:thumbnail/@value");
                                                            document.description = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/ns:description/@value");
                                                            document.docType = CommonApi.GetExtensionToLower(document.reference);
                                                            // path is the sequence folder, not the XML file.
                                                            document.path = Path.GetDirectoryName(xmlPath);
                                                            document.integrityCheck = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:text/ns:integrityCheck");

                                                            XmlNode confidentialityCode = node_document.SelectSingleNode("ns:confidentialityCode", nsmgr);
                                                            if (confidentialityCode != null)
                                                            {
                                                                INFO_general genral = new INFO_general();
                                                                genral.code = XmlXPathApi.GetAttribute(confidentialityCode, nsmgr, "@code");
                                                                genral.codeSystem = XmlXPathApi.GetAttribute(confidentialityCode, nsmgr, "@codeSystem");
                                                                genral.value = XmlXPathApi.GetAttribute(confidentialityCode, nsmgr, "@value");
                                                                document.commercialConfidential = genral;

                                                            }
                                                            document.EAEUCachePath = XmlXPathApi.GetAttribute(node_document, nsmgr, "ns:EAEUCachePath");

                                                            // Checked again with the ID read back from the node.
                                                            if (!all_documentReuse[currentPath].ContainsKey(document.document_id))
                                                            {
                                                                all_documentReuse[currentPath].Add(document.document_id, document);
                                                                // Also makes the document available this session
                                                                // through ECTDInfo.all_document and
                                                                // all_findDcoumnet.
                                                                AddFindDocument(document);
                                                            }
                                                        }
                                                    }
                                                }

                                                // Removed whenever the sequence lists the ID, even
                                                // when nothing was cached.
                                                list_notReuseDOC.RemoveAt(j);
                                            }
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                DBLog.WriteLog(DBLog.LogLevel.ERROR, "discover  single submissionUnit xml error ,[" + xmlPath + "]", ex.ToString());
                            }
                        }

                        // Only a folder whose sequences supplied at least one document is
                        // recorded, and only once. path here is the parent of the sequences, and
                        // CheckDocumentReuse rescans exactly these folders.
                        if (saveNum != list_notReuseDOC.Count)
                        {
                            //存储当前path模块
                            if (!dic_appReuse.ContainsKey(currentPath))
                            {
                                dic_appReuse.Add(currentPath, new List<string>());
                            }
                            if (!dic_appReuse[currentPath].Contains(path))
                            {
                                dic_appReuse[currentPath].Add(path);
                            }
                        }
                    }
                    // Progress is counted in sub-folders; CanTraversalNext decides from the depth
                    // whether this level adds to the count.
                    if (folderProcess.CanTraversalNext(currentDepth))
                    {
                        folderProcess.AddTraversalNum(subDic.Length);
                    }

                }
            }

            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeDocumentReusePath [" + path + "]error", ex.ToString());
            }
        }

        /// <summary>
        /// 根据所有的application path 对文档复用的path进行重定向
        /// </summary>
        /// <param name="nodeTag"></param>
        public static void NewSetReuseDocument(INFO_NodeTag nodeTag)
        {
            // Points the node at a document found by a scan for its documentReference_id, and
            // leaves nodes without a match unchanged. Only finds from this session are used, not
            // entries restored from the JSON cache.
            if (isSaveDocumentReuse && all_findDcoumnet.Count > 0)
            {
                if (all_findDcoumnet.ContainsKey(nodeTag.contextOfUse.documentReference_id))
                {
                    nodeTag.document = all_findDcoumnet[nodeTag.contextOfUse.documentReference_id];
                }
            }
        }

        /// <summary>
        /// Adds the document to both dictionaries without overwriting, so an ID that is already
        /// present keeps its first entry.
        /// </summary>
        public static void AddFindDocument(INFO_document document)
        {
            if (!ECTDInfo.all_document.ContainsKey(document.document_id))
            {
                ECTDInfo.all_document.Add(document.document_id, document);
            }

            if (!all_findDcoumnet.ContainsKey(document.document_id))
            {
                all_findDcoumnet.Add(document.document_id, document);
            }
        }
    }
}
