/*
 * Plain records for keyword and keyword definition rules (version, value, name) and section codes
 * with titles; every field starts empty, never null.
 */
namespace eCTDConvert.DBBusiness
{
    public class RULE_keyword
    {
        public string version = "";
        public string value = "";
        public string name = "";
    }

    public class RULE_keywordDefinition
    {
        public string version = "";
        public string value = "";
        public string name = "";
    }

    public class RULE_sectionCode
    {
        public string code = "";
        public string sectionTitle = "";
    }
}
