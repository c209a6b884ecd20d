/*
 * Orders the nodes of one level of a document tree by the Ordering settings in
 * ECTDSettings.configParam. Documents and sub-sections of the same section are split by
 * SubsectionsFirst; documents order by priority number (Default), file name or title; studies by
 * their study group order (Default) or title; document types keep their order (Default) or order
 * by name; each with its own Ascending/Descending setting. Any other pair of nodes compares equal
 * and keeps the order in which the tree was built. Trees that sort by key hand over the two keys,
 * which compare as plain text.
 */
using System.Collections;
using System.IO;
using eCTDViewer4.DBBusiness;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBCommon
{
    public class CustomItemComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if (x is string || y is string)
            {
                return string.CompareOrdinal(x as string, y as string);
            }
            INFO_NodeTag tagX = (x as TreeNode)?.Tag as INFO_NodeTag;
            INFO_NodeTag tagY = (y as TreeNode)?.Tag as INFO_NodeTag;
            if (tagX == null || tagY == null)
            {
                return 0;
            }
            ConfigParam config = ECTDSettings.configParam;
            bool isDocX = tagX.nodeType == NodeType.Cou;
            bool isDocY = tagY.nodeType == NodeType.Cou;
            if (isDocX != isDocY)
            {
                return isDocX == config.SubsectionsFirst ? 1 : -1;
            }
            if (isDocX)
            {
                switch (config.OrderOfDocument)
                {
                    case OrderOfDocument.FileName:
                        return Order(CompareText(Path.GetFileName(tagX.document.reference), Path.GetFileName(tagY.document.reference)), config.OrderOfFileName);
                    case OrderOfDocument.Title:
                        return Order(CompareText(tagX.document.GetTitle, tagY.document.GetTitle), config.OrderOfDocumentTitle);
                    default:
                        return Order(CompareNumber(tagX.contextOfUse.priorityNumber, tagY.contextOfUse.priorityNumber), config.OrderOfDefault);
                }
            }
            if (tagX.nodeType == NodeType.StudyID_StudyTitle && tagY.nodeType == NodeType.StudyID_StudyTitle)
            {
                if (config.OrderOfStudy == OrderOfStudy.Title)
                {
                    return Order(CompareText(tagX.studyTitle, tagY.studyTitle), config.OrderOfStudyTitle);
                }
                return CompareNumber(tagX.contextOfUse.studyOrder, tagY.contextOfUse.studyOrder);
            }
            if (tagX.nodeType == NodeType.DocumentType && tagY.nodeType == NodeType.DocumentType && config.OrderOfDocType == OrderOfDocType.Name)
            {
                return Order(CompareText(tagX.documentTypeTitle, tagY.documentTypeTitle), config.OrderOfDocTypeName);
            }
            return 0;
        }

        private static int Order(int result, OrderByType orderBy)
        {
            return orderBy == OrderByType.Descending ? -result : result;
        }

        private static int CompareText(string x, string y)
        {
            return string.Compare(x, y, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whole numbers compare by value; otherwise the pair compares equal.
        /// </summary>
        private static int CompareNumber(string x, string y)
        {
            int numberX, numberY;
            if (int.TryParse(x, out numberX) && int.TryParse(y, out numberY))
            {
                return numberX.CompareTo(numberY);
            }
            return 0;
        }
    }
}
