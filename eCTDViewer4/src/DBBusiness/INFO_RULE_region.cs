/*
 * Holds one region's rule set and answers the lookups used during conversion: code systems,
 * keyword codes and descriptions, telephone types, metadata rules and leaf section names. Nearly
 * every lookup tries this region's dictionaries first, then the matching table on
 * ForwardCompatibleApi.RULE_ICH. If both miss, it returns the input unchanged or a fixed default.
 * Each step is guarded by ContainsKey, so a missing rule passes through instead of failing. The
 * region field must be assigned before GetCodeSystem is called, because its EU-specific branch
 * reads it.
 */
using eCTDViewer4.DBCommon;
using System.Collections.Generic;
using System.Linq;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_RULE_region
    {
        internal string version_region = "";

        public string regional_docType_name = "";
        public string regional_docType_id = "";

        public string nodeTitle = "";

        public string regional_path = "";
        public string regional_version = "";

        public string regional_xsl = "";

        public string regional_namespace_flag = "";
        public string regional_namespace_flag_2 = "";
        public string regional_namespace_flag_lang = "";

        public string regional_namespace_value = "";
        public string region_version_flag = "";
        public string keyword_description_flag = "";

        public string xml_type_regional = "";

        public Dictionary<string, RULE_metadata> dic_metadata = new Dictionary<string, RULE_metadata>();
        public RULE_contact contact = new RULE_contact();

        public Dictionary<string, RULE_keyword> dic_keyword = new Dictionary<string, RULE_keyword>();
        public Dictionary<string, RULE_keywordDefinition> dic_keywordDefinition = new Dictionary<string, RULE_keywordDefinition>();
        public Dictionary<string, string> dic_sectionCode = new Dictionary<string, string>();
        public Dictionary<string, string> dic_sectionCode_value = new Dictionary<string, string>();
        //<表单类型，id, v3_keywordType, v3_keywordCode, v3_keywordValue>
        public Dictionary<string, RULE_keywordList> dic_keywordList = new Dictionary<string, RULE_keywordList>();
        public Dictionary<string, RULE_keywordList> dic_keywordList_V3 = new Dictionary<string, RULE_keywordList>();
        public Dictionary<string, RULE_telecom> dic_telecom = new Dictionary<string, RULE_telecom>();
        public RULE_application application = new RULE_application();
        public Dictionary<string, string> dic_codeSystem = new Dictionary<string, string>();

        public string GetCodeSystem(string name)
        {
            // Alias: "fdaat8" is searched as "us_application_type_" in every step below.
            if (name.Equals("fdaat8"))
            {
                name = "us_application_type_";
            }
            // 根据表单类型取
            if (RegionType.IsEU(region))
            {
                // EU regions first try an exact V3 keyword-list entry. Next, any key of
                // dic_sectionCode_value maps to the "eu_cou" code system, but only when that entry
                // exists.
                if (dic_keywordList_V3.ContainsKey(name))
                {
                    return dic_keywordList_V3[name].codeSystem;
                }
                if (dic_sectionCode_value.ContainsKey(name) && dic_codeSystem.ContainsKey("eu_cou"))
                {
                    return dic_codeSystem["eu_cou"];
                }
            }
            // This is a substring match, not equality: the first key found anywhere inside name
            // wins. With keys "a" and "ab", the result depends on the dictionary's enumeration
            // order.
            foreach (KeyValuePair<string, string> pair in dic_codeSystem)
            {
                if (name.ContainsString(pair.Key))
                {
                    return pair.Value;
                }
            }

            // 如果rulebook中找不到 就去ich找 缺少的时候再一点点添加 为了兼容性
            // PMDA region rulebook中缺少和PMDA ich rulebook中共有的部分
            foreach (KeyValuePair<string, string> pair in ForwardCompatibleApi.RULE_ICH.dic_codeSystem)
            {
                if (name.ContainsString(pair.Key))
                {
                    return pair.Value;
                }
            }


            // Fixed value returned when neither rule set has a key contained in name.
            return "2.16.840.1.113883.9999.2";
        }

        public string region;
        public string rootName;

        public string GetM1ReionPath()
        {
            // Plain concatenation, so regional_path must already end with a separator: "x/" plus
            // "y" gives "x/y.xml".
            return regional_path + xml_type_regional + ".xml";
        }


        /// <summary>
        /// Null or empty keys come back as given. Otherwise this region's list wins over the ICH
        /// list, and an unknown key is returned unchanged.
        /// </summary>
        public string GetKeywordCode(string key)
        {
            string result = key;
            if (!string.IsNullOrEmpty(key))
            {
                if (dic_keywordList.ContainsKey(key))
                {
                    result = dic_keywordList[key].code;
                }
                else if (ForwardCompatibleApi.RULE_ICH.dic_keywordList.ContainsKey(key))
                {
                    result = ForwardCompatibleApi.RULE_ICH.dic_keywordList[key].code;
                }

            }

            return result;
        }

        /// <summary>
        /// Same lookup order as GetKeywordCode, but returns the entry's description.
        /// </summary>
        public string GetKeywordValue(string key)
        {
            string result = key;
            if (!string.IsNullOrEmpty(key))
            {
                if (dic_keywordList.ContainsKey(key))
                {
                    result = dic_keywordList[key].description;
                }
                else if (ForwardCompatibleApi.RULE_ICH.dic_keywordList.ContainsKey(key))
                {
                    result = ForwardCompatibleApi.RULE_ICH.dic_keywordList[key].description;
                }

            }
            return result;
        }

        /// <summary>
        /// Looks up the V3 lists by code and returns the entry's type, falling back to the code
        /// itself.
        /// </summary>
        public string GetKeywordCode_V3(string code)
        {
            string result = code;
            if (!string.IsNullOrEmpty(code))
            {
                //SENDER ID8 中PMDA表单type值为cek
                if (dic_keywordList_V3.ContainsKey(code))
                {
                    result = dic_keywordList_V3[code].type;
                }
                else if (ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3.ContainsKey(code))
                {
                    result = ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3[code].type;
                }
            }

            return result;
        }

        public string GetTelephoneType_V3(string code)
        {
            if(!string.IsNullOrEmpty(code))
            {
                // Reverse search on the use value. With no match, FirstOrDefault yields a default
                // pair whose Value is null, and the null-conditional turns that into a null
                // result.
                var kv = dic_telecom.FirstOrDefault(pair => pair.Value.use == code);
                var result = kv.Value?.type;
                // 有一个转换存在就返回
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }
            // Empty, unmatched or untranslated codes are passed back unchanged.
            return code;
        }

        public string GetKeywordValue_V3(string code)
        {
            string result = code;
            if (!string.IsNullOrEmpty(code))
            {
                if (dic_keywordList_V3.ContainsKey(code))
                {
                    result = dic_keywordList_V3[code].description;
                }
                else if (ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3.ContainsKey(code))
                {
                    result = ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3[code].description;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads only the ICH table and returns an empty string when the key is absent.
        /// </summary>
        public string GetSectionAttrubte(string key)
        {
            string result = string.Empty;
            if (ForwardCompatibleApi.RULE_ICH.dic_sectionAttrubte.ContainsKey(key))
            {
                result = ForwardCompatibleApi.RULE_ICH.dic_sectionAttrubte[key];
            }

            return result;
        }

        public RULE_metadata GetMetadata(string dtdVersion)
        {
            // 先取对应版本的 如果没有取default
            if (dic_metadata.ContainsKey(dtdVersion))
            {
                return dic_metadata[dtdVersion];
            }
            else if (dic_metadata.ContainsKey("default"))
            {
                return dic_metadata["default"];
            }

            // With neither a version entry nor a "default" entry the result is null, so callers
            // must check it before use.
            return null;
        }

        //获取leaf文件夹名称
        public string GetLeafSectionName(string couID)
        {
            // Falls back to the ICH table and then to the id itself, so an unknown id becomes its
            // own folder name.
            if (dic_sectionCode_value.ContainsKey(couID))
            {
                return dic_sectionCode_value[couID];
            }
            else if (ForwardCompatibleApi.RULE_ICH.dic_sectionCode_value.ContainsKey(couID))
            {
                return ForwardCompatibleApi.RULE_ICH.dic_sectionCode_value[couID];
            }
            else
            {
                return couID;
            }
        }

    }
}
