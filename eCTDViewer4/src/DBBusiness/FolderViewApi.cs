/*
 * Renders a submission folder on disk as a tree of folder and file nodes. Draw_Folder creates the
 * root node for the chosen path and fills it through the recursive GetMultiNode. When
 * addSequencePath is set, it also appends a second full branch for that path under the first root.
 * Each node's tag records its name, type and full path, and GetFolderContentText builds its
 * content with an icon chosen by node type and file extension. When isFolder is true, a shared
 * FolderProcessApi instance drives a loading form whose progress advances as directories are
 * traversed.
 */
using System;
using System.IO;
using System.Linq;
using LidorSystems.IntegralUI.Lists;
using eCTDViewer4.DBCommon;


namespace eCTDViewer4.DBBusiness
{
    class FolderViewApi
    {
        public static bool isFolder = false;
        /// <summary>
        /// Shared by every Draw_Folder call, so InitTraversalNum resets its traversal counters at
        /// the start of each drawing that shows progress.
        /// </summary>
        static FolderProcessApi folderProcess = new FolderProcessApi();
        public static string addSequencePath = "";

        /// <summary>
        /// While the RI viewer is shown, this only clears the folder tab flag and returns. It also
        /// returns silently when the path does not exist, leaving the current tree untouched.
        /// </summary>
        public static void Draw_Folder(string path, TreeView treeView)
        {
            System.Console.WriteLine("draw folder1 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            try
            {
                if (RiViewerApi.IsShowRiviewer())
                {
                    TabPageShow.Folder = false;
                    return;
                }
                if (!Directory.Exists(path))
                {
                    return;
                }
                if (isFolder)
                {
                    ShowLoadingApi.ShowLoadingFormByFolder();
                    folderProcess.InitTraversalNum(path);
                    folderProcess.proValue = 10;
                    ShowLoadingApi.SetLoadingValueByFolder(folderProcess.proValue);
                }
                // The path is recorded as the current application path before the old nodes are
                // cleared. Updates stay suspended until the whole tree has been built and the root
                // expanded.
                ECTDSettings.currentAppPath = path;
                treeView.Nodes.Clear();
                treeView.SuspendUpdate();
                TreeNode thisNode = TreeViewApi.GetNewNode();
                INFO_NodeTag nodeTag = new INFO_NodeTag();
                nodeTag.name = path;
                nodeTag.nodeType = NodeType.Folder;
                nodeTag.filePath = path;
                thisNode.Tag = nodeTag;
                thisNode.Content = GetFolderContentText(nodeTag, false);

                GetMultiNode(thisNode, path, 0);
                if (!string.IsNullOrEmpty(addSequencePath))
                {
                    var eNode = TreeViewApi.GetNewNode();
                    var eNodeTag = new INFO_NodeTag();
                    eNodeTag.name = addSequencePath;
                    eNodeTag.nodeType = NodeType.Folder;
                    eNodeTag.filePath = addSequencePath;
                    eNode.Tag = eNodeTag;
                    eNode.Content = GetFolderContentText(eNodeTag, false);
                    GetMultiNode(eNode, addSequencePath, 0);
                    thisNode.Nodes.Add(eNode);
                }
                treeView.Nodes.Add(thisNode);
                thisNode.Expand();
                treeView.ResumeUpdate();
                folderProcess.proValue = 100;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "folder view error", ex.ToString());
            }
            System.Console.WriteLine("draw folder2 |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
        }
        private static void GetMultiNode(TreeNode parentNode, string path, int currentDepth)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    DirectoryInfo d = new DirectoryInfo(path);
                    var directorys = d.GetDirectories();
                    // Numeric folder names sort by value and all others go last with int.MaxValue.
                    // OrderBy is stable, so "0002", "m1", "0000" become "0000", "0002", "m1", and
                    // equal values such as "1" and "01" keep their listing order.
                    directorys = directorys.OrderBy(dir =>
                    {
                        if (int.TryParse(dir.Name, out var number))
                            return number;
                        return int.MaxValue;
                    }).ToArray();
                    var files = d.GetFiles();

                    int noOfDir = directorys.Count();
                    int noOfFile = files.Count();
                    int total = noOfDir + noOfFile;
                    if (total > 0)
                    {
                        // Folders are added before files, and each folder is filled depth first
                        // before its next sibling is added.
                        for (int i = 0; i < noOfDir; i++)
                        {
                            TreeNode dirNode = TreeViewApi.GetNewNode();
                            INFO_NodeTag dirNodeTag = new INFO_NodeTag();
                            dirNodeTag.name = directorys[i].Name;
                            dirNodeTag.nodeType = NodeType.Folder;
                            dirNodeTag.filePath = directorys[i].FullName;
                            dirNode.Tag = dirNodeTag;
                            dirNode.Content = GetFolderContentText(dirNodeTag, false);
                            parentNode.Nodes.Add(dirNode);
                            GetMultiNode(dirNode, directorys[i].FullName, currentDepth + 1);
                        }

                        for (int i = 0; i < noOfFile; i++)
                        {
                            TreeNode fileNode = TreeViewApi.GetNewNode();
                            INFO_NodeTag fileNodeTag = new INFO_NodeTag();
                            fileNodeTag.name = files[i].Name;
                            // File nodes are keyed by full path. The extension, including its dot,
                            // is stored as the document type so that GetFolderNodeTypeImageIndex
                            // can choose an icon.
                            fileNode.Key = fileNodeTag.filePath = files[i].FullName;
                            fileNodeTag.document.docType = Path.GetExtension(fileNodeTag.name);
                            fileNodeTag.nodeType = NodeType.File;
                            fileNode.Tag = fileNodeTag;
                            fileNode.Content = GetFolderContentText(fileNodeTag, false);
                            parentNode.Nodes.Add(fileNode);
                        }
                    }
                    // Progress is reported only for drawings that show a loading form and only at
                    // depths the process object accepts, counting this directory's subfolders. An
                    // exception anywhere in this call ends only this directory's listing, and the
                    // parent's loop carries on with its siblings.
                    if (isFolder && folderProcess.CanTraversalNext(currentDepth))
                    {
                        folderProcess.AddTraversalNum(directorys.Length);
                        ShowLoadingApi.SetLoadingValueByFolder(folderProcess.proValue);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Produces the markup for one row: the type icon followed by the name in black. isOpen
        /// only matters for folders.
        /// </summary>
        public static string GetFolderContentText(INFO_NodeTag nodeTag, bool isOpen)
        {
            string content = "<div><table><td>";
            content += "<img index=\"" + Convert.ToString(GetFolderNodeTypeImageIndex(nodeTag, isOpen)) + "\"" + TreeViewApi.GetImgStyle("tv_Folder") + "></img>";
            content += TreeViewApi.GetFontText("#000000", nodeTag.name, "tv_Folder");
            content += "</td></table></div>";
            return content;
        }
        /// <summary>
        /// Folders use 10 when open and 9 when closed, files take the icon for their extension, and
        /// any other node type gets -1.
        /// </summary>
        public static int GetFolderNodeTypeImageIndex(INFO_NodeTag nodeTag, bool isOpen)
        {
            int index = -1;
            switch (nodeTag.nodeType)
            {
                case NodeType.Folder:
                    index = isOpen ? 10 : 9;
                    break;
                case NodeType.File:
                    index = TreeViewApi.GetImageIndexByFileExtension(nodeTag.document.docType);
                    break;
            }
            return index;
        }
    }
}
