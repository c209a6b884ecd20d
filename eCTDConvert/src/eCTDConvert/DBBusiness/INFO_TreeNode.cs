/*
 * Section tree built by ConvertV3Api from a rule nodeTitle template, and the study tagging file
 * gathered for one study while index.xml is written.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace eCTDConvert.DBBusiness
{
    class INFO_TreeNode
    {
        public string key = "";
        public string name = "";
        public bool visable = false;
        public INFO_TreeNode parentNode = null;
        public List<INFO_TreeNode> childNodes = new List<INFO_TreeNode>();
        // Attribute names inherited from the ancestors plus the node's own; show_attr holds only the
        // node's own, which are the ones written.
        public List<string> list_attr = new List<string>();
        public List<string> show_attr = new List<string>();
        public Dictionary<string, string> dic_attr = new Dictionary<string, string>();
        public List<XElement> list_element = new List<XElement>();

        public bool HasSectionAttr
        {
            get { return list_attr.Count > 0; }
        }

        public void AddXElement(XElement element)
        {
            list_element.Add(element);
        }

        public void AddNode(INFO_TreeNode node)
        {
            node.parentNode = this;
            childNodes.Add(node);
        }

        /// <summary>
        /// Places a node after the last child of the same name, so attribute copies of a section
        /// keep the template order; a name not yet present is appended.
        /// </summary>
        public void InsertNode(INFO_TreeNode node)
        {
            node.parentNode = this;
            int index = childNodes.FindLastIndex(n => n.name == node.name);
            childNodes.Insert(index < 0 ? childNodes.Count : index + 1, node);
        }

        /// <summary>
        /// Copies the node and its subtree under newParent, without leaves, attribute values or
        /// visibility.
        /// </summary>
        public object Clone(INFO_TreeNode newParent)
        {
            INFO_TreeNode node = new INFO_TreeNode();
            node.key = key;
            node.name = name;
            node.parentNode = newParent;
            node.list_attr = list_attr;
            node.show_attr = show_attr;
            foreach (INFO_TreeNode child in childNodes)
            {
                node.childNodes.Add((INFO_TreeNode)child.Clone(node));
            }
            return node;
        }
    }

    class INFO_STF_V3
    {
        public INFO_document document;
        public List<INFO_keyword> list_categorys = new List<INFO_keyword>();
        public List<INFO_contextOfUse> list_cou = new List<INFO_contextOfUse>();
        public string sectionName = "";
        public string siteID = "";
        public string studyID = "";
        public string title = "";
        public string path = "";
    }
}
