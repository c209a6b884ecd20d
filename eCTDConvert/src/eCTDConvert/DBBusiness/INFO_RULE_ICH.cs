/*
 * Holds the ICH-level rule set for index namespaces, lifecycle, sections, study tagging, keywords,
 * code systems and folders. INFO_RULE_region falls back to ForwardCompatibleApi.RULE_ICH for the
 * same kinds of tables. The helper methods reverse-map codes to names for section attributes, file
 * tags and categories by scanning dictionary values. They return null when nothing matches.
 */
using eCTDConvert.DBCommon;
using System.Collections.Generic;
using System.Linq;

namespace eCTDConvert.DBBusiness
{
    public class INFO_RULE_ICH
    {
        internal string version_ich = "";
        
        public string index_namespace_flag = "";
        public string index_namespace_value = "";
        public string path_region = "";
        public string nodeTitle = "";        
        public RULE_contextOfUse contextOfUse = new RULE_contextOfUse();
        public RULE_document document = new RULE_document();
        public Dictionary<string, string> dic_lifecycle = new Dictionary<string, string>();
        public Dictionary<string, string> dic_sectionCode = new Dictionary<string, string>();
        public Dictionary<string, string> dic_sectionCode_value = new Dictionary<string, string>();

        // <类型值，类型描述>
        public Dictionary<string, string> dic_sectionAttrubte = new Dictionary<string, string>();
        public RULE_STF STF = new RULE_STF();
        //<表单类型，id, v3_keywordType, v3_keywordCode, v3_keywordValue>
        public Dictionary<string, RULE_keywordList> dic_keywordList = new Dictionary<string, RULE_keywordList>();
        public Dictionary<string, RULE_keywordList> dic_keywordList_V3 = new Dictionary<string, RULE_keywordList>();
        //<肯能属性，可能值>
        public Dictionary<string, List<string>> dic_sectionAttrInfo = new Dictionary<string, List<string>>();

        public Dictionary<string, string> dic_codeSystem = new Dictionary<string, string>();
        public Dictionary<string, string> dic_sectionFolder = new Dictionary<string, string>();
        public Dictionary<string, string> dic_filetagType = new Dictionary<string, string>();

        public bool HasSectionAttrCode(string code)
        {
            // True when any attribute value contains code as a substring, so a short code can
            // match a longer value. Any code containing "us_promo_" also counts, even when the
            // table is empty.
            return dic_sectionAttrubte.Values.Any(v => v.Contains(code)) || code.Contains("us_promo_");
        }

        public string GetSectionAttrName(string code)
        {
            // The three promotional codes map to fixed names before the table is searched.
            // Anything else needs an exact value match, otherwise null is returned.
            if (code.ContainsString("us_promo_material_audience_type"))
            {
                return "promotional-material-audience-type";
            }
            else if (code.ContainsString("us_promo_document_type"))
            {
                return "promotional-material-doc-type";
            }
            else if (code.ContainsString("us_promo_material_type"))
            {
                return "promotional-material-type";
            }
            else
            {
                return dic_sectionAttrubte.FirstOrDefault(pair => pair.Value == code).Key;
            }
        }


        public string GetFiletagType(string name)
        {
            // 不在其中默认是ich
            if (dic_filetagType.ContainsKey(name))
            {
                return dic_filetagType[name];
            }
            else
            {
                return "ich";
            }
        }

        public string GetFileTagName(string code)
        {
            // Reverse lookup on STF.dic_fileTag: if two names share a code, whichever enumerates
            // first is returned, and null is returned when none matches.
            return STF.dic_fileTag.FirstOrDefault(pair => pair.Value == code).Key;
        }

        public string GetCategroyName(string code)
        {
            // Same reverse lookup on STF.dic_category, giving null when absent.
            return STF.dic_category.FirstOrDefault(pair => pair.Value == code).Key;
        }
    }
}
