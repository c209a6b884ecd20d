/*
 * Rule holders read by ForwardCompatibleInfo: one name/value attribute mapping, the ICH
 * contextOfUse attribute map and the ICH study tagging file tables.
 */
using System.Collections.Generic;

namespace eCTDConvert.DBBusiness
{
    public class RULE_attribute
    {
        public string name = "";
        public string value = "";

        public bool HasAttr
        {
            get { return !string.IsNullOrEmpty(value); }
        }
    }

    public class RULE_contextOfUse
    {
        public string reference = "";

        public Dictionary<string, RULE_attribute> dic_attrs = new Dictionary<string, RULE_attribute>();
    }

    public class RULE_STF
    {
        public string siteIDCode = "";
        public string studyCode = "";

        public Dictionary<string, string> dic_attr = new Dictionary<string, string>();
        public Dictionary<string, string> dic_category = new Dictionary<string, string>();
        public Dictionary<string, string> dic_fileTag = new Dictionary<string, string>();
    }
}
