/*
 * Builds the right-click menus for the dossier trees and handles the menu, mouse and tab actions
 * of the main window. Nearly every handler reads the selected node of tv_select, gets its
 * INFO_NodeTag through TreeViewApi.GetNodeTag and branches on nodeType. This only works if
 * tv_select points at the tree of the visible tab, so the two SelectedIndexChanged handlers must
 * keep it in step. The SetNodeRightClick_ methods fill a caller's list with shared ToolStripItem
 * fields through the AddRight_ helpers, while the click handlers hand the work to the API classes
 * and dialog forms. The static members reach the controls through mainForm, so other classes can
 * refresh the trees or switch the visible tab.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.OleDb;
using System.Windows.Forms;

using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBCommon;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI;
using TreeView = LidorSystems.IntegralUI.Lists.TreeView;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;
using TreeNodeCollection = LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection;

namespace eCTDViewer4.DBForms
{
    partial class Main
    {
        #region tree right click

        /// <summary>
        /// Heading and PI nodes get only expand/collapse, with no trailing separator. Document
        /// nodes get the open group with plain "open" taken out, followed by locate and no locate
        /// separator.
        /// </summary>
        private void SetNodeRightClick_NeeS(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            switch (nodeTag.nodeType)
            {
                case NodeType.NeeS_Heading:
                case NodeType.NeeS_PI:
                    AddRight_ExpandAndCollapse(showItem, false);
                    break;
                case NodeType.NeeSDoc:
                    // The whole open group is added first and tsm_open is then removed, which
                    // leaves new window, default PDF and document in their usual order.
                    AddRight_Open(showItem);
                    showItem.Remove(tsm_open);
                    showItem.Add(tsm_locate);
                    break;
            }
        }

        /// <summary>
        /// Menu for document nodes whose references could not be resolved.
        /// </summary>
        private void SetNodeRightClick_ErrorCou(TreeView tree, List<ToolStripItem> showItem, INFO_NodeTag nodeTag)
        {
            try
            {
                // Expand/collapse and its separator appear only when the selected node has
                // children and TreeViewApi reports them as visible. A leaf node gets no expand
                // items at all.
                if (tree.SelectedNode.Nodes.Count > 0 && TreeViewApi.GetChildVisible(tree.SelectedNode))
                {
                    AddRight_ExpandAndCollapse(showItem, true);
                }

                AddRight_Open(showItem);
                AddRight_Locate(showItem);
                showItem.Add(tsm_properties);
                // Enabled is set on the shared menu item fields themselves, not on copies, so
                // whichever menu is built next has to set these flags again.
                tsm_properties.Enabled = nodeTag.hasProperties;
                // All five open and locate items turn off together when the document's lifecycle
                // operation is Suspended. For every other operation they stay on.
                tsm_open.Enabled = tsm_openNew.Enabled = tsm_openDefaultPDF.Enabled = tsm_openDocument.Enabled = tsm_locate.Enabled = !(nodeTag.contextOfUse.lifecycleOperation == LifecycleOperation.Suspended);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Every tree gets the print, bookmark, export and locate items. Only the sequence view
        /// adds revisions and the jump to the regulatory view, and only the regulatory view adds
        /// the report item.
        /// </summary>
        private void SetNodeRightClick_Sequence(TreeView tree, List<ToolStripItem> showItem)
        {
            AddRight_PrintAndBookmark(showItem);
            AddRight_ExportAndVerify(showItem);
            showItem.Add(tsm_locate);

            if (TreeViewName.IsSequenceView(tree.Name))
            {
                showItem.Add(tss_viewRevisions);
                
                // The jump to the regulatory view is offered only when TreeViewApi.CanShowRAView
                // allows it. Otherwise a sequence shows only the separator here.
                if(TreeViewApi.CanShowRAView())
                {
                    showItem.Add(tsm_toRegylatoryView);
                }   
            }

            if (TreeViewName.IsRegulatoryView(tree.Name))
            {
                showItem.Add(tsm_raReportOne);
                showItem.Add(tss_report);
            }
        }

        /// <summary>
        /// showTss controls whether tss_collapse follows the two items. Callers pass false when
        /// nothing comes after them in the menu.
        /// </summary>
        private void AddRight_ExpandAndCollapse(List<ToolStripItem> showItem, bool showTss = false)
        {
            showItem.Add(tsm_expandAll);
            showItem.Add(tsm_collapseAll);

            if (showTss)
            {
                showItem.Add(tss_collapse);
            }
        }

        private void AddRight_Locate(List<ToolStripItem> showItem)
        {
            showItem.Add(tsm_locate);
            showItem.Add(tss_locate);
        }

        private void AddRight_Open(List<ToolStripItem> showItem)
        {
            showItem.Add(tsm_open);
            showItem.Add(tsm_openNew);
            showItem.Add(tsm_openDefaultPDF);
            showItem.Add(tsm_openDocument);
        }

        private void AddRight_PrintAndBookmark(List<ToolStripItem> showItem)
        {
            showItem.Add(tsm_addPrint);
            showItem.Add(tsm_addBookMark);
            showItem.Add(tss_bookmark);

        }

        /// <summary>
        /// Verify is shown when Program.IsNotRiviewer is true or when
        /// RiViewerApi.showChecksumReport is set. Export is shown only in the first of these cases.
        /// </summary>
        private void AddRight_ExportAndVerify(List<ToolStripItem> showItem)
        {
            if (Program.IsNotRiviewer() || RiViewerApi.showChecksumReport)
            {
                showItem.Add(tsm_verify);
            }

            if (Program.IsNotRiviewer())
            {
                showItem.Add(tsm_export);
            }

        }

        private void tsm_sectionOnly_Click(object sender, EventArgs e)
        {
           FilterApi.SetSectionOnly(tv_select.SelectedNode);
        }
        
        private void tsm_expandAll_Click(object sender, EventArgs e)
        {
            TreeViewApi.NodeExpandAll(tv_select);
        }

        /// <summary>
        /// Collapses only the subtree of the selected node. The updates are batched between
        /// SuspendUpdate and ResumeUpdate so the tree redraws once and not at every nested node.
        /// </summary>
        private void tsm_CollapseAll_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = tv_select.SelectedNode;

            if (selectedNode != null)
            {
                tv_select.SuspendUpdate();
                selectedNode.CollapseAll();
                tv_select.ResumeUpdate();
            }
        }

        /// <summary>
        /// Opens the selected node inside the viewer. Document and broken-reference nodes, NeeS
        /// documents and plain files each go to their own AddDoc_ method, and any other node type
        /// does nothing.
        /// </summary>
        private void tsm_openDocument_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                switch (nodeTag.nodeType)
                {
                    case NodeType.Cou:
                    case NodeType.ErrorCou:
                        AddDoc_Node(nodeTag);
                        break;
                    case NodeType.NeeSDoc:
                        AddDoc_NeeS(nodeTag);
                        break;
                    case NodeType.File:
                        AddDoc_Folder(nodeTag.filePath, nodeTag.name);
                        break;
                }
            }
        }

        private void viewRevisionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            // Revision history is offered only for contexts of use that belong to a lifecycle. The
            // open RevisionHistory window is reused while its isShow is true, and a new one is
            // created once it has been closed.
            if (nodeTag != null && nodeTag.contextOfUse.isLifeCycle)
            {
                if (lifecycleForm == null || !lifecycleForm.isShow)
                {
                    lifecycleForm = new RevisionHistory(this);
                }
                lifecycleForm.ShowInfo(nodeTag.contextOfUse, tv_select.Name);
                lifecycleForm.Show();
            }
        }

        private void tsm_update_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                UpdateHistory uh = new UpdateHistory();
                uh.ShowInfo(nodeTag);
            }
        }

        private void tsm_TrackingTable_Click(object sender, EventArgs e)
        {
            TrackingTable tt = new TrackingTable();
            tt.ShowDialog();
        }

        private void tsm_subInfo_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                // Only sequence nodes have submission information. The dialog is filled from the
                // sequence number before it is shown modally.
                if (nodeTag.nodeType == NodeType.Sequence)
                {
                    SubmissionInfoPro submissionInfo = new SubmissionInfoPro();
                    submissionInfo.ShowProperties(nodeTag.GetSequenceNumber);
                    submissionInfo.ShowDialog();
                }
            }
        }

        private void tsm_exportToCOnly_Click(object sender, EventArgs e)
        {
            ExportTocInfo(false, tv_select.SelectedNode);
        }

        private void tsm_exportToCAndFile_Click(object sender, EventArgs e)
        {
            ExportTocInfo(true, tv_select.SelectedNode);
        }

        /// <summary>
        /// Exports the table of contents under SelectedNode as HTML, Excel or text, chosen by the
        /// extension of the file the user picks. The suggested name is the changed application
        /// number, an underscore and a 14-digit timestamp made of the year, month, day, hour,
        /// minute and second.
        /// </summary>
        private void ExportTocInfo(bool hasFiles, TreeNode SelectedNode)
        {
            try
            {
                SaveFileDialog sfd = CommonApi.GetSaveDialog();

                sfd.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx|TXT Files （*.txt）|*.txt";

                string applicationNumber = CommonApi.GetChangeApplicationNumber();
                sfd.FileName = applicationNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string modelFolder = "";
                    string filePath = "";
                    // With hasFiles set, the output moves into a new folder named after the
                    // application number, next to the chosen location. For example, a chosen path
                    // Out\toc.html becomes Out\<number>\toc.html, and modelFolder is handed to the
                    // exporter as the folder that holds the files. Without hasFiles, modelFolder
                    // stays empty and the chosen path is used as it is.
                    if (hasFiles)
                    {
                        modelFolder = Path.Combine(Path.GetDirectoryName(sfd.FileName), applicationNumber);
                        filePath = Path.Combine(modelFolder, Path.GetFileName(sfd.FileName));
                        CommonApi.CreateDirectoryNotExistByFile(filePath);
                    }
                    else
                    {
                        filePath = sfd.FileName;
                    }
                    // The subtree is preloaded before any exporter walks it.
                    TreeViewApi.PreloadNodeByList(SelectedNode);

                    // The switch uses the extension of the name the user chose. ".xls" also goes
                    // to the Excel exporter, and any other extension writes nothing.
                    switch (CommonApi.GetExtensionToLower(sfd.FileName))
                    {
                        case ".html":
                            HtmlApi.ExportToc(tv_select.Name, SelectedNode, hasFiles, modelFolder, filePath);
                            break;
                        case ".xls":
                        case ".xlsx":
                            ExcelApi.ExportToc(tv_select.Name, SelectedNode, hasFiles, modelFolder, filePath);
                            break;
                        case ".txt":
                            TxtApi.ExportToc(tv_select.Name, SelectedNode, hasFiles, modelFolder, filePath);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the error message is shown to the user.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "export toc view error", ex.ToString());
                CommonApi.ShowMessage(ex.Message, MBIcon.Warning);
            }
        }

        /// <summary>
        /// Exports the selected section as HTML into a folder named after the application number,
        /// created under the folder the user picks if it is not there yet. The user is then offered
        /// to open that folder.
        /// </summary>
        private void tsm_exportSection_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = ECTDLanguages.GetShowInfo("msg.mainunit.select.sequence.folder");

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                string applicationNumber = CommonApi.GetChangeApplicationNumber();

                string modelFolder = Path.Combine(fbd.SelectedPath, applicationNumber);
                if (!Directory.Exists(modelFolder))
                {
                    Directory.CreateDirectory(modelFolder);
                }

                HtmlApi.ExportSection(tv_select.SelectedNode, modelFolder);

                CommonApi.IsOpenPath(modelFolder, ECTDLanguages.GetShowInfo("msg.open.exported.folder"), true);
            }
        }

        /// <summary>
        /// Jumps from a sequence node to the matching node of the regulatory view. The sequence
        /// node's Key is mapped to a regulatory key, which is then searched for as exact node text.
        /// </summary>
        private void tsm_toRegylatoryView_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                if (nodeTag.nodeType == NodeType.Sequence)
                {
                    string key = TreeViewApi.GetRegulatoryKeyBySequence(tv_select.SelectedNode.Key);
                    tab_view.SelectedTab = tp_Regulatory;
                    TreeNode selectNode = tv_Regulatory.FindNode(key, ListSearchCriteria.TextExact);
                    // If no node has that text, the tab still switches but nothing is selected.
                    if (selectNode != null)
                    {
                        tv_Regulatory.SelectedNode = selectNode;
                        // Expansion is batched between SuspendUpdate and ResumeUpdate.
                        // EnsureVisible comes after ResumeUpdate so the scroll uses the final
                        // layout.
                        tv_Regulatory.SuspendUpdate();
                        ExpandSelectNode(selectNode);
                        tv_Regulatory.ResumeUpdate();
                        selectNode.EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the PDF in a new window at page 0. Document nodes take the document's full path,
        /// while NeeS document nodes use the tree node's Key as the path.
        /// </summary>
        private void tsm_openNew_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                if (nodeTag.nodeType == NodeType.Cou || nodeTag.nodeType == NodeType.ErrorCou)
                {
                    CommonApi.OpenPDFNewWindow(nodeTag.document.GetFullPath, 0);
                }
                else if (nodeTag.nodeType == NodeType.NeeSDoc)
                {
                    CommonApi.OpenPDFNewWindow(tv_select.SelectedNode.Key, 0);
                }
            }
        }

        private void tsm_openDefault_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                switch (nodeTag.nodeType)
                {
                    case NodeType.ErrorCou:
                    case NodeType.Cou:
                        CommonApi.OpenFile(nodeTag.document.GetFullPath);
                        break;
                    case NodeType.File:
                    case NodeType.NeeSDoc:
                        CommonApi.OpenFile(nodeTag.filePath);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the node's location in the file system. Files and documents pass their file path
        /// with isSelect false. Region nodes use the application path, sequence and context-group
        /// nodes use the sequence folder, and folders use their own path, all three with isSelect
        /// true.
        /// </summary>
        private void tsm_locate_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                string path = "";
                bool isSelect = true;

                switch (nodeTag.nodeType)
                {
                    case NodeType.File:
                    case NodeType.NeeSDoc:
                        path = nodeTag.filePath;
                        isSelect = false;
                        break;
                    case NodeType.ErrorCou:
                    case NodeType.Cou:
                        path = nodeTag.document.GetFullPath;
                        isSelect = false;
                        break;
                    case NodeType.Region:
                        path = ECTDSettings.currentAppPath;
                        break;
                    case NodeType.Sequence:
                    case NodeType.ContextGroup:
                        path = nodeTag.sequenceFolder;
                        break;
                    case NodeType.Folder:
                        path = nodeTag.filePath;
                        break;
                }
                CommonApi.LocalPath(path, isSelect);
            }
        }

        private void tsm_crossF_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);
            if (nodeTag != null)
            {
                // Cross references exist only for resolved document nodes. The CrossReferences
                // window is reused while it is shown and receives the tree name, the document path
                // and the context-of-use id.
                if (nodeTag.nodeType == NodeType.Cou)
                {
                    if (crossForm == null || !crossForm.isShow)
                    {
                        crossForm = new CrossReferences(this);
                    }

                    crossForm.ShowInfo(tv_select.Name, nodeTag.document.GetFullPath, nodeTag.contextOfUse.id);
                }
            }
            
        }

        private void tsm_verify_Click(object sender, EventArgs e)
        {
            if (tv_select.SelectedNode != null)
            {
                ShowChecksumForm(tv_select.SelectedNode);
            }
        }

        private void tsm_copyLink_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                
                // Copy link works only on resolved document nodes and passes the context-of-use id
                // together with the document path.
                if (nodeTag.nodeType == NodeType.Cou)
                {
                    SetCopyLink(nodeTag.contextOfUse.id, nodeTag.document.GetFullPath);
                }
            }
        }

        private void tsm_copy_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                // Only metadata nodes copy text. Their metadata goes to the clipboard after
                // CommonApi.ChangePathFormat.
                if (nodeTag.nodeType == NodeType.Metadata)
                {
                    Clipboard.SetDataObject(CommonApi.ChangePathFormat(nodeTag.metadata));
                }
            }
        }

        /// <summary>
        /// A document node adds its single context of use to the print list. Any other node adds
        /// every visible document below it, after preloading the subtree so that its children
        /// exist.
        /// </summary>
        private void tsm_addPrint_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                if (nodeTag.nodeType == NodeType.Cou)
                {
                    PrintList.AddPrintDoc(nodeTag.contextOfUse.id);
                }
                else
                {
                    TreeViewApi.PreloadNodeByList(tv_select.SelectedNode);

                    // isAddMore is true only for the length of the recursive add, and the message
                    // tool is switched off for the batch. isShowMsgTool is not set back here.
                    PrintList.isShowMsgTool = false;
                    PrintList.isAddMore = true;
                    AddPrintForSection(tv_select.SelectedNode.Nodes);
                    PrintList.isAddMore = false;
                }
            }
        }

        /// <summary>
        /// Walks the collection depth-first and adds each visible document node to the print list.
        /// A hidden node is skipped together with all of its descendants, because the recursion
        /// sits inside the Visible check.
        /// </summary>
        private void AddPrintForSection(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);

                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            PrintList.AddPrintDoc(nodeTag.contextOfUse.id);
                        }
                    }

                    if (node.Nodes.Count > 0)
                    {
                        AddPrintForSection(node.Nodes);
                    }
                }

            }
        }

        private void tsm_openWith_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                // "Open with" applies only to file nodes and starts the shell's open-with dialog
                // through rundll32, passing the file's full path.
                if (nodeTag.nodeType == NodeType.File)
                {
                    Process.Start("rundll32.exe", "shell32,OpenAs_RunDLL " + nodeTag.filePath);
                }
            }
        }

        /// <summary>
        /// Each node type shows its own modal properties dialog. Broken-reference and document
        /// nodes share one dialog, section and PI document nodes share SectionHeading, and
        /// sequences and studies have their own. Any other type shows nothing.
        /// </summary>
        private void tsm_Properties_Click(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                switch (nodeTag.nodeType)
                {
                    case NodeType.ErrorCou:
                    case NodeType.Cou:
                        Properties proInfo = new Properties();
                        proInfo.ShowDocProperties(nodeTag);
                        proInfo.ShowDialog();
                        proInfo.Dispose();
                        break;
                    case NodeType.Section:
                    case NodeType.PIDocument:
                        SectionHeading sh = new SectionHeading();
                        sh.showSectionProperties(nodeTag, tv_select.Name);
                        sh.ShowDialog();
                        break;
                    case NodeType.Sequence:
                        SubmissionInfoPro subInfoPro = new SubmissionInfoPro();
                        subInfoPro.ShowProperties(nodeTag.GetSequenceNumber);
                        subInfoPro.ShowDialog();
                        break;
                    case NodeType.StudyID_StudyTitle:
                        StudyProperties sp = new StudyProperties();
                        sp.ShowStudyProperties(nodeTag);
                        sp.ShowDialog();
                        sp.Dispose();
                        break;
                }
            }
        }

        #endregion

        #region Change ChildTreeView

        /// <summary>
        /// Sets tooltips on the TOC and sequence trees in all cases, and on the regulatory, outline
        /// and category trees only when their tab pages are enabled in TabPageShow.
        /// </summary>
        public static void SetTreeviewToolTip()
        {
            TreeViewApi.SetTreeViewToolTip(mainForm.tv_TOC);
            TreeViewApi.SetTreeViewToolTip(mainForm.tv_Sequence);
            if (TabPageShow.Regulatory)
            {
                TreeViewApi.SetTreeViewToolTip(mainForm.tv_Regulatory);
            }

            if (TabPageShow.OutLine)
            {
                TreeViewApi.SetTreeViewToolTip(mainForm.tv_Outline);
            }
            
            if (TabPageShow.Category)
            {
                TreeViewApi.SetTreeViewToolTip(mainForm.tv_Category);
            }
        }

        /// <summary>
        /// Refreshes all five trees whatever TabPageShow says, moving the loading bar to 20, 40,
        /// 60, 80 and finally 90 after each one.
        /// </summary>
        public static void RefreshTreeViewContent(bool isChangeToolTip)
        {
            TreeViewApi.RefreshTreeViewContent(mainForm.tv_TOC, isChangeToolTip);
            ShowLoadingApi.SetLoadingValue(20);
            TreeViewApi.RefreshTreeViewContent(mainForm.tv_Regulatory, isChangeToolTip);
            ShowLoadingApi.SetLoadingValue(40);
            TreeViewApi.RefreshTreeViewContent(mainForm.tv_Sequence, isChangeToolTip);
            ShowLoadingApi.SetLoadingValue(60);
            TreeViewApi.RefreshTreeViewContent(mainForm.tv_Outline, isChangeToolTip);
            ShowLoadingApi.SetLoadingValue(80);
            TreeViewApi.RefreshTreeViewContent(mainForm.tv_Category, isChangeToolTip);
            ShowLoadingApi.SetLoadingValue(90);
        }

        /// <summary>
        /// Keeps tv_select on the tree of the visible tab, because every menu and double-click
        /// handler acts on tv_select. The study tab picks the outline or category tree according to
        /// its inner tab.
        /// </summary>
        private void tc_info_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_view.SelectedTab != null)
            {
                SetFilterBtnShow(tab_view.SelectedTab.Name);

                switch (tab_view.SelectedTab.Name)
                {
                    case "tp_Folder":
                        tv_select = tv_Folder;
                        break;
                    case "tp_TOC":
                        tv_select = tv_TOC;
                        break;
                    case "tp_Sequences":
                        tv_select = tv_Sequence;
                        break;
                    case "tp_Regulatory":
                        tv_select = tv_Regulatory;
                        break;
                    case "tp_Study":
                        if (tab_studyView.SelectedTab == tp_outline)
                        {
                            tv_select = tv_Outline;
                        }
                        else
                        {
                            tv_select = tv_Category;
                        }
                        break;
                }
            }
        }

        private void SetFilterBtnShow(string tpName)
        {
            flp_TOC.Visible = TabViewName.IsShowFilter(tpName);
            // The view-type buttons and their separator appear only on tabs that support a view
            // type and only while an application is open. The Cumulative label also needs a
            // sequence tab.
            ribbonSeparator1.Visible = btn_viewType.Visible = rBtn_Current.Visible = rBtn_Cumulative.Visible = TabViewName.IsShowViewType(tpName) && OpenApplicationApi.openApplication;
            lab_Cumulative.Visible = TabViewName.IsSequence(tpName) && OpenApplicationApi.openApplication;
            btn_filter_revision.Visible = OpenApplicationApi.openApplication;
        }


        /// <summary>
        /// Switching the inner study tab has to update tv_select as well, since the outer tab does
        /// not change and tc_info_SelectedIndexChanged does not run.
        /// </summary>
        private void tab_studyView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_studyView.SelectedTab == tp_outline)
            {
                tv_select = tv_Outline;
            }
            else
            {
                tv_select = tv_Category;
            }
        }

        /// <summary>
        /// Selects the outer tab for a view name. "tp_Category" leads to the study tab, and every
        /// name without a case, "tp_Folder" among them, falls back to the table of contents.
        /// Exceptions are ignored, so a failed switch leaves the current tab in place.
        /// </summary>
        public static void ChangeViewTabPage(string viewName)
        {
            try
            {
                switch (viewName)
                {
                    case "tp_Study":
                    case "tp_Category":
                        mainForm.tab_view.SelectedTab = mainForm.tp_Study;
                        break;
                    case "tp_Sequences":
                        mainForm.tab_view.SelectedTab = mainForm.tp_Sequences;
                        break;
                    case "tp_Regulatory":
                        mainForm.tab_view.SelectedTab = mainForm.tp_Regulatory;
                        break;
                    default:
                        mainForm.tab_view.SelectedTab = mainForm.tp_TOC;
                        break;
                }
            }
            catch
            {
            }
        }

        #endregion change view tabpage

        #region tv_doubleclick open pdf

        /// <summary>
        /// Passes the new expanded state of a node to TreeViewApi.NodeChange. Events for objects
        /// that are not tree nodes are ignored.
        /// </summary>
        private void Tree_AfterExpand(object sender, ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, true);
            }
        }

        private void Tree_AfterCollapse(object sender, ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, false);
            }
        }


        /// <summary>
        /// Opens documents the same way as the open menu item and then toggles the node if it has
        /// children, so a document node with children both opens and toggles. A study node shows
        /// its properties dialog and returns at once, without toggling.
        /// </summary>
        private void Node_DoubleClick(object sender, EventArgs e)
        {
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_select.SelectedNode);

            if (nodeTag != null)
            {
                switch (nodeTag.nodeType)
                {
                    case NodeType.ErrorCou:
                    case NodeType.Cou:
                        AddDoc_Node(nodeTag);
                        break;
                    case NodeType.NeeSDoc:
                        AddDoc_NeeS(nodeTag);
                        break;
                    case NodeType.File:
                        AddDoc_Folder(nodeTag.filePath, nodeTag.name);
                        break;
                    case NodeType.StudyID_StudyTitle:
                        StudyProperties sp = new StudyProperties();
                        sp.ShowStudyProperties(nodeTag);
                        sp.ShowDialog();
                        sp.Dispose();
                        return;
                }
            }
            if (tv_select.SelectedNode != null && tv_select.SelectedNode.Nodes.Count > 0)
            {
                if (tv_select.SelectedNode.IsExpanded)
                {
                    tv_select.SelectedNode.Collapse();
                }
                else
                {
                    tv_select.SelectedNode.Expand();
                }
            }
        }

        #endregion


        private void tsm_mergeRepeatingSections_Click(object sender, EventArgs e)
        {
            TreeViewMerageApi.GroupRepeatingSections(tv_select);
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonApi.FormClosing();
        }

        /// <summary>
        /// Shows the right-hand panel on the bookmarks or the search results tab, not minimised.
        /// Bookmarks are loaded into the list only the first time, when the list is still empty and
        /// BookmarksApi reports that bookmarks exist.
        /// </summary>
        public void ShowSearchPanel(bool isBookmark)
        {
            tc_SRList.SelectedTab = isBookmark ? tp_Bookmarks : tp_SearchResults;
            show_SRList = true;
            min_SRList = false;

            RightViewShow();

            if (lv_bookMarks.Items.Count == 0 && BookmarksApi.HasBookMarks)
            {
                ShowBookMarksInfo();
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            OpenSearchForm("NO");
        }

        /// <summary>
        /// The search dialog opens only when ECTDSettings.region is not "N". It receives the
        /// requested tab name and the name of the current view tab. Focus goes back to lab_title
        /// after the modal dialog closes.
        /// </summary>
        private void OpenSearchForm(string searchTabName)
        {
            if (ECTDSettings.region != "N")
            {
                Search searchForm = new Search(searchTabName, tab_view.SelectedTab.Name);
                searchForm.ShowDialog();
                lab_title.Focus();
            }
        }

    }
}
