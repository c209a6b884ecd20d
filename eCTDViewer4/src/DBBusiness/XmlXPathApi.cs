/*
 * Reads values from submission XML through path strings that combine an XPath with an optional
 * attribute name after '#'. GetAttribute and GetAttributeList split such a string and run the
 * XPath from a given node with a namespace manager. They return either element text or the named
 * attribute, and an empty result on any failure. GetUnitXmlNamespaceManager binds the ns prefix
 * that every stored path uses, and the static fields hold the paths for each region's metadata.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace eCTDViewer4.DBBusiness
{
    public class XmlXPathApi
    {
        /// <summary>
        /// Prefix used in every path below; GetUnitXmlNamespaceManager maps it to uri.
        /// </summary>
        internal static string prefix = "ns";
        internal static string uri = "urn:hl7-org:v3";
        /// <summary>
        /// 标记，若有
        /// </summary>
        public const string FLAG_ATTR = "#";

        /// <summary>
        /// 获取基于Unit 的xml节点
        /// </summary>
        /// <param name="nameTable"></param>
        public static XmlNamespaceManager GetUnitXmlNamespaceManager(XmlNameTable nameTable)
        {
            // Only the ns prefix is bound. Paths that use xlink:, such as JP_DOCUMENT_FLAG, also
            // need XLINK mapped to XLINK_VALUE on the manager.
            XmlNamespaceManager xnm = new XmlNamespaceManager(nameTable);

            xnm.AddNamespace(prefix, uri);

            return xnm;
        }

        /// <summary>
        /// Obtain attribute value
        /// </summary>
        public static string GetAttribute(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            // Splits value at the first '#'. 'ns:sequenceNumber#value' selects ns:sequenceNumber
            // and returns its value attribute, 'ns:title' returns the node's inner text, and
            // '#code' reads the code attribute of parentNode itself. A null or empty value, a
            // missing node or attribute, or any exception gives an empty string.
            string infoValue = "";

            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return infoValue;
                }

                string nodeXPath = value;
                string attributeName = string.Empty;

                if (value.Contains(FLAG_ATTR))
                {
                    // Everything after the first '#' becomes the attribute name, including any
                    // later '#'.
                    attributeName = value.Substring(nodeXPath.IndexOf(FLAG_ATTR) + 1);
                    nodeXPath = value.Substring(0, nodeXPath.IndexOf(FLAG_ATTR));
                }

                if (string.IsNullOrEmpty(nodeXPath))
                {
                    if (parentNode.Attributes[attributeName] != null)
                    {
                        infoValue = parentNode.Attributes[attributeName].Value;
                    }
                }
                else
                {
                    // Only the first match is used; GetAttributeList returns all matches.
                    XmlNode node = GetSingleNode(parentNode, nodeXPath, nsMgr);
                    if (node != null)
                    {
                        if (string.IsNullOrEmpty(attributeName))
                        {
                            infoValue = node.InnerText;
                        }
                        else
                        {
                            if (node.Attributes[attributeName] != null)
                            {
                                infoValue = node.Attributes[attributeName].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            return infoValue;
        }

        /// <summary>
        /// Get   Multiple attribute values
        /// </summary>
        public static List<String> GetAttributeList(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            // Splits value the same way as GetAttribute, but every node the XPath selects adds one
            // entry. Nodes without the attribute add nothing, so the list can be shorter than the
            // node count, and a null value throws inside the try and yields an empty list.
            List<string> itemValues = new List<string>();
            try
            {
                string nodeXPath = value;
                string attributeName = string.Empty;

                if (value.Contains(FLAG_ATTR))
                {
                    attributeName = value.Substring(nodeXPath.IndexOf(FLAG_ATTR) + 1);
                    nodeXPath = value.Substring(0, nodeXPath.IndexOf(FLAG_ATTR));
                }

                if (string.IsNullOrEmpty(nodeXPath))
                {
                    if (parentNode.Attributes[attributeName] != null)
                    {
                        itemValues.Add(parentNode.Attributes[attributeName].Value);
                    }
                }
                else
                {
                    XmlNodeList nodes = parentNode.SelectNodes(nodeXPath, nsMgr);
                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if (string.IsNullOrEmpty(attributeName))
                            {
                                itemValues.Add(node.InnerText);
                            }
                            else
                            {
                                if (node.Attributes[attributeName] != null)
                                {
                                    itemValues.Add(node.Attributes[attributeName].Value);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return itemValues;
        }

        /// <summary>
        /// found single node
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="path"></param>
        /// <param name="nsMgr"></param>
        /// <returns></returns>
        public static XmlNode GetSingleNode(XmlNode parentNode, string path, XmlNamespaceManager nsMgr)
        {
            // When nsMgr is null, a path with a prefix such as ns: throws an XPathException, so
            // prefixed paths need the manager from GetUnitXmlNamespaceManager.
            if (nsMgr != null)
            {
                return parentNode.SelectSingleNode(path, nsMgr);
            }
            else
            {
                return parentNode.SelectSingleNode(path);
            }
        }

        /// <summary>
        /// 返回节点Text
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="path"></param>
        /// <param name="nsMgr"></param>
        /// <returns></returns>
        public static string GetSingleNodeText(XmlNode parentNode, string path, XmlNamespaceManager nsMgr)
        {
            // Returns the inner text of the first match, or an empty string when nothing matches,
            // the text is empty or the query throws.
            try
            {
                XmlNode node = parentNode.SelectSingleNode(path, nsMgr);

                if (node != null)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        return node.InnerText;
                    }
                }
            }
            catch
            {
            }

            return "";
        }

        //application manufacturedProduct
        internal static string drugName = @"ns:submission/ns:subject2/ns:review/ns:subject1/ns:manufacturedProduct/ns:manufacturedProduct/ns:asNamedEntity/ns:name/ns:part#value";
        /// <summary>
        /// Paths starting with / are evaluated from the document root, whatever node is passed in;
        /// the others are relative to the node given.
        /// </summary>
        internal static string receiver = @"/ns:PORP_IN000001UV/ns:receiver/ns:device/ns:id/ns:item";//application EN receiver
        internal static string application = @"/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1";
        /// <summary>
        /// Has no '#', so GetAttribute returns the inner text of the first component and
        /// GetAttributeList returns one entry per component.
        /// </summary>
        internal static string document = @"ns:submission/ns:componentOf/ns:application/ns:component";
        internal static string application_extension = @"ns:submission/ns:componentOf/ns:application/ns:id/ns:item#extension";
        // For CA ,application_extension is document number "urn:oid:2.16.840.1.113883.3.989.2.1.3.13#extension"
        internal static string submission_extension = @"ns:submission/ns:id/ns:item#extension";
        internal static string sequenceNumber = @"ns:sequenceNumber#value";
        internal static string application_code = "ns:submission/ns:componentOf/ns:application/ns:code#code";
        internal static string application_codeSystem = "ns:submission/ns:componentOf/ns:application/ns:code#codeSystem";
        internal static string manufacturedProduct = @"ns:submission/ns:subject2/ns:review/ns:subject1/ns:manufacturedProduct/ns:manufacturedProduct/ns:name/ns:part#value";//CA更新时获取包名称
        internal static string relativePath = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:relativePath";
        internal static string envelope = "ns:submission/ns:subject2/ns:review/ns:envelope";

        //EU
        internal static string INN = "ns:INN";
        /// <summary>
        /// Single-step names like these select a direct child of the node passed in, so they must
        /// be run against an already selected element.
        /// </summary>
        internal static string inventedName = "ns:InventedName";
        //JP
        internal static string oldMetadata = @"ns:submission/ns:ForwardCompatible";
        internal static string brandName = "ns:BrandName";
        internal static string genericName = "ns:GenericName";
        internal static string productType = "ns:ProductType";
        internal static string productNumber = "ns:ProductNumber";
        //KR
        internal static string AAN = "ns:AAN";
        //CA
        internal static string productName = "ns:ProductName"; //etmf 格式获取，WC101 folder 格式获取 FC_drugName
        internal static string proprietaryName = "ns:ProprietaryName";
        internal static string UnifiedCountryCode = "ns:UnifiedCountryCode";
        internal static string ApplicationNumber = "ns:ApplicationNumber";

        internal static string FC_drugName = @"ns:submission/ns:componentOf/ns:application/ns:DrugName#value";
        /// <summary>
        /// JP additional  paths in old format(forward compatible)
        /// </summary>
        internal static string JP_DOCUMENT_FLAG = "//ns:doc-content[@xlink:href]";
        /// <summary>
        /// Each JP property path picks a child by its name attribute; for example, JP_CHECKSUM
        /// selects the ns:property whose name is checksum.
        /// </summary>
        internal static string JP_CHECKSUM = @"ns:property[@name='checksum']";
        internal static string JP_CHECKSUM_TYPE = @"ns:property[@name='checksum-type']";
        internal static string JP_OPERATION = @"ns:property[@name='operation']";
        internal static string JP_MODIFIED = @"ns:property[@name='modified']";
        internal static string JP_LANG = @"ns:property[@name='lang']";
        internal static string JP_HREF = @"xlink:href";
        internal static string JP_SECTION = "param";//section in displayname,FormatSection(YJ code),it is attribute
        internal static string JP_TITLE = @"ns:title";//section title
        internal static string JP_BLOCK_TITLE = @"ns:block-title";
        /// <summary>
        /// Prefix and namespace for the xlink parts of the JP paths; they must be added to the
        /// namespace manager before those paths are used.
        /// </summary>
        internal static string XLINK = "xlink";
        internal static string XLINK_VALUE = "http://www.w3.org/1999/xlink";

        //eu reused study,get corresponding study document
        internal static string REUSE_COU_REFERENCE = @"/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:component/ns:contextOfUse/ns:derivedFrom/ns:documentReference/ns:id#root";
        /// <summary>
        /// Both reuse paths end in #root, so GetAttribute returns the root attribute of the matched
        /// id. Both start with /, so they read from the document root.
        /// </summary>
        internal static string REUSE_DOC_ID = @"/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1/ns:submission/ns:componentOf/ns:application/ns:component/ns:document/ns:id#root";
    }

    public class INFO_UpdateInfo
    {
        public string value;
        public string sequenceNumber;
        public string code;
        public string attrName;
    }
}
