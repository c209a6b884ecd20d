/*
 * Remembers, per application folder, which documents were open in tabs and how the active tree
 * view was expanded, and restores both when that application is opened again. SaveOpenDocument
 * replaces the current application's entries in the two static lists and refills them from the
 * open tabs and the selected tree. SaveXml then writes both lists to XML files in the user data
 * folder. ReadXml must run first to load those files back into the lists, and OpenCloseDocAsync
 * then restores the tree state before it reopens the documents on the UI thread. After a save,
 * each list holds at most one entry per appPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using LidorSystems.IntegralUI.Lists;

namespace eCTDViewer4.DBBusiness
{
    class SaveOpendDocApi
    {
        /// <summary>
        /// Documents open per application, loaded by ReadXml and written by SaveXml; when the list
        /// is empty, SaveXml deletes the file instead of writing it.
        /// </summary>
        public static List<INFO_SaveAppDoc> list_appDoc = new List<INFO_SaveAppDoc>();
        /// <summary>
        /// Built once when the class is first used, so it keeps the value userDataPath had at that
        /// moment.
        /// </summary>
        public static string XmlPath = ECTDSettings.userDataPath + "\\CloseOpenDoc.xml";

        /// <summary>
        /// Save open file
        /// </summary>
        public static void SaveOpenDocument()
        {
            try
            {
                if (Directory.Exists(ECTDSettings.currentAppPath)
                    && ECTDSettings.configParam.SaveCloseDoc
                    && !NeeSApi.isNeeS)
                {
                    // Both lists are cleared for this application before they are refilled, so
                    // closing with no open tabs drops its earlier documents and tree state at the
                    // next SaveXml.
                    list_appDoc.RemoveAll(t => t.appPath == ECTDSettings.currentAppPath);
                    list_appSave.RemoveAll(t => t.appPath == ECTDSettings.currentAppPath);

                    int tabPageIndex = 0;
                    // Also fills tabPageIndex with the tab that was active, which is selected
                    // again after the documents reopen.
                    List<INFO_ShowDoc> list = Main.mainForm.GetTabPageOpenDocInfo(ref tabPageIndex);
                    if (list.Count > 0)
                    {
                        INFO_SaveAppDoc saveDoc = new INFO_SaveAppDoc();
                        saveDoc.appPath = ECTDSettings.currentAppPath;
                        saveDoc.tabPageIndex = tabPageIndex;

                        foreach (INFO_ShowDoc showDoc in list)
                        {
                            // Documents whose context of use is no longer in the loaded
                            // application are dropped, so reopening never asks for an unknown
                            // cou_id.
                            if (ECTDInfo.all_contextOfUse.ContainsKey(showDoc.cou_id))
                            {
                                INFO_SaveDocItem saveDocItem = new INFO_SaveDocItem();
                                saveDocItem.cou_id = showDoc.cou_id;
                                saveDocItem.pageIndex = showDoc.pageIndex;
                                saveDocItem.scrollX = showDoc.scrollX;
                                saveDocItem.scrollY = showDoc.scrollY;
                                saveDocItem.title = showDoc.title;
                                saveDocItem.fullPath = showDoc.fullPath;

                                //exclude sequence mode temp file.
                                if (!string.IsNullOrEmpty(FolderViewApi.addSequencePath)
                                    && saveDocItem.fullPath.Contains(FolderViewApi.addSequencePath))
                                {
                                    continue;
                                }

                                saveDoc.list_doc.Add(saveDocItem);
                            }
                        }

                        // The entry is kept even when every document was filtered out; list_doc is
                        // then empty, nothing reopens and no tree state is recorded for this
                        // application.
                        list_appDoc.Add(saveDoc);
                        if (saveDoc.list_doc.Count > 0)
                        {
                            SaveTreeViewExpandedNodes();
                        }
                    }

                    // Runs whenever the checks above pass, including when no entry was added, so
                    // removals also reach the files.
                    SaveXml();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Open saved file
        /// </summary>
        public static async Task OpenCloseDocAsync()
        {
            try
            {
                if (ECTDSettings.configParam.SaveCloseDoc && !NeeSApi.isNeeS)
                {
                    // The fixed delays give the main form time to build the tree before nodes are
                    // searched. The tree is restored first so the view type and expanded nodes are
                    // set before tabs are added.
                    await Task.Delay(500);

                    await RestoreTreeViewExpandedStatus();

                    INFO_SaveAppDoc appDoc = list_appDoc.Find(t => t.appPath == ECTDSettings.currentAppPath);
                    if (appDoc != null)
                    {
                        // Invoke runs the lambda on the UI thread but returns as soon as the
                        // lambda reaches its first await, so this method's task completes before
                        // all documents have been added.
                        Main.mainForm.Invoke(new Action(async () =>
                        {
                            // Tab tools stay disabled while documents are added one by one, 50 ms
                            // apart, and the saved tab is selected only after the last one.
                            Main.mainForm.SetTabToolsEnabled(false);
                            await Task.Delay(100);
                            foreach (INFO_SaveDocItem docItem in appDoc.list_doc)
                            {
                                Main.AddDoc(docItem.cou_id, docItem.fullPath, string.Empty, docItem.title, LifecycleStatus.Current, docItem.pageIndex, docItem.scrollX, docItem.scrollY);
                                await Task.Delay(50);
                            }
                            Main.mainForm.SetTabPageIndex(appDoc.tabPageIndex);
                            Main.mainForm.SetTabToolsEnabled(true);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "OpenCloseDocAsync error", ex.ToString());
            }
        }

        public static void ReadXml()
        {
            try
            {
                if (File.Exists(XmlPath))
                {
                    list_appDoc = XmlSerialize.ReadDataFromFile(XmlPath, typeof(List<INFO_SaveAppDoc>)) as List<INFO_SaveAppDoc>;
                }

                ReadExpandedXml();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes or deletes the open-document file, then always calls SaveExpandedXml so both
        /// files are saved together. An exception in the first part skips the tree file and is only
        /// logged.
        /// </summary>
        private static void SaveXml()
        {
            try
            {
                if (list_appDoc.Count == 0)
                {
                    // File.Delete does not throw when the file is absent, so no existence check is
                    // needed here.
                    File.Delete(XmlPath);
                }
                else
                {
                    if (!Directory.Exists(ECTDSettings.userDataPath))
                    {
                        Directory.CreateDirectory(ECTDSettings.userDataPath);
                    }

                    XmlSerialize.WriteDataToFile(XmlPath, list_appDoc);
                }

                SaveExpandedXml();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save bookmarks error", ex.ToString());
            }
        }

        /// <summary>
        /// Save and Restore the tree expansion state
        /// </summary>
        public static List<INFO_SaveAppTreeView> list_appSave = new List<INFO_SaveAppTreeView>();
        /// <summary>
        /// Like XmlPath, fixed when the class is first used.
        /// </summary>
        public static string saveAppXmlPath = ECTDSettings.userDataPath + "\\SaveAppTreeView.xml";

        /// <summary>
        /// Restores the view type, expanded nodes and selected node saved for the current
        /// application. Nothing happens without a saved entry, and any exception, such as a tree
        /// view that can no longer be found by name, ends the restore silently.
        /// </summary>
        public static async Task RestoreTreeViewExpandedStatus()
        {
            try
            {
                INFO_SaveAppTreeView saveApp = list_appSave.Find(t => t.appPath == ECTDSettings.currentAppPath);
                if (saveApp != null)
                {
                    TreeView treeView = Main.mainForm.GetTreeViewByName(saveApp.treeViewName);
                    await Task.Delay(500);

                    ECTDSettings.viewType = saveApp.viewType;
                    // The view type is switched before nodes are searched, because the keys were
                    // recorded in that view.
                    Main.mainForm.ChangeViewType();
                    treeView.SuspendUpdate();
                    // Sequence nodes are preloaded instead of expanded. Their keys are removed
                    // from list_key so the second loop does not expand them again, which changes
                    // the in-memory saved entry.
                    foreach (string sequenceKey in saveApp.list_sequence)
                    {
                        FindAndExpandSequence(treeView, sequenceKey);
                        saveApp.list_key.Remove(sequenceKey);
                    }

                    // Keys were recorded parent before child, so each parent is expanded and its
                    // children shown before a child key is looked up. FindAndExpandNode skips
                    // nodes that are not visible.
                    foreach (string nodeKey in saveApp.list_key)
                    {
                        FindAndExpandNode(treeView, nodeKey);
                    }
                    treeView.ResumeUpdate();

                    //Restore Select Node
                    TreeNode selectNode = treeView.FindNode(saveApp.selectKey);
                    if (selectNode != null)
                    {
                        // Scrolls so the selected node sits one row below the top: with Bounds.Y
                        // 400 and Height 20, the scroll position is 380.
                        treeView.SetScrollPos(new System.Drawing.Point(0, selectNode.Bounds.Y - selectNode.Bounds.Height));
                        selectNode.Selected = true;
                        selectNode.EnsureVisible();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Missing or hidden nodes are skipped without error, so keys from a changed tree are
        /// ignored.
        /// </summary>
        public static void FindAndExpandNode(TreeView treeView, string nodeKey)
        {
            TreeNode node = treeView.FindNode(nodeKey);
            if (node != null && node.Visible)
            {
                node.Expand();
            }
        }

        /// <summary>
        /// Sequence nodes go through TreeViewApi.PreloadNodeByList rather than Expand, with the
        /// same visibility check.
        /// </summary>
        public static void FindAndExpandSequence(TreeView treeView, string nodeKey)
        {
            TreeNode node = treeView.FindNode(nodeKey);
            if (node != null && node.Visible)
            {
                TreeViewApi.PreloadNodeByList(node);
            }
        }

        /// <summary>
        /// Records the selected tree view's expanded nodes for the current application.
        /// SaveOpenDocument calls it only after it has removed the earlier entry and kept at least
        /// one document. The new entry is added to list_appSave before it is filled, and its fields
        /// are set after the walk.
        /// </summary>
        public static void SaveTreeViewExpandedNodes()
        {
            try
            {
                TreeView treeView = Main.mainForm.GetSelectView();
                if (treeView != null)
                {
                    INFO_SaveAppTreeView saveApp = new INFO_SaveAppTreeView();
                    list_appSave.Add(saveApp);
                    // Only root nodes start the walk; GetAllExpandedNodes goes deeper itself.
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        GetAllExpandedNodes(node, saveApp);
                    }

                    if (treeView.SelectedNode != null)
                    {
                        saveApp.selectKey = treeView.SelectedNode.Key;
                    }

                    saveApp.treeViewName = treeView.Name;
                    saveApp.viewType = ECTDSettings.viewType;
                    saveApp.appPath = ECTDSettings.currentAppPath;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks depth first and records parents before children. A collapsed or hidden node ends
        /// the walk on that branch, so expanded nodes under a collapsed parent are not saved.
        /// Example: root A expanded, with sequence child S expanded and child B collapsed, gives
        /// list_key A, S and list_sequence S.
        /// </summary>
        private static void GetAllExpandedNodes(TreeNode node, INFO_SaveAppTreeView saveApp)
        {
            if (node.IsExpanded && node.Visible)
            {
                INFO_NodeTag infoNodeTag = TreeViewApi.GetNodeTag(node);
                if (infoNodeTag.nodeType == NodeType.Sequence)
                {
                    // Sequence keys go into both lists; the restore removes them from list_key
                    // again.
                    saveApp.list_sequence.Add(node.Key);
                }

                saveApp.list_key.Add(node.Key);

                foreach (TreeNode child in node.Nodes)
                {
                    GetAllExpandedNodes(child, saveApp);
                }
            }
        }

        public static void ReadExpandedXml()
        {
            try
            {
                if (File.Exists(saveAppXmlPath))
                {
                    list_appSave = XmlSerialize.ReadDataFromFile(saveAppXmlPath, typeof(List<INFO_SaveAppTreeView>)) as List<INFO_SaveAppTreeView>;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors SaveXml for the tree file: an empty list deletes it, otherwise the folder is
        /// created if needed and the list is written.
        /// </summary>
        public static void SaveExpandedXml()
        {
            try
            {
                if (list_appSave.Count == 0)
                {
                    File.Delete(saveAppXmlPath);
                }
                else
                {
                    if (!Directory.Exists(ECTDSettings.userDataPath))
                    {
                        Directory.CreateDirectory(ECTDSettings.userDataPath);
                    }

                    XmlSerialize.WriteDataToFile(saveAppXmlPath, list_appSave);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save bookmarks error", ex.ToString());
            }
        }
    }

    /// <summary>
    /// One saved record per application path; tabPageIndex is the tab that was active at save time.
    /// </summary>
    public class INFO_SaveAppDoc
    {
        public string appPath;
        public int tabPageIndex = 0;
        public List<INFO_SaveDocItem> list_doc = new List<INFO_SaveDocItem>();
    }

    public class INFO_SaveDocItem
    {
        public string title;
        public string fullPath;
        public string cou_id;
        public int pageIndex = 0;
        public int scrollX = 0;
        public int scrollY = 0;
    }

    /// <summary>
    /// Saved tree state for one application. list_key holds keys in walk order, which the restore
    /// relies on, and selectKey stays empty when nothing was selected.
    /// </summary>
    public class INFO_SaveAppTreeView
    {
        public string appPath;
        public string treeViewName;
        public string selectNodeSequence;
        public string selectKey = "";
        public ViewType viewType = ViewType.Current;
        public List<string> list_key = new List<string>();
        public List<string> list_sequence = new List<string>();
    }
}
