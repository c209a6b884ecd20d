/*
 * Builds a dialog tree of the documents that cross-reference one file and lets the user pick one
 * of them. ShowInfo reads the ECTDInfo.crossReference entry for the path, groups each context of
 * use under a section node keyed by its code, and sorts the tree by key. A single click on an
 * entry enables the open button and focuses the same key in the main contents tree. A double click
 * or the button stores the entry's id and full path in cou_id and openPath and closes the form, so
 * callers read those fields after it closes.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBForms
{
    public partial class LinkCross : Form
    {
        /// <summary>
        /// Key into ECTDInfo.crossReference; the label shows only the GetNoCachePath form of it.
        /// </summary>
        private string path;
        public string cou_id;
        public string openPath = string.Empty;
        public LinkCross(string _path)
        {
            InitializeComponent();
            path = _path;
            this.lab_path.Text = RiViewerApi.GetNoCachePath(_path);
            // The sort compares node keys in ascending order, so sections order by their code and
            // entries by their context-of-use key.
            tv_CrossLink.ComparerObjectType = LidorSystems.IntegralUI.Lists.ComparerObjectType.Key;
            tv_CrossLink.Sorting = SortOrder.Ascending;
            tv_CrossLink.ListItemSorter = new CustomItemComparer();
            tv_CrossLink.ImageList = Main.mainForm.imageList;
            tv_CrossLink.StateImageList = Main.mainForm.stateImageList;
        }
        private void LinkCross_Load(object sender, EventArgs e)
        {
            // Both image lists end up as the main form's imageList, replacing the state list set
            // in the constructor.
            tv_CrossLink.ImageList = tv_CrossLink.StateImageList = Main.mainForm.imageList;
            ECTDLanguages.UpdateDisplay(this);
            eCTDViewer4.DBCommon.CommonApi.SetAutoSize(this);
            ShowInfo();
            // Esc goes to the shared FormEscKeyUp handler; KeyPreview is set in the designer, so
            // the form sees keys before the focused tree does.
            this.KeyUp += new KeyEventHandler(DBCommon.CommonApi.FormEscKeyUp);
        }
        public void ShowInfo()
        {
            try
            {
                // A path with no entry leaves the tree as it is, which is empty on first show.
                if (ECTDInfo.crossReference.ContainsKey(path))
                {
                    // Maps section codes to their nodes, so entries that share a code land under
                    // one section node instead of a new one each.
                    Dictionary<string, TreeNode> dic_node = new Dictionary<string, TreeNode>();
                    INFO_CrossReference cross = ECTDInfo.crossReference[path];
                    List<string> otherCodes = new List<string>();
                    // The rebuild runs between SuspendUpdate and ResumeUpdate so nodes are added
                    // without redrawing; Sort runs only after updates resume.
                    tv_CrossLink.SuspendUpdate();
                    tv_CrossLink.Nodes.Clear();
                    TreeNode rootNode = TreeViewApi.GetRegionNode(tv_CrossLink.Name);
                    tv_CrossLink.Nodes.Add(rootNode);
                    foreach (INFO_contextOfUse cou in cross.couList)
                    {
                        // A code already in dic_node reuses its section node; otherwise a new
                        // section is built with its title from AnalyzeNodeTitle.
                        TreeNode node = TreeViewApi.FindNodeByDic(cou.code, dic_node);
                        if (node == null)
                        {
                            INFO_NodeTag tag = new INFO_NodeTag();
                            // create a new node
                            tag.code = cou.code;                            
                            tag.name = AnalyzeNodeTitle.GetSectionTitle(cou.code);
                            node = TreeViewApi.GetNewNode();
                            node.Key = tag.code;
                            node.Tag = tag;
                            node.Content = TreeViewApi.GetSectionText(tag, false, tv_CrossLink.Name);
                            tag.nodeType = NodeType.CrossLinkSection;
                        }

                        // Each context of use becomes a CrossLinkCou leaf keyed by
                        // contextOfUse.key; MouseClick and OpenDoc act only on that node type, and
                        // the key is what the main tree is searched by.
                        INFO_NodeTag tag_Next = new INFO_NodeTag();
                        tag_Next.nodeType = NodeType.CrossLinkCou;
                        tag_Next.hasProperties = true;
                        tag_Next.contextOfUse = cou;
                        tag_Next.document = TreeViewApi.GetCouDocument(cou);
                        TreeNode nextNode = TreeViewApi.GetNewNode();
                        // The leaf starts hidden, and HideNode runs over the section nodes only
                        // after every entry is in place.
                        nextNode.Visible = false;
                        tag_Next.isShow = true;
                        tag_Next.code = cou.code;
                        tag_Next.codeSystem = cou.codeSystem;
                        nextNode.Key = tag_Next.contextOfUse.key;
                        nextNode.Tag = tag_Next;
                        nextNode.Content = TreeViewApi.GetCrossLinkCouNodeText(tag_Next, this.tv_CrossLink.Name);
                        // AddSectionsNode attaches the leaf beneath the section, and
                        // AddTreeviewDic records the section in dic_node so the next entry with
                        // the same code finds it.
                        TreeViewApi.AddSectionsNode("tv_CrossLink", cou, node, nextNode, dic_node, string.Empty);
                        TreeViewApi.AddTreeviewDic(node, dic_node);
                        rootNode.Nodes.Add(node);
                    }
                    TreeViewApi.HideNode(rootNode.Nodes, false);
                    rootNode.ExpandAll();
                    tv_CrossLink.ResumeUpdate();
                    tv_CrossLink.Sort();

                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; the dialog stays open with whatever nodes were added.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "cross link show info error", ex.ToString());
            }
        }
        /// <summary>
        /// Fills a caller's lifecycle node and tag with the same CrossLinkCou data ShowInfo gives
        /// its leaves, plus the current flag from cou.IsCurrent, with the text built for a tree
        /// named "tv_Cross". A failure is logged and can leave the node partly filled.
        /// </summary>
        public static void AddCrossLinkLifeCycleNode(TreeNode tn_life, INFO_NodeTag nTag_life, INFO_contextOfUse cou)
        {
            try
            {
                nTag_life.nodeType = NodeType.CrossLinkCou;
                nTag_life.hasProperties = true;
                nTag_life.contextOfUse = cou;
                nTag_life.isShow = true;
                nTag_life.SetCurrent(cou.IsCurrent);
                nTag_life.document = TreeViewApi.GetCouDocument(cou);
                nTag_life.code = cou.code;
                nTag_life.codeSystem = cou.codeSystem;
                tn_life.Key = nTag_life.contextOfUse.key;
                tn_life.Tag = nTag_life;
                tn_life.Content = TreeViewApi.GetCrossLinkCouNodeText(nTag_life, "tv_Cross");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "cross link add  lifeCycle node error ", ex.ToString());
            }
        }

        /// <summary>
        /// Collapse and expand both go to NodeChange, with false marking a collapse.
        /// </summary>
        private void tv_CrossLink_AfterCollapse(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode treeNode = (TreeNode)e.Object;
                TreeViewApi.NodeChange(treeNode, false);
            }
        }

        private void tv_CrossLink_AfterExpand(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode treeNode = (TreeNode)e.Object;
                TreeViewApi.NodeChange(treeNode, true);
            }
        }

        private void tv_CrossLink_DoubleClick(object sender, EventArgs e)
        {
            // On an entry this closes the form; on a section it does nothing, and the toggle below
            // expands or collapses it instead.
            OpenDoc();

            if (tv_CrossLink.SelectedNode != null && tv_CrossLink.SelectedNode.Nodes.Count > 0)
            {
                if (tv_CrossLink.SelectedNode.IsExpanded)
                {
                    tv_CrossLink.SelectedNode.Collapse();
                }
                else
                {
                    tv_CrossLink.SelectedNode.Expand();
                }
            }
        }

        private void tv_CrossLink_MouseClick(object sender, MouseEventArgs e)
        {
            // Reset on every click, so the button and openPath reflect only an entry, never a
            // section or empty space.
            btn_OpenDoc.Enabled = false;
            openPath = string.Empty;
            INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_CrossLink.SelectedNode);
            if (nodeTag != null)
            {
                if (nodeTag.nodeType == NodeType.CrossLinkCou)
                {
                    btn_OpenDoc.Enabled = true;
                    // The main tree is searched by the entry's key together with its sequence
                    // number.
                    Main.FocusTreeViewNode("tv_TOC", tv_CrossLink.SelectedNode.Key, nodeTag.GetSequenceNumber);
                }
            }
        }

        private void OpenDoc()
        {
            try
            {
                INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(tv_CrossLink.SelectedNode);
                if (nodeTag != null)
                {
                    if (nodeTag.nodeType == NodeType.CrossLinkCou)
                    {
                        // These two fields are the dialog's result; Cancel closes without setting
                        // them.
                        cou_id = nodeTag.contextOfUse.id;
                        openPath = nodeTag.document.GetFullPath;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "cross link open document error", ex.ToString());
            }

        }

        private void btn_OpenDoc_Click(object sender, EventArgs e)
        {
            OpenDoc();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LinkCross_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

    }
}
