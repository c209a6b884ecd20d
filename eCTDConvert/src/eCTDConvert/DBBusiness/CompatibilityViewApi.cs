/*
 * Small lookups used by the converters: the region of a regional root element, the namespace bound
 * to a prefix, the EAEU dossier file of a folder, the lifecycle status test, the section code of an
 * index element, and the regional root element name of each region that ConvertV3Api writes.
 */
using eCTDConvert.DBCommon;
using eCTDConvert.MelreBex;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace eCTDConvert.DBBusiness
{
    static class CompatibilityViewApi
    {
        /// <summary>
        /// Region name of the rule whose root is this element name; N when no rule has it.
        /// </summary>
        public static string GetRegionByElementName(string rootElementName)
        {
            if (ForwardCompatibleInfo.dic_regionRule.ContainsKey(rootElementName))
            {
                return ForwardCompatibleInfo.dic_regionRule[rootElementName].region;
            }
            return RegionType.Default;
        }

        /// <summary>
        /// The namespace the document binds to the prefix on its root, else defaultUri.
        /// </summary>
        public static string GetXmlNamespaceValueByName(XmlDocument xml, string prefix, string defaultUri)
        {
            string uri = xml.DocumentElement.GetNamespaceOfPrefix(prefix);
            return string.IsNullOrEmpty(uri) ? defaultUri : uri;
        }

        /// <summary>
        /// The first XML file under path whose root is the EAEU dossier element, or null.
        /// </summary>
        public static XmlDocument CheckEAEUFolder(string path, List<string> indexList)
        {
            List<string> list_xml = new List<string>();
            ForwardCompatible_EAEU.FindXMl(path, list_xml);
            foreach (string item in list_xml)
            {
                XmlDocument xml = CommonApi.GetXmlDocument(item);
                if (xml != null && xml.DocumentElement.Name == "doc:DrugRegistrationDocDossierContentDetails")
                {
                    return xml;
                }
            }
            return null;
        }
    }

    static class StatusCodeType
    {
        public static bool IsSuspended(string statusCode)
        {
            return statusCode == "suspended";
        }
    }

    static class Rule_NodeName
    {
        /// <summary>
        /// Section code of the nearest element, from sectionElement upward, whose name is in the
        /// given table or in the ICH table; empty when none is.
        /// </summary>
        public static string GetSectionCode(XElement sectionElement, Dictionary<string, string> dic_sectionCode)
        {
            for (XElement x_node = sectionElement; x_node != null; x_node = x_node.Parent)
            {
                string name = x_node.Name.LocalName;
                if (dic_sectionCode.ContainsKey(name))
                {
                    return dic_sectionCode[name];
                }
                if (ForwardCompatibleApi.RULE_ICH.dic_sectionCode.ContainsKey(name))
                {
                    return ForwardCompatibleApi.RULE_ICH.dic_sectionCode[name];
                }
            }
            return "";
        }
    }

    /// <summary>
    /// REGION_ plus a region name gives that region's regional root element, the root attribute of
    /// its rule.
    /// </summary>
    static class REGION_ROOT_XMlElLEMENT
    {
        public const string REGION_US = "fda-regional:fda-regional";
        public const string REGION_EU = "eu:eu-backbone";
    }
}
