/*
 * Plain data holders: a contact rule with its location and attribute rules keyed by name, and the
 * type, use and capabilities of a telecom entry.
 */
using System.Collections.Generic;

namespace eCTDConvert.DBBusiness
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
}
