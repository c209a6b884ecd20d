/*
 * Collects flagged context-of-use entries into the shared dictionary ECTDInfo.all_errorCou and
 * turns them into a red-labelled error branch of the TOC tree. AnalyzeNotReferencedDocument adds
 * an entry for every document that no context of use refers to. It passes the opposite case,
 * references to absent documents, to DocumentReuseApi. AddErrorCouNode then builds the error root
 * with GetErrorNode and adds one child per dictionary entry, each rendered by GetErrorNodeText as
 * an HTML-like fragment ending in a bracketed reason, so the analysis must run first for its
 * entries to appear. Failures are logged rather than thrown.
 */
using eCTDViewer4.DBCommon;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.Linq;


namespace eCTDViewer4.DBBusiness
{
    class ErrorNodeApi
    {
        /// <summary>
        /// Builds the root of the error branch with the key "error" and the localized label shown
        /// in red. If any step throws, the error is logged and the partly filled node is still
        /// returned, so callers always get a node.
        /// </summary>
        public static TreeNode GetErrorNode()
        {
            TreeNode tn_Error = TreeViewApi.GetNewNode();
            try
            {
                INFO_NodeTag nodeTag = new INFO_NodeTag();
                tn_Error.Key = "error";
                nodeTag.nodeType = NodeType.Error;
                tn_Error.Visible = true;
                nodeTag.isShow = true;
                nodeTag.SetCurrent(true);
                tn_Error.Tag = nodeTag;
                string text = GetErrorNodeText();
                nodeTag.name = text;
                string content = "<div><table><td>";
                content += "<img index=\"" + Convert.ToString(39) + "\"" + TreeViewApi.GetImgStyle("tv_TOC") + "></img>";
                content += TreeViewApi.GetFontText("#FF0000", text, "tv_TOC");
                content += "</td></table></div>";
                tn_Error.Content = content;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetErrorNode error", ex.ToString());
            }
            return tn_Error;
        }
        public static string GetErrorNodeText()
        {
            // Defaults to the English label, and only the JP region switches to the Japanese one.
            // The same string is also stored as the code of the synthetic not-referenced entries.
            string text = "Errors";
            switch (ECTDSettings.region)
            {
                case "JP":
                    {
                        text = "エラー";
                        break;
                    }
                default:
                    break;
            }
            return text;
        }
        /// <summary>
        /// Adds the error root under tn_Region even when the dictionary is empty, which gives an
        /// error node with no children. Each child is keyed by the entry's key and carries the
        /// context of use, code and document in its tag for property display.
        /// </summary>
        public static void AddErrorCouNode(TreeNode tn_Region)
        {
            try
            {
                TreeNode tn_Error = GetErrorNode();
                foreach (INFO_contextOfUse cou in ECTDInfo.all_errorCou.Values)
                {
                    TreeNode tn_cou = TreeViewApi.GetNewNode();
                    tn_cou.Key = cou.key;
                    INFO_NodeTag nodeTag = new INFO_NodeTag();
                    nodeTag.nodeType = NodeType.ErrorCou;
                    nodeTag.hasProperties = true;
                    nodeTag.contextOfUse = cou;
                    tn_cou.Visible = true;
                    tn_cou.Tag = nodeTag;
                    nodeTag.isShow = true;
                    nodeTag.SetCurrent(true);
                    nodeTag.code = cou.code;
                    nodeTag.codeSystem = cou.codeSystem;
                    nodeTag.document = TreeViewApi.GetCouDocument(cou);
                    //check status           
                    if (StatusCodeType.IsSuspended(cou.statusCode) && OpenApplicationApi.openSingleSequence)
                    {
                        continue;
                    }
                    tn_cou.Content = GetErrorNodeText(nodeTag, "tv_TOC");
                    tn_cou.Tag = nodeTag;
                    tn_Error.Nodes.Add(tn_cou);
                }
                tn_Region.Nodes.Add(tn_Error);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddErrorCou error", ex.ToString());
            }
        }
        /// <summary>
        /// Requires nodeTag.contextOfUse to be set, since the status icon and the reason are read
        /// from it. Pieces are appended in a fixed order: the error icon, a lifecycle icon for
        /// lifecycle entries only, the document type icon, the lifecycle status, the title text and
        /// finally the red reason.
        /// </summary>
        public static string GetErrorNodeText(INFO_NodeTag nodeTag, string treeViewName)
        {
            string content = "<div><table><td>";
            //error image
            content += "<img index=\"" + Convert.ToString(39) + "\"" + TreeViewApi.GetImgStyle(treeViewName) + "></img>";
            //status image
            if (nodeTag.contextOfUse.isLifeCycle)
            {
                content += "<img index=\"" + TreeViewApi.GetLifecycleStatusImageIndex(nodeTag.contextOfUse.lifecycleStatus, nodeTag.contextOfUse.lifecycleOperation) + "\"" + TreeViewApi.GetImgStyle(treeViewName) + "></img>";
            }
            //dtd type icon
            content += TreeViewApi.GetDocTypeImg(nodeTag, treeViewName);
            //lifecycle status
            content += TreeViewApi.GetLifecycleStatus(nodeTag, treeViewName);
            //title and content text
            content += TreeViewApi.GetCouContent(nodeTag, treeViewName);
            content += TreeViewApi.GetFontText("#FF0000", GetErrorReasonText(nodeTag.contextOfUse.errorReason), treeViewName);
            content += "</td></table></div>";
            return content;
        }
        /// <summary>
        /// Wraps a readable reason in brackets, so ErrorReason.NotReferenced gives "[document not
        /// referenced]". Any reason not listed falls through to "[error]".
        /// </summary>
        public static string GetErrorReasonText(ErrorReason type)
        {
            string text = "error";
            switch (type)
            {
                case ErrorReason.Id:
                    {
                        text = "contextOfUse id error";
                        break;
                    }
                case ErrorReason.Code:
                    {
                        text = "contextOfUse code error";
                        break;
                    }
                case ErrorReason.NotReferenced:
                    {
                        text = "document not referenced";
                        break;
                    }
                default:
                    break;
            }
            text = "[" + text + "]";
            return text;
        }
        public static void AnalyzeNotReferencedDocument()
        {
            try
            {
                // Takes all document ids minus the referenced ids. For example, documents {A, B,
                // C} and references {B, C, D} give doc_1 = {A}, and further down doc_2 = {D}.
                List<string> doc_1 = ECTDInfo.all_document.Keys.Except(ECTDInfo.list_referenceDocumentID).Distinct().ToList();
                if (doc_1 != null)
                {
                    foreach (var s in doc_1)
                    {
                        // An id that is already present keeps its existing entry, and skipping it
                        // also keeps Dictionary.Add from throwing on a duplicate key.
                        if (!ECTDInfo.all_errorCou.ContainsKey(s))
                        {
                            // Each synthetic entry is active and points at the unreferenced
                            // document by id. It copies that document's sequence number and
                            // submission key and is marked current, so it is placed like a current
                            // item.
                            INFO_contextOfUse cou = new INFO_contextOfUse();
                            cou.statusCode = "active";
                            cou.documentReference_id = s;
                            cou.errorReason = ErrorReason.NotReferenced;
                            cou.code = GetErrorNodeText();
                            if (ECTDInfo.all_document.ContainsKey(s))
                            {
                                INFO_document doc = ECTDInfo.all_document[s];
                                cou.sequenceNumber = doc.sequenceNumber;
                                cou.submission_key = doc.submission_key;
                                cou.lifecycleStatus = LifecycleStatus.Current;
                            }
                            ECTDInfo.all_errorCou.Add(s, cou);
                        }
                    }
                }
                // References to ids that are not in the document dictionary go on to the reuse
                // check instead of being flagged here.
                List<string> doc_2 = ECTDInfo.list_referenceDocumentID.Except(ECTDInfo.all_document.Keys).Distinct().ToList();
                if (doc_2 != null)
                {
                    DocumentReuseApi.CheckDocumentReuse(doc_2);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeNotReferencedDocument error", ex.ToString());
            }
        }
    }
}
