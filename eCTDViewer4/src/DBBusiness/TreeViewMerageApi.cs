/*
 * Regroups the sibling tree nodes that share the selected node's name. GroupRepeatingSections
 * decides whether to act from the node's isMerge flag or from the attributes picked in a
 * SectionsProperties dialog. It then collects every INFO_contextOfUse below the matching siblings
 * with GetAllCouNode, removes those siblings from both the tree and TreeViewApi.dic_treeview_Toc,
 * and re-adds the collected items. For each item, AnalyzeCouSectionAttr uses
 * GetSectionAttrListNode to walk up from the item's section node and gather the matching keywords
 * per section code, and SetNodeSectionAttr then clones that section chain top-down into
 * attribute-specific nodes. dic_treeview_Toc is the key-to-node index that every step reads and
 * updates, so siblings must be removed from it before anything is re-added.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.Linq;


namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Has only static members and keeps no state of its own; it works on
    /// TreeViewApi.dic_treeview_Toc, the static lookups of LifecycleApi and AnalyzeNodeTitle, and
    /// the tags stored on nodes.
    /// </summary>
    class TreeViewMerageApi
    {
        /// <summary>
        /// Works on treeView.SelectedNode and its parent's children. The dialogs are modal, so
        /// selectAttr and notSelectAttr are read only after ShowDialog returns. Any exception is
        /// logged and swallowed, so the caller gets no signal of failure.
        /// </summary>
        public static void GroupRepeatingSections(TreeView treeView)
        {
            try
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(treeView.SelectedNode);

                if(tag != null)
                {
                     bool isMerage = false;
                     // The flag written to every matching sibling at the end is the inverse of the
                     // selected node's current isMerge, so running this again on a regrouped node
                     // flips the flag back.
                     bool isReGroup = !tag.isMerge;

                    List<string> selectAttr = new List<string>();
                    List<string> notSelectAttr = new List<string>();

                    // The siblings compared with the selection are the children of this parent,
                    // and the rebuilt nodes are searched among them again at the end.
                    TreeNode tocNode = treeView.SelectedNode.Parent;

                    // An already merged node is rebuilt without showing the dialog, so both
                    // attribute lists stay empty in this branch.
                    if(tag.isMerge)
                    {
                        isMerage = true;
                    }
                    else if (tag.nodeType == NodeType.Section)
                    {
                        if (tag.HasShowSectionAttr && tag.dic_ShowSectionAttr.Count > 0)
                        {
                            SectionsProperties sectionProperties = new SectionsProperties();
                            sectionProperties.showProperties(tag);
                            sectionProperties.ShowDialog();

                            selectAttr = sectionProperties.selectAttr.Copy();
                            notSelectAttr = sectionProperties.notSelectAttr.Copy();

                            // Regrouping happens only when some, but not all, displayed attributes
                            // are kept. With 3 displayed attributes, keeping 1 or 2 proceeds,
                            // while keeping 0 or 3 leaves the tree as it is.
                            if (selectAttr.Count > 0 && selectAttr.Count != tag.dic_ShowSectionAttr.Count)
                            {
                                isMerage = true;
                            }
                        }
                    }
                    else if (tag.nodeType == NodeType.PIDocument)
                    {
                        SectionsProperties sectionProperties = new SectionsProperties();
                        sectionProperties.showProperties(tag);
                        sectionProperties.ShowDialog();
                        selectAttr = sectionProperties.selectAttr.Copy();
                        notSelectAttr = sectionProperties.notSelectAttr.Copy();

                        // For a PIDocument exactly one kept attribute is required; any other count
                        // makes no change.
                        if (selectAttr.Count == 1)
                        {
                            isMerage = true;
                        }
                    }

                    if (isMerage)
                    {
                        treeView.SuspendUpdate();

                        // Keyed by id, so an item that is reachable from several siblings is
                        // collected, and has SetNotSelectAttr applied, only once.
                        Dictionary<string, INFO_contextOfUse> cou_list = new Dictionary<string, INFO_contextOfUse>();
                        List<TreeNode> tmp_nodes = new List<TreeNode>();

                        // Matches are gathered first and removed in a second loop, because
                        // removing nodes inside this foreach would change the collection being
                        // enumerated.
                        foreach (TreeNode tmp_node in tocNode.Nodes)
                        {
                            INFO_NodeTag tmp_tag = TreeViewApi.GetNodeTag(tmp_node);

                            // The test uses the selected node's type: for a PIDocument a matching
                            // name is enough, while sections must also display at least one
                            // attribute.
                            if (tmp_tag != null
                                && tmp_tag.name == tag.name
                                && (tag.nodeType == NodeType.PIDocument || tmp_tag.dic_ShowSectionAttr.Count > 0))
                            {
                                GetAllCouNode(tmp_node, notSelectAttr, cou_list);
                                tmp_nodes.Add(tmp_node);
                            }
                        }

                        int removeSectionNum = tmp_nodes.Count;

                        //删掉treeview的子结点和dic
                        for (int i = 0; i < tmp_nodes.Count; i++)
                        {
                            // Index entries for the whole subtree go before the node is detached,
                            // so the key lookups that follow cannot return a removed node and the
                            // sections are rebuilt instead.
                            RemoveNodeToDicList(tmp_nodes[i], TreeViewApi.dic_treeview_Toc);
                            tmp_nodes[i].Remove();
                        }
                        

                        Dictionary<string, List<List<INFO_contextOfUse>>> cycle_list = new Dictionary<string, List<List<INFO_contextOfUse>>>();
                        Dictionary<string, List<List<INFO_contextOfUse>>> group_list = new Dictionary<string, List<List<INFO_contextOfUse>>>();

                        List <INFO_contextOfUse> nocycle_cous = new List<INFO_contextOfUse>();

                        // 解析contextofuse节点
                        foreach (INFO_contextOfUse cou in cou_list.Values)
                        {
                            // Each key in list_lifeCycleShowKey is looked up first in the
                            // context-group table and then in the plain lifecycle table; a key
                            // found in neither is skipped.
                            if (cou.isLifeCycle)
                            {
                                // 是生命周期的，获取需要显示的代码
                                for (int j = 0; j < cou.list_lifeCycleShowKey.Count; j++)
                                {
                                    string isCode = cou.list_lifeCycleShowKey[j];

                                    if (LifecycleApi.all_ContextGroupLifecycle.ContainsKey(isCode))
                                    {
                                        group_list[isCode] = LifecycleApi.all_ContextGroupLifecycle[isCode];
                                    }
                                    else if (LifecycleApi.all_Lifecycle.ContainsKey(isCode))
                                    {
                                        cycle_list[isCode] = LifecycleApi.all_Lifecycle[isCode];
                                    }
                                }
                            }
                            else
                            {
                                // 不是生命周期的
                                nocycle_cous.Add(cou);
                            }

                            // Runs for every collected item, lifecycle or not, before any document
                            // node is added below, so the attribute-specific section copies are
                            // already in the tree and in dic_treeview_Toc.
                            AnalyzeCouSectionAttr(cou, removeSectionNum);
                        }

                        // 显示没有生命周期的cou
                        for (int i = 0; i < nocycle_cous.Count; i++)
                        {
                            // Each non-lifecycle item goes through AddCouNode with the shared
                            // index and then gets its tooltip.
                            TreeNode tmp_node = TreeViewApi.AddCouNode(treeView.Name, nocycle_cous[i], string.Empty, TreeViewApi.dic_treeview_Toc);
                            TreeViewApi.SetOneNodeToolTip(tmp_node, treeView.Name);
                        }

                        // 显示生命周期文档节点
                        if (cycle_list.Count > 0)
                        {
                            // Lifecycle nodes are shown only when at least one key was found, and
                            // after the plain items.
                            LifecycleApi.ShowLifeCycle(treeView.Name, cycle_list, string.Empty, TreeViewApi.dic_treeview_Toc);
                        }
                        
                        // 显示生命周期上下文节点
                        if (group_list.Count > 0)
                        {
                            LifecycleApi.ShowContextGroupInfo(treeView.Name, group_list, string.Empty, TreeViewApi.dic_treeview_Toc);
                        }

                        // The removed nodes are gone, so the first rebuilt sibling that matches
                        // the original name and type becomes the new selection. Every match
                        // receives the flipped isMerge flag.
                        bool isFirst = false;

                        foreach (TreeNode s_node in tocNode.Nodes)
                        {
                            INFO_NodeTag s_tag = TreeViewApi.GetNodeTag(s_node);
                            if (s_tag != null
                                && s_tag.name == tag.name
                                && (tag.nodeType == NodeType.PIDocument || s_tag.dic_ShowSectionAttr.Count > 0))
                            {
                                s_tag.isMerge = isReGroup;

                                if (!isFirst)
                                {
                                    isFirst = true;
                                    s_node.Selected = true;
                                }
                            }
                        }

                        // The section-only filter is re-applied only when it is active for this
                        // tree.
                        if (FilterApi.dic_sectionOnly.ContainsKey(treeView.Name))
                        {
                            FilterApi.SetSectionOnly(treeView.SelectedNode);
                        }
                    }

                    // Runs whether or not anything was merged, including when the dialog was
                    // cancelled.
                    TreeViewApi.HideNode(treeView.Nodes, true);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "group repeating sections error", e.ToString());
            }
            finally
            {
                treeView.ResumeUpdate();
            }
        }

        /// <summary>
        /// Post-order traversal: descendants are removed from the index before the node itself.
        /// Keys that are not present are skipped, so a repeated call has no effect.
        /// </summary>
        public static void RemoveNodeToDicList(TreeNode node, Dictionary<string, TreeNode> dic_treeview)
        {
            foreach (TreeNode child_node in node.Nodes)
            {
                RemoveNodeToDicList(child_node, dic_treeview);
            }

            if (dic_treeview.ContainsKey(node.Key))
            {
                dic_treeview.Remove(node.Key);
            }
        }

        /// <summary>
        /// Depth-first search that collects the node tags of type Cou that carry a non-null
        /// contextOfUse. The first occurrence of an id wins. A node without a tag stops the descent
        /// into its children. Exceptions are swallowed silently, so a failure leaves couList partly
        /// filled.
        /// </summary>
        public static void GetAllCouNode(TreeNode node, List<string> notSelectAttr, Dictionary<string, INFO_contextOfUse> couList)
        {
            try
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(node);

                if(tag != null)
                {
                    if (tag.nodeType == NodeType.Cou && tag.contextOfUse != null)
                    {
                        INFO_contextOfUse cou = tag.contextOfUse;

                        if (!couList.ContainsKey(cou.id))
                        {
                            couList.Add(cou.id, cou);
                            cou.SetNotSelectAttr(notSelectAttr);
                        }
                    }

                    foreach (TreeNode child_node in node.Nodes)
                    {
                        GetAllCouNode(child_node, notSelectAttr, couList);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Acts only on items that have section attributes and whose code has a template node in
        /// AnalyzeNodeTitle.dic_sectionAttrNode. Keys are added from the item's section node
        /// upward, and the last key enumerated is taken as the start of cloning. The clone is built
        /// from the template node for that key and inserted under the parent of the live tree node
        /// with the same code. If that code is not in the live index, nothing is added.
        /// </summary>
        public static void AnalyzeCouSectionAttr(INFO_contextOfUse cou, int removeSectionNum)
        {
            try
            {
                if (cou.HasSectionAttr)
                {
                    if (AnalyzeNodeTitle.dic_sectionAttrNode.ContainsKey(cou.code))
                    {
                        Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr = new Dictionary<string, Dictionary<string, INFO_keyword>>();
                        GetSectionAttrListNode(AnalyzeNodeTitle.dic_sectionAttrNode[cou.code], cou.GetValidSectionAttr(), dic_code_sectionAttr);

                        if (dic_code_sectionAttr.Count > 0)
                        {
                            Dictionary<string, INFO_keyword> parentAttr = new Dictionary<string, INFO_keyword>();
                            string isCode = dic_code_sectionAttr.Last().Key;

                            if (TreeViewApi.dic_treeview_Toc.ContainsKey(isCode))
                            {
                                TreeNode parentNode = TreeViewApi.dic_treeview_Toc[isCode].Parent;
                                SetNodeSectionAttr(AnalyzeNodeTitle.dic_sectionAttrNode[isCode], parentNode, dic_code_sectionAttr, parentAttr, cou);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze cou section attr error ", e.ToString());
            }
            
        }

        /// <summary>
        /// Recursively copies a template section chain under parentNode. Only Section nodes whose
        /// sectionNum appears in cou.SectionNum are copied, together with their subtrees. Each copy
        /// carries the attributes inherited from its ancestors plus those gathered for its own
        /// code, and it is keyed by the resulting section-attribute code, so the same attribute set
        /// is never inserted twice.
        /// </summary>
        public static void SetNodeSectionAttr(TreeNode node,TreeNode parentNode, Dictionary<string,Dictionary<string,INFO_keyword>> dic_code_sectionAttr, Dictionary<string, INFO_keyword> parentAttr, INFO_contextOfUse cou)
        {
            try
            {
                TreeNode clone_node = TreeViewApi.GetNodeClone(node);
                // Changes are made to a cloned tag, which is assigned to clone_node only when a
                // new attribute node is inserted.
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(clone_node).Clone();

                if (tag != null && parentNode != null && tag.nodeType == NodeType.Section
                    && (cou.SectionNum.ContainsString(tag.sectionNum)))
                {
                    // Copied on each call, so attributes added here pass only to this node's
                    // descendants and never to its siblings.
                    Dictionary<string, INFO_keyword> tmp_sectionAttr = parentAttr.Copy();

                    if (dic_code_sectionAttr.ContainsKey(tag.code))
                    {
                        foreach (KeyValuePair<string,INFO_keyword> item in dic_code_sectionAttr[tag.code])
                        {
                            // Keys inherited from an ancestor take precedence and are not
                            // overwritten by this code's own keywords.
                            if (!tmp_sectionAttr.ContainsKey(item.Key))
                            {
                                tmp_sectionAttr.Add(item.Key, item.Value);
                            }
                        }
                    }

                    // Takes the position of the live node with the same code if one exists, so the
                    // copy appears next to it; otherwise it takes the template's own index.
                    int index = node.Index;
                    TreeNode original_node = TreeViewApi.FindTocNodeByDic(tag.code);
                    if (original_node != null)
                    {
                        index = original_node.Index;
                    }

                    if (tmp_sectionAttr.Count > 0)
                    {
                        tag.SetDicSectionAttr(tmp_sectionAttr);

                        string code = tag.GetSectionAttrCode();

                        // A second item that yields the same attribute code reuses the node
                        // already registered, so its documents attach to the existing section.
                        if (!TreeViewApi.dic_treeview_Toc.ContainsKey(code))
                        {
                            if (tag.HasSectionAttr)
                            {
                                clone_node.Tag = tag;
                                clone_node.Key = code;
                                ECTDUpdateApi.SetSectionAttrUpdate(tag, cou);
                                clone_node.Content = TreeViewApi.GetSectionText(tag, false, parentNode.TreeView.Name);
                                TreeViewApi.SetOneNodeToolTip(clone_node, parentNode.TreeView.Name);
                                parentNode.Nodes.Insert(index, clone_node);
                            }
                            TreeViewApi.dic_treeview_Toc.Add(code, clone_node);
                        }
                        else
                        {
                            clone_node = TreeViewApi.dic_treeview_Toc[code];
                        }
                    }
                    else
                    {
                        // Without attributes the plain clone is inserted but not registered under
                        // any key.
                        parentNode.Nodes.Insert(index, clone_node);
                    }

                    // Children are listed before recursing, because the recursion inserts new
                    // nodes into clone_node.Nodes and would change the collection during
                    // enumeration.
                    List<TreeNode> tmp_child_nodes = new List<TreeNode>();

                    foreach (TreeNode child in clone_node.Nodes)
                    {
                        // A child that is already registered under its key is replaced by the
                        // registered node, so the descent continues through the section that is
                        // already in the live tree.
                        if (TreeViewApi.dic_treeview_Toc.ContainsKey(child.Key))
                        {
                            tmp_child_nodes.Add(TreeViewApi.dic_treeview_Toc[child.Key]);
                        }
                        else
                        {
                            tmp_child_nodes.Add(child);
                        }
                    }

                    for (int i = 0; i < tmp_child_nodes.Count; i++)
                    {
                        SetNodeSectionAttr(tmp_child_nodes[i], clone_node, dic_code_sectionAttr, tmp_sectionAttr,cou);
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set section attr  node error ", e.ToString());
            }
        }

        /// <summary>
        /// Walks from node up through its ancestors and records, for each section code, the
        /// keywords from SectionAttrList that match one of the section's attributes. The walk stops
        /// at the first node without a tag or without section attributes, or at the root. A code
        /// that appears again during a call keeps its earlier keywords, and only new keys are
        /// added.
        /// </summary>
        public static void GetSectionAttrListNode(TreeNode node, Dictionary<string, INFO_keyword> SectionAttrList, Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr)
        {
            try
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(node);

                if(tag != null)
                {
                    if (tag.HasSectionAttr)
                    {
                        if (!dic_code_sectionAttr.ContainsKey(tag.code))
                        {
                            Dictionary<string, INFO_keyword> add_keyword = new Dictionary<string, INFO_keyword>();
                            dic_code_sectionAttr.Add(tag.code, add_keyword);
                        }
                        //此方法遍历获取keyword列表，剩余的attr规则为section的权限
                        List<string> tmp_attr = tag.sectionAttr.Copy();
                        // Each keyword takes the first attribute still left that ContainsString
                        // matches, and that attribute is then removed, so an attribute is used at
                        // most once. With attributes [X, Y] and keywords k1 and k2 that both match
                        // only X, k1 takes X and k2 finds no match.
                        foreach (KeyValuePair<string, INFO_keyword> keyword in SectionAttrList)
                        {
                            for (int i = 0; i < tmp_attr.Count; i++)
                            {
                                if (!dic_code_sectionAttr[tag.code].ContainsKey(keyword.Key))
                                {
                                    if (keyword.Value.code.ContainsString(tmp_attr[i]))
                                    {
                                        dic_code_sectionAttr[tag.code].Add(keyword.Key, keyword.Value);
                                        tmp_attr.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }

                        // Recursion upward ends at the root, where Parent is null.
                        if (node.Parent != null)
                        {
                            GetSectionAttrListNode(node.Parent, SectionAttrList, dic_code_sectionAttr);
                        }
                    }
                }

                
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get section attr list node error ", e.ToString());
            }
        }
    }
}
