/*
 * Recognises a folder of PDF-only submission content and draws it as a single tree.
 * CheckNeeSFolder decides whether a path is an application folder of four-digit sequence folders
 * or one sequence folder. It relies on CheckSeqFolder and FindPathFile to require the
 * table-of-contents PDFs, and on CheckNeeSRegion to pick the region from folder names under m1.
 * The results live in the static fields isNeeS and NeeSRegion, which callers read afterwards.
 * InitStatus must run before Draw_Nees, because AddNeeSFolderNode merges folders by name through
 * dic_treeview_NeeS and GetNeeSDocNode adds every table-of-contents document it meets to dic_ctd.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.IO;

namespace eCTDViewer4.DBBusiness
{
    class NeeSApi
    {
        /// <summary>
        /// Region code set by GetNeeSRegion; it stays empty until a recognised folder name under m1
        /// is met, and is copied into appInfo.region at the end of CheckNeeSFolder.
        /// </summary>
        public static string NeeSRegion;
        /// <summary>
        /// Result of the last CheckNeeSFolder call; OpenApplicationApi reads it to choose the NeeS
        /// view and to decide whether to record history.
        /// </summary>
        public static bool isNeeS = false;
        /// <summary>
        /// Table-of-contents PDF that must sit in every sequence folder; AddNeeSFolderNode also
        /// attaches any file of this name to the root node.
        /// </summary>
        private const string ctdFlag = "ctd-toc.pdf";
        /// <summary>
        /// Suffix appended to a module folder name, so folder m3 must hold m3-toc.pdf.
        /// </summary>
        private const string tocFlag = "-toc.pdf";
        /// <summary>
        /// Keys of dic_ctd. AddCtdDoc picks the ctd key by matching ctdFlag, and each m key by
        /// matching that key plus tocFlag.
        /// </summary>
        private const string CTD_TOC_FLAG = "ctd";
        private const string M1_TOC_FLAG = "m1";
        private const string M2_TOC_FLAG = "m2";
        private const string M3_TOC_FLAG = "m3";
        private const string M4_TOC_FLAG = "m4";
        private const string M5_TOC_FLAG = "m5";
        /// <summary>
        /// Table-of-contents documents grouped by key, filled as a side effect of GetNeeSDocNode;
        /// when several sequences are drawn, each adds its own entry under the same key.
        /// </summary>
        public static Dictionary<string, List<INFO_NodeTag>> dic_ctd = new Dictionary<string, List<INFO_NodeTag>>();
        //<nodename,TreeNote>
        private static Dictionary<string, TreeNode> dic_treeview_NeeS = new Dictionary<string, TreeNode>();
        /// <summary>
        ///  check application folder is NeeS
        /// </summary>
        public static void CheckNeeSFolder(string path, AppInfo appInfo, bool canSetPath)
        {
            try
            {
                // State is reset first, so a failed or thrown check leaves isNeeS false and
                // carries no region over from a previous folder.
                isNeeS = false;
                NeeSRegion = string.Empty;
                // Stays true only when no child folder has a four-digit name; path itself is then
                // treated as one sequence folder.
                bool isRegion = true;
                if (Directory.Exists(path))
                {
                    DirectoryInfo dir_Unit = new DirectoryInfo(path);
                    // These appInfo fields are filled before any check, so they are set even when
                    // the folder turns out not to be NeeS.
                    appInfo.ID = dir_Unit.Name;
                    appInfo.appPath = path;
                    appInfo.type = "NeeS";

                    DirectoryInfo[] dirs = dir_Unit.GetDirectories();
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        // Every four-digit child must pass CheckSeqFolder; the first failure
                        // returns with isNeeS false and appInfo.region unset. Children with other
                        // names are ignored.
                        if (CommonApi.IsFourNumber(dirs[i].Name))
                        {
                            isRegion = false;
                            if (!CheckSeqFolder(dirs[i].FullName))
                            {
                                return;
                            }
                        }
                    }
                    if (isRegion)
                    {
                        // A single sequence folder is checked only when canSetPath is true;
                        // otherwise isNeeS stays false. The application path becomes the parent
                        // folder, so document references keep the sequence folder name. For
                        // example, C:\subs\X\0003 gives currentAppPath C:\subs\X.
                        if (canSetPath)
                        {
                            ECTDSettings.currentAppPath = Path.GetDirectoryName(path);
                            isNeeS = CheckSeqFolder(path);
                        }
                    }
                    else
                    {
                        if (canSetPath)
                        {
                            ECTDSettings.currentAppPath = path;
                        }
                        // Reached only after every four-digit child has passed, so no further
                        // check is needed here.
                        isNeeS = true;
                    }

                    appInfo.region = NeeSRegion;
                }

            }
            catch
            {
                isNeeS = false;
            }
        }
        /// <summary>
        /// check sequence number folder
        /// </summary>
        private static bool CheckSeqFolder(string path)
        {
            // Fails unless the folder holds ctd-toc.pdf and each direct subfolder holds a PDF
            // named after that subfolder plus -toc.pdf. For example, subfolders m1 and m2 need
            // m1-toc.pdf and m2-toc.pdf. Deeper folders are not checked.
            bool isPass = false;
            try
            {
                if (FindPathFile(path, ctdFlag))
                {
                    DirectoryInfo dir_Unit = new DirectoryInfo(path);
                    DirectoryInfo[] dirs = dir_Unit.GetDirectories();
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        string flag = dirs[i].Name + tocFlag;
                        if (!FindPathFile(dirs[i].FullName, flag))
                        {
                            // One subfolder without its table of contents fails the whole
                            // sequence, even if earlier subfolders have already set the region.
                            return false;
                        }
                        // Region detection runs here as a side effect, one subfolder at a time.
                        CheckNeeSRegion(dirs[i].Name, dirs[i].FullName);
                    }
                    isPass = true;
                }
            }
            catch
            {
                isPass = false;
            }
            return isPass;
        }
        /// <summary>
        /// Looks only at files directly in path and compares names with CommonApi.EqualIgnoreCase;
        /// a missing or unreadable folder gives false through the empty catch.
        /// </summary>
        public static bool FindPathFile(string path, string fileName)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles();
                if (files.Length != 0)
                {
                    for (int j = 0; j < files.Length; j++)
                    {
                        if (CommonApi.EqualIgnoreCase(files[j].Name, fileName))
                        {
                            return true;
                        }
                    }
                }
            }
            catch { }
            return false;
        }
        public static void CheckNeeSRegion(string folderName, string folderPath)
        {
            // Only the m1 subfolder is searched. Its child folder names are upper-cased and tried
            // in turn. The first match sets NeeSRegion, and once it is set, later calls leave it
            // unchanged.
            if (CommonApi.EqualIgnoreCase(folderName, M1_TOC_FLAG))
            {
                string[] dirs = Directory.GetDirectories(folderPath);

                foreach (string dir in dirs)
                {
                    string name = Path.GetFileName(dir);
                    if (string.IsNullOrEmpty(NeeSRegion))
                    {
                        if (GetNeeSRegion(name.ToUpperInvariant()))
                        {
                            break;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Expects an upper-cased name. A listed code is stored as it is and returns true; GC is
        /// stored as GCC and WHOPQT as WHO. Any other name leaves NeeSRegion untouched and returns
        /// false.
        /// </summary>
        public static bool GetNeeSRegion(string name)
        {
            switch (name)
            {
                case "AU":
                case "CA":
                case "CN":
                case "EAEU":
                case "EU":
                case "GCC":
                case "JO":
                case "JP":
                case "KR":
                case "TH":
                case "TW":
                case "US":
                case "ZA":
                case "CH":
                case "UA":
                case "SG":
                case "WHO":
                case "TN":
                case "BA":
                    NeeSRegion = name;
                    return true;
                default:
                    if (name == "GC")
                    {
                        NeeSRegion = "GCC";
                        return true;
                    }
                    else if (name == "WHOPQT")
                    {
                        NeeSRegion = "WHO";
                        return true;
                    }
                    else
                        return false;
            }
        }
        /// <summary>
        /// Must run before a new submission is drawn. Otherwise folders from the previous
        /// submission would be found in dic_treeview_NeeS, and dic_ctd would keep its old
        /// documents.
        /// </summary>
        public static void InitStatus()
        {
            isNeeS = false;
            dic_ctd.Clear();
            dic_treeview_NeeS.Clear();
        }
        public static void Draw_Nees(string path, LidorSystems.IntegralUI.Lists.TreeView treeView)
        {
            try
            {
                // The tree is cleared, and updates are suspended while the whole tree is built.
                treeView.Nodes.Clear();
                treeView.SuspendUpdate();
                string unitName = new DirectoryInfo(path).Name;
                TreeNode tn_NeeSUnit = TreeViewApi.GetNewNode();
                INFO_NodeTag nodeTag = new INFO_NodeTag();
                nodeTag.nodeType = NodeType.NeeSRegion;
                // The root node shows the cumulative label followed by the folder name in angle
                // brackets; for example, folder 0003 gives the label plus <0003>.
                nodeTag.name = ECTDLanguages.GetShowInfo("ectd.cumulative.view") + AddTextBrackets(unitName);
                // The root is keyed by the tree view's name; AddNeeSFolderNode compares keys with
                // it to recognise direct children of the root.
                tn_NeeSUnit.Key = treeView.Name;
                tn_NeeSUnit.Tag = nodeTag;
                tn_NeeSUnit.Content = GetNeeSContentText(nodeTag, treeView.Name, false);

                // When path is itself a sequence folder, its four-digit name becomes the sequence
                // number of every document below it. For an application folder, the sequence stays
                // empty until a sequence folder is reached.
                string sequence = CommonApi.IsFourNumber(unitName) ? unitName : string.Empty;
                DirectoryInfo dir_Unit = new DirectoryInfo(path);
                FileInfo[] orderFiles = dir_Unit.GetFiles();
                if (orderFiles.Length != 0)
                {
                    for (int i = 0; i < orderFiles.Length; i++)
                    {
                        tn_NeeSUnit.Nodes.Add(GetNeeSDocNode(orderFiles[i].FullName, treeView.Name, sequence));
                    }
                }

                DirectoryInfo[] dirs = dir_Unit.GetDirectories();
                for (int j = 0; j < dirs.Length; j++)
                {
                    // Each subfolder is added recursively, with the root serving as both parent
                    // and region node.
                    AddNeeSFolderNode(dirs[j].FullName, treeView.Name, tn_NeeSUnit, tn_NeeSUnit, sequence);
                }

                tn_NeeSUnit.Expand();
                treeView.Nodes.Add(tn_NeeSUnit);
                treeView.ResumeUpdate();
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw NeeS view error", e.ToString());
                treeView.ResumeUpdate();
            }
        }
        public static void AddNeeSFolderNode(string path, string treeViewName, TreeNode tn_parent, TreeNode tn_Region, string sequence)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                string orderFolderName = dir.Name;
                // A folder whose name is already registered reuses that node. Same-named folders
                // from different sequences, such as 0000\m1 and 0001\m1, are therefore merged into
                // one node holding both sets of documents.
                TreeNode subTn = TreeViewApi.FindNodeByDic(orderFolderName, dic_treeview_NeeS);
                if (subTn == null)
                {
                    // A four-digit folder directly under the root gets no node of its own. Its
                    // content goes under the root, and its name becomes the sequence for
                    // everything below it.
                    if (CommonApi.IsFourNumber(orderFolderName) && tn_parent.Key == tn_Region.Key)
                    {
                        subTn = tn_parent;
                        sequence = orderFolderName;
                    }
                    else
                    {
                        subTn = new TreeNode();
                        INFO_NodeTag nodeTag = new INFO_NodeTag();
                        nodeTag.nodeType = NodeType.NeeSFolder;
                        nodeTag.name = orderFolderName;
                        subTn.Key = orderFolderName;
                        subTn.Tag = nodeTag;
                        subTn.Content = GetNeeSContentText(nodeTag, treeViewName, false);
                        tn_parent.Nodes.Add(subTn);
                        // Registering the node by name is what lets later folders with the same
                        // name merge into it.
                        TreeViewApi.AddTreeviewDic(subTn, dic_treeview_NeeS);
                    }
                }
                //file
                FileInfo[] orderFiles = dir.GetFiles();
                if (orderFiles.Length != 0)
                {
                    for (int i = 0; i < orderFiles.Length; i++)
                    {
                        // ctd-toc.pdf at any depth is attached to the root node rather than to its
                        // folder node, so each sequence's top table of contents appears at the top
                        // level.
                        if (CommonApi.EqualIgnoreCase(orderFiles[i].Name, ctdFlag))
                        {
                            tn_Region.Nodes.Add(GetNeeSDocNode(orderFiles[i].FullName, treeViewName, sequence));
                        }
                        else
                        {
                            subTn.Nodes.Add(GetNeeSDocNode(orderFiles[i].FullName, treeViewName, sequence));
                        }
                    }
                }
                //folder
                DirectoryInfo[] dirs = dir.GetDirectories();
                for (int i = 0; i < dirs.Length; i++)
                {
                    // Subfolders recurse with this node as parent and pass the current sequence
                    // forward.
                    AddNeeSFolderNode(dirs[i].FullName, treeViewName, subTn, tn_Region, sequence);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNeeSFolderNode error", e.ToString());
            }
        }
        /// <summary>
        /// Adds a document to dic_ctd only when its name contains -toc.pdf and matches ctd-toc.pdf
        /// or one of m1 to m5 plus -toc.pdf. For example, m4-toc.pdf goes under m4, while
        /// m6-toc.pdf or draft-m1-toc.pdf is ignored. A key's list is created on first use.
        /// </summary>
        public static void AddCtdDoc(INFO_NodeTag nodeTag)
        {
            if (CommonApi.ContainsString(nodeTag.name, tocFlag))
            {
                string flag = string.Empty;
                if (CommonApi.EqualIgnoreCase(ctdFlag, nodeTag.name))
                {
                    flag = CTD_TOC_FLAG;
                }
                else if (CommonApi.EqualIgnoreCase(M1_TOC_FLAG + tocFlag, nodeTag.name))
                {
                    flag = M1_TOC_FLAG;
                }
                else if (CommonApi.EqualIgnoreCase(M2_TOC_FLAG + tocFlag, nodeTag.name))
                {
                    flag = M2_TOC_FLAG;
                }
                else if (CommonApi.EqualIgnoreCase(M3_TOC_FLAG + tocFlag, nodeTag.name))
                {
                    flag = M3_TOC_FLAG;
                }
                else if (CommonApi.EqualIgnoreCase(M4_TOC_FLAG + tocFlag, nodeTag.name))
                {
                    flag = M4_TOC_FLAG;
                }
                else if (CommonApi.EqualIgnoreCase(M5_TOC_FLAG + tocFlag, nodeTag.name))
                {
                    flag = M5_TOC_FLAG;
                }

                if (!string.IsNullOrEmpty(flag))
                {
                    if (!dic_ctd.ContainsKey(flag))
                    {
                        dic_ctd.Add(flag, new List<INFO_NodeTag>());
                    }
                    dic_ctd[flag].Add(nodeTag);
                }
            }
        }
        public static TreeNode GetNeeSDocNode(string path, string treeViewName, string sequence)
        {
            // Builds a leaf node for one file, keyed by its full path, and also registers
            // table-of-contents files through AddCtdDoc.
            TreeNode tn_NeeS = TreeViewApi.GetNewNode();
            INFO_NodeTag nodeTag = new INFO_NodeTag();
            nodeTag.nodeType = NodeType.NeeSDoc;
            nodeTag.name = Path.GetFileName(path);
            tn_NeeS.Key = nodeTag.filePath = path;
            tn_NeeS.Tag = nodeTag;
            // The reference is the path with ECTDSettings.currentAppPath and a backslash removed,
            // so CheckNeeSFolder must have set that path first. For example,
            // C:\subs\X\0001\m1\a.pdf under C:\subs\X gives 0001\m1\a.pdf; a path outside it is
            // kept whole.
            nodeTag.document.reference = path.Replace(ECTDSettings.currentAppPath + @"\", "");
            if (!string.IsNullOrEmpty(sequence))
            {
                nodeTag.contextOfUse.sequenceNumber = sequence;
            }
            // The lower-case extension later selects the icon in GetNeeSNodeTypeImageIndex.
            nodeTag.document.docType = CommonApi.GetExtensionToLower(path);
            AddCtdDoc(nodeTag);
            tn_NeeS.Content = GetNeeSContentText(nodeTag, treeViewName, false);
            return tn_NeeS;
        }
        public static string GetNeeSContentText(INFO_NodeTag nodeTag, string treeViewName, bool isOpen)
        {
            string text;
            // Builds the markup the IntegralUI tree renders: an icon image followed by the name in
            // black, with any sequence number appended in angle brackets, e.g. a.pdf<0001>.
            text = "<div><table><td>";
            text = text + "<img index=\"" + GetNeeSNodeTypeImageIndex(nodeTag, isOpen).ToString() + "\"" + TreeViewApi.GetImgStyle(treeViewName) + "></img>";

            string name = nodeTag.name;
            string sequenceNumber = nodeTag.GetSequenceNumber;
            if (!string.IsNullOrEmpty(sequenceNumber))
            {
                name += AddTextBrackets(sequenceNumber);
            }
            text += TreeViewApi.GetFontText("#000000", name, treeViewName);
            text += "</td></table></div>";
            return text;
        }
        public static string AddTextBrackets(string msg)
        {
            return "<" + msg + ">";
        }

        /// <summary>
        /// Folders and region nodes get a closed or open icon index chosen by isOpen, documents get
        /// the index for their extension, and any other node type gets -1.
        /// </summary>
        public static int GetNeeSNodeTypeImageIndex(INFO_NodeTag nodeTag, bool isOpen)
        {
            int index = -1;
            switch (nodeTag.nodeType)
            {
                case NodeType.NeeSFolder:
                    index = isOpen ? 12 : 11;
                    break;
                case NodeType.Folder:
                case NodeType.NeeSRegion:
                    index = isOpen ? 10 : 9;
                    break;
                case NodeType.NeeSDoc:
                    index = TreeViewApi.GetImageIndexByFileExtension(nodeTag.document.docType);
                    break;
                default:
                    break;
            }
            return index;
        }
    }
}
