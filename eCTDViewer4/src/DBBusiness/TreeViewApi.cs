/*
 * Builds and refreshes the navigation trees by cloning a shared section template and hanging each
 * context-of-use node under its section. Between section and document it places a chain of
 * find-or-create grouping nodes: territory, authority, PI document, study, document type, site,
 * group and SPL components. Each view keeps a key-to-node dictionary, so a grouping node made for
 * one context of use is reused by the next, and SetDrawInit must clear those dictionaries before a
 * redraw. Node content is HTML-like markup built from image indexes and font spans, while tooltips
 * use a plain-text form of the same data wrapped to a fixed width. Sequence and
 * regulatory-activity nodes start with an empty placeholder child and are only filled when
 * NodeChange sees them opened, through PreloadNodeByList. Visibility takes two passes:
 * SetNodeVisible marks tags while nodes are added, and HideNode later copies those marks onto the
 * tree.
 */
using System;
using System.Web;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using eCTDViewer4.DBCommon;

using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Text.RegularExpressions;

using TreeView = LidorSystems.IntegralUI.Lists.TreeView;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;
using TreeNodeCollection = LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Every member is static, so the template nodes, key dictionaries, counters and combo list
    /// below are shared by all tree views the program draws.
    /// </summary>
    static class TreeViewApi
    {
        /// <summary>
        /// Template section tree. GetCloneView, AddCloneView and GetNewSection always work on a
        /// clone of it, so it must be filled before any Draw_ method runs, and each view or
        /// sequence gets its own copy of the sections.
        /// </summary>
        public static TreeNode sectionView = GetNewNode();
        public static TreeNode sectionViewToFilter = GetNewNode();
        // numbers for debug
        public static int allNode_num = 0;
        public static int newNode_num = 0;
        //
        private const int treeVrewToolTipMax = 120;
        public const int tabPageToolTipMax = 150;
        /// <summary>
        /// Appended to the key of every SPL components node by AddNode_SPL, and searched for in the
        /// selected node's key by NodeExpandAll to decide whether those nodes may stay open.
        /// </summary>
        private const string SPLComponentsFlag = "#SPLComponents";

        /// <summary>
        /// Key-to-node indexes, one per view. Every AddNode_ method looks its key up here before
        /// creating a node, which is what lets several contexts of use share one grouping node.
        /// Section keys carry a sequence or regulatory prefix when the view is built per sequence,
        /// and SetDrawInit clears all four.
        /// </summary>
        public static Dictionary<string, TreeNode> dic_treeview_Toc = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> dic_treeview_Reg = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> dic_treeview_Seq = new Dictionary<string, TreeNode>();
        public static Dictionary<string, TreeNode> dic_treeview_Study = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Matches a string whose first character is an ASCII letter; GetToolTipCorrectionLength
        /// only applies it to single characters to avoid breaking inside a word.
        /// </summary>
        private static System.Text.RegularExpressions.Regex regEnglish = new System.Text.RegularExpressions.Regex("^[a-zA-Z]");
        
        /// <summary>
        /// Paint handler: when the sending tree has no root nodes, draws gray centered text in a
        /// 30-pixel band around the vertical middle of the control. Any failure, including a sender
        /// that is not an IntegralUI TreeView, is swallowed so painting never throws.
        /// </summary>
        public static void DrawNoDataVisible(object sender, PaintEventArgs e)
        {
            try
            {
                TreeView tv = sender as TreeView;
                if (tv.Nodes.Count == 0)
                {
                    TextRenderer.DrawText(e.Graphics, "No Data", tv.Font, new Rectangle(0, tv.Height / 2 - 15, tv.Width, 30), Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            catch { }
        }

        /// <summary>
        /// Change the cross reference text when switching to the cut,
        /// for example, the original dose enhanced and renovation, should only display the dose of enhanced 
        /// </summary>
        public static void ChangeCrossReferenceText(List<TreeView> list_treeView)
        {
            try
            {
                // Nothing to do when no node has been recorded; AddNodeListToSection fills
                // crossReferenceNodes with every node whose context of use can show a cross
                // reference.
                if (ECTDInfo.crossReferenceNodes.Count > 0)
                {
                    // All trees passed in are suspended first so the content and tooltip rewrites
                    // below repaint once per tree and not once per node.
                    for (int x = 0; x < list_treeView.Count; x++)
                    {
                        list_treeView[x].SuspendUpdate();
                    }

                    TreeNode node = null;
                    INFO_NodeTag nTag = null;

                    for (int i = 0; i < ECTDInfo.crossReferenceNodes.Count; i++)
                    {
                        node = ECTDInfo.crossReferenceNodes[i];
                        nTag = GetNodeTag(node);

                        // A recorded node that has since been removed from its tree has no
                        // TreeView and is skipped, because its view name is needed to build both
                        // texts.
                        if (nTag != null && node.TreeView != null)
                        {
                            // Content is rebuilt as markup and the tooltip as plain text from the
                            // same tag; this tooltip is not wrapped by GetToolTipCorrectionLength.
                            node.Content = GetCouNodeText(nTag, node.TreeView.Name);
                            node.ToolTip = GetNodeShowText(nTag, node.TreeView.Name);
                        }
                    }

                    for (int x = 0; x < list_treeView.Count; x++)
                    {
                        list_treeView[x].ResumeUpdate();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Expands the selected node and all below it in a single update, with two special cases:
        /// SPL components and the study view.
        /// </summary>
        public static void NodeExpandAll(TreeView treeView)
        {
            try
            {
                if (treeView != null && treeView.SelectedNode != null)
                {
                    treeView.SuspendUpdate();

                    // CanShowSPLComponents stays true only when the expansion starts at an SPL
                    // components node; while it is false, NodeChange collapses any SplComponents
                    // node it processes, so an expand-all elsewhere leaves those nodes closed.
                    if (SPLApi.HasSPL)
                    {
                        SPLApi.CanShowSPLComponents = treeView.SelectedNode.Key.Contains(SPLComponentsFlag);
                    }

                    // In the study view, an expand-all from a section or category stops at
                    // study-level nodes through StudyNodeExpand; from any other node type it opens
                    // everything.
                    if (treeView.Name.IsStudyView())
                    {
                        INFO_NodeTag nodeTag = GetNodeTag(treeView.SelectedNode);

                        if (nodeTag.nodeType == NodeType.Section || nodeTag.nodeType == NodeType.StudyCategory)
                        {
                            StudyNodeExpand(treeView.SelectedNode);
                        }
                        else
                        {
                            treeView.SelectedNode.ExpandAll();
                        }

                    }
                    else
                    {
                        treeView.SelectedNode.ExpandAll();
                    }

                    // Reset after the expansion so later single-node expansions of SPL components
                    // are no longer collapsed by NodeChange.
                    SPLApi.CanShowSPLComponents = true;

                    treeView.ResumeUpdate();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "NodeExpandAll error", ex.ToString());
            }
        }

        /// <summary>
        /// Recursive expand that only walks Section and StudyCategory nodes: each one has its
        /// children handled first and is then expanded, while study, document and other nodes below
        /// are left as they are. A node without an INFO_NodeTag raises inside the try and only
        /// logs.
        /// </summary>
        public static void StudyNodeExpand(TreeNode node)
        {
            try
            {
                INFO_NodeTag nodeTag = GetNodeTag(node);

                if (nodeTag.nodeType == NodeType.Section || nodeTag.nodeType == NodeType.StudyCategory)
                {
                    foreach (TreeNode child_node in node.Nodes) // each section
                    {
                        StudyNodeExpand(child_node);//go recursive
                    }

                    node.Expand();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "StudyNodeExpand error", ex.ToString());
            }

        }

        /// <summary>
        /// Loads the submission units of sibling applications grouped with the current one. For
        /// each grouped folder whose sequence is not loaded yet, it takes the first file whose name
        /// contains "submissionunit.xml" and passes its root to AnalyzeXML.Analyze_submissionUnit
        /// with isGroupRealted set.
        /// </summary>
        public static void CheckGroupApplication()
        {
            try
            {
                if (!string.IsNullOrEmpty(ECTDSettings.currentApplication))
                {
                    // application exists and group exists
                    if (ECTDInfo.application_group.ContainsKey(ECTDSettings.currentApplication))
                    {
                        List<string> submissionUnitXMLs = new List<string>();

                        foreach (KeyValuePair<string, string> path in ECTDInfo.application_group[ECTDSettings.currentApplication])
                        {
                            // A sequence key already present in sequence_contextOfUse was parsed
                            // before, so its folder is not read again; this keeps the same unit
                            // from being analysed twice.
                            if (!ECTDInfo.sequence_contextOfUse.ContainsKey(path.Key))
                            {
                                // path doesn't contain the sequence
                                if (Directory.Exists(path.Value))
                                {
                                    DirectoryInfo dirInfo = new DirectoryInfo(path.Value);

                                    FileInfo[] fileInfo = dirInfo.GetFiles();
                                    // There are documents in the folder
                                    if (fileInfo.Length > 0)
                                    {
                                        bool readState = false;
                                        for (int i = 0; i < fileInfo.Length; i++)
                                        {
                                            // Only the first matching file per folder is taken; a
                                            // folder with no match only logs a warning, and an
                                            // empty folder is silently skipped.
                                            if (fileInfo[i].Name.ContainsString("submissionunit.xml"))
                                            {
                                                submissionUnitXMLs.Add(fileInfo[i].FullName);
                                                readState = true;
                                                break;
                                            }
                                        }

                                        if (!readState)
                                        {
                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "There is no submissionunit.xml file in the path", path.Value);
                                        }
                                    }
                                }
                                else
                                {
                                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "CheckGroupApplication - path does not exist ", path.Value);
                                }
                            }
                        }

                        // xml resolves the majority of the sequence
                        if (submissionUnitXMLs.Count > 0)
                        {
                            for (int i = 0; i < submissionUnitXMLs.Count; i++)
                            {
                                // Each XML is parsed in its own try so one unreadable unit is
                                // logged with its path and the rest are still analysed.
                                try
                                {
                                    XElement x1 = CommonApi.GetXDocumentRoot(submissionUnitXMLs[i]);
                                    if (x1 != null)
                                    {
                                        INFO_submissionUnit info = new INFO_submissionUnit();
                                        // The unit path is the folder holding the XML, e.g. a file
                                        // at D:\app\0003\submissionunit.xml gives D:\app\0003.
                                        info.unitPath = Path.GetDirectoryName(submissionUnitXMLs[i]);
                                        info.isGroupRealted = true;
                                        AnalyzeXML.Analyze_submissionUnit(x1, info);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    DBLog.WriteLog(DBLog.LogLevel.ERROR, "read  single submissionUnit xml error ,[" + submissionUnitXMLs[i] + "]", ex.ToString());
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "check Group Application error", ex.ToString());
            }
        }

        /// <summary>
        /// Clones a node together with its subtree, then gives the top node its own INFO_NodeTag
        /// clone so changing the copy's tag leaves the source node's tag alone. Word wrap is
        /// switched off on the whole copied subtree.
        /// </summary>
        public static TreeNode GetNodeClone(TreeNode node)
        {
            TreeNode newNote = (TreeNode)node.Clone();

            INFO_NodeTag nTag = GetNodeTag(node);
            if (nTag != null)
            {
                newNote.Tag = nTag.Clone();
            }
            SetNodeWordWrap(newNote);

            return newNote;
        }

        /// <summary>
        /// Recursively turns word wrap off on a node and every descendant; GetNewNode does the same
        /// for fresh nodes.
        /// </summary>
        public static void SetNodeWordWrap(TreeNode node)
        {
            node.WordWrap = false;
            foreach (TreeNode childNode in node.Nodes)
            {
                SetNodeWordWrap(childNode);
            }
        }

        /// <summary>
        /// Rewrites every tooltip in the tree inside one suspended update; failures are logged and
        /// the tree is resumed only on success.
        /// </summary>
        public static void SetTreeViewToolTip(TreeView treeView)
        {
            try
            {
                treeView.SuspendUpdate();
                SetNodesToolTip(treeView.Nodes, treeView.Name);
                treeView.ResumeUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", ex.ToString());
            }
        }

        /// <summary>
        /// Depth-first walk: a node's tooltip is set before its children are visited, and an
        /// exception stops the rest of that collection.
        /// </summary>
        public static void SetNodesToolTip(TreeNodeCollection nodeCollection, string treeViewName)
        {
            try
            {
                foreach (TreeNode node in nodeCollection)
                {
                    SetOneNodeToolTip(node, treeViewName);

                    SetNodesToolTip(node.Nodes, treeViewName);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SetNodesToolTip error", ex.ToString());

            }
        }
        /// <summary>
        /// Tooltips set here are wrapped at treeVrewToolTipMax; nodes without an INFO_NodeTag,
        /// including a null node, keep their tooltip.
        /// </summary>
        public static void SetOneNodeToolTip(TreeNode node, string treeViewName)
        {
            try
            {
                INFO_NodeTag nTag = GetNodeTag(node);
                if (nTag != null)
                {
                    node.ToolTip = GetToolTipCorrectionLength(GetNodeShowText(nTag, treeViewName), treeVrewToolTipMax);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SetOneNodeToolTip error", ex.ToString());
            }
        }
        /// <summary>
        /// Splits msg into lines of at most maxLength characters, moving a break back to just after
        /// the last non-letter when it would fall inside a word. With maxLength 10, "hello world
        /// again" gives "hello ", then "world ", then "again", joined by Environment.NewLine. A
        /// chunk with no non-letter after its first character is cut at full length, so a long word
        /// is still split.
        /// </summary>
        public static string GetToolTipCorrectionLength(string msg, int maxLength)
        {
            string strNew = string.Empty;
            while (msg.Length > maxLength)
            {
                string msgNew = msg.Substring(0, maxLength);

                // The character right after the chunk is tested: if it starts a word the break
                // would split that word, so the chunk is shortened.
                if (regEnglish.IsMatch(msg.Substring(msgNew.Length, 1))) //judging whether in line with [Convert] or [Two Space] in case of word split
                {
                    // Searches backward but stops before index 0, so the chunk never shrinks to
                    // nothing and the outer loop always makes progress.
                    for (int i = msgNew.Length - 1; i > 0; i--)
                    {
                        if (!regEnglish.IsMatch(msgNew.Substring(i, 1)))
                        {
                            msgNew = msgNew.Substring(0, i + 1);
                            break;
                        }
                    }
                }

                msg = msg.Substring(msgNew.Length);
                strNew = strNew + msgNew + Environment.NewLine;
            }

            // The remaining tail is at most maxLength characters and gets no trailing line break;
            // a msg already short enough is returned unchanged.
            strNew += msg;
            return strNew;
        }

        /// <summary>
        /// Recursively redraws the content of every Section node below node in its closed state,
        /// passing an empty view name, so GetSectionText uses the default font size and the
        /// section-attribute and font-change branches for a named view do not apply.
        /// </summary>
        public static void RefreshSectionFont(TreeNode node)
        {
            if (node != null)
            {
                INFO_NodeTag nTag = GetNodeTag(node);
                // Every node in the subtree is expected to carry an INFO_NodeTag; a node without
                // one fails here with nothing caught.
                if (nTag.nodeType == NodeType.Section)
                {
                    node.Content = GetSectionText(nTag, false, string.Empty);
                }

                foreach (TreeNode childNode in node.Nodes)
                {
                    RefreshSectionFont(childNode);
                }
            }
        }

        /// <summary>
        /// Refreshes content, and optionally tooltips, of the whole tree inside one suspended
        /// update.
        /// </summary>
        public static void RefreshTreeViewContent(TreeView treeView, bool isChangeToolTip)
        {
            try
            {
                treeView.SuspendUpdate();
                RefreshNodeContent(treeView.Nodes, isChangeToolTip);
                treeView.ResumeUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", ex.ToString());
            }
        }
        /// <summary>
        /// For each node, NodeChange redraws the content in its current expanded state before the
        /// children are visited; the tooltip here is the plain show text without wrapping.
        /// </summary>
        public static void RefreshNodeContent(TreeNodeCollection nodeCollection, bool isChangeToolTip)
        {
            try
            {
                foreach (TreeNode node in nodeCollection)
                {
                    // NodeChange on an expanded Sequence node also runs PreloadNodeByList, so a
                    // refresh can load sequence content that was not loaded yet.
                    TreeViewApi.NodeChange(node, node.IsExpanded);
                    if (isChangeToolTip)
                    {
                        INFO_NodeTag nTag = GetNodeTag(node);
                        if (nTag != null)
                        {
                            node.ToolTip = GetNodeShowText(nTag, node.TreeView.Name);
                        }
                    }

                    RefreshNodeContent(node.Nodes, isChangeToolTip);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set all section flag error", ex.ToString());
            }
        }

        /// <summary>
        /// Fixed label for PI document nodes; GetPIDocumentText adds the document title after it in
        /// brackets.
        /// </summary>
        public const string strPIDocument = "PI Document";
        /// <summary>
        /// Opening bracket with a leading space, so cross-reference and attribute groups are set
        /// off from the text before them.
        /// </summary>
        public const string LfetBrackets = " <";
        public const string RightBrackets = ">";

        /// <summary>
        /// Plain-text form of a context-of-use label used for tooltips; it follows the same order
        /// as GetCouNodeText: lifecycle text, original text, title or cross reference, then a
        /// bracketed sequence group and the extra attributes. E.g. with sequence display on:
        /// "(orig) Title&lt;0003/Type&gt; &lt;Cross reference: key&gt;".
        /// </summary>
        public static string GetNodeShowText_Cou(INFO_NodeTag nodeTag, string tv_name)
        {
            string nodeStr = "";

            nodeStr += GetOperationText(nodeTag);

            nodeStr += GetOriginalText(nodeTag.contextOfUse);

            // A document whose id is reused shows a cross-reference marker to its document
            // reference instead of its own title.
            if (nodeTag.document.IsIDReused)
            {
                nodeStr += "<" + GetCrossReferenceStr(nodeTag.contextOfUse.documentReference_id) + ">";
            }
            else
            {
                nodeStr += nodeTag.document.GetTitleBySequence(nodeTag.GetNodeSequence);
            }

            nodeStr += "<";

            // The sequence view shows the document's relative path inside the brackets; other
            // views show "sequence/" when ShowSequence is set, followed by the submission unit
            // type when one is found.
            if (tv_name.IsSequenceView())
            {
                nodeStr += nodeTag.document.GetRelativePath;
            }
            else
            {
                if (ECTDSettings.configParam.ShowSequence)
                {
                    nodeStr += nodeTag.GetSequenceNumber + "/";
                }

                // display the submission type
                string S_type = GetStrUnitType(nodeTag.contextOfUse.submission_key);
                if (!string.IsNullOrEmpty(S_type))
                {
                    nodeStr += S_type;
                }
            }
            nodeStr += ">";

            if (nodeTag.contextOfUse.CanShowCross)
            {
                nodeStr += LfetBrackets + GetCrossReferenceStr(nodeTag.contextOfUse.crossKey) + ">";
            }


            // The following parts match those SetCouSpecialDisplay adds in color to the node
            // content, so tooltip and content carry the same attributes.
            if (nodeTag.contextOfUse.HasNotSelectAttr)
            {
                nodeStr += nodeTag.contextOfUse.GetNotMergeSectionAttr(tv_name);
            }

            if (nodeTag.contextOfUse.HasPIDocType)
            {
                nodeStr += nodeTag.contextOfUse.GetNotMergePIAttr(tv_name);
            }

            if (nodeTag.contextOfUse.HasStrength)
            {
                nodeStr += nodeTag.contextOfUse.GetShowStrength;
            }

            if (nodeTag.contextOfUse.HasManufacturedProduct)
            {
                nodeStr += nodeTag.contextOfUse.GetShowManufacturedProduct;
            }

            if (nodeTag.contextOfUse.HasInvalidKeyword)
            {
                nodeStr += nodeTag.contextOfUse.GetInvalidKeywordStr(tv_name);
            }

            // For the EAEU region every keyword is listed as "[name: value] " after the other
            // attributes.
            if (RegionType.IsEAEU() && nodeTag.contextOfUse.keyword_s.Count > 0)
            {
                nodeStr += GetEAEUAttr(nodeTag.contextOfUse);
            }

            return nodeStr;
        }
       
        /// <summary>
        /// Tooltip text for a node in the error list: "Suspended" for a suspended status code, else
        /// the title, then the same bracketed sequence/type group as a normal node, then the error
        /// reason text from ErrorNodeApi.
        /// </summary>
        public static string GetNodeShowText_ErrorCou(INFO_NodeTag nodeTag)
        {
            string nodeStr = "";
            if(StatusCodeType.IsSuspended(nodeTag.contextOfUse.statusCode))
            {
                nodeStr += "Suspended";
            }
            else
            {
                nodeStr += nodeTag.document.GetTitleBySequence(nodeTag.GetNodeSequence);
            }
           

            nodeStr += "<";

            if (ECTDSettings.configParam.ShowSequence)
            {
                nodeStr += nodeTag.GetSequenceNumber + "/";
            }

            // display the submission type
            string S_type = GetStrUnitType(nodeTag.contextOfUse.submission_key);
            if (!string.IsNullOrEmpty(S_type))
            {
                nodeStr += S_type;
            }

            nodeStr += ">";

            nodeStr += ErrorNodeApi.GetErrorReasonText(nodeTag.contextOfUse.errorReason);

            return nodeStr;
        }
        /// <summary>
        /// Returns the code-list text for the submission unit type of the given submission, but
        /// only when ShowSubmissionType is on and the key is known; every other case returns an
        /// empty string, which callers treat as nothing to show.
        /// </summary>
        private static string GetStrUnitType(string submission_key)
        {
            if (ECTDSettings.configParam.ShowSubmissionType && !string.IsNullOrEmpty(submission_key))
            {
                if (ECTDInfo.all_submission.ContainsKey(submission_key))
                {
                    return ECTDInfo.GetCodeList(ECTDInfo.all_submission[submission_key].submissionUnitType_key);
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Plain show text for any node type, used for tooltips; unknown types give an empty string
        /// and exceptions are logged, returning whatever was built so far.
        /// </summary>
        public static string GetNodeShowText(INFO_NodeTag nodeTag, string tv_name)
        {
            string nodeStr = "";
            try
            {
                switch (nodeTag.nodeType)
                {
                    case NodeType.Cou:
                        nodeStr += GetNodeShowText_Cou(nodeTag, tv_name);
                        break;
                    case NodeType.Section:
                    case NodeType.GroupSection:
                    case NodeType.CrossLinkSection:
                        nodeStr += nodeTag.GetSectionAttrName(tv_name);
                        break;
                    case NodeType.Sequence:
                    case NodeType.CrossSeq:
                        // In the regulatory view a sequence node stands for a whole regulatory
                        // activity, so its text lists all its sequences, e.g. "APP1: 0001,0003";
                        // elsewhere it is "0003<title>".
                        if (tv_name.IsRegulatoryView())
                        {
                            INFO_submission submission = GetSubmission(nodeTag.GetSequenceNumber);
                            if (submission != null)
                            {
                                // Assignment rather than append, though nodeStr is still empty at
                                // this point.
                                nodeStr = ECTDSettings.currentApplication + ": " + GetRelatedSequenceBySub(submission);
                            }
                        }
                        else
                        {
                            nodeStr += nodeTag.GetSequenceNumber;
                            INFO_submission submission = GetSubmission(nodeTag.GetSequenceNumber);
                            if (submission != null)
                            {
                                nodeStr += "<" + submission.title + ">";
                            }
                        }

                        break;
                    case NodeType.ContextGroup:
                        nodeStr += nodeTag.contextGroupTitle;
                        break;
                    case NodeType.Group:
                        nodeStr += nodeTag.groupTitle;
                        break;

                    case NodeType.StudyID_StudyTitle:
                        nodeStr += nodeTag.studyId_StudyTitle;
                        break;
                    case NodeType.DocumentType:
                        nodeStr += nodeTag.documentTypeTitle;
                        break;
                    case NodeType.SiteID:
                        nodeStr += nodeTag.siteIDTitle;
                        break;
                    case NodeType.Metadata:
                        nodeStr += nodeTag.metadata;
                        break;
                    case NodeType.Region:
                        nodeStr += ECTDSettings.applicationText;
                        break;
                    case NodeType.SubmissionType:
                        nodeStr += nodeTag.strRegulatoryActivity;
                        break;
                    case NodeType.Territory:
                        nodeStr += nodeTag.territoryTitle;
                        break;
                    case NodeType.TerritorialAuthority:
                        nodeStr += nodeTag.territorialAuthorityTitle;
                        break;
                    case NodeType.PIDocument:
                        // Same text as the fixed PI document label, with the title in angle
                        // brackets.
                        nodeStr += "PI Document" + "<" + nodeTag.PIDocumentTitle + ">";
                        break;
                    case NodeType.CrossCou:
                        nodeStr += nodeTag.document.GetTitle;
                        break;
                    case NodeType.Error:
                        nodeStr += nodeTag.name;
                        break;
                    case NodeType.ErrorCou:
                        nodeStr += GetNodeShowText_ErrorCou(nodeTag);
                        break;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get node show text error", ex.ToString());
            }
            return nodeStr;
        }

        /// <summary>
        /// Every node in these trees is made here so word wrap is off and both counters are kept.
        /// </summary>
        public static TreeNode GetNewNode()
        {
            TreeNode node = new TreeNode();
            node.WordWrap = false;
            newNode_num++;
            allNode_num++;
            return node;
        }

        /// <summary>
        /// Root node for a view: a visible, current Region node keyed by the view name and labelled
        /// with the application text.
        /// </summary>
        public static TreeNode GetRegionNode(string treeViewName)
        {
            TreeNode node = GetNewNode();
            INFO_NodeTag nodeTag = new INFO_NodeTag();
            nodeTag.isShow = true;
            nodeTag.SetCurrent(true);
            nodeTag.nodeType = NodeType.Region;
            node.Key = treeViewName;
            node.Tag = nodeTag;
            node.Content = GetNodeTextByValue(nodeTag, false, ECTDSettings.applicationText, treeViewName);
            return node;
        }

        public static string GetViewText()
        {
            // Picks the localized label of the current or cumulative view from
            // ECTDSettings.viewType.
            return ECTDLanguages.GetShowInfo(ECTDSettings.viewType == ViewType.Current ? "ectd.current.view" : "ectd.cumulative.view");
        }

        /// <summary>
        /// Maps a lifecycle status to a language key and returns its localized text; any other
        /// status passes an empty key to ECTDLanguages.GetShowInfo.
        /// </summary>
        public static string GetLifeCycleStatusText(LifecycleStatus status)
        {
            string strValue = "";
            switch (status)
            {
                case LifecycleStatus.Current:
                    strValue = "ectd.lifecycle.status.current";
                    break;
                case LifecycleStatus.Replaced:
                    strValue = "ectd.lifecycle.status.replaced";
                    break;
                case LifecycleStatus.Suspended:
                    strValue = "ectd.lifecycle.status.suspended";
                    break;
            }
            string retStr = ECTDLanguages.GetShowInfo(strValue);
            return retStr;
        }
        /// <summary>
        /// Returns statusCode itself when StatusCodeType.IsValid rejects it; otherwise a localized
        /// status. Current and Appended share the current label, and a Suspended operation always
        /// gives the "str.na" text whatever the status, e.g. Replaced with a Suspended operation
        /// still yields the not-applicable text.
        /// </summary>
        public static string GetLifeCycleStatusTextByOperation(LifecycleStatus status, LifecycleOperation opera,string statusCode)
        {
            string lifecycleSate = statusCode;
           

            if (StatusCodeType.IsValid(statusCode))
            {
                    string strValue = "str.na";
               
                    if (opera != LifecycleOperation.Suspended)
                    {
                        switch (status)
                        {
                            case LifecycleStatus.Current:
                            case LifecycleStatus.Appended:
                                strValue = "ectd.lifecycle.status.current";
                                break;
                            case LifecycleStatus.Replaced:
                                strValue = "ectd.lifecycle.status.replaced";
                                break;
                            case LifecycleStatus.Suspended:
                                strValue = "ectd.lifecycle.status.suspended";
                                break;
                        }
                    }

                    lifecycleSate = ECTDLanguages.GetShowInfo(strValue);
                }
            
            return lifecycleSate;
        }
        /// <summary>
        /// Localized text for a lifecycle operation; an operation outside the four listed passes an
        /// empty key.
        /// </summary>
        public static string GetLifecycleOperationText(LifecycleOperation status)
        {
            string strValue = "";
            switch (status)
            {
                case LifecycleOperation.Active:
                    strValue = "ectd.lifecycle.operation.active";
                    break;
                case LifecycleOperation.Replace:
                    strValue = "ectd.lifecycle.operation.replace";
                    break;
                case LifecycleOperation.Suspended:
                    strValue = "ectd.lifecycle.operation.suspend";
                    break;
                case LifecycleOperation.Append:
                    strValue = "ectd.lifecycle.operation.append";
                    break;
            }
            string retStr = ECTDLanguages.GetShowInfo(strValue);
            return retStr;
        }

        /// <summary>
        /// Resolves the document shown for a context of use. A null cou gives an empty
        /// INFO_document. A suspended operation gives an empty document with docType "No", which
        /// GetImageIndexByFileExtension maps to -1. An active or append status code gives the
        /// stored document from all_document. Any other status code gives the empty document.
        /// </summary>
        public static INFO_document GetCouDocument(INFO_contextOfUse cou)
        {
            INFO_document info = new INFO_document();
            if (cou != null)
            {
                INFO_document couInfo = new INFO_document();
                string couDocId = cou.documentReference_id;
                // A cou without its own document reference borrows the reference of the cou
                // registered under the same id in all_contextOfUse.
                if (string.IsNullOrEmpty(couDocId))
                {
                    couDocId = ECTDInfo.all_contextOfUse[cou.id].documentReference_id;
                }
                // An unknown document id leaves couInfo as an empty document, so an active cou
                // with a missing document still gets a non-null result.
                if (ECTDInfo.all_document.ContainsKey(couDocId))
                {
                    couInfo = ECTDInfo.all_document[couDocId];
                  
                }   

                if (cou.lifecycleOperation == LifecycleOperation.Suspended)
                {
                    info.docType = "No";
                }
                else if (StatusCodeType.IsActive(cou.statusCode) || StatusCodeType.IsAppend(cou.statusCode))
                {
                    info = couInfo;
                }
            }
            return info;
        }

        public static INFO_document GetCouDocumentByCouId(string cou_id)
        {
            return GetCouDocument(ECTDInfo.GetCouById(cou_id));
        }

        /// <summary>
        /// Returns the document id of the resolved document, which is whatever an empty
        /// INFO_document holds when the cou is suspended, inactive or unknown.
        /// </summary>
        public static string GetDocumentIdByCouId(string cou_id)
        {
            return GetCouDocumentByCouId(cou_id).document_id;
        }

        /// <summary>
        /// Redraws one node's content for its open or closed state, choosing the text builder by
        /// node type; types not listed keep their content. It is the point where a node being
        /// opened triggers side effects: an opened Sequence node is filled by PreloadNodeByList, an
        /// opened envelope metadata node expands all, and SPL components are collapsed while
        /// CanShowSPLComponents is false.
        /// </summary>
        public static void NodeChange(TreeNode node, bool isOpen)
        {
            try
            {
                INFO_NodeTag nodeTag = GetNodeTag(node);

                if (nodeTag != null)
                {
                    // Named nodeName but holds the tree's name, which every text builder uses to
                    // pick fonts and view-specific parts; the node must already be in a tree.
                    string nodeName = node.TreeView.Name;
                    switch (nodeTag.nodeType)
                    {
                        case NodeType.Section:
                        case NodeType.GroupSection:
                        case NodeType.CrossLinkSection:
                            node.Content = GetSectionText(nodeTag, isOpen, nodeName);
                            break;
                        case NodeType.Group:
                            node.Content = GetKeywordNodeText(nodeTag, isOpen, nodeTag.groupTitle, nodeName);
                            break;
                        case NodeType.StudyID_StudyTitle:
                            node.Content = GetStudyNodeText(nodeTag, isOpen, nodeName, nodeTag.studyId, nodeTag.studyTitle);
                            break;
                        case NodeType.DocumentType:
                            node.Content = GetDocumentTypeNodeText(nodeTag, isOpen, nodeTag.documentTypeTitle, nodeName, nodeTag.documentTypeShowRed);
                            break;
                        case NodeType.SiteID:
                            node.Content = GetKeywordNodeText(nodeTag, isOpen, nodeTag.siteIDTitle, nodeName);
                            break;
                        case NodeType.Territory:
                            node.Content = GetSpecialCountryText(nodeTag, isOpen, nodeTag.territoryTitle, nodeName);
                            break;
                        case NodeType.TerritorialAuthority:
                            node.Content = GetSpecialCountryText(nodeTag, isOpen, nodeTag.territorialAuthorityTitle, nodeName);
                            break;
                        case NodeType.PIDocument:
                            node.Content = GetPIDocumentText(nodeTag, isOpen, nodeName);
                            break;
                        case NodeType.StudyCategory:
                            node.Content = GetNodeTextByValue(nodeTag, isOpen, nodeTag.strCategory, nodeName);
                            break;
                        case NodeType.Sequence:                       
                            if (nodeName.IsRegulatoryView())
                            {
                                node.Content = GetNodeTextByValue(nodeTag, isOpen, nodeTag.strRASequence, nodeName);
                            }
                            else
                            {
                                node.Content = GetSeqNodeText(nodeTag, nodeTag.GetSequenceNumber, isOpen, nodeName);
                            }
                            // Opening a sequence node loads its sections and documents, replacing
                            // the placeholder child that Draw_Sequence or Draw_Regulatory added.
                            if (isOpen)
                            {
                                PreloadNodeByList(node);
                            }                          
                            break;
                        case NodeType.Cou:
                            // Reuse data is refreshed on the tag before the text is built, since
                            // GetCouContent reads document.IsIDReused.
                            DocumentReuseApi.NewSetReuseDocument(nodeTag);
                            node.Content = GetCouNodeText(nodeTag, nodeName);
                            break;
                        case NodeType.Metadata:
                            if (isOpen)
                            {
                                if (node.Key == "str.envelope")
                                {
                                    node.ExpandAll();
                                }
                            }
                            node.Content = MetadataShowApi.GetMetadataNodeText(node, nodeTag.metadataTitle, nodeTag.metadataText);
                            break;
                        case NodeType.Region:
                            node.Content = GetNodeTextByValue(nodeTag, isOpen, ECTDSettings.applicationText, nodeName);
                            break;
                        case NodeType.SubmissionType:
                            node.Content = GetNodeTextByValue(nodeTag, isOpen, nodeTag.strRegulatoryActivity, nodeName);
                            break;
                        case NodeType.NeeSRegion:
                        case NodeType.NeeSFolder:
                            node.Content = NeeSApi.GetNeeSContentText(nodeTag, nodeName, isOpen);
                            break;
                        case NodeType.Folder:
                            node.Content = FolderViewApi.GetFolderContentText(nodeTag, isOpen);
                            break;
                        case NodeType.SplComponents:
                            if (!SPLApi.CanShowSPLComponents)
                            {
                                node.CollapseAll();
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "node change error", ex.ToString());
            }

        }
        /// <summary>
        /// Loads every not yet loaded Sequence node at or below node, except in the TOC view where
        /// sequences are built fully up front. A loading form is shown only for more than five
        /// sequences, progress runs from 10 to 100, and the finally block always ends the loading
        /// display, even when nothing was found.
        /// </summary>
        public static void PreloadNodeByList(TreeNode node)
        {
            try
            {
                if (node != null && !node.TreeView.Name.IsTocView())
                {
                    List<TreeNode> nodeList = new List<TreeNode>();
                    FindSequenceNode(node, nodeList);
                    if (nodeList.Count > 0)
                    {
                        if(nodeList.Count>5)
                        {
                            ShowLoadingApi.ShowLoadingFormNoMaxNum();
                        }
                        ShowLoadingApi.SetLoadingValueNoMaxNum(10);
                        // The loader depends on the view: regulatory-activity nodes are filled by
                        // Add_Regulatory_More and sequence nodes by Add_Sequence_More; other views
                        // only get the node expanded.
                        if (node.TreeView.Name.IsRegulatoryView())
                        {
                            Add_Regulatory_More(nodeList, node.TreeView);
                        }
                        else if (node.TreeView.Name.IsSequenceView())
                        {
                            Add_Sequence_More(nodeList, node.TreeView);
                        }

                        ShowLoadingApi.SetLoadingValueNoMaxNum(100);

                        // Expanding here, after loading, lets the newly added children show; an
                        // already open node is left as is.
                        if (!node.IsExpanded)
                        {
                            node.Expand();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "preload node by export error", ex.ToString());
            }
            finally
            {
                ShowLoadingApi.SetShowLoadingEnd();
            }
        }

        /// <summary>
        /// Collects Sequence nodes whose isAdd is still false. It relies on the NodeType enum
        /// order: types that come before Sequence are treated as containers and searched, Sequence
        /// nodes are collected without descending, and later types are ignored.
        /// </summary>
        public static void FindSequenceNode(TreeNode node, List<TreeNode> nodeList)
        {
            INFO_NodeTag nodeTag = GetNodeTag(node);
            if (nodeTag != null)
            {
                if (nodeTag.nodeType < NodeType.Sequence)
                {
                    foreach (TreeNode childNote in node.Nodes)
                    {
                        FindSequenceNode(childNote, nodeList);
                    }
                }
                else if (nodeTag.nodeType == NodeType.Sequence)
                {
                    if (!nodeTag.isAdd)
                    {
                        nodeList.Add(node);
                    }
                }
            }
        }
        /// <summary>
        /// add Cou to TreeView By section nodes
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="viewFlag"></param>
        /// <param name="dic_treeview"></param>
        public static TreeNode AddCouNode(string treeViewName, INFO_contextOfUse cou, string viewFlag, Dictionary<string, TreeNode> dic_treeview)
        {
            try
            {
                // The section key depends on the view flag (sequence or regulatory key) and the
                // view, so the same cou finds a different section copy in each view.
                string cous_key = cou.GetSectionKey(viewFlag, treeViewName);

                // A missing section means the cou's section code is not in the template; in the
                // TOC view AddErrorCou records it for the error list instead of placing it.
                TreeNode section = FindNodeByDic(cous_key, dic_treeview);

                if (section != null)
                {
                    TreeNode tn_document = GetNewNode();

                    tn_document.Key = cou.key;

                    INFO_NodeTag nTag = new INFO_NodeTag();
                    nTag.nodeType = NodeType.Cou;

                    nTag.hasProperties = true;
                    nTag.contextOfUse = cou;

                    // Starts hidden; AddNodeListToSection marks it for display through
                    // SetNodeVisible and a later HideNode applies the marks.
                    tn_document.Visible = false;
                    nTag.code = cou.code;
                    nTag.codeSystem = cou.codeSystem;

                    nTag.document = GetCouDocument(cou);
                    nTag.regulatoryActivity_id = viewFlag;
                    // The tag's sequence depends on viewFlag and the view, and GetCouContent uses
                    // it to pick the title by sequence.
                    nTag.SetNodeSequence(viewFlag, treeViewName);
                     
                    tn_document.Tag = nTag;

                    tn_document.Content = GetCouNodeText(nTag, treeViewName);

                    // The document node is returned even when AddSectionsNode does not place it,
                    // for example in the outline view when the cou has no study information.
                    AddSectionsNode(treeViewName, cou, section, tn_document, dic_treeview, viewFlag);
                    return tn_document;
                }
                else
                {
                    AddErrorCou(cou, treeViewName);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add cou error", ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// BugID[97]
        /// Remember the section when analyze cou, show in toc view to check
        /// </summary>
        /// <param name="cou"></param>
        /// <param name="treeViewName"></param>
        public static void AddErrorCou(INFO_contextOfUse cou, string treeViewName)
        {

            // Error cous are only collected while drawing the TOC view, and a cou key already
            // recorded keeps its first error reason.
            if (treeViewName.IsTocView() )
            {
                if(!ECTDInfo.all_errorCou.ContainsKey(cou.key))
                {

                    // A suspended status code is flagged as an id problem and anything else as a
                    // code problem; ErrorNodeApi turns the reason into text.
                    if(StatusCodeType.IsSuspended(cou.statusCode))
                    {
                        cou.errorReason = ErrorReason.Id;
                    }
                    else
                    {
                        cou.errorReason = ErrorReason.Code;
                    }

                    ECTDInfo.all_errorCou.Add(cou.key, cou);

                }
            }
        }
        
        /// <summary>
        /// Only the outline view filters here: a cou without study information is kept out of it,
        /// every other view accepts all cous.
        /// </summary>
        public static bool CanShowView(INFO_contextOfUse cou,string tvName)
        {
            bool canShow = true;

            if(tvName.IsOutLineView())
            {
                if(!cou.hasStudyInfo)
                {
                    canShow = false;
                }
            }
           
            return canShow;
        }

        /// <summary>
        /// add Sections along the added cou simulated tree
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="tn_section"> tree tree node</param>
        /// <param name="tn_node"></param>
        /// <param name="dic_treeview"></param>
        /// <param name="viewFlag"></param>
        public static void AddSectionsNode(string treeViewName, INFO_contextOfUse cou, TreeNode tn_section, TreeNode tn_node, Dictionary<string, TreeNode> dic_treeview, string viewFlag)
        {
            try
            {
                // Builds the ancestor chain for a new document node, starting at its section; the
                // territory node is inserted first, then the authority branches add the rest and
                // attach everything.
                if (tn_section != null && tn_node != null && cou != null)
                {
                  if(!CanShowView(cou,treeViewName))
                    {
                        return;
                    }
                    INFO_NodeTag nTag_section = GetNodeTag(tn_section); // Section 
                    List<TreeNode> nodeList = new List<TreeNode>();
                    nodeList.Add(tn_section);

                    AddNode_Territory(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);

                    AddMoreTerritorialAuthority(treeViewName, cou, tn_node, dic_treeview, viewFlag, nTag_section, nodeList);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add sections node error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one chain per governing authority when a cou names more than one. Each branch
        /// copies the chain so far, adds its authority and the remaining levels, and places its own
        /// clone of the document node, so the same document appears under every authority. With one
        /// or no authority the original document node is placed on the original chain.
        /// </summary>
        public static void AddMoreTerritorialAuthority(string treeViewName, INFO_contextOfUse cou, TreeNode tn_node, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            try
            {
                if (cou.HasMoreTerritorialAuthority)
                {
                    for (int i = 0; i < cou.primaryInformationRecipient.list_governingAuthority.Count; i++)
                    {
                        INFO_general governingAuthority = cou.primaryInformationRecipient.list_governingAuthority[i];

                        List<TreeNode> nodeList1 = new List<TreeNode>();
                        nodeList1.AddRange(nodeList);

                        AddNode_TerritorialAuthority(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList1, governingAuthority);

                        // Cloned before the per-branch levels are added; each clone is later hung
                        // under that branch's own chain.
                        TreeNode tn_node1 = TreeViewApi.GetNodeClone(tn_node);

                        AddNode_PIDocType(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList1);

                        AddNode_StudyID(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList1);

                        //has more DocumentType
                        AddMoreDocumentType(treeViewName, cou, tn_node1, dic_treeview, viewFlag, nTag_section, nodeList1);
                    }
                }
                else
                {
                    // The single-authority case adds an authority level only when one exists; the
                    // chain then continues with PI document and study in the same order as the
                    // multi-authority branch.
                    if (cou.HasTerritorialAuthority)
                    {
                        AddNode_TerritorialAuthority(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList, cou.primaryInformationRecipient.first_governingAuthority);
                    }
                    AddNode_PIDocType(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);
                    AddNode_StudyID(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);

                    AddMoreDocumentType(treeViewName, cou, tn_node, dic_treeview, viewFlag, nTag_section, nodeList);
                }
            }
            catch { }
        }

        /// <summary>
        /// add cou, more than one document type
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="tn_node"></param>
        /// <param name="dic_treeview"></param>
        /// <param name="viewFlag"></param>
        /// <param name="nTag_section"></param>
        /// <param name="nodeList"></param>
        public static void AddMoreDocumentType(string treeViewName, INFO_contextOfUse cou, TreeNode tn_node, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            // Same branching as for authorities, one level down: for several document types each
            // type gets its own copy of the chain and a clone of the document node; otherwise an
            // optional single type is added and the original node placed.
            try
            {
                if (cou.HasMoreDocumentType)
                {
                    foreach (KeyValuePair<string, INFO_keyword> kv in cou.dic_documentType)
                    {
                        List<TreeNode> nodeList1 = new List<TreeNode>();
                        nodeList1.AddRange(nodeList);

                        AddNode_DocumentType(treeViewName, cou, dic_treeview, nTag_section, nodeList1, kv.Value, viewFlag);

                        TreeNode tn_node2 = GetNodeClone(tn_node);
                        AddNode_SiteID_Group_List(treeViewName, cou, tn_node2, dic_treeview, viewFlag, nTag_section, nodeList1);
                    }
                }
                else
                {
                    if (cou.HasDocumentType)
                    {
                        AddNode_DocumentType(treeViewName, cou, dic_treeview, nTag_section, nodeList, cou.DocumentType, viewFlag);
                    }
                    AddNode_SiteID_Group_List(treeViewName, cou, tn_node, dic_treeview, viewFlag, nTag_section, nodeList);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddMoreDocumentType error", ex.ToString());
            }
        }

        /// <summary>
        /// Find-or-create pattern used by all AddNode_ methods: look up the level's key in the view
        /// dictionary, create and register a node only when absent, and always append the found or
        /// new node to nodeList so AddNodeListToSection can link the chain in order.
        /// </summary>
        public static void AddNode_Territory(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            try
            {
                if (cou.HasTerritory || cou.HasShowCountry)
                {
                    string territoryKey = cou.GetTerritoryKey(viewFlag, treeViewName);

                    TreeNode territoryNode = FindNodeByDic(territoryKey, dic_treeview);
                    if (territoryNode == null)
                    {
                        territoryNode = GetNewNode();
                        territoryNode.Key = territoryKey;

                        // New grouping tags start as clones of the section tag, so they carry its
                        // code and sequence data; only the type and title fields are then
                        // overwritten.
                        INFO_NodeTag nodeTag_new = nTag_section.Clone();
                        nodeTag_new.contextOfUse = cou;
                        territoryNode.Tag = nodeTag_new;
                        nodeTag_new.nodeType = NodeType.Territory;
                        nodeTag_new.territoryTitle = cou.TerritoryTitle();

                        territoryNode.Content = GetSpecialCountryText(nodeTag_new, false, nodeTag_new.territoryTitle, treeViewName);

                        AddTreeviewDic(territoryNode, dic_treeview);
                    }

                    nodeList.Add(territoryNode);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_territory error", ex.ToString());
            }
        }
        /// <summary>
        /// add Node TerritorialAuthority
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="dic_treeview"></param>
        /// <param name="viewFlag"></param>
        /// <param name="nTag_section"></param>
        /// <param name="nodeList"></param>
        public static void AddNode_TerritorialAuthority(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList, INFO_general governingAuthority)
        {
            try
            {
                    string taKey = cou.GetTerritorialAuthorityKey(viewFlag, governingAuthority.code);

                    TreeNode taNode = FindNodeByDic(taKey, dic_treeview);

                    if (taNode == null)
                    {
                        taNode = GetNewNode();
                        taNode.Key = taKey;
                        INFO_NodeTag nTag_ta = nTag_section.Clone();
                        nTag_ta.contextOfUse = cou;
                        taNode.Tag = nTag_ta;

                        nTag_ta.nodeType = NodeType.TerritorialAuthority;
                        nTag_ta.territorialAuthorityTitle = cou.TerritorialAuthorityTitle(governingAuthority);
                        nTag_ta.territorialAuthorityCode = governingAuthority.code;

                        taNode.Content = GetSpecialCountryText(nTag_ta, false, nTag_ta.territorialAuthorityTitle, treeViewName);

                        AddTreeviewDic(taNode, dic_treeview);
                    }

                    nodeList.Add(taNode);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_TerritorialAuthority error", ex.ToString());
            }
        }
        /// <summary>
        /// add Node PIDocType
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="dic_treeview"></param>
        /// <param name="viewFlag"></param>
        /// <param name="nTag_section"></param>
        /// <param name="nodeList"></param>
        public static void AddNode_PIDocType(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            try
            {
                // A PI document level is added only when the cou has a PI document type, keyed per
                // view so sections of one PI document share a node.
                if (cou.HasPIDocType)
                {
                    string piDocKey = string.Empty;
                    piDocKey = cou.GetPIDocumentKey(viewFlag, treeViewName);

                    TreeNode piDocNode = FindNodeByDic(piDocKey, dic_treeview);
                    if (piDocNode == null)
                    {
                        piDocNode = GetNewNode();
                        piDocNode.Key = piDocKey;
                        INFO_NodeTag nTag_piDoc = nTag_section.Clone();
                        nTag_piDoc.contextOfUse = cou;
                        piDocNode.Tag = nTag_piDoc;
                        nTag_piDoc.nodeType = NodeType.PIDocument;
                        nTag_piDoc.PIDocumentTitle = cou.PIDocumentTitle(treeViewName);

                        piDocNode.Content = GetPIDocumentText(nTag_piDoc, false, treeViewName);

                        AddTreeviewDic(piDocNode, dic_treeview);
                    }

                    nodeList.Add(piDocNode);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_PIDocType error", ex.ToString());
            }
        }
        public static void AddNode_StudyID(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            try
            {
                // Study nodes are titled either from an updated keyword value for the node's
                // sequence or, without an update, from the cou's own study id and title.
                if (cou.hasStudyID_StudyTitle)
                {
                    string studyKey = cou.GetStudyKey(viewFlag, treeViewName);

                    TreeNode studyNode = FindNodeByDic(studyKey, dic_treeview);
                    if (studyNode == null)
                    {
                        studyNode = GetNewNode();
                        studyNode.Key = studyKey;

                        INFO_NodeTag nTag_studyID = nTag_section.Clone();
                        nTag_studyID.nodeType = NodeType.StudyID_StudyTitle;
                        nTag_studyID.contextOfUse = cou;


                        ECTDUpdateApi.SetKeywordNodeUpdate(nTag_studyID, cou, treeViewName, viewFlag);

                        if (nTag_studyID.IsUpdateNodeKeyword && !string.IsNullOrEmpty(nTag_studyID.GetNodeSequence))
                        {
                            nTag_studyID.studyId_StudyTitle = ECTDUpdateApi.GetValueBySequence(nTag_studyID.GetNodeSequence, nTag_studyID.list_updateKeywords);

                            // Splits the combined updated value back into study id and title,
                            // which GetStudyNodeText shows as "<id>" in bold followed by the
                            // title.
                            ECTDUpdateApi.SetStudyInfo(nTag_studyID.studyId_StudyTitle, out nTag_studyID.studyId, out nTag_studyID.studyTitle);
                        }
                        else
                        {
                            nTag_studyID.studyId = cou.GetStudyId;
                            nTag_studyID.studyTitle = cou.GetStudyTitle;
                            nTag_studyID.studyId_StudyTitle = cou.GetStudyIdAndStudyTitle();
                        }

                        studyNode.Content = GetStudyNodeText(nTag_studyID, false, treeViewName, nTag_studyID.studyId, nTag_studyID.studyTitle);

                        studyNode.Tag = nTag_studyID;

                        AddTreeviewDic(studyNode, dic_treeview);

                        // In the outline view each new study node is also recorded in
                        // ECTDInfo.studyNodes, which Draw_Study_Category later clones from.
                        AddDicStudyNode(studyNode, treeViewName);

                    }

                    nodeList.Add(studyNode);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_StudyID error", ex.ToString());
            }
        }
        public static void AddNode_DocumentType(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, INFO_NodeTag nTag_section, List<TreeNode> nodeList, INFO_keyword docType, string viewFlag)
        {
            try
            {
                // The key includes the document type, so each type under the same chain gets its
                // own node.
                string documentTypeKey = cou.GetDocumentTypeKey(viewFlag, docType, treeViewName);

                TreeNode documentTypeNode = FindNodeByDic(documentTypeKey, dic_treeview);
                if (documentTypeNode == null)
                {
                    documentTypeNode = GetNewNode();
                    documentTypeNode.Key = documentTypeKey;

                    INFO_NodeTag nTag_dt = nTag_section.Clone();
                    nTag_dt.nodeType = NodeType.DocumentType;
                    nTag_dt.documentTypeCode = docType.value_code;
                    // DocumentTypeTitle may set documentTypeShowRed through the ref argument; when
                    // true the title is drawn in red.
                    nTag_dt.documentTypeTitle = cou.DocumentTypeTitle(treeViewName, docType, ref nTag_dt.documentTypeShowRed);
                    nTag_dt.contextOfUse = cou;

                    documentTypeNode.Content = GetDocumentTypeNodeText(nTag_dt, false, nTag_dt.documentTypeTitle, treeViewName, nTag_dt.documentTypeShowRed);
                    documentTypeNode.Tag = nTag_dt;

                    AddTreeviewDic(documentTypeNode, dic_treeview);
                }

                nodeList.Add(documentTypeNode);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_DocumentType error", ex.ToString());
            }
        }
        public static void AddNode_SiteID(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            try
            {
                // Site-ID nodes use the keyword text as title and may show the update marker
                // through GetKeywordNodeText.
                if (cou.HasSiteID)
                {
                    string siteIDKey = cou.GetSiteIDKey(viewFlag, treeViewName);

                    TreeNode siteNode = FindNodeByDic(siteIDKey, dic_treeview);
                    if (siteNode == null)
                    {
                        siteNode = GetNewNode();
                        siteNode.Key = siteIDKey;

                        INFO_NodeTag nTag_siteID = nTag_section.Clone();
                        nTag_siteID.nodeType = NodeType.SiteID;
                        nTag_siteID.siteIDTitle = cou.SiteIDTitle(treeViewName);
                        nTag_siteID.contextOfUse = cou;

                        ECTDUpdateApi.SetKeywordNodeUpdate(nTag_siteID, cou, treeViewName, viewFlag);

                        siteNode.Content = GetKeywordNodeText(nTag_siteID, false, nTag_siteID.siteIDTitle, treeViewName);
                        siteNode.Tag = nTag_siteID;

                        AddTreeviewDic(siteNode, dic_treeview);
                    }

                    nodeList.Add(siteNode);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_SiteID error", ex.ToString());
            }
        }

        public static void AddNode_Group(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {

            try
            {
                // Group titles follow the same rule as study titles: an updated keyword value for
                // the node's sequence wins over the cou's own group title.
                if (cou.HasGroup)
                {
                    string ModuleKey = cou.GetGroupKey(viewFlag, treeViewName);

                    TreeNode moduleNode = FindNodeByDic(ModuleKey, dic_treeview);
                    if (moduleNode == null)
                    {
                        moduleNode = GetNewNode();
                        moduleNode.Key = ModuleKey;

                        INFO_NodeTag nTag_siteID = nTag_section.Clone();
                        nTag_siteID.nodeType = NodeType.Group;
                        nTag_siteID.contextOfUse = cou;

                        ECTDUpdateApi.SetKeywordNodeUpdate(nTag_siteID, cou, treeViewName, viewFlag);

                        if (nTag_siteID.IsUpdateNodeKeyword && !string.IsNullOrEmpty(nTag_siteID.GetNodeSequence))
                        {
                            nTag_siteID.groupTitle = ECTDUpdateApi.GetValueBySequence(nTag_siteID.GetNodeSequence, nTag_siteID.list_updateKeywords);
                        }
                        else
                        {
                            nTag_siteID.groupTitle = cou.GroupTitle;
                        }

                        moduleNode.Content = GetKeywordNodeText(nTag_siteID, false, nTag_siteID.groupTitle, treeViewName);
                        moduleNode.Tag = nTag_siteID;

                        AddTreeviewDic(moduleNode, dic_treeview);
                    }

                    nodeList.Add(moduleNode);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_Group error", ex.ToString());
            }
        }
        public static void AddNode_SPL(string treeViewName, INFO_contextOfUse cou, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            
            try
            {
                // An SPL components level is added only when an SPL is loaded, the cou's code is
                // one of the SPL sections, the cou is not itself an SPL XML and its valid
                // document's full path is listed as an SPL reference document.
                if (SPLApi.HasSPL)
                {
                    if (SPLApi.list_splSection.Contains(cou.code) && !cou.isSPLXml)
                    {
                        INFO_document info = GetCouDocument(cou);
                        if (info.IsValid && SPLApi.list_splRefDoc.Contains(info.GetFullPath))
                        {
                            // The key is the group key plus the flag, so it never collides with
                            // the group node above it and NodeExpandAll can recognise it.
                            string ModuleKey = cou.GetGroupKey(viewFlag, treeViewName) + SPLComponentsFlag;

                            TreeNode splNode = FindNodeByDic(ModuleKey, dic_treeview);
                            if (splNode == null)
                            {
                                splNode = GetNewNode();
                                splNode.Key = ModuleKey;

                                INFO_NodeTag nTag_spl = nTag_section.Clone();
                                nTag_spl.nodeType = NodeType.SplComponents;
                                nTag_spl.contextOfUse = cou;

                                splNode.Content = GetTextNode("SPL Components", treeViewName);
                                splNode.Tag = nTag_spl;

                                AddTreeviewDic(splNode, dic_treeview);
                            }

                            nodeList.Add(splNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNode_Group error", ex.ToString());
            }
        }

        /// <summary>
        /// add a hierarchical tree of nodes add a node to the section 
        /// </summary>
        /// <param name="tn_node"></param>
        /// <param name="cou"></param>
        /// <param name="nodeList"></param>
        public static void AddNodeListToSection(string treeViewName, TreeNode tn_node, INFO_contextOfUse cou, List<TreeNode> nodeList)
        {
            // Appends the document node and links the chain: each entry that has no parent yet is
            // added under the entry before it. Reused nodes already hold a parent and are left in
            // place, so only new levels are attached. E.g. section S, existing territory T under
            // S, new type D: D goes under T and the document under D.
            try
            {
                nodeList.Add(tn_node);
                if (nodeList.Count > 0)
                {
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (i > 0)
                        {
                            if (nodeList[i].Parent == null)
                            {
                                nodeList[i - 1].Nodes.Add(nodeList[i]);
                            }
                        }
                    }

                }
                // Nodes that can show a cross reference are remembered so ChangeCrossReferenceText
                // can rewrite them later.
                if (cou.CanShowCross)
                {
                    ECTDInfo.crossReferenceNodes.Add(tn_node);
                }

                bool isCurrent = false;
                // In the sequence view every document counts as current; elsewhere only cous
                // flagged current do, which decides how the node and its ancestors are marked.
                if (treeViewName.IsSequenceView() || cou.IsCurrent)
                {
                    isCurrent = true;
                }

                SetNodeVisible(tn_node, isCurrent);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddNodeListToSection error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds the last three grouping levels in fixed order, site ID, group and SPL components,
        /// then attaches the whole chain with the document node at the bottom.
        /// </summary>
        public static void AddNode_SiteID_Group_List(string treeViewName, INFO_contextOfUse cou, TreeNode tn_node, Dictionary<string, TreeNode> dic_treeview, string viewFlag, INFO_NodeTag nTag_section, List<TreeNode> nodeList)
        {
            AddNode_SiteID(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);

            AddNode_Group(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);

            AddNode_SPL(treeViewName, cou, dic_treeview, viewFlag, nTag_section, nodeList);
            //nodes
            AddNodeListToSection(treeViewName, tn_node, cou, nodeList);
        }

        /// <summary>
        /// Keeps the first study node seen for each key and only from the outline view;
        /// Draw_Study_Category returns an empty tree until this has been filled.
        /// </summary>
        public static void AddDicStudyNode(TreeNode node_study, string treeViewName)
        {
            try
            {
                if (treeViewName.IsOutLineView())
                {
                    if (node_study != null && !ECTDInfo.studyNodes.ContainsKey(node_study.Key))
                    {
                        ECTDInfo.studyNodes.Add(node_study.Key, node_study);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add Study node  error ", ex.ToString());
            }

        }
        /// <summary>
        /// Stores a section snapshot per sequence in a two-level dictionary: outer key is the
        /// sequence, inner key "sequence-nodeKey", e.g. "0003-m1". A key already present keeps its
        /// first entry; the stored tag is a clone with the sequence set on it.
        /// </summary>
        public static void AddAttributeSection(string nodeKey, string content, INFO_NodeTag nodeTag, string sequenceNumber)
        {
            try
            {
                string key = sequenceNumber + '-' + nodeKey;
                if (!ECTDInfo.AttributeSection.ContainsKey(sequenceNumber))
                {
                    Dictionary<string, INFO_AttributeSection> dic = new Dictionary<string, INFO_AttributeSection>();
                    ECTDInfo.AttributeSection.Add(sequenceNumber, dic);
                }

                if (!ECTDInfo.AttributeSection[sequenceNumber].ContainsKey(key))
                {
                    INFO_AttributeSection attr = new INFO_AttributeSection();
                    attr.nodeKey = key;
                    attr.sectionKey = nodeKey;
                    attr.content = content;

                    attr.nodeTag = nodeTag.Clone();
                    attr.nodeTag.SetSequenceNumber(sequenceNumber);

                    ECTDInfo.AttributeSection[sequenceNumber].Add(key, attr);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add attribute node error", ex.ToString());
            }
        }

        /// <summary>
        /// add a cross reference cou node under its section
        /// </summary>
        /// <param name="treeViewName"></param>
        /// <param name="cou"></param>
        /// <param name="sequenceFlag"></param>
        /// <param name="dic_treeview"></param>
        public static void AddCrossCouNode(string treeViewName, INFO_contextOfUse cou, string sequenceFlag, Dictionary<string, TreeNode> dic_treeview)
        {
            // Places a cross cou like AddCouNode but as a CrossCou node with its own text; the
            // tag's sequence is not set and a missing section is silently ignored rather than
            // recorded as an error.
            try
            {
                string cous_key = cou.GetSectionKey(sequenceFlag, treeViewName);

                TreeNode section = FindNodeByDic(cous_key, dic_treeview);

                if (section != null)
                {
                    INFO_NodeTag nTag = new INFO_NodeTag();
                    nTag.nodeType = NodeType.CrossCou;
                    nTag.hasProperties = true;
                    nTag.contextOfUse = cou;
                    nTag.document = GetCouDocument(cou);

                    TreeNode tn_document = GetNewNode();
                    tn_document.Visible = false;
                    nTag.code = cou.code;
                    nTag.codeSystem = cou.codeSystem;

                    tn_document.Key = nTag.contextOfUse.key;
                    tn_document.Tag = nTag;

                    tn_document.Content = GetCrossCouNodeText(nTag, treeViewName);

                    AddSectionsNode(treeViewName, cou, section, tn_document, dic_treeview, sequenceFlag);
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add cou error", ex.ToString());
            }
        }

        /// <summary>
        /// Basic node markup: one table cell holding the type image and the value in black. The
        /// image index comes from the node type and open state, e.g. a Section node shows 11 closed
        /// and 12 open.
        /// </summary>
        public static string GetNodeTextByValue(INFO_NodeTag nodeTag, bool isOpen, string value, string treeViewName)
        {
            string content = "<div><table><td>";

            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";

            content += GetFontText("#000000", value, treeViewName);

            content += "</td></table></div>";

            return content;
        }

        /// <summary>
        /// Like GetNodeTextByValue but with the update marker image between the type image and the
        /// text when the node's keyword or document was updated.
        /// </summary>
        public static string GetKeywordNodeText(INFO_NodeTag nodeTag, bool isOpen, string value, string treeViewName)
        {
            string content = "<div><table><td>";

            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";


            content += GetUpdateStatusImg(nodeTag, treeViewName);

            content += GetFontText("#000000", value, treeViewName);

            content += "</td></table></div>";

            return content;
        }

        /// <summary>
        /// The study id is shown bold in angle brackets before the title, and is skipped when empty
        /// so only the title remains.
        /// </summary>
        public static string GetStudyNodeText(INFO_NodeTag nodeTag, bool isOpen, string treeViewName, string studyId, string studyTitle)
        {
            string content = "<div><table><td>";

            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";


            content += GetUpdateStatusImg(nodeTag, treeViewName);

            if (!string.IsNullOrEmpty(studyId))
            {
                content += GetBoldText("#000000", '<' + studyId + '>', treeViewName);
            }

            content += GetFontText("#000000", studyTitle, treeViewName);

            content += "</td></table></div>";

            return content;
        }

        public static string GetDocumentTypeNodeText(INFO_NodeTag nodeTag, bool isOpen, string value, string treeViewName, bool isShowRed)
        {
            string content = "<div><table><td>";
            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";
            content += GetFontText(isShowRed ? "#FF0000" : "#000000", value, treeViewName);
            content += "</td></table></div>";
            return content;
        }

        /// <summary>
        /// The fixed label is always shown; the title in brackets only when duplicate sections are
        /// shown or the view is a section-attribute view.
        /// </summary>
        public static string GetPIDocumentText(INFO_NodeTag nodeTag, bool isOpen, string treeViewName)
        {
            string content = "<div><table><td>";

            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";

            content += GetFontText(ECTDSettings.configParam.ColorRepeatSectsText, strPIDocument, treeViewName);

            if (ECTDSettings.CanShowDuplicateSections || treeViewName.IsSectionAttrView())
            {
                content += GetFontTextForBrackets(ECTDSettings.configParam.ColorRepeatSectsText, nodeTag.PIDocumentTitle, treeViewName);
            }

            content += "</td></table></div>";

            return content;
        }

        public static string GetSpecialCountryText(INFO_NodeTag nodeTag, bool isOpen, string value, string treeViewName)
        {
            string content = "<div><table><td>";
            content += "<img index=\"" + GetNodeTypeImageIndexByNodeTag(nodeTag, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";
            content += GetFontText("#000000", value, treeViewName);
            content += "</td></table></div>";
            return content;
        }

        /// <summary>
        /// Text-only markup without an image, used for SPL components nodes.
        /// </summary>
        public static string GetTextNode(string showText, string treeViewName)
        {
            string content = "<div><table><td>";
            content += GetFontText("#000000", showText, treeViewName);
            content += "</td></table></div>";
            return content;
        }

        public static string GetSectionText(INFO_NodeTag nodeTag, bool isOpen, string treeViewName)
        {
            string content = "<div><table><td>";

            // The section image is chosen from NodeType.Section for every caller, so group and
            // cross-link sections look the same as plain sections.
            content += "<img  index =\"" + GetNodeTypeImageIndex(NodeType.Section, isOpen) + "\" " + GetImgStyle(treeViewName) + "></img>";

            if (AnalyzeNodeTitle.IsRepeatSection(nodeTag.code))
            {
                content += GetUpdateStatusImg(nodeTag, treeViewName);
            }

            // Repeatable sections, and all sections in a section-attribute view, show their
            // attribute values in brackets after the name; the color comes from settings only in
            // font-change views and is black otherwise.
            if (AnalyzeNodeTitle.IsRepeatSection(nodeTag.code) || treeViewName.IsSectionAttrView())
            {
                string attr = nodeTag.GetAttrValueNoMerge();

                string color = treeViewName.IsChangeFont() ? ECTDSettings.configParam.ColorRepeatSectsText : "#000000";

                content += GetFontText(color, nodeTag.name, treeViewName);

                if (!string.IsNullOrEmpty(attr))
                {
                    content += GetFontTextForBrackets(color, attr, treeViewName);
                }
            }
            else
            {
                content += GetFontText("#000000", nodeTag.name, treeViewName);
            }
            content += "</td></table></div>";
            return content;

        }

        /// <summary>
        /// Adds horizontal margin equal to the font size above 9 in views with a changed font, so
        /// images keep pace with larger text. E.g. TreeFontSize 12 gives " style
        /// =\"margin:1,3,1,3\" "; size 9 or less gives zero.
        /// </summary>
        public static string GetImgStyle(string treeViewName)
        {
            int paddingSize = 0;
            if (treeViewName.IsChangeFont() && ECTDSettings.configParam.TreeFontSize > 9)//9 is the standard size
            {
                paddingSize += ECTDSettings.configParam.TreeFontSize - 9;
            }

            return " style =\"margin:1," + paddingSize + ",1," + paddingSize + "\" ";
        }

        /// <summary>
        /// Wraps already plain text in blue " &lt;" and "&gt;" spans around a colored span; an
        /// empty message yields nothing at all, not empty brackets.
        /// </summary>
        public static string GetFontTextForBrackets(string color, string msg, string treeViewName)
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(msg))
            {
                text += GetFontText("#0000FF", LfetBrackets, treeViewName);
                text += GetFontText(color, msg, treeViewName);
                text += GetFontText("#0000FF", RightBrackets, treeViewName);
            }
            return text;
        }
        /// <summary>
        /// Same blue brackets but around markup that is already formatted, so the inner text keeps
        /// its own spans.
        /// </summary>
        public static string AddTextBrackets(string msg, string treeViewName)
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(msg))
            {
                text += GetFontText("#0000FF", LfetBrackets, treeViewName);
                text += msg;
                text += GetFontText("#0000FF", RightBrackets, treeViewName);
            }
            return text;
        }

        /// <summary>
        /// Empty text returns an empty string, which lets callers append optional parts without
        /// checks. The color is passed through CommonApi.GetReplaceColorHex, the size is the
        /// configured tree font size only in font-change views (else 9), and the text goes through
        /// HtmlApi.GetHtmlChangeText before being placed in the font tag.
        /// </summary>
        public static string GetFontText(string color, string msg, string treeViewName)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return string.Empty;
            }

            color = CommonApi.GetReplaceColorHex(color);

            int fontSize = treeViewName.IsChangeFont() ? ECTDSettings.configParam.TreeFontSize : 9;

            string text = "<font  face=\"Microsoft YaHei\" size=\"" + fontSize + "\" color=\"" + color + "\" >" + HtmlApi.GetHtmlChangeText(msg) + "</font>";

            return text;
        }

        public static string GetBoldText(string color, string msg, string treeViewName)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return string.Empty;
            }

            color = CommonApi.GetReplaceColorHex(color);

            int fontSize = treeViewName.IsChangeFont() ? ECTDSettings.configParam.TreeFontSize : 9;

            string text = "<font  face=\"Microsoft YaHei\" size=\"" + fontSize + "\" color=\"" + color + "\" ><b>" + HtmlApi.GetHtmlChangeText(msg) + "</b></font>";

            return text;
        }



        /// <summary>
        /// Full markup of a document node in fixed order: lifecycle image, update marker, file-type
        /// image, review status image, bookmark image, lifecycle text, title part and colored
        /// attribute suffixes.
        /// </summary>
        public static string GetCouNodeText(INFO_NodeTag nodeTag, string treeViewName)
        {
            string content = "<div><table><td>";

            content += GetLifecycleImg(nodeTag, treeViewName); 

            content += GetUpdateStatusImg(nodeTag, treeViewName);

            content += GetDocTypeImg(nodeTag, treeViewName);

            content += GetReviewStatusImageStr(nodeTag.contextOfUse, treeViewName);

            content += GetBookMarkImg(nodeTag, treeViewName);

            content += GetLifecycleStatus(nodeTag, treeViewName);

            content += GetCouContent(nodeTag, treeViewName);

            content += SetCouSpecialDisplay(nodeTag, treeViewName);

            content += "</td></table></div>";

            return content;
        }

        public static string GetLifecycleImg(INFO_NodeTag nodeTag, string treeViewName)
        {
            // Only cous that take part in a lifecycle get the status image; the index is picked
            // from status and operation by GetLifecycleStatusImageIndex.
            if (nodeTag.contextOfUse.isLifeCycle)
            {
                return "<img index=\"" + GetLifecycleStatusImageIndex(nodeTag.contextOfUse.lifecycleStatus, nodeTag.contextOfUse.lifecycleOperation) + "\""+ GetImgStyle(treeViewName)+"></img>";
            }
            else
                return string.Empty;
        }

        public static string GetBookMarkImg(INFO_NodeTag nodeTag, string treeViewName)
        {
            if(nodeTag.contextOfUse.HasBookmarkTag)
            {
                return "<img index=\"" + BookmarksApi.GetBookmarkImageIndex(nodeTag.contextOfUse.bkTagName) + "\"" + GetImgStyle(treeViewName) + "></img>";
            }
            else

                return string.Empty;
        }

        public static string GetDocTypeImg(INFO_NodeTag nodeTag, string treeViewName)
        {
            // Always emitted, even for index -1, which GetImageIndexByFileExtension returns for
            // the "No" type of suspended documents.
            return "<img index=\"" + GetImageIndexByFileExtension(nodeTag.document.docType) + "\"" + GetImgStyle(treeViewName) + "></img>";
        }

        public static string GetUpdateStatusImg(INFO_NodeTag nodeTag, string treeViewName)
        {
            // The marker only appears in font-change views, and is followed by two non-breaking
            // spaces.
            if ((nodeTag.IsUpdateNodeKeyword || nodeTag.IsUpdateDocument) && treeViewName.IsChangeFont())
            {
                return "<img index=\"" + 38 + "\"" + GetImgStyle(treeViewName) + "></img>&nbsp;&nbsp;";
            }

            return string.Empty;
        }

        public static string GetReviewStatusImageStr(INFO_contextOfUse contextOfUse, string treeViewName)
        {
            string imageStr = "";
            if (contextOfUse.ShowReviewStatus)
            {
                // Only the three known review statuses have an index above zero; any other value
                // adds no image.
                int review_status_imageIndex = GetReviewStatusImageIndex(contextOfUse.review_status);
                if (review_status_imageIndex > 0)
                {
                    imageStr += "<img index=\"" + review_status_imageIndex + "\"" + GetImgStyle(treeViewName) + "></img>";
                }
            }
            return imageStr;
        }

        /// <summary>
        /// Localized cross-reference label followed by the given id, e.g. "Cross reference: doc-12"
        /// in an English language set.
        /// </summary>
        private static string GetCrossReferenceStr(string msg)
        {
            return ECTDLanguages.GetShowInfo("str.cross.reference") + ": " + msg;
        }

        /// <summary>
        /// Other attributes other than the three specified
        /// </summary>
        private static string GetEAEUAttr(INFO_contextOfUse contextOfUse)
        {
            string strAttr = "";
            // One bracketed pair per keyword with a trailing space, e.g. two keywords give "[Form:
            // Tablet] [Route: Oral] ".
            foreach (INFO_keyword key in contextOfUse.keyword_s)
            {
                strAttr += '[' + key.attributeName + ": " + key.displayName + "] ";
            }
            return strAttr;
        }

        /// <summary>
        /// Set the Cou special display
        /// </summary>
        /// <param name="nodeTag"></param>
        public static string SetCouSpecialDisplay(INFO_NodeTag nodeTag, string treeViewName)
        {
            // Colored counterpart of the attribute tail of GetNodeShowText_Cou, appended after the
            // title in the same order: cross reference, section attributes, PI attributes,
            // strength, manufactured product, invalid keywords in red, EAEU keywords.
            string text = "";

            if (nodeTag.contextOfUse.CanShowCross)
            {
                text += GetFontTextForBrackets(ECTDSettings.configParam.ColorCrossText, GetCrossReferenceStr(nodeTag.contextOfUse.crossKey), treeViewName);
            }

            if (nodeTag.contextOfUse.HasNotSelectAttr)
            {
                text += GetFontText(ECTDSettings.configParam.ColorRepeatSectsText, nodeTag.contextOfUse.GetNotMergeSectionAttr(treeViewName), treeViewName);
            }

            if (nodeTag.contextOfUse.HasPIDocType)
            {
                text += GetFontText("#008000", nodeTag.contextOfUse.GetNotMergePIAttr(treeViewName), treeViewName);
            }

            if (nodeTag.contextOfUse.HasStrength)
            {
                text += GetFontText("#008000", nodeTag.contextOfUse.GetShowStrength, treeViewName);
            }

            if (nodeTag.contextOfUse.HasManufacturedProduct)
            {
                text += GetFontText("#008000", nodeTag.contextOfUse.GetShowManufacturedProduct, treeViewName);
            }

            if (nodeTag.contextOfUse.HasInvalidKeyword)
            {
                text += GetFontText("#FF0000", nodeTag.contextOfUse.GetInvalidKeywordStr(treeViewName), treeViewName);
            }

            if (RegionType.IsEAEU() && nodeTag.contextOfUse.keyword_s.Count > 0)
            {
                text += GetFontTextForBrackets("#008000", GetEAEUAttr(nodeTag.contextOfUse), treeViewName);
            }

            return text;
        }

        /// <summary>
        /// Cross cou markup: lifecycle image, the fixed CrossCou image and the document title,
        /// without sequence or type details.
        /// </summary>
        public static string GetCrossCouNodeText(INFO_NodeTag nodeTag, string treeViewName)
        {
            string content = "<div><table><td>";

            content += GetLifecycleImg(nodeTag, treeViewName);

            content += "<img index=\"" + GetNodeTypeImageIndex(nodeTag.nodeType, false) + "\"" + GetImgStyle(treeViewName) + "></img>";

            content += GetFontText("#000000", nodeTag.document.GetTitle, treeViewName);

            content += "</td></table></div>";

            return content;
        }

        public static string GetCrossLinkCouNodeText(INFO_NodeTag nodeTag, string treeViewName)
        {
            string content = "<div><table><td>";

            content += GetLifecycleImg(nodeTag, treeViewName);
            content += GetDocTypeImg(nodeTag, treeViewName);

            content += GetFontText("#000000", nodeTag.document.GetTitle, treeViewName);

            // The group is "sequence/path", each part in its configured color; the slash span
            // always has content, so the bracket group is always added.
            string s_text = GetFontText(ECTDSettings.configParam.ColorSequenceText, nodeTag.GetSequenceNumber, treeViewName);
            s_text += GetFontText("#0000FF", "/", treeViewName);
            s_text += GetFontText(ECTDSettings.configParam.ColorSubmissionTypeText, RiViewerApi.GetDocPath(nodeTag.document.GetFullPath), treeViewName);
            if (s_text.Length > 0)
            {
                content += AddTextBrackets(s_text, treeViewName);
            }

            content += "</td></table></div>";

            return content;
        }

        /// <summary>
        /// Sequence node markup; the number and title turn red when the submission is flagged as
        /// not submitted. A sequence without a matching submission gets empty markup with no image
        /// or text.
        /// </summary>
        public static string GetSeqNodeText(INFO_NodeTag nodeTag, string sequence, bool isOpen, string treeViewName)
        {
            string content = "<div><table><td>";

            INFO_submission submission = GetSubmission(sequence);
            if (submission != null)
            {
                // BUG 57669 Change the Font of a Specified Node

                content += "<img index=\"" + GetNodeTypeImageIndex(nodeTag.nodeType, isOpen) + "\"" + GetImgStyle(treeViewName) + "></img>";

                content += GetFontText(submission.isNotSubmitSequence ? "Red" : "Black", sequence, treeViewName);
                if (!string.IsNullOrEmpty(submission.title))
                {
                    content += AddTextBrackets(GetFontText(submission.isNotSubmitSequence ? "Red" : "Black", submission.title, treeViewName), treeViewName);
                }
            }

            content += "</td></table></div>";

            return content;
        }

        /// <summary>
        /// Title part of a document node: original text in blue, then the title for the node's
        /// sequence or a cross-reference marker, then a bracketed details group. A reused id shows
        /// the marker unless the status code is "suspended", in which case the title is shown.
        /// </summary>
        public static string GetCouContent(INFO_NodeTag nodeTag, string treeViewName)
        {
            string content = "";
            string subContent = "";

            try
            {
                content += GetFontText("#0000FF", GetOriginalText(nodeTag.contextOfUse), treeViewName);//original

                if (nodeTag.document.IsIDReused && nodeTag.contextOfUse.statusCode != "suspended")
                {
                    content += GetFontTextForBrackets(ECTDSettings.configParam.ColorCrossText, GetCrossReferenceStr(nodeTag.contextOfUse.documentReference_id), treeViewName);
                }
                else
                {
                    content += GetFontText("#000000", nodeTag.document.GetTitleBySequence(nodeTag.GetNodeSequence), treeViewName);
                }

              
                if (treeViewName.IsSequenceView())
                {
                    subContent += GetFontText(ECTDSettings.configParam.ColorSequenceText, nodeTag.document.GetRelativePath, treeViewName);
                }
                else
                {
                    if (ECTDSettings.configParam.ShowSequence)// need to show sequence
                    {
                        subContent += GetFontText(ECTDSettings.configParam.ColorSequenceText, nodeTag.GetSequenceNumber, treeViewName);
                    }

                    // display the submission type
                    string S_type = GetStrUnitType(nodeTag.contextOfUse.submission_key);
                    if (!string.IsNullOrEmpty(S_type))
                    {
                        // The separating slash is only added when a sequence number came before
                        // the type, so a type alone shows as "<Type>" and both as "<0003/Type>".
                        if (subContent.Length > 0)
                        {
                            subContent += GetFontText("#0000FF", "/", treeViewName);
                        }

                        subContent += GetFontText(ECTDSettings.configParam.ColorSubmissionTypeText, S_type, treeViewName);
                    }
                }

                if (subContent.Length > 0)
                {
                    content += AddTextBrackets(subContent, treeViewName);
                }
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get cou[" + nodeTag.name + "] content error", ex.ToString());
            }

            return content;
        }

        /// <summary>
        /// Original text in parentheses followed by a space, e.g. "(draft) "; nothing when there is
        /// none.
        /// </summary>
        public static string GetOriginalText(INFO_contextOfUse cou)
        {
            if (!string.IsNullOrEmpty(cou.originalText))
            {
                return '(' + cou.originalText + ") ";
            }
            else
                return string.Empty;
        }

        public static string GetLifecycleStatus(INFO_NodeTag nodeTag, string treeViewName)
        {
            string lifecycle = GetOperationText(nodeTag);
            if (!string.IsNullOrEmpty(lifecycle))
            {
                lifecycle = GetFontText("#000000", lifecycle, treeViewName);
            }
            return lifecycle;
        }

        /// <summary>
        /// Lifecycle text for suspended documents only, in angle brackets. A suspended status code
        /// gives the suspend-operation text and a suspended lifecycle status gives the
        /// suspended-status text; other documents, or non-lifecycle cous, give an empty string.
        /// </summary>
        public static string GetOperationText(INFO_NodeTag nodeTag)
        {
            string lifecycle = "";
            if (nodeTag.contextOfUse.isLifeCycle)
            {
                if (StatusCodeType.IsSuspended(nodeTag.contextOfUse.statusCode))
                {
                    lifecycle += GetLifecycleOperationText(LifecycleOperation.Suspended);
                }
                else if (nodeTag.contextOfUse.lifecycleStatus == LifecycleStatus.Suspended)
                {
                    lifecycle += GetLifeCycleStatusText(LifecycleStatus.Suspended);
                }

                if (!string.IsNullOrEmpty(lifecycle))
                {
                    lifecycle = '<' + lifecycle + '>';
                }
            }
            return lifecycle;
        }

        /// <summary>
        /// Must run before a full redraw: clears the visibility list, resets context group nodes in
        /// LifecycleApi and empties all four per-view dictionaries so old nodes are not found and
        /// reused.
        /// </summary>
        public static void SetDrawInit()
        {
            setNodeVisibleList.Clear();
            LifecycleApi.InitContextGroupNodes();

            dic_treeview_Toc.Clear();
            dic_treeview_Seq.Clear();
            dic_treeview_Reg.Clear();
            dic_treeview_Study.Clear();
        }
        /// <summary>
        /// hide tree node and Build a temporary list of nodes to be added into the modification, 
        /// and this list can display the node whether or to EDIT them into the list,
        /// this list of nodes will be displayed
        /// </summary>
        public static void SetNodeVisible(TreeNode node, bool isCurrent)
        {
            // Marks the node and each ancestor as shown and sets their current flag, walking up
            // until the root or a node that is already shown and current with a type no later than
            // Seq_Sequence in the enum. Stopping there keeps a later non-current document from
            // clearing the current mark that an earlier document set on shared ancestors.
            if (node != null)
            {
                INFO_NodeTag nTag = GetNodeTag(node);
                if (nTag != null)
                {
                    if (nTag.isShow && nTag.GetCurrent && nTag.nodeType <= NodeType.Seq_Sequence)
                    {
                        //BUG_REG[83755] both HHS and international versions will be displayed at the same time, resulting in an exception . 
                        return;
                    }
                    {
                        setNodeNum++;
                        nTag.isShow = true;
                        nTag.SetCurrent(isCurrent);

                        SetNodeVisible(node.Parent, isCurrent);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the tag marks to the tree, depth-first. A visible leaf stays visible only if it
        /// is a document-like type, a visible grouping node under a hidden parent is hidden when it
        /// belongs to a group, and a hidden node with empty-section data may be shown again when
        /// ShowEmptySections is on.
        /// </summary>
        public static void HideNode(TreeNodeCollection nodeCollection, bool canLifeCycel)
        {
            foreach (TreeNode node in nodeCollection)
            {
                INFO_NodeTag nTag = GetNodeTag(node);
                if (nTag != null)
                {
                    // GetVisible decides from the tag's shown and current marks; canLifeCycel is
                    // passed straight through.
                    node.Visible = nTag.GetVisible(canLifeCycel);

                    if (node.Visible)
                    {
                        if (node.Nodes.Count == 0)
                        {
                            node.Visible = CanShowOneLevel(nTag.nodeType);
                        }

                        // Reads the parent's visibility, which the outer loop has already set
                        // because parents are processed before their children; a root has none.
                        if (node.Parent != null && !node.Parent.Visible)
                        {
                            if (!string.IsNullOrEmpty(nTag.groupTitle) || nTag.contextOfUse.HasGroup)
                            {
                                node.Visible = false;
                            }
                        }
                    }

                    if (!node.Visible)
                    {
                        if (ECTDSettings.configParam.ShowEmptySections && nTag.hasEmptySection)
                        {
                            node.Visible = nTag.GetEmptySectionsVisible;
                        }
                    }

                }
                // Children are processed even when a node has no INFO_NodeTag, and after the node
                // itself, so their parent check sees the final value.
                HideNode(node.Nodes, canLifeCycel);
            }
        }
        /// <summary>
        /// hide tree node, refresh node content
        /// </summary>
        public static void HideNodeAndRefreshContent(TreeNodeCollection nodeCollection, bool canLifeCycel, bool isChangeToolTip)
        {
            // Variant of HideNode for refreshes: same visibility and leaf rule, without the group
            // and empty-section rules, and it also redraws each node's content and optionally its
            // tooltip.
            foreach (TreeNode node in nodeCollection)
            {
                INFO_NodeTag nTag = GetNodeTag(node);
                if (nTag != null)
                {
                    node.Visible = nTag.GetVisible(canLifeCycel);

                    if (node.Visible && node.Nodes.Count == 0)
                    {
                        node.Visible = CanShowOneLevel(nTag.nodeType);
                    }

                    if (isChangeToolTip)
                    {
                        node.ToolTip = GetNodeShowText(nTag, node.TreeView.Name);
                    }

                    TreeViewApi.NodeChange(node, node.IsExpanded);
                }

                HideNodeAndRefreshContent(node.Nodes, canLifeCycel, isChangeToolTip);
            }
        }
        /// <summary>
        /// identify specific node when not Hide Level0node -file management related node
        /// </summary>
        public static bool CanShowOneLevel(NodeType nodeType)
        {
            // Leaves that may stand alone are documents, cross documents, metadata, cross-link
            // documents and error documents; any other grouping node with no children is hidden.
            bool canShow = false;
            if (nodeType == NodeType.Cou ||
                nodeType == NodeType.CrossCou ||
                nodeType == NodeType.Metadata ||
                nodeType == NodeType.CrossLinkCou
                || nodeType == NodeType.ErrorCou)
            {
                canShow = true;
            }
            return canShow;
        }

        /// <summary>
        /// Returns the tag only when it is exactly INFO_NodeTag; a null node, no tag, or a tag of
        /// any other type, including a subclass, gives null.
        /// </summary>
        public static INFO_NodeTag GetNodeTag(this TreeNode node)
        {
            INFO_NodeTag nodeTag = null;

            if (node != null && node.Tag != null)
            {
                if (node.Tag.GetType() == typeof(INFO_NodeTag))
                {
                    nodeTag = (INFO_NodeTag)node.Tag;
                }
            }

            return nodeTag;
        }

        /// <summary>
        /// True as soon as one direct child is visible; grandchildren are not examined.
        /// </summary>
        public static bool GetChildVisible(this TreeNode node)
        {
            bool isVisible = false;
            foreach (TreeNode subNode in node.Nodes)
            {
                if (subNode.Visible)
                {
                    isVisible = true;
                    break;
                }
            }

            return isVisible;
        }

        /// <summary>
        /// Returns value only when its runtime type equals objType exactly; derived types and null
        /// give null.
        /// </summary>
        public static object GetObjByType(object value, Type objType)
        {
            object obj = null;
            if (value != null)
            {
                if (value.GetType() == objType)
                {
                    obj = value;
                }
            }

            return obj;
        }
        public static INFO_contextOfUse GetCouByType(object obj)
        {
            return (INFO_contextOfUse)GetObjByType(obj, typeof(INFO_contextOfUse));
        }

        /// <summary>
        /// Re-keys a cloned section subtree for one sequence and registers it: each key gets the
        /// prefix "sequence-", e.g. "m1" becomes "0003-m1", and an empty sequence keeps the key.
        /// Each node's tag is replaced by its Clone() before SetNodeSequence writes the sequence,
        /// so the change lands on the copy. Font-change views also have the section content
        /// redrawn.
        /// </summary>
        public static void GetNewSection(TreeNodeCollection nodeCollection, string sequenceNumber, Dictionary<string, TreeNode> dic_treeview, string treeViewName)
        {
            foreach (TreeNode node in nodeCollection)
            {
                node.WordWrap = false;
                newNode_num++;
                allNode_num++;

                if (!string.IsNullOrEmpty(sequenceNumber))
                {
                    node.Key = "" + sequenceNumber + "-" + node.Key;

                }
                INFO_NodeTag nodeTag = GetNodeTag(node);

                if (nodeTag != null)
                {
                    INFO_NodeTag nodeTag_clone = nodeTag.Clone();
                    node.Tag = nodeTag_clone;
                    nodeTag_clone.SetNodeSequence(sequenceNumber, treeViewName);
                    if (treeViewName.IsChangeFont())
                    {
                        node.Content = GetSectionText(nodeTag_clone, false, treeViewName);
                    }

                }

                // Registered after re-keying, so lookups by the prefixed key made by GetSectionKey
                // find this node.
                AddTreeviewDic(node, dic_treeview);

                GetNewSection(node.Nodes, sequenceNumber, dic_treeview, treeViewName);
            }
        }

        /// <summary>
        /// Fresh section tree for one sequence, or the whole application when the sequence is
        /// empty; the root keeps the template key and is registered before its sections.
        /// </summary>
        public static TreeNode GetCloneView(string sequenceNumber, Dictionary<string, TreeNode> dic_treeview, string treeViewName)
        {
            TreeNode view = (TreeNode)sectionView.Clone();
            view.WordWrap = false;
            AddTreeviewDic(view, dic_treeview);
            GetNewSection(view.Nodes, sequenceNumber, dic_treeview, treeViewName);
            return view;
        }

        public static void AddCloneView(TreeNode node, string flag, Dictionary<string, TreeNode> dic_treeview, string treeViewName)
        {
            // The clone's top-level sections are moved under the given node, which then becomes
            // the root that is registered, and its children are re-keyed with the flag.
            TreeNode view = (TreeNode)sectionView.Clone();

            foreach (TreeNode subNode in view.Nodes)
            {
                node.Nodes.Add(subNode);
            }

            view.WordWrap = false;
            AddTreeviewDic(node, dic_treeview);
            GetNewSection(node.Nodes, flag, dic_treeview, treeViewName);

        }

        /// <summary>
        /// Study views reuse the section nodes already placed under the given root, registering
        /// them without a sequence prefix and with the fixed outline view name.
        /// </summary>
        public static void GetCloneView_study(TreeNode view, Dictionary<string, TreeNode> dic_treeview)
        {
            view.WordWrap = false;
            AddTreeviewDic(view, dic_treeview);
            GetNewSection(view.Nodes, string.Empty, dic_treeview, "tv_Outline");
        }

        /// <summary>
        /// First registration wins: a node whose key is already present, or that has no key, is not
        /// stored.
        /// </summary>
        public static void AddTreeviewDic(TreeNode node, Dictionary<string, TreeNode> dic_treeview)
        {
            if (node != null && !string.IsNullOrEmpty(node.Key))
            {
                if (!dic_treeview.ContainsKey(node.Key))
                {
                    dic_treeview.Add(node.Key, node);
                }
            }
        }
        /// <summary>
        /// Returns null when the key is absent, which every find-or-create caller uses as the
        /// signal to build a new node.
        /// </summary>
        public static TreeNode FindNodeByDic(string key, Dictionary<string, TreeNode> dic_treeview)
        {
            TreeNode node = null;
            if (dic_treeview.ContainsKey(key))
            {
                node = dic_treeview[key];
            }
            return node;
        }
        public static TreeNode FindTocNodeByDic(string key)
        {
            return FindNodeByDic(key, dic_treeview_Toc);
        }

        /// <summary>
        /// Maps a file extension to an image index: for example ".pdf" gives 6, ".docx" 8, "No" -1,
        /// a picture extension 27, and any other value, including an empty type, 24. Matching is
        /// exact, so ".PDF" falls to the default unless FileExtension.IsPicture accepts it.
        /// </summary>
        public static int GetImageIndexByFileExtension(string fileEx)
        {
            int imageIndex = 24;
            switch (fileEx)
            {
                case "No":
                    imageIndex = -1;
                    break;
                case ".pdf":
                    imageIndex = 6;
                    break;
                case ".xml":
                    imageIndex = 7;
                    break;
                case ".doc":
                case ".docx":
                    imageIndex = 8;
                    break;
                case ".html":
                    imageIndex = 26;
                    break;
                case ".txt":
                    imageIndex = 28;
                    break;
                case ".xls":
                case ".xlsx":
                    imageIndex = 25;
                    break;
                case ".zip":
                    imageIndex = 29;
                    break;
                case ".xpt":
                    imageIndex = 40;
                    break;
                default:
                    if (FileExtension.IsPicture(fileEx))
                    {
                        imageIndex = 27;
                    }
                    break;

            }

            return imageIndex;
        }
      
        /// <summary>
        /// Picks the lifecycle image index from status and operation, e.g. Current with Append
        /// gives 5, Current otherwise 0, Suspended with a Suspended operation 2 and with any other
        /// operation 3. Statuses not listed keep -1.
        /// </summary>
        public static int GetLifecycleStatusImageIndex(LifecycleStatus lifecycleStatus, LifecycleOperation lifecycleOperation)
        {
            int imageIndex = -1;
            switch (lifecycleStatus)
            {
                case LifecycleStatus.Current:
                    if (lifecycleOperation == LifecycleOperation.Append)
                    {
                        imageIndex = 5;
                    }
                    else
                    {
                        imageIndex = 0;
                    }
                    break;
                case LifecycleStatus.Replaced:
                    imageIndex = 1;
                    break;
                case LifecycleStatus.Suspended:
                    imageIndex = lifecycleOperation == LifecycleOperation.Suspended ? 2 : 3;
                    break;
                
                case LifecycleStatus.NA:
                    imageIndex = 2;
                    break;
                case LifecycleStatus.Appended:
                    imageIndex = 4;
                    break;
            }
            return imageIndex;
        }

        /// <summary>
        /// Image index per node type; open-aware types return the higher index when isOpen is true,
        /// e.g. Folder 9 closed and 10 open. Types not listed, including Cou, return -1.
        /// </summary>
        public static int GetNodeTypeImageIndex(NodeType nodetype, bool isOpen = false)
        {
            int imageIndex = -1;

            switch (nodetype)
            {
                case NodeType.Region:
                case NodeType.CrossRegion:
                    imageIndex = GetRegionImageIndex();
                    break;
                case NodeType.Sequence:
                case NodeType.ContextGroup:
                case NodeType.CrossSeq:
                case NodeType.SectionAttrSeq:
                    imageIndex = isOpen ? 14 : 13;
                    break;
                case NodeType.SubmissionType:
                    imageIndex = 41;
                    break;
                case NodeType.StudyCategory:
                case NodeType.Section:
                case NodeType.GroupSection:
                case NodeType.CrossLinkSection:
                case NodeType.PIDocument:
                case NodeType.Territory:
                case NodeType.TerritorialAuthority:
                case NodeType.DocumentType:
                    imageIndex = isOpen ? 12 : 11;
                    break;
                case NodeType.Metadata:
                    imageIndex = 16;
                    break;
                case NodeType.Folder:
                    imageIndex = isOpen ? 10 : 9;
                    break;
                case NodeType.Group:
                    imageIndex = isOpen ? 18 : 17;
                    break;
                case NodeType.CrossCou:
                    imageIndex = 23;
                    break;
                case NodeType.SiteID:
                    imageIndex = isOpen ? 10 : 9;
                    break;
            }
            return imageIndex;
        }

        /// <summary>
        /// Finds the region's image through reflection: the first public constant of ImageIndexInfo
        /// whose name starts with "COUNTRY_" and ends with "_" plus the upper-cased region, e.g.
        /// region "eu" matches a name ending in "_EU". No match gives -1.
        /// </summary>
        public static int GetRegionImageIndex()
        {
            int imageIndex = -1;
            Type objClssTp = typeof(ImageIndexInfo);
            FieldInfo[] fi = objClssTp.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            foreach (FieldInfo itm in fi)
            {
                // Literal and not init-only selects const fields only, so static readonly fields
                // are ignored.
                if (itm.IsLiteral && !itm.IsInitOnly)
                {
                    if (itm.Name.StartsWith("COUNTRY_") && itm.Name.EndsWith("_" + ECTDSettings.region.ToUpper()))
                    {
                        return (int)itm.GetValue(null);
                    }
                }
            }
            return imageIndex;
        }

        public static int GetReviewStatusImageIndex(string review_status)
        {
            int imageIndex = -1;
            switch (review_status)
            {
                case "Q.C. Pass":
                    imageIndex = 35;
                    break;
                case "Need Attention":
                    imageIndex = 36;
                    break;
                case "Approved":
                    imageIndex = 37;
                    break;
                    
            }

            return imageIndex;
        }

        public static int GetNodeTypeImageIndexByNodeTag(INFO_NodeTag nodeTag, bool isOpen)
        {
            int imageIndex = -1;
            // Study nodes pick their image from IsClinical rather than from the type table.
            if (nodeTag.nodeType == NodeType.StudyID_StudyTitle)
            {
                imageIndex = nodeTag.IsClinical ? 21 : 22;
            }
            else
            {
                imageIndex = GetNodeTypeImageIndex(nodeTag.nodeType, isOpen);
            }

            return imageIndex;
        }

        public static int GetStudyImageByCode(string code)
        {
            return ECTDSettings.IsM4Code(code) ? 22 : 21;
        }

        /// <summary>
        /// Fills a caller-supplied node as a shown document node whose current flag follows
        /// cou.IsCurrent, with the same tag fields and content AddCouNode uses.
        /// </summary>
        public static void AddLifeCycleNode(TreeNode tn_life, INFO_NodeTag nTag_life, INFO_contextOfUse cou, string treeViewName)
        {
            try
            {
                nTag_life.nodeType = NodeType.Cou;
                nTag_life.hasProperties = true;
                nTag_life.contextOfUse = cou;
                nTag_life.isShow = true;
                nTag_life.SetCurrent(cou.IsCurrent);
                nTag_life.document = GetCouDocument(cou);
                nTag_life.code = cou.code;
                nTag_life.codeSystem = cou.codeSystem;
                tn_life.Key = nTag_life.contextOfUse.key;
                tn_life.Tag = nTag_life;
                tn_life.Content = GetCouNodeText(nTag_life, treeViewName);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add  lifeCycle node error ", ex.ToString());
            }
        }

        /// <summary>
        /// By analyzing the file hierarchy to simulate tree
        /// </summary>
        public static void Draw_TOC(TreeView treeView)
        {
            try
            {
                // Builds the TOC view: a single-sequence opening is drawn by Draw_SingleSequence,
                // otherwise one section tree for the whole application receives every context of
                // use. The order matters: sections are cloned and registered before documents are
                // added, lifecycle and context-group nodes come after the plain documents, and the
                // filter runs only once the root is in the tree.
                ShowLoadingApi.ShowLoadingForm();
                ShowLoadingApi.SetLoadingValue(10);
                treeView.SuspendUpdate();
                treeView.Nodes.Clear();
                if (OpenApplicationApi.openSingleSequence)
                {
                    Draw_SingleSequence(treeView);
                }
                else
                {
                    // An empty sequence means section keys are not prefixed, matching the keys
                    // cous compute with an empty view flag.
                    TreeNode view = GetCloneView(string.Empty, dic_treeview_Toc, treeView.Name);
                    INFO_NodeTag regionNodeTag = new INFO_NodeTag();

                    regionNodeTag.nodeType = NodeType.Region;
                    view.Key = treeView.Name;
                    view.Tag = regionNodeTag;
                    regionNodeTag.SetCurrent(true);
                    regionNodeTag.isShow = true;

                    view.Content = GetNodeTextByValue(regionNodeTag, false, ECTDSettings.applicationText, treeView.Name);

                    foreach (KeyValuePair<string, INFO_contextOfUse> kv in ECTDInfo.all_contextOfUse)
                    {
                        // Cous that need special handling are left out here; the LifecycleApi
                        // calls below are expected to place the lifecycle-related ones.
                        if (kv.Value.IsNoSpecialAdd)
                        {
                            AddCouNode(treeView.Name, kv.Value, string.Empty, dic_treeview_Toc);
                        }
                    }

                    ShowLoadingApi.SetLoadingValue(50);

                    LifecycleApi.ShowLifeCycle(treeView.Name, LifecycleApi.all_Lifecycle, string.Empty, dic_treeview_Toc);
                    ShowLoadingApi.SetLoadingValue(60);
                    LifecycleApi.ShowContextGroupInfo(treeView.Name, LifecycleApi.all_ContextGroupLifecycle, string.Empty, dic_treeview_Toc);
                    ShowLoadingApi.SetLoadingValue(70);

                    EmptySectionApi.AddEmptySectionToTree(treeView.Name, string.Empty, dic_treeview_Toc);

                    // The error node is built from the cous that AddErrorCou collected while
                    // adding documents above.
                    ErrorNodeApi.AddErrorCouNode(view);

                    treeView.Nodes.Add(view);

                    FilterApi.TreeviewFilter(treeView);

                    ShowLoadingApi.SetLoadingValue(90);
                    view.Expand();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw toc view error", ex.ToString());
            }
            finally 
            {                
                // Always resumes the update, even after an error; the loading display shown at the
                // start is not closed here.
                treeView.ResumeUpdate();
            }
        }
        /// <summary>
        /// By analyzing the file hierarchy to simulate tree
        /// </summary>
        public static void Draw_Sequence(TreeView treeView)
        {
            // Builds the sequence view lazily: one node per sequence with a submission, each
            // holding only a placeholder child until it is opened. It also refills
            // cbb_sequenceList with the application entry first, then one entry per sequence.
            try
            {
                treeView.Nodes.Clear();
                treeView.SuspendUpdate();
                cbb_sequenceList.Clear();
                TreeNode view = GetRegionNode(treeView.Name);

                cbb_sequenceList.Add(new ComboBoxItem(ECTDSettings.applicationText, ECTDSettings.applicationText));

                foreach (KeyValuePair<string, List<INFO_contextOfUse>> kv in ECTDInfo.sequence_contextOfUse)
                {
                    string sequenceNumber = kv.Key;
                   
                    TreeNode node = GetNewNode();

                    INFO_NodeTag sequenceNodeTag = new INFO_NodeTag();
                    sequenceNodeTag.isShow = true; 
                    sequenceNodeTag.SetCurrent(true);

                    sequenceNodeTag.nodeType = NodeType.Sequence;
                    sequenceNodeTag.SetSequenceNumber(sequenceNumber);
                  
                    node.Key = sequenceNumber;
                    node.Tag = sequenceNodeTag;
                    INFO_submission submission = GetSubmission(sequenceNumber);

                   
                    // Sequences without a submission are skipped with a warning, so they get
                    // neither a node nor a combo entry.
                    if (submission != null)
                    {
                    
                        view.Nodes.Add(node);
                        node.Content = GetSeqNodeText(sequenceNodeTag, sequenceNumber, false, treeView.Name);
                        sequenceNodeTag.SetSequenceFolder(submission.submissionUnit_path);

                        // Combo display text is "sequence<title>", e.g. "0003<Initial>", or the
                        // bare number when there is no title; the value is always the sequence
                        // number.
                        string key = string.IsNullOrEmpty(submission.title) ? sequenceNumber : (sequenceNumber + '<' + submission.title + '>');
                        cbb_sequenceList.Add(new ComboBoxItem(key, sequenceNumber));

                       

                        // Empty child so the sequence node has something below it before loading;
                        // Add_Sequence_More clears it when the node is opened.
                        TreeNode node1 = GetNewNode();
                        INFO_NodeTag sequenceNodeTag1 = new INFO_NodeTag();
                        sequenceNodeTag1.nodeType = NodeType.Sequence;

                        node.Nodes.Add(node1);
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "sequence  don't have the submission property", sequenceNumber);
                    }
                }

                treeView.Nodes.Add(view);
                FilterApi.TreeviewFilter(treeView);

                view.Expand();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw sequence view error", ex.ToString());
            }
            finally
            {                
                treeView.ResumeUpdate();
            }
        }

        public static void Draw_SingleSequence(TreeView treeView)
        {
            // Draws the only loaded sequence directly: the first entry of sequence_contextOfUse
            // becomes a section tree with prefixed keys under the region node, and its documents
            // are added at once. isAdd is set so FindSequenceNode never tries to load it again.
            try
            {
                TreeNode view = GetRegionNode(treeView.Name);
                string sequenceNumber = ECTDInfo.sequence_contextOfUse.First().Key;

                List<INFO_contextOfUse> contentOfUses = ECTDInfo.sequence_contextOfUse.First().Value;

                TreeNode node = GetCloneView(sequenceNumber, dic_treeview_Toc, treeView.Name);

                INFO_NodeTag sequenceNodeTag = new INFO_NodeTag();
                sequenceNodeTag.isShow = true;
                sequenceNodeTag.SetCurrent(true);

                sequenceNodeTag.nodeType = NodeType.Sequence;
                sequenceNodeTag.SetSequenceNumber(sequenceNumber);
                node.Key = sequenceNumber;
                node.Tag = sequenceNodeTag;

                sequenceNodeTag.isAdd = true;

                INFO_submission submission = GetSubmission(sequenceNumber);
                if (submission != null)
                {
                    node.Content = GetSeqNodeText(sequenceNodeTag, sequenceNumber, false, treeView.Name);
                    sequenceNodeTag.SetSequenceFolder(submission.submissionUnit_path);
                    // Metadata is added before the documents so it sits first under the sequence
                    // node.
                    MetadataShowApi.AddMetadataInfo(node, submission);
                    ShowLoadingApi.SetLoadingValue(20);
                    for (int i = 0; i < contentOfUses.Count; i++)
                    {
                        INFO_contextOfUse contentOfUse = contentOfUses[i];

                        AddCouNode(treeView.Name, contentOfUse, sequenceNumber, dic_treeview_Toc);
                        ShowLoadingApi.SetLoadingValue(CommonApi.GetPercentage(i + 1, contentOfUses.Count, 20, 80));
                    }
                    
                    EmptySectionApi.AddEmptySectionToTree(treeView.Name, string.Empty, dic_treeview_Toc);

                    view.Nodes.Add(node);
                    node.Expand();
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "sequence  don't have the submission property", sequenceNumber);
                }
                // The error node and filter are applied even when the sequence has no submission,
                // leaving a region node without sequence content.
                ErrorNodeApi.AddErrorCouNode(view);
                treeView.Nodes.Add(view);
                FilterApi.TreeviewFilter(treeView);
                ShowLoadingApi.SetLoadingValue(90);
                view.Expand();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw  single sequence view error", ex.ToString());
            }
            finally
            {                
                treeView.ResumeUpdate();
            }
        }

        /// <summary>
        /// Fills each given sequence node on demand. A temporary node receives a section copy keyed
        /// with the sequence, the metadata and all documents, then its children are moved under the
        /// real node and isAdd is set. Documents are registered in dic_treeview_Seq, so their
        /// section keys must carry the same sequence prefix.
        /// </summary>
        public static void Add_Sequence_More(List<TreeNode> nodeList, TreeView treeView)
        {
            try
            {
                Console.WriteLine("start add sequence |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                treeView.SuspendUpdate();
                for (int i = 0; i < nodeList.Count; i++)
                {
                    TreeNode node = nodeList[i];
                    string key = node.Key;
                    node.Nodes.Clear();
                    TreeNode node1 = GetNewNode();

                    if (ECTDInfo.sequence_contextOfUse.ContainsKey(key))
                    {
                        List<INFO_contextOfUse> dic = ECTDInfo.sequence_contextOfUse[key];
                      
                        // For this Japan region type the documents are not just the sequence's own
                        // but every current document from all sequences up to it, as built by
                        // GetJP_List.
                        if (RegionType.IsJapan_FC())
                        {
                            dic = GetJP_List(key);
                        }
                        INFO_submission submission = GetSubmission(key);

                        if (submission != null)
                        {
                            // The temporary node shares the sequence tag so documents built under
                            // it see the same sequence data.
                            INFO_NodeTag sequenceNodeTag = (INFO_NodeTag)node.Tag;
                            node1.Tag = sequenceNodeTag;
                            //add all the sections and section metadata information to the operational structure
                            AddCloneView(node1, key, dic_treeview_Seq, treeView.Name);

                            MetadataShowApi.AddMetadataInfo(node1, submission);

                            for (int j = 0; j < dic.Count; j++)
                            {
                                INFO_contextOfUse contentOfUse = dic[j];

                                AddCouNode(treeView.Name, contentOfUse, key, dic_treeview_Seq);
                            }

                            foreach (TreeNode subNode in node1.Nodes)
                            {
                                node.Nodes.Add(subNode);
                            }

                            sequenceNodeTag.isAdd = true;

                            SetNodesToolTip(node.Nodes, treeView.Name);

                            EmptySectionApi.AddEmptySectionToTree(treeView.Name, key, dic_treeview_Seq);
                        }
                    }

                    // Progress runs from 10 to 90 across the nodes and is reported even for
                    // sequences that could not be filled.
                    ShowLoadingApi.SetLoadingValueNoMaxNum(CommonApi.GetPercentage(i + 1, nodeList.Count, 10, 90));

                }

                FilterApi.TreeviewFilter(treeView);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add more sequence view error", ex.ToString());
            }
            finally
            {
                treeView.ResumeUpdate();
                Console.WriteLine("end add more sequence |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            }
        }

        /// <summary>
        /// Collects documents with Current lifecycle status from each sequence whose key is
        /// ordinally less than or equal to the given one. The loop stops at the first greater key,
        /// so it relies on sequence_contextOfUse listing keys in ascending order; e.g. for "0002"
        /// with keys 0001, 0002, 0003 it reads the first two.
        /// </summary>
        public static List<INFO_contextOfUse> GetJP_List(string sequence)
        {
            List<INFO_contextOfUse> lists = new List<INFO_contextOfUse>();

            foreach (KeyValuePair<string, List<INFO_contextOfUse>> item in ECTDInfo.sequence_contextOfUse)
            {
                var res1 = (string.Compare(item.Key, sequence, StringComparison.Ordinal) <= 0);
                if (!res1)
                {
                    break;
                }

                var res2 = from list in item.Value where list.lifecycleStatus == LifecycleStatus.Current select list;
                List<INFO_contextOfUse> list1 = res2.ToList();
                lists.AddRange(list1);
            }
            return lists;
        }
   
        /// <summary>
        /// Linear search for the first submission with this sequence number that
        /// AnalyzeXML.IsSameApplication accepts; the negated primary flag is passed as its second
        /// argument. Null when none matches, which every caller checks.
        /// </summary>
        public static INFO_submission GetSubmission(string sequenceNumber)
        {
            INFO_submission submission = null;

            foreach (KeyValuePair<string, INFO_submission> kv in ECTDInfo.all_submission)
            {
                if (kv.Value.sequenceNumber == sequenceNumber && AnalyzeXML.IsSameApplication(kv.Value, !kv.Value.isPrimaryApplication))
                {
                    submission = kv.Value;
                    break;
                }
            }
            return submission;
        }

        /// <summary>
        /// Empty string when the sequence has no submission; otherwise the regulatory key built by
        /// GetRegulatoryKeyById.
        /// </summary>
        public static string GetRegulatoryKeyBySequence(string sequence)
        {
            string key = "";
            INFO_submission submission = GetSubmission(sequence);

            if (submission != null)
            {
                key = GetRegulatoryKeyById(submission.regulatoryActivity_id);
            }

            return key;
        }

        /// <summary>
        /// Key of a regulatory-activity node: the activity id plus "-" and the first submission's
        /// sequence number, e.g. "ra1-0002". Without any submission the bare id is returned.
        /// </summary>
        public static string GetRegulatoryKeyById(string regulatoryActivity_id)
        {
            string key = regulatoryActivity_id;
            if (ECTDInfo.regulatoryActivity.ContainsKey(regulatoryActivity_id) && ECTDInfo.regulatoryActivity[regulatoryActivity_id].Count > 0)
            {
                key += '-' + ECTDInfo.regulatoryActivity[regulatoryActivity_id][0].sequenceNumber;
            }
            return key;
        }


        /// <summary>
        /// Lists all sequences of the submission's regulatory activity in ascending string order,
        /// comma separated, e.g. "0001,0003,0004". An activity that is not registered gives just
        /// the submission's own number, and a missing activity id gives an empty string.
        /// </summary>
        public static string GetRelatedSequenceBySub(INFO_submission submission)
        {
            string str = string.Empty;

            if (submission != null && !string.IsNullOrEmpty(submission.regulatoryActivity_id))
            {
                if (ECTDInfo.regulatoryActivity.ContainsKey(submission.regulatoryActivity_id))
                {
                    List<INFO_submission> submissions = ECTDInfo.regulatoryActivity[submission.regulatoryActivity_id].OrderBy(o => o.sequenceNumber).ToList();

                    for (int i = 0; i < submissions.Count; i++)
                    {
                        str += submissions[i].sequenceNumber + ',';
                    }
                    // Removes the comma left after the last number.
                    str = str.Trim(',');
                }
                else
                {
                    str = submission.sequenceNumber;
                }
            }

            return str;
        }


        /// <summary>
        /// Draw the tree Study the Outline views
        /// </summary>
        /// <param name="treeView"></param>
        public static void Draw_Study_Outline(TreeView treeView)
        {
            // Builds the study outline view: cloned M4 and M5 nodes under a region root,
            // registered without a sequence prefix, then only cous with study information are
            // added. Because AddNode_StudyID records study nodes while this runs, it must be drawn
            // before Draw_Study_Category.
            try
            {
                treeView.SuspendUpdate();
                treeView.Nodes.Clear();

                if (ECTDInfo.all_studyContextOfUse.Count > 0)
                {
                    TreeNode view = GetRegionNode(treeView.Name);

                    TreeNode tn_M4 = (TreeNode)ECTDInfo.M4_Node.Clone();
                    TreeNode tn_M5 = (TreeNode)ECTDInfo.M5_Node.Clone();

                    view.Nodes.Add(tn_M4);
                    view.Nodes.Add(tn_M5);

                    GetCloneView_study(view, dic_treeview_Study);

                    foreach (KeyValuePair<string, INFO_contextOfUse> kv in ECTDInfo.all_studyContextOfUse)
                    {
                        if (kv.Value.hasStudyInfo && kv.Value.IsNoSpecialAdd)
                        {
                            AddCouNode(treeView.Name, kv.Value, string.Empty, dic_treeview_Study);
                        }
                    }

                    LifecycleApi.ShowLifeCycle(treeView.Name, LifecycleApi.all_Lifecycle, string.Empty, dic_treeview_Study);

                    LifecycleApi.ShowContextGroupInfo(treeView.Name, LifecycleApi.all_ContextGroupLifecycle, string.Empty, dic_treeview_Study);

                    treeView.Nodes.Add(view);

                    FilterApi.TreeviewFilter(treeView);

                    view.Expand();

                    foreach (TreeNode node in view.Nodes)
                    {
                        node.Expand();
                    }
                }

                // Resumed only on success; with no study cous the tree is left empty and the paint
                // handler can show its placeholder.
                treeView.ResumeUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Draw_Study error", ex.ToString());
            }

        }

        /// <summary>
        /// Debug dump of key, shown and current marks for a subtree, printed to the console.
        /// </summary>
        public static void ShowNodeVis(TreeNode node)
        {
            INFO_NodeTag nodeTag = GetNodeTag(node);
            if (node != null)
            {
                Console.WriteLine("code =" + node.Key + ",isShow" + nodeTag.isShow.ToString() + ",isCurrent =" + nodeTag.GetCurrent.ToString());

                foreach (TreeNode childNode in node.Nodes)
                {
                    ShowNodeVis(childNode);
                }
            }
        }

        /// <summary>
        /// Draw the tree Study Categiry views
        /// </summary>
        /// <param name="treeView"></param>
        public static void Draw_Study_Category(TreeView treeView)
        {
            // Builds the study category view from the study nodes the outline view recorded.
            // Studies carrying category properties are listed under each matching sub-category of
            // ECTDInfo.studyCategory; studies without any go under a "Study Documents" root and
            // folder. Every study is a clone, so the outline view keeps its own nodes.
            try
            {
                treeView.SuspendUpdate();
                treeView.Nodes.Clear();

                if (ECTDInfo.studyNodes.Count > 0)
                {
                    TreeNode view = GetRegionNode(treeView.Name);
                    //category Value List
                    Dictionary<string, List<string>> category_studyIDRoot = new Dictionary<string, List<string>>();

                    // not has StudyCategory's studyID
                    List<string> studyIdRoot = new List<string>();

                    foreach (KeyValuePair<string, TreeNode> kv in ECTDInfo.studyNodes)
                    {
                        INFO_NodeTag nodeTag = GetNodeTag(kv.Value);

                        // A study appears under every category key it has, so one study can be
                        // listed several times.
                        if (nodeTag.contextOfUse.otherStudyPro.Count > 0)
                        {
                            foreach (KeyValuePair<string, INFO_keyword> category in nodeTag.contextOfUse.otherStudyPro)
                            {
                                if (!category_studyIDRoot.ContainsKey(category.Key))
                                {
                                    List<string> studyIdRoot1 = new List<string>();
                                    category_studyIDRoot.Add(category.Key, studyIdRoot1);
                                }

                                category_studyIDRoot[category.Key].Add(kv.Key);
                            }
                        }
                        else
                        {
                            studyIdRoot.Add(kv.Key);
                        }
                    }

                    if (category_studyIDRoot.Count > 0)
                    {
                        // Categories come from ECTDInfo.studyCategory, not from the studies, so a
                        // defined category with no studies still gets a node, left with default
                        // marks.
                        foreach (KeyValuePair<string, Dictionary<string, string>> category in ECTDInfo.studyCategory)
                        {
                            TreeNode tn_category_Study = GetNewNode();
                            INFO_NodeTag tn_nTag = new INFO_NodeTag();
                            tn_nTag.nodeType = NodeType.StudyCategory;
                            tn_category_Study.Key = category.Key;
                            tn_category_Study.Tag = tn_nTag;
                            tn_nTag.strCategory = CommonApi.GetFirstCapitalize(category.Key);

                            tn_category_Study.Content = GetNodeTextByValue(tn_nTag, false, tn_nTag.strCategory, treeView.Name);
                            view.Nodes.Add(tn_category_Study);

                            bool hasCurrent = false;

                            foreach (KeyValuePair<string, string> category_sub in category.Value)
                            {
                                TreeNode tn_category_Study_sub = GetNewNode();
                                INFO_NodeTag tn_nTag_sub = new INFO_NodeTag();
                                tn_category_Study_sub.Key = category_sub.Key;
                                tn_nTag_sub.nodeType = NodeType.StudyCategory;
                                tn_category_Study_sub.Tag = tn_nTag_sub;
                                tn_nTag_sub.strCategory = CommonApi.GetFirstCapitalize(category_sub.Value);
                                tn_category_Study_sub.Content = GetNodeTextByValue(tn_nTag_sub, false, tn_nTag_sub.strCategory, treeView.Name);
                                tn_category_Study.Nodes.Add(tn_category_Study_sub);

                                bool subHasCurrent = false;

                                if (category_studyIDRoot.ContainsKey(category_sub.Key))
                                {
                                    for (int i = 0; i < category_studyIDRoot[category_sub.Key].Count; i++)
                                    {
                                        string student = category_studyIDRoot[category_sub.Key][i];

                                        if (ECTDInfo.studyNodes.ContainsKey(student))
                                        {
                                            TreeNode node1 = GetNodeClone(ECTDInfo.studyNodes[student]);
                                            tn_category_Study_sub.Nodes.Add(node1);

                                            INFO_NodeTag currentNodeTag = GetNodeTag(ECTDInfo.studyNodes[student]);
                                            // Current flags roll up: a sub-category is current if
                                            // any of its studies is, and a category if any
                                            // sub-category is.
                                            if (currentNodeTag.GetIsCurrent)
                                            {
                                                subHasCurrent = true;
                                                SetCategoryNodeVisible(GetNodeTag(node1), true, subHasCurrent);
                                            }

                                        }

                                    }

                                    SetCategoryNodeVisible(tn_nTag_sub, true, subHasCurrent);
                                }

                                if (subHasCurrent)
                                {
                                    hasCurrent = true;
                                }
                            }

                            SetCategoryNodeVisible(tn_nTag, true, hasCurrent);
                        }
                    }

                    if (studyIdRoot.Count > 0)
                    {
                        // Keys are sorted ordinally by List.Sort's default string comparer before
                        // the clones are added.
                        studyIdRoot.Sort();
                        TreeNode tn_root = GetNewNode();
                        INFO_NodeTag tn_root_n = new INFO_NodeTag();
                        tn_root_n.nodeType = NodeType.StudyCategory;
                        tn_root.Key = "Study Documents";
                        tn_root.Tag = tn_root_n;
                        bool hasCurrent = false;
                        tn_root_n.strCategory = "Study Documents";
                        
                        tn_root.Content = GetNodeTextByValue(tn_root_n, false, tn_root_n.strCategory, treeView.Name);
                        view.Nodes.Add(tn_root);

                        //folder

                        TreeNode tn_docFolder = GetNewNode();
                        tn_docFolder.Key = "Study Documents_doc";
                        INFO_NodeTag nTag_docFolder = new INFO_NodeTag();
                        tn_docFolder.Tag = nTag_docFolder;
                        nTag_docFolder.nodeType = NodeType.StudyCategory;
                        nTag_docFolder.strCategory = "Study Documents";

                        tn_docFolder.Content = GetNodeTextByValue(tn_root_n, false, nTag_docFolder.strCategory, treeView.Name);
                        tn_root.Nodes.Add(tn_docFolder);



                        for (int i = 0; i < studyIdRoot.Count; i++)
                        {
                            if (ECTDInfo.studyNodes.ContainsKey(studyIdRoot[i]))
                            {
                                TreeNode node1 = GetNodeClone(ECTDInfo.studyNodes[studyIdRoot[i]]);
                                tn_docFolder.Nodes.Add(node1);

                                INFO_NodeTag nTag = GetNodeTag(ECTDInfo.studyNodes[studyIdRoot[i]]);
                                if (nTag.GetIsCurrent)
                                {
                                    hasCurrent = true;
                                    SetCategoryNodeVisible(GetNodeTag(node1), true, hasCurrent);
                                }
                            }
                        }

                        SetCategoryNodeVisible(nTag_docFolder, true, hasCurrent);
                        SetCategoryNodeVisible(tn_root_n, true, hasCurrent);
                    }

                    treeView.Nodes.Add(view);
                    FilterApi.TreeviewFilter(treeView);
                    view.Expand();
                }

                treeView.ResumeUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Draw_Study_Category error", ex.ToString());
            }

        }

        /// <summary>
        /// Null-safe setter for the shown mark and current flag.
        /// </summary>
        public static void SetCategoryNodeVisible(INFO_NodeTag nodeTag, bool isShow, bool current)
        {
            if (nodeTag != null)
            {
                nodeTag.isShow = isShow;
                nodeTag.SetCurrent(current);
            }
        }

        /// <summary>
        /// Build unfixed version, EU,JAPan view
        /// </summary>
        /// <param name="treeView"></param>
        public static void Draw_Regulatory(TreeView treeView)
        {
            // Builds the regulatory-activity view: one node per submission type, and under it one
            // placeholder-bearing node per activity that has submissions. Activity nodes take the
            // Sequence type, the key from GetRegulatoryKeyById and the first submission's sequence
            // and folder, and are filled on opening by Add_Regulatory_More.
            try
            {
                treeView.Nodes.Clear();
                treeView.SuspendUpdate();
                TreeNode view = GetRegionNode(treeView.Name);
                foreach (KeyValuePair<string, List<string>> item_at in ECTDInfo.submissionTypeGroup)
                {
                    TreeNode tn1 = GetNewNode();
                    INFO_NodeTag nTag1 = new INFO_NodeTag();
                    nTag1.isShow = true;
                    nTag1.SetCurrent(true);
                    nTag1.nodeType = NodeType.SubmissionType;
                    tn1.Tag = nTag1;
                    tn1.Key = item_at.Key;
                    nTag1.strRegulatoryActivity = ECTDInfo.GetSubmissionTypeDes(item_at.Key);

                    tn1.Content = GetNodeTextByValue(nTag1, false, nTag1.strRegulatoryActivity, treeView.Name);

                    for (int j = 0; j < item_at.Value.Count; j++)
                    {
                        string reg_activity = item_at.Value[j];

                        if (ECTDInfo.regulatoryActivity.ContainsKey(reg_activity))
                        {
                            List<INFO_submission> submission_s = ECTDInfo.regulatoryActivity[reg_activity];
                            if (submission_s.Count > 0)
                            {
                                string sequenceNum = submission_s[0].sequenceNumber;
                                string key = GetRegulatoryKeyById(reg_activity);

                                // Set on every pass, so the submission type node ends with the
                                // first sequence of its last activity.
                                nTag1.SetSequenceNumber(sequenceNum);

                                TreeNode tn = GetNewNode();
                                INFO_NodeTag nTag = new INFO_NodeTag();
                                nTag.isShow = true;
                                nTag.SetSequenceNumber(sequenceNum);
                                nTag.SetCurrent(true);
                                nTag.nodeType = NodeType.Sequence;
                                nTag.regulatoryActivity_id = reg_activity;
                                nTag.SetSequenceFolder(submission_s[0].submissionUnit_path);

                                tn.Key = key;
                                tn.Tag = nTag;
                                // The label lists every sequence of the activity, e.g. "APP1:
                                // 0001,0002".
                                nTag.strRASequence = ECTDSettings.currentApplication + ": " + GetRelatedSequenceBySub(submission_s[0]);

                                tn.Content = GetNodeTextByValue(nTag, false, nTag.strRASequence, treeView.Name);
                                tn1.Nodes.Add(tn);

                                TreeNode tn_version = GetNewNode();

                                INFO_NodeTag Ntag_version = new INFO_NodeTag();
                                Ntag_version.nodeType = NodeType.Sequence;
                                tn.Nodes.Add(tn_version);
                            }
                        }
                    }

                    view.Nodes.Add(tn1);
                }

                treeView.Nodes.Add(view);

                FilterApi.TreeviewFilter(treeView);

                view.Expand();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "draw regulatory view error", ex.ToString());
            }
            finally
            {               
                treeView.ResumeUpdate();
            }
        }

        /// <summary>
        /// The regulatory-activity view is offered only for full applications and not for the
        /// Japan, Korea or EAEU regions.
        /// </summary>
        public static bool CanShowRAView()
        {
            if (OpenApplicationApi.openSingleSequence
                || RegionType.IsJapan()
                || RegionType.IsKorea()
                || RegionType.IsEAEU()
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills regulatory-activity nodes on demand. A section copy keyed by the activity key gets
        /// the plain documents of every submission of the activity, then lifecycle analysis for
        /// that key, lifecycle documents, documents without lifecycle and context groups, in that
        /// order. The children are then moved under the real node and isAdd is set.
        /// </summary>
        public static void Add_Regulatory_More(List<TreeNode> nodeList, TreeView treeView)
        {
            try
            {
                Console.WriteLine("start add more Regulatory |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                treeView.SuspendUpdate();

                for (int i = 0; i < nodeList.Count; i++)
                {
                    TreeNode node = nodeList[i];
                    INFO_NodeTag nodeTag = GetNodeTag(node);
                    // Nodes already filled are skipped, so calling this again for the same node
                    // does not duplicate its content.
                    if (nodeTag != null && !nodeTag.isAdd)
                    {
                        string key = node.Key;
                        node.Nodes.Clear();
                        TreeNode node1 = GetNewNode();

                        INFO_NodeTag Ntag = (INFO_NodeTag)node.Tag;

                        if (ECTDInfo.regulatoryActivity.ContainsKey(Ntag.regulatoryActivity_id))
                        {
                            var submission_s = ECTDInfo.regulatoryActivity[Ntag.regulatoryActivity_id];

                            if (submission_s.Count > 0)
                            {
                                //add all the sections and section metadata information to the operational structure
                                AddCloneView(node1, key, dic_treeview_Reg, treeView.Name);

                                for (int j = 0; j < submission_s.Count; j++)
                                {
                                    INFO_submission submission = submission_s[j];

                                    if (submission != null)
                                    {
                                        string sequenceNumber = submission.sequenceNumber;

                                        if (ECTDInfo.sequence_contextOfUse.ContainsKey(sequenceNumber))
                                        {
                                            List<INFO_contextOfUse> contentOfUses = ECTDInfo.sequence_contextOfUse[sequenceNumber];

                                            for (int k = 0; k < contentOfUses.Count; k++)
                                            {
                                                if (contentOfUses[k].IsNoSpecialAdd)
                                                {
                                                    AddCouNode(treeView.Name, contentOfUses[k], key, dic_treeview_Reg);
                                                }

                                                // Every document is handed to the lifecycle
                                                // analysis, including the special ones left out of
                                                // the plain add just above.
                                                LifecycleApi.AnalyzeCouLifeCycle_Regulatory(contentOfUses[k], key);
                                            }
                                        }
                                    }
                                }

                                // Runs after all submissions were read, since the lifecycle of the
                                // key is built from all its documents.
                                LifecycleApi.AnalyzeLifecycle(key);

                                if (LifecycleApi.lifecycle_Regulatory.ContainsKey(key))
                                {
                                    LifecycleApi.ShowLifeCycle(treeView.Name, LifecycleApi.lifecycle_Regulatory[key], key, dic_treeview_Reg);
                                }


                                AddNoLifeCycleCou_Regulatory(treeView.Name, key);

                                LifecycleApi.ShowContentGroup_Regulatory(treeView.Name, key, dic_treeview_Reg);
                                nodeTag.isAdd = true;

                                //go to till you find the last section of copy to the upper layer
                                foreach (TreeNode node2 in node1.Nodes)
                                {
                                    node.Nodes.Add(node2);
                                }

                                SetNodesToolTip(node.Nodes, treeView.Name);

                                // Empty sections are added by the activity id, while the sections
                                // were keyed with the full activity key.
                                EmptySectionApi.AddEmptySectionToTree(treeView.Name, Ntag.regulatoryActivity_id, dic_treeview_Reg);
                            }
                        }

                        ShowLoadingApi.SetLoadingValueNoMaxNum(CommonApi.GetPercentage(i + 1, nodeList.Count, 10, 90));
                    }
                }

                FilterApi.TreeviewFilter(treeView);

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add more regulatory view error", ex.ToString());
            }
            finally
            {
                treeView.ResumeUpdate();
                Console.WriteLine("end add more Regulatory |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
            }
        }

        /// <summary>
        /// Adds documents that LifecycleApi set aside as having no lifecycle for this key and sets
        /// their wrapped tooltips; a null result from AddCouNode makes GetNodeTag return null, so
        /// no tooltip is set.
        /// </summary>
        public static void AddNoLifeCycleCou_Regulatory(string treeViewName, string viewFlag)
        {
            if (LifecycleApi.noLifeCycleCou_Regulatory.ContainsKey(viewFlag))
            {
                List<INFO_contextOfUse> cous = LifecycleApi.noLifeCycleCou_Regulatory[viewFlag];
                for (int i = 0; i < cous.Count; i++)
                {
                    SetOneNodeToolTip(AddCouNode(treeViewName, cous[i], viewFlag, dic_treeview_Reg), treeViewName);
                }
            }
        }

        public static int setNodeNum = 0;
        public static Dictionary<string, bool> setNodeVisibleList = new Dictionary<string, bool>();

        public static bool hasNode = false;
        public static bool hasCurrentNode = false;
        /// <summary>
        /// Orders address parts as street, city, state, zip code, comparing type codes without
        /// regard to case; any other type sorts after all four, and two unknown types compare as
        /// equal.
        /// </summary>
        public class AddressTypeComparer : IComparer<INFO_addr>
        {
            private static readonly Dictionary<string, int> TypeOrder = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
            {
                { "STR", 0 }, // streetAddressLine comes first 
                { "CTY", 1 }, // then City  
                { "STA", 2 }, // followed by State  
                { "ZIP", 3 } // Finally, zipCode
            };

            public int Compare(INFO_addr x, INFO_addr y)
            {
                // TryGetValue writes the found rank into xOrder; when it fails the conditional
                // replaces that default with int.MaxValue.
                int xOrder = TypeOrder.TryGetValue(x.type.ToUpper(), out xOrder) ? xOrder : int.MaxValue;
                int yOrder = TypeOrder.TryGetValue(y.type.ToUpper(), out yOrder) ? yOrder : int.MaxValue;
                return xOrder.CompareTo(yOrder);
            }
        }


        /// <summary>
        /// Combo items filled by Draw_Sequence: the application text first, then one item per
        /// sequence that has a submission.
        /// </summary>
        public static List<ComboBoxItem> cbb_sequenceList = new List<ComboBoxItem>();
    }
}
