/*
 * Plain data holders: a contact rule with its location and attribute rules keyed by name, the
 * type, use and capabilities of a telecom entry, and one attribute rule: the name it is known by
 * and the XML attribute that holds its value.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    public class RULE_contact
    {
        public string location = "";

        public Dictionary<string, RULE_attribute> dic_attrs = new System.Collections.Generic.Dictionary<string, RULE_attribute>();
    }
    public class RULE_telecom
    {
        public string type;
        public string use;
        public string capabilities;
    }
    public class RULE_attribute
    {
        public string name = "";
        public string value = "";

        /// <summary>
        /// False when the rule names no XML attribute to read.
        /// </summary>
        public bool HasAttr => !string.IsNullOrEmpty(value);
    }
}
