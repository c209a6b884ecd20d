/*
 * Filters the tree down to study entries whose study ID and title, or group title, contain
 * searchTitle. SetStudyTitleFilter runs two passes inside one suspended update. The first pass
 * sets a match flag on each context-of-use node and collects ancestor keys in filterList. The
 * second walks only those ancestors and flags the ones that have a matching descendant.
 * TreeViewApi.HideNode then applies the flags; with an empty searchTitle, both passes are skipped
 * and only HideNode runs.
 */
using System.Collections.Generic;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Get StudyTitle filter node
    /// </summary>
    class StudyTitleFilterApi
    {
        /// <summary>
        /// An empty value turns study title filtering off through CanSearchStudyTitle.
        /// </summary>
        public static string searchTitle = string.Empty;

        public static bool CanSearchStudyTitle
        {
            get { return !string.IsNullOrEmpty(searchTitle); }
        }

        public static void SetStudyTitleFilter(TreeView treeView)
        {
            treeView.SuspendUpdate();

            if (CanSearchStudyTitle)
            {
                List<string> filterList = new List<string>();

                //search cou
                SetStudyCouFilter(treeView.Nodes, filterList);

                //search folder and module
                SetStudyNodeFilter(treeView.Nodes, filterList);
            }

            TreeViewApi.HideNode(treeView.Nodes, true);

            treeView.ResumeUpdate();
        }

        /// <summary>
        /// Search for studyID and studyTitle cou
        /// </summary>
        private static void SetStudyCouFilter(TreeNodeCollection nodeCollection, List<string> filterList)
        {
            // Visits every node depth first. Study nodes keep their isStudyViewFilter value, all
            // other tagged nodes are marked, and nodes without a tag are only descended into.
            try
            {
                foreach (TreeNode node in nodeCollection)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            // FilterApi.SetParentFilter receives the parent and filterList;
                            // SetStudyNodeFilter later descends only into nodes whose keys are in
                            // filterList.
                            nodeTag.studyFilterFalg = FilterStudyCou(nodeTag.contextOfUse);
                            FilterApi.SetParentFilter(node.Parent, filterList);
                        }

                        if (nodeTag.nodeType != NodeType.Study) //do not change filter status of studyTitle node
                        {
                            nodeTag.isStudyViewFilter = true;
                        }
                    }

                    SetStudyCouFilter(node.Nodes, filterList);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Study ID and title take precedence. The group title is used only for cou nodes that lack
        /// them but carry the study node extension, and any other cou never matches.
        /// </summary>
        private static bool FilterStudyCou(INFO_contextOfUse cou)
        {
            if (cou.hasStudyID_StudyTitle)
            {
                return CommonApi.ContainsString(cou.GetStudyIdAndStudyTitle(), searchTitle);
            }
            else if (cou.HasStudyNodeExtension)
            {
                return CommonApi.ContainsString(cou.GroupTitle, searchTitle);
            }

            return false;
        }

        /// <summary>
        /// Search for studyTitle node
        /// </summary>
        private static bool SetStudyNodeFilter(TreeNodeCollection nodeCollection, List<string> filterList)
        {
            // Returns whether any cou in this collection, or under a listed descendant, matched,
            // and the first matching cou ends the scan of the collection. Example: folder F in
            // filterList holding cou a (no match) and cou b (match) returns true, and F's flag
            // becomes true when nodeTypeIsFilter allows it.
            bool FilterResult = false;
            try
            {
                foreach (TreeNode node in nodeCollection)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            if (!FilterResult) //Filter them if one
                            {
                                FilterResult = nodeTag.studyFilterFalg;
                            }

                            if (FilterResult)
                            {
                                break;
                            }
                            continue;
                        }

                        // Containers are visited only when the first pass recorded them as parents
                        // of a cou.
                        if (filterList.Contains(node.Key))
                        {
                            bool filter = SetStudyNodeFilter(node.Nodes, filterList);
                            if (nodeTag.nodeTypeIsFilter())
                            {
                                nodeTag.studyFilterFalg = filter;
                            }
                            if (filter)
                            {
                                FilterResult = filter;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return FilterResult;
        }
    }
}
