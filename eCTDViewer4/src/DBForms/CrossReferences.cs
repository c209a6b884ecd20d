/*
 * Builds a dialog that lists the entries of ECTDInfo.crossReference as a tree and lets the user
 * act on them. The tree has one application root, one node per referenced document path, one node
 * per sequence that references it, and context-of-use nodes that TreeViewApi adds under each
 * sequence. ShowInfo rebuilds the whole tree on every call and then shows the form. When the form
 * is first shown, the Load handler attaches the main form's image lists. Only nodes tagged
 * CrossCou enable opening, properties and the Open button, and selecting one focuses the matching
 * node in the main view named by tvName.
 */
using System;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System.Collections.Generic;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBForms
{
    public partial class CrossReferences : Form
    {
        #region 构造函数

        /// <summary>
        /// Owner is set before the controls are built, so this dialog is an owned form of
        /// parentForm and closes along with it.
        /// </summary>
        public CrossReferences(Form parentForm)
        {
            this.Owner = parentForm;
            InitializeComponent();
        }

        #endregion

        #region 全局变量

        /// <summary>
        /// isShow starts true and is cleared only in FormClosed, so callers can tell whether this
        /// instance is still open; tvName is recorded by ShowInfo and later read by ClickTree to
        /// choose which main tree to focus.
        /// </summary>
        public bool isShow = true;
        public string tvName = String.Empty;

        #endregion

        #region 窗体初始化事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void CrossReferences_Load(object sender, EventArgs e)
        {
            // Applies the translated captions, keyed by the controls' Tag values, and adds the Esc
            // handler; KeyPreview in the designer lets the form see key events before the focused
            // tree.
            ECTDLanguages.UpdateDisplay(this);
            CommonApi.SetAutoSize(this);
            this.tv_Cross.ImageList = Main.mainForm.imageList;
            this.tv_Cross.StateImageList = Main.mainForm.stateImageList;
            this.KeyUp += new KeyEventHandler(CommonApi.FormEscKeyUp);
        }

        /// <summary>
        /// 显示Cross-references
        /// </summary>
        /// <param name="_tvName">treeview name</param>
        /// <param name="flag">文档路径筛选，为空时显示全部</param>
        public void ShowInfo(string _tvName, string flag, string cou_id)
        {
            // When crossReference is empty the existing tree is left untouched, but the label is
            // still set and the form is still shown; flag filters entries by document path.
            try
            {
                string showApp = string.Empty;
                if (ECTDInfo.crossReference.Count > 0)
                {
                    // Paired with ResumeUpdate in finally, so the tree redraws even if building
                    // throws halfway.
                    this.tv_Cross.SuspendUpdate();
                    tvName = _tvName;
                    // Clearing the nodes drops the selection, so the Open button is disabled until
                    // ClickTree sees a CrossCou node again.
                    this.btn_OpenDoc.Enabled = false;
                    this.tv_Cross.Nodes.Clear();
                    // Shared by the helper calls below; each sequence node is registered here
                    // before AddCrossCouNode receives the same view key.
                    Dictionary<string, TreeNode> mTreeDic = new Dictionary<string, TreeNode>();
                    TreeNode appNode = TreeViewApi.GetNewNode();
                    INFO_NodeTag appTag = new INFO_NodeTag();
                    appTag.nodeType = NodeType.CrossRegion;

                    // The root is keyed and captioned with the application text and tagged
                    // CrossRegion so it gets that type's image.
                    appNode.Key = ECTDSettings.applicationText;
                    appNode.Tag = appTag;
                    appNode.Content = ECTDSettings.applicationText;
                    appNode.ImageIndex = appNode.SelectedImageIndex = TreeViewApi.GetNodeTypeImageIndex(appTag.nodeType);

                    foreach (var item in ECTDInfo.crossReference)
                    {
                        // An empty flag keeps every entry; otherwise only paths that GetPathEuqals
                        // matches to flag are kept.
                        if (String.IsNullOrEmpty(flag) || CommonApi.GetPathEuqals(item.Key, flag))
                        {
                            // Entries with a null value produce no node at all.
                            if (item.Value != null)
                            {
                                TreeNode resourceNode = TreeViewApi.GetNewNode();
                                INFO_NodeTag resourceTag = new INFO_NodeTag();
                                resourceTag.nodeType = NodeType.Cross;

                                resourceNode.Key = item.Key;
                                resourceNode.Tag = resourceTag;
                                resourceNode.Content = item.Value.crossKey;
                                // The icon is picked from the lowercased extension of the path
                                // key, so ".PDF" and ".pdf" get the same image.
                                resourceNode.SelectedImageIndex = resourceNode.ImageIndex = TreeViewApi.GetImageIndexByFileExtension(item.Key.GetExtensionToLower());

                                // Holds the crossKey of the last entry that passed the filter; it
                                // stays empty when nothing matched, which selects the plain label
                                // below.
                                showApp = item.Value.crossKey;
                                for (int i = 0; i < item.Value.couList.Count; i++)
                                {
                                    string sequenceNumber = item.Value.couList[i].sequenceNumber;
                                    // The key joins path and sequence, so "m1/cover.pdf" in
                                    // sequence "0003" gives "m1/cover.pdf#0003", unique for each
                                    // document and sequence pair.
                                    string view_key = item.Key + "#" + sequenceNumber;
                                    TreeNode sequenceNode = TreeViewApi.GetCloneView(view_key, mTreeDic, "tv_Cross");
                                    sequenceNode.Visible = true;
                                    resourceNode.Nodes.Add(sequenceNode);
                                    TreeViewApi.AddTreeviewDic(sequenceNode, mTreeDic);

                                    INFO_submission _subm = TreeViewApi.GetSubmission(sequenceNumber);

                                    INFO_NodeTag sequenceTag = new INFO_NodeTag();
                                    sequenceTag.nodeType = NodeType.CrossSeq;
                                    sequenceTag.contextOfUse.sequenceNumber = sequenceNumber;

                                    sequenceNode.Key = view_key;
                                    sequenceNode.Tag = sequenceTag;
                                    // The caption is built from the tag just assigned, so the tag
                                    // must be filled in before this call.
                                    sequenceNode.Content = TreeViewApi.GetSeqNodeText(sequenceTag, sequenceNumber, false, "tv_Cross");

                                    TreeViewApi.AddCrossCouNode(tv_Cross.Name, item.Value.couList[i], view_key, mTreeDic);//加载影响的信息
                                }
                                appNode.Nodes.Add(resourceNode);
                            }
                        }
                    }

                    // The root is attached only after its whole subtree is built, so the tree
                    // receives it in one step.
                    this.tv_Cross.Nodes.Add(appNode);
                    TreeViewApi.HideNode(appNode.Nodes, false);
                    // Unfiltered, only the root opens to show the document list; filtered,
                    // everything opens down to the context-of-use nodes of the one document.
                    if (String.IsNullOrEmpty(flag))
                    {
                        appNode.Expand();
                    }
                    else
                    {
                        appNode.ExpandAll();
                    }
                }

                // With a filter that matched, the label names the crossKey in brackets; with no
                // filter or no match it names the application text.
                if (string.IsNullOrEmpty(flag) || string.IsNullOrEmpty(showApp))
                {
                    this.lab_AppInfo.Text = ECTDSettings.applicationText + " " + ECTDLanguages.GetShowInfo("lblhasCross");
                }
                else
                {
                    this.lab_AppInfo.Text = "[" + showApp + "] " + ECTDLanguages.GetShowInfo("lblhasCross");
                }
                // Drops the leading space left when the application text contributes nothing.
                this.lab_AppInfo.Text = this.lab_AppInfo.Text.TrimStart();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the finally block still resumes drawing and shows the
                // form with whatever was built.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw cross reference view error", ex.ToString());
            }
            finally
            {
                this.tv_Cross.ResumeUpdate();
                // Show is non-modal, so the caller continues at once and can call ShowInfo again
                // on the same instance to rebuild the tree.
                this.Show();
            }
        }

        #endregion

        #region 事件

        #region treeview事件

        /// <summary>
        /// 收起节点（保存持久化节点信息）
        /// </summary>
        private void tv_cross_AfterCollapse(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            // Collapse and expand both go through NodeChange, passing false here and true in
            // AfterExpand, so the node's open state is saved.
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, false);
            }
        }

        /// <summary>
        /// 展开节点（保存持久化节点信息）
        /// </summary>
        private void tv_cross_AfterExpand(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
            if (e.Object is TreeNode)
            {
                TreeNode node = (TreeNode)e.Object;
                TreeViewApi.NodeChange(node, true);
            }
        }

        #endregion

        #region 菜单事件

        /// <summary>
        /// 右键菜单打开事件
        /// </summary>
        private void cms_NodeTitle_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When nothing is selected the items keep the state from the previous opening.
            // Otherwise they are reset to the default, in which open and properties are off and
            // expand and collapse are shown, before CrossCou nodes swap that around.
            if (this.tv_Cross.SelectedNodes.Count > 0)
            {
                INFO_NodeTag _nodeTag = TreeViewApi.GetNodeTag(this.tv_Cross.SelectedNode);

                this.tsm_openDocument.Enabled = false;
                this.tsm_properties.Enabled = false;
                tsm_collapseAll.Visible = true;
                tsm_expandAll.Visible = true;

                if (_nodeTag != null)
                {
                    if (_nodeTag.nodeType == NodeType.CrossCou)
                    {
                        this.tsm_openDocument.Enabled = true;
                        this.tsm_properties.Enabled = true;
                        tsm_collapseAll.Visible = false;
                        tsm_expandAll.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 扩展节点
        /// </summary>
        private void tsm_expandAll_Click(object sender, EventArgs e)
        {
            // Expands the selected node's whole subtree between SuspendUpdate and ResumeUpdate, so
            // the tree redraws once rather than per node.
            TreeNode node = this.tv_Cross.SelectedNode;
            if (node != null)
            {
                this.tv_Cross.SuspendUpdate();
                node.ExpandAll();
                this.tv_Cross.ResumeUpdate();
            }
        }

        /// <summary>
        /// 收起节点
        /// </summary>
        private void tsm_CollapseAll_Click(object sender, EventArgs e)
        {
            TreeNode node = this.tv_Cross.SelectedNode;
            if (node != null)
            {
                this.tv_Cross.SuspendUpdate();
                node.CollapseAll();
                this.tv_Cross.ResumeUpdate();
            }
        }

        /// <summary>
        /// 菜单打开文档
        /// </summary>
        private void tsm_openDocument_Click(object sender, EventArgs e)
        {
            OpenDoc();
        }

        /// <summary>
        /// 菜单打开文档属性
        /// </summary>
        private void tsm_Properties_Click(object sender, EventArgs e)
        {
            // The properties dialog is modal and only opens for CrossCou nodes; other node types
            // do nothing.
            INFO_NodeTag _nodeTag = TreeViewApi.GetNodeTag(this.tv_Cross.SelectedNode);
            if (_nodeTag != null)
            {
                if (_nodeTag.nodeType == NodeType.CrossCou)
                {
                    Properties props = new Properties();
                    props.ShowDocProperties(_nodeTag);
                    props.ShowDialog();
                    props.Dispose();
                }
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 打开按钮事件
        /// </summary>
        private void btn_OpenDoc_Click(object sender, EventArgs e)
        {
            OpenDoc();
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        private void OpenDoc()
        {
            // Only CrossCou nodes are handed to Main.AddDoc_Node; other selections, including
            // none, fall through quietly, and exceptions are logged rather than shown.
            try
            {
                INFO_NodeTag _nodeTag = TreeViewApi.GetNodeTag(this.tv_Cross.SelectedNode);
                if (_nodeTag != null)
                {
                    if (_nodeTag.nodeType == NodeType.CrossCou)
                    {
                        Main.AddDoc_Node(_nodeTag);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "cross reference open document error", ex.ToString());
            }
        }

        #endregion

        #region 树双击打开

        /// <summary>
        /// 树双击打开文档
        /// </summary>
        private void tv_cross_DoubleClick(object sender, EventArgs e)
        {
            // OpenDoc runs first and does nothing for non-CrossCou nodes; after it, any selected
            // node with children toggles open or closed.
            OpenDoc();
            if (this.tv_Cross.SelectedNode != null && this.tv_Cross.SelectedNode.Nodes.Count > 0)
            {
                if (this.tv_Cross.SelectedNode.IsExpanded)
                {
                    this.tv_Cross.SelectedNode.Collapse();
                }
                else
                {
                    this.tv_Cross.SelectedNode.Expand();
                }
            }
        }

        #endregion

        #region 窗体Close按钮事件

        /// <summary>
        /// Close窗口执行的事件
        /// </summary>
        private void CrossReferences_FormClosed(object sender, FormClosedEventArgs e)
        {
            isShow = false;
        }

        /// <summary>
        /// 窗体取消按钮
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            ExportCross();
        }

        /// <summary>
        /// 导出Cross
        /// </summary>
        private void ExportCross()
        {
            try
            {
                // The default name joins the window title, the application number and a 14-digit
                // yyyyMMddHHmmss timestamp with underscores.
                SaveFileDialog fd = CommonApi.GetSaveDialog();
                fd.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                string ci = CommonApi.GetChangeApplicationNumber();
                fd.FileName = this.Text + "_" + ci + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // The choice follows the extension of the chosen name. ".xls" goes to the
                    // Excel writer too, and any other extension writes nothing without telling the
                    // user.
                    switch (fd.FileName.GetExtensionToLower())
                    {
                        case ".html":
                            // The root node is passed, so the export holds the tree exactly as
                            // currently built, including any document filter.
                            HtmlApi.ExportCrossReferences(this.tv_Cross.RootNode, fd.FileName);
                            break;
                        case ".xls":
                        case ".xlsx":
                            ExcelApi.ExportCrossReferences(this.tv_Cross.RootNode, fd.FileName);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "export toc view error", ex.ToString());
                CommonApi.ShowMessage(ex.Message, MBIcon.Warning);
            }
        }
        #endregion

        #endregion

        private void tv_Cross_MouseClick(object sender, MouseEventArgs e)
        {
            ClickTree();
        }

        private void ClickTree()
        {
            // The button is disabled first and re-enabled only for CrossCou nodes, so clicking any
            // other node, or empty space, leaves it off.
            this.btn_OpenDoc.Enabled = false;
            INFO_NodeTag _nodeTag = TreeViewApi.GetNodeTag(this.tv_Cross.SelectedNode);
            if (_nodeTag != null)
            {
                if (_nodeTag.nodeType == NodeType.CrossCou)
                {
                    this.btn_OpenDoc.Enabled = true;
                    // Study view names are redirected to tv_TOC; otherwise the tree that opened
                    // this dialog is asked to select the node with this key in the node's
                    // sequence.
                    Main.FocusTreeViewNode(TreeViewName.IsStudyView(tvName) ? "tv_TOC" : tvName, this.tv_Cross.SelectedNode.Key, _nodeTag.GetSequenceNumber);
                }
            }
        }

        private void tv_Cross_Click(object sender, EventArgs e)
        {

        }

        private void tv_Cross_Paint(object sender, PaintEventArgs e)
        {
            // Every repaint is handed to DrawNoDataVisible with the original sender and paint
            // arguments.
            TreeViewApi.DrawNoDataVisible(sender, e);
        }
    }
}
