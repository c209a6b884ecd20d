/*
 * The section code of a forward-compatible backbone element: the code of the nearest element, from
 * the given one upward, whose name the region's rule or the ICH rule lists (the region's first);
 * empty when none is listed.
 */
using System.Xml.Linq;

namespace eCTDViewer4.DBBusiness
{
    public class Rule_NodeName
    {
        public static string GetSectionCode(XElement sectionElement, DATA_backbone backbone)
        {
            for (XElement x_node = sectionElement; x_node != null; x_node = x_node.Parent)
            {
                string name = x_node.Name.LocalName;
                if (backbone.RULE_region.dic_sectionCode.ContainsKey(name))
                {
                    return backbone.RULE_region.dic_sectionCode[name];
                }
                if (ForwardCompatibleApi.RULE_ICH.dic_sectionCode.ContainsKey(name))
                {
                    return ForwardCompatibleApi.RULE_ICH.dic_sectionCode[name];
                }
            }
            return "";
        }
    }
}
