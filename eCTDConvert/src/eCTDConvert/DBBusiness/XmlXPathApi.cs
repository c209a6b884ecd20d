/*
 * Reads text and attribute values out of namespaced submission XML by XPath, and holds the rule
 * containers and path strings used for that. A path string may end in '#' plus an attribute name.
 * The part before the first '#' is an XPath evaluated from the node passed in, or from the
 * document root when it starts with '/'. GetUnitXmlNamespaceManager builds the manager that binds
 * prefix ns, and callers pass it into GetAttribute, GetAttributeList, GetSingleNode and
 * GetSingleNodeText. The readers swallow lookup failures and return an empty string or an empty
 * list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace eCTDConvert.DBBusiness
{
    public class RULE_document
    {
        public Dictionary<string, RULE_attribute> dic_attrs = new System.Collections.Generic.Dictionary<string, RULE_attribute>();
    }

    public class RULE_keywordList
    {
        public string type = "";
        public string code = "";
        public string description = "";
        public string codeSystem = "";
    }

    public class RULE_application
    {
        /// <summary>
        /// Fields start as empty strings rather than null, so callers can compare or concatenate
        /// them without null checks.
        /// </summary>
        public string location = "";
        public string version = "";
        public string flag = "";

        public Dictionary<string, string> dic_application = new Dictionary<string, string>();
    }
    /// <summary>
    /// Five of the dictionaries have a matching *_location string beside them (galenic,
    /// multipleApplications, submission, applicant, inventedName); dic_metadata, dic_metadataList
    /// and dic_envelope have none.
    /// </summary>
    public class RULE_metadata
    {
        public string location = "";
        public string version = "";
        public string flag = "";

        public Dictionary<string, string> dic_metadata = new System.Collections.Generic.Dictionary<string, string>();
        public Dictionary<string, string> dic_metadataList = new Dictionary<string, string>();

        public Dictionary<string, string> dic_envelope = new System.Collections.Generic.Dictionary<string, string>();
        public Dictionary<string, string> dic_galenic = new System.Collections.Generic.Dictionary<string, string>();
        public string galenic_location = "";
        public Dictionary<string, string> dic_multipleApplication = new Dictionary<string, string>();
        public string multipleApplications_location = "";
        public Dictionary<string, string> dic_submission = new Dictionary<string, string>();
        public string submission_location = "";
        public Dictionary<string, string> dic_applicant = new Dictionary<string, string>();
        public string applicant_location = "";
        public Dictionary<string, string> dic_inventedName = new Dictionary<string, string>();
        public string inventedName_location = "";
    }

    public class XmlXPathApi
    {
        /// <summary>
        /// GetUnitXmlNamespaceManager binds prefix to uri, so every ns: step in the paths below
        /// resolves to the HL7 v3 namespace.
        /// </summary>
        internal static string prefix = "ns";
        internal static string uri = "urn:hl7-org:v3";
        /// <summary>
        /// Separates element path from attribute name, e.g. ns:sequenceNumber#value reads attribute
        /// value of the sequenceNumber child.
        /// </summary>
        public const string FLAG_ATTR = "#";

        /// <summary>
        /// Paths beginning with ns:submission are relative to the node passed as parentNode; those
        /// beginning with /ns:PORP_IN000001UV start at the document root whatever node is passed.
        /// </summary>
        internal static string drugName = "ns:submission/ns:subject2/ns:review/ns:subject1/ns:manufacturedProduct/ns:manufacturedProduct/ns:asNamedEntity/ns:name/ns:part#value";

        internal static string receiver = "/ns:PORP_IN000001UV/ns:receiver/ns:device/ns:id/ns:item";
        internal static string application = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:componentOf1";
        internal static string document = "ns:submission/ns:componentOf/ns:application/ns:component";
        internal static string application_extension = "ns:submission/ns:componentOf/ns:application/ns:id/ns:item#extension";
        internal static string submission_extension = "ns:submission/ns:id/ns:item#extension";
        internal static string sequenceNumber = "ns:sequenceNumber#value";
        internal static string application_code = "ns:submission/ns:componentOf/ns:application/ns:code#code";
        internal static string application_codeSystem = "ns:submission/ns:componentOf/ns:application/ns:code#codeSystem";
        internal static string manufacturedProduct = "ns:submission/ns:subject2/ns:review/ns:subject1/ns:manufacturedProduct/ns:manufacturedProduct/ns:name/ns:part#value";

        internal static string relativePath = "/ns:PORP_IN000001UV/ns:controlActProcess/ns:subject/ns:submissionUnit/ns:relativePath";
        internal static string envelope = "ns:submission/ns:subject2/ns:review/ns:envelope";

        /// <summary>
        /// Bare element names with no '#' part, so GetAttribute returns their InnerText, read
        /// relative to whichever node the caller passes.
        /// </summary>
        internal static string INN = "ns:INN";
        internal static string inventedName = "ns:InventedName";
        internal static string oldMetadata = "ns:submission/ns:ForwardCompatible";
        internal static string brandName = "ns:BrandName";
        internal static string genericName = "ns:GenericName";
        internal static string AAN = "ns:AAN";

        internal static string productName = "ns:ProductName";
        internal static string proprietaryName = "ns:ProprietaryName";
        internal static string productType = "ns:ProductType";
        internal static string productNumber = "ns:ProductNumber";
        internal static string UnifiedCountryCode = "ns:UnifiedCountryCode";

        internal static string FC_drugName = "ns:submission/ns:componentOf/ns:application/ns:drugName#value";

        /// <summary>
        /// JP_ paths use the xlink prefix as well as ns, so XLINK must be mapped to XLINK_VALUE on
        /// the manager before selecting them; the leading // in JP_DOCUMENT_FLAG searches the whole
        /// document.
        /// </summary>
        internal static string JP_DOCUMENT_FLAG = "//ns:doc-content[@xlink:href]";
        internal static string JP_CHECKSUM = "ns:property[@name='checksum']";
        internal static string JP_CHECKSUM_TYPE = "ns:property[@name='checksum-type']";
        internal static string JP_OPERATION = "ns:property[@name='operation']";
        internal static string JP_MODIFIED = "ns:property[@name='modified']";
        internal static string JP_HREF = "xlink:href";
        internal static string JP_SECTION = "param";
        internal static string JP_TITLE = "ns:title";
        internal static string JP_BLOCK_TITLE = "ns:block-title";

        internal static string XLINK = "xlink";
        internal static string XLINK_VALUE = "http://www.w3.org/1999/xlink";

        /// <summary>
        /// Builds a fresh manager on the given name table with only ns bound to uri; paths using
        /// any other prefix need that prefix added first.
        /// </summary>
        public static XmlNamespaceManager GetUnitXmlNamespaceManager(XmlNameTable nameTable)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(nameTable);
            nsMgr.AddNamespace(prefix, uri);
            return nsMgr;
        }

        /// <summary>
        /// 返回节点属性值，format://"ns:part#value/ns:ProductName#value/..."
        /// </summary>
        public static string GetAttribute(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            // Example: ns:name/ns:part#value splits into path ns:name/ns:part and attribute value,
            // and the value attribute of the first matching node is returned, or "" when the node
            // or the attribute is missing.
            string result = "";
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return result; // empty
                }
                string realNodePath = value;
                string attr = string.Empty;
                // Only the first '#' splits; anything after it, including further '#' characters,
                // becomes the attribute name.
                if (value.Contains(FLAG_ATTR))
                {
                    attr = value.Substring(realNodePath.IndexOf(FLAG_ATTR) + 1);
                    realNodePath = value.Substring(0, realNodePath.IndexOf(FLAG_ATTR));
                }
                // A path like #value leaves realNodePath empty, so the attribute is read from
                // parentNode itself instead of from a child.
                if (string.IsNullOrEmpty(realNodePath))
                {
                    if (parentNode.Attributes[attr] != null)
                        result = parentNode.Attributes[attr].Value;
                }
                else
                {
                    XmlNode node = GetSingleNode(parentNode, realNodePath, nsMgr);
                    if (node != null)
                    {
                        if (string.IsNullOrEmpty(attr))
                        {
                            // InnerText joins the text of all descendants, not just the node's own
                            // text.
                            result = node.InnerText;
                        }
                        else
                        {
                            if (node.Attributes[attr] != null)
                                result = node.Attributes[attr].Value;
                        }
                    }
               }
            }
            catch (Exception)
            {
            }
            // Exceptions from a bad XPath, an undeclared prefix or a null parentNode are
            // swallowed, so every failure comes back as "".
            return result;
        }

        /// <summary>
        /// Uses the same path format as GetAttribute but returns one entry per matching node in
        /// document order. Nodes lacking the named attribute are skipped, so the list can be
        /// shorter than the match count. A failing selection gives an empty list, never null.
        /// </summary>
        public static List<string> GetAttributeList(XmlNode parentNode, XmlNamespaceManager nsMgr, string value)
        {
            List<string> result = new List<string>();
            try
            {
                string realNodePath = value;
                string attr = string.Empty;
                if (value.Contains(FLAG_ATTR))
                {
                    attr = value.Substring(realNodePath.IndexOf(FLAG_ATTR) + 1);
                    realNodePath = value.Substring(0, realNodePath.IndexOf(FLAG_ATTR));
                }

                XmlNodeList nodeList = parentNode.SelectNodes(realNodePath,nsMgr);
                if (nodeList != null)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        if (string.IsNullOrEmpty(attr))
                        {
                            result.Add(node.InnerText);
                        }
                        else
                        {
                            if (node.Attributes[attr] != null)
                                result.Add(node.Attributes[attr].Value);
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// When nsMgr is null, it selects without a manager, and any prefixed path such as ns:...
        /// then throws. Exceptions are not caught here, only in its callers.
        /// </summary>
        public static XmlNode GetSingleNode(XmlNode parentNode, string path, XmlNamespaceManager nsMgr)
        {
            if (nsMgr != null)
            {
                return parentNode.SelectSingleNode(path, nsMgr);
            }
            else
                return parentNode.SelectSingleNode(path);
        }

        /// <summary>
        /// Returns the first match's InnerText, or "" when nothing matches, the text is empty or
        /// the selection throws; unlike GetSingleNode it always passes nsMgr.
        /// </summary>
        public static string GetSingleNodeText(XmlNode parentNode, string path, XmlNamespaceManager nsMgr)
        {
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
    }
}
