/*
 * Plain records for keyword and keyword definition rules (version, value, name); every field
 * starts empty, never null.
 */
namespace eCTDViewer4.DBBusiness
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
}
