/*
 * Builds a window that lists the submission's attribute-carrying sections and product-information
 * documents as a tree, and lets the user act on that tree. On load, ShowInfo reads the shared
 * ECTDInfo attribute data into a region root, with one node per sequence and the matching section
 * or PI document nodes beneath it. In Japan_FC mode, ShowInfo_jp_fc gives each sequence every
 * section from itself and all earlier sequences, which GetJP_List collects. Clicking a node
 * focuses the same key in the main tree, and the export button writes the built tree to HTML or
 * Excel.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using LidorSystems.IntegralUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBForms
{
    public partial class SectionAttrList : Form
    {
        public SectionAttrList()
        {
            InitializeComponent();
            // The main form's image lists are shared so that the indices from
            // GetNodeTypeImageIndex and NodeChange point at the same images used in the main tree.
            this.tv_Section.ImageList = Main.mainForm.imageList;
            this.tv_Section.StateImageList = Main.mainForm.stateImageList;
            this.KeyUp += CommonApi.FormEscKeyUp;
        }


        private void SectionAttrList_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this);
            CommonApi.SetAutoSize(this);
            this.ShowInfo();
        }



        /// <summary>
        /// Rebuilds the tree from scratch each call; the export button is enabled only when there
        /// is attribute data to export.
        /// </summary>
        public void ShowInfo()
        {
            try
            {
                if (RegionType.IsJapan_FC())
                {
                    this.ShowInfo_jp_fc();
                    return;
                }
                // Clearing first makes repeated calls replace the tree rather than append a second
                // region node.
                this.tv_Section.Nodes.Clear();
                if (ECTDInfo.AttributeSection.Count > 0)
                {
                    Dictionary<string, INFO_AttributeSection> listSection = new Dictionary<string, INFO_AttributeSection>();
                    this.btn_ExportTree.Enabled = true;
                    this.tv_Section.SuspendUpdate(); //暂停绘画

                    TreeNode regionNode = TreeViewApi.GetRegionNode(this.tv_Section.Name);

                    foreach (KeyValuePair<string, Dictionary<string, INFO_AttributeSection>> item in ECTDInfo.AttributeSection)
                    {
                        TreeNode sequenceNode = TreeViewApi.GetNewNode();
                        INFO_NodeTag sequenceNodeTag = new INFO_NodeTag { nodeType = NodeType.SectionAttrSeq };
                        sequenceNode.Key = item.Key;
                        sequenceNode.Tag = sequenceNodeTag;
                        sequenceNode.Content = item.Key;
                        sequenceNodeTag.contextOfUse.sequenceNumber = item.Key;
                        sequenceNode.ImageIndex = sequenceNode.SelectedImageIndex = TreeViewApi.GetNodeTypeImageIndex(sequenceNodeTag.nodeType);
                        regionNode.Nodes.Add(sequenceNode);
                        foreach (KeyValuePair<string, INFO_AttributeSection> item2 in item.Value)
                        {
                            // SetSequenceNumber is called on the tag returned by Copy, not on the
                            // one held in ECTDInfo, so each tree node carries its own sequence.
                            INFO_NodeTag nodeTag = item2.Value.nodeTag.Copy();
                            //只显示添加到ISSection的节点
                            if (nodeTag.nodeType == NodeType.Section && nodeTag.CanAddSectionAttr)
                            {
                                TreeNode newNode = TreeViewApi.GetNewNode();
                                newNode.Key = item2.Key;
                                newNode.Tag = nodeTag;
                                newNode.Content = TreeViewApi.GetSectionText(nodeTag, false, tv_Section.Name);
                                nodeTag.SetSequenceNumber(item.Key);
                                sequenceNode.Nodes.Add(newNode);
                            }
                            else if (nodeTag.nodeType == NodeType.PIDocument)
                            {
                                TreeNode newNode = TreeViewApi.GetNewNode();
                                newNode.Key = item2.Key;
                                newNode.Tag = nodeTag;
                                newNode.Content = item2.Value.content;
                                nodeTag.SetSequenceNumber(item.Key);
                                sequenceNode.Nodes.Add(newNode);
                            }
                        }
                    }
                    // The region node is attached only after all children are built, so the tree
                    // repaints once. Expansion then runs in its own suspended batch so expanding
                    // every node does not redraw per node.
                    this.tv_Section.Nodes.Add(regionNode);
                    this.tv_Section.ResumeUpdate();
                    this.tv_Section.SuspendUpdate(); //暂停绘画
                    this.tv_Section.ExpandAll();
                    this.tv_Section.ResumeUpdate();
                }
                else
                {
                    // With no data the tree stays empty; the Paint handler then draws the no-data
                    // notice.
                    this.btn_ExportTree.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw section attributes   view error", ex.ToString());
            }
            finally
            {
            }
        }
        /// <summary>
        /// Japan_FC variant. Sequences come from sequence_contextOfUse rather than
        /// AttributeSection, though AttributeSection being non-empty still gates the build, and
        /// only sections are listed here, not PI documents.
        /// </summary>
        public void ShowInfo_jp_fc()
        {
            try
            {
                this.tv_Section.Nodes.Clear();
                if (ECTDInfo.AttributeSection.Count > 0)
                {
                    this.btn_ExportTree.Enabled = true;
                    this.tv_Section.SuspendUpdate(); //暂停绘画

                    TreeNode regionNode = TreeViewApi.GetRegionNode(this.tv_Section.Name);

                    foreach (KeyValuePair<string, List<INFO_contextOfUse>> item in ECTDInfo.sequence_contextOfUse)
                    {
                        string sequence = item.Key;
                        TreeNode sequenceNode = TreeViewApi.GetNewNode();
                        INFO_NodeTag sequenceNodeTag = new INFO_NodeTag { nodeType = NodeType.SectionAttrSeq };
                        sequenceNode.Key = sequence;
                        sequenceNode.Tag = sequenceNodeTag;
                        sequenceNode.Content = sequence;
                        sequenceNodeTag.contextOfUse.sequenceNumber = sequence;
                        sequenceNode.ImageIndex = sequenceNode.SelectedImageIndex = TreeViewApi.GetNodeTypeImageIndex(sequenceNodeTag.nodeType);
                        regionNode.Nodes.Add(sequenceNode);
                        // Cumulative list: for sequence "0002" this holds the sections of "0000",
                        // "0001" and "0002", so one section can appear under several sequences.
                        List<INFO_AttributeSection> SecList = GetJP_List(sequence);
                        foreach (INFO_AttributeSection item2 in SecList)
                        {
                            INFO_NodeTag nodeTag = item2.nodeTag.Copy();
                            //只显示添加到ISSection的节点
                            if (nodeTag.nodeType == NodeType.Section && nodeTag.CanAddSectionAttr)
                            {
                                TreeNode newNode = TreeViewApi.GetNewNode();
                                // Prefixing the sequence keeps keys distinct when the same section
                                // is listed under more than one sequence node.
                                newNode.Key = sequence + "-" + item2.sectionKey;
                                newNode.Tag = nodeTag;
                                newNode.Content = TreeViewApi.GetSectionText(nodeTag, false, tv_Section.Name);
                                nodeTag.SetSequenceNumber(sequence);
                                sequenceNode.Nodes.Add(newNode);
                            }

                        }

                    }
                    this.tv_Section.Nodes.Add(regionNode);
                    this.tv_Section.ResumeUpdate();
                    this.tv_Section.SuspendUpdate(); //暂停绘画
                    this.tv_Section.ExpandAll();
                    this.tv_Section.ResumeUpdate();
                }
                else
                {
                    this.btn_ExportTree.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw section attributes   view error", ex.ToString());
            }
            finally
            {
            }
        }
        /// <summary>
        /// Collects the attribute sections of every sequence whose key is ordinally less than or
        /// equal to the given one. With keys "0000", "0001", "0002" and sequence "0001", the first
        /// two pass and the loop stops at "0002".
        /// </summary>
        public static List<INFO_AttributeSection> GetJP_List(string sequence)
        {
            List<INFO_AttributeSection> SecList = new List<INFO_AttributeSection>();
            foreach (KeyValuePair<string, Dictionary<string, INFO_AttributeSection>> item in ECTDInfo.AttributeSection)
            {
                bool b = string.Compare(item.Key, sequence, StringComparison.Ordinal) <= 0;
                if (!b)
                {
                    // The early break assumes keys are enumerated in ascending ordinal order. Any
                    // smaller key that came after a larger one would be left out.
                    break;
                }
                SecList.AddRange(item.Value.Values);
            }
            return SecList;
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = CommonApi.GetSaveDialog();
                // The filter offers HTML and .xlsx only; the chosen extension decides the writer
                // below.
                sf.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                string change = CommonApi.GetChangeApplicationNumber();
                // Default name is the window title, the application number from CommonApi and a
                // second-resolution timestamp, e.g. "…_20240101120000" for noon on that day.
                sf.FileName = this.Text + "_" + change + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // A typed ".xls" name also goes to the Excel writer; any other extension
                    // writes nothing and shows no message.
                    switch (CommonApi.GetExtensionToLower(sf.FileName))
                    {
                        case ".html":
                            // Both writers take the root of the tree as displayed, so the export
                            // matches what the user sees, including the cumulative lists in
                            // Japan_FC mode.
                            HtmlApi.ExportAttributeSection(tv_Section.RootNode, sf.FileName);
                            break;
                        case ".xls"://2003
                        case ".xlsx"://2007
                            ExcelApi.ExportAttributeSection(tv_Section.RootNode, sf.FileName);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "export toc view error", ex.ToString());
            }
        }

        private void tv_section_Click(object sender, EventArgs e)
        {
            this.ClickAndFocus();
        }
        /// <summary>
        /// Sends the selected section or PI document to the main "tv_Sequence" tree, using the node
        /// key and the sequence number stored in its tag.
        /// </summary>
        private void ClickAndFocus()
        {
            try
            {
                INFO_NodeTag node = TreeViewApi.GetNodeTag(tv_Section.SelectedNode);
                if (node != null)
                {
                    if (node.nodeType == NodeType.Section || node.nodeType == NodeType.PIDocument)
                    {
                        string key = this.tv_Section.SelectedNode.Key;
                        if (!ECTDSettings.CanShowDuplicateSections)
                        {
                            // When duplicate sections are hidden, the key is cut before its first
                            // "#", e.g. "m1-2#0003" becomes "m1-2". A key with no "#" makes
                            // Substring throw, and the empty catch then leaves the click with no
                            // effect.
                            key = key.Substring(0,key.IndexOf("#"));
                        }
                        Main.FocusTreeViewNode("tv_Sequence", key, node.GetSequenceNumber);
                    }
                }
            }
            catch { }

        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 点击树的节点展开按钮
        /// </summary>
        private void tv_section_AfterExpand(object sender, ObjectEventArgs e)
        {
            // The event object may be something other than a tree node, so only node events reach
            // NodeChange, which gets the new expanded state.
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, true);
            }
        }
        /// <summary>
        /// 点击树的节点合并按钮
        /// </summary>
        private void tv_section_AfterCollapse(object sender, ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, false);
            }
        }
        /// <summary>
        /// Properties is offered only for node types that ShowPro can handle. Expand All and
        /// Collapse All are offered only when the node has children, and all three keep their last
        /// visibility when nothing is selected.
        /// </summary>
        private void cms_NodeTitle_Opening(object sender, CancelEventArgs e)
        {
            if (tv_Section.SelectedNode != null)
            {
                INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_Section.SelectedNode);
                this.tsm_properties.Visible = false;
                if (nodeTag != null)
                {
                    if (nodeTag.nodeType == NodeType.Section
                    || nodeTag.nodeType == NodeType.SectionAttrSeq
                    || nodeTag.nodeType == NodeType.PIDocument)
                    {
                        this.tsm_properties.Visible = true;
                    }
                }
                tsm_collapseAll.Visible = this.tsm_expandAll.Visible = tv_Section.SelectedNode.Nodes.Count > 0;
            }
        }

        private void tsm_expandAll_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tv_Section.SelectedNode;
            if (node != null)
            {
                this.tv_Section.SuspendUpdate();
                node.ExpandAll();
                this.tv_Section.ResumeUpdate();
            }
        }

        private void tsm_CollapseAll_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tv_Section.SelectedNode;
            if (node != null)
            {
                this.tv_Section.SuspendUpdate();
                node.CollapseAll();
                this.tv_Section.ResumeUpdate();
            }
        }

        private void tsm_Properties_Click(object sender, EventArgs e)
        {
            this.ShowPro();
        }

        /// <summary>
        /// Section and PI nodes open the section properties dialog with this tree's name. Sequence
        /// nodes open the submission properties for the sequence number set on their tag in
        /// ShowInfo. Both dialogs are modal.
        /// </summary>
        private void ShowPro()
        {
            INFO_NodeTag node = TreeViewApi.GetNodeTag(tv_Section.SelectedNode);
            if (node != null)
            {
                if (node.nodeType == NodeType.Section || node.nodeType == NodeType.PIDocument)
                {
                    SectionHeading frmSection = new SectionHeading();
                    frmSection.showSectionProperties(node, tv_Section.Name);
                    frmSection.ShowDialog();
                }
                else if (node.nodeType == NodeType.SectionAttrSeq)
                {
                    SubmissionInfoPro frmSection = new SubmissionInfoPro();
                    frmSection.ShowProperties(node.GetSequenceNumber);
                    frmSection.ShowDialog();
                }
            }
        }

        private void tv_Section_DoubleClick(object sender, EventArgs e)
        {
            this.ShowPro();

        }

        private void tv_Section_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// TreeViewApi decides on each repaint whether to draw the no-data notice over the empty
        /// tree.
        /// </summary>
        private void tv_Section_Paint(object sender, PaintEventArgs e)
        {
            TreeViewApi.DrawNoDataVisible(sender, e);
        }
    }
}
