/*
 * Holds the viewer's loaded data in static dictionaries that the whole program shares, and turns
 * codes into display text. Loaders fill the dictionaries. InitInfo empties the per-load stores
 * before a new load but leaves the code lists in place, and InitInfoToAddSequence resets only the
 * lifecycle state. Display text comes from two code stores: all_CodeList, read by key, and
 * all_CodeListNoCodeSystem, read by bare code. For each lookup GetNameKeyByRegion picks a column
 * such as description, termname or a translated description for ECTDSettings.region, and the input
 * comes back unchanged when nothing matches. Application labels and abbreviations are built on top
 * of these lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using System.Reflection;
using LidorSystems.IntegralUI.Lists;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Every member is static, so all forms read and write one shared set of stores, and a new load
    /// must go through InitInfo to avoid mixing data from two loads.
    /// </summary>
    class ECTDInfo
    {
        public static Dictionary<string, INFO_CodeList> info_CodeList = new Dictionary<string, INFO_CodeList>();

        /// <summary>
        /// Submissions of the current load. GetSubmissionUnitTypeTextByCou finds a context of use's
        /// submission here through its submission_key.
        /// </summary>
        public static Dictionary<string, INFO_submission> all_submission = new Dictionary<string, INFO_submission>();
        public static Dictionary<string, DateTime> all_submissionDate = new Dictionary<string, DateTime>();
        public static Dictionary<string, List<INFO_submission>> regulatoryActivity = new Dictionary<string, List<INFO_submission>>();
        public static Dictionary<string, List<string>> submissionTypeGroup = new Dictionary<string, List<string>>();

        public static Dictionary<string, string> all_submissionType = new Dictionary<string, string>();

        public static Dictionary<string, string> all_submissionUnitType = new Dictionary<string, string>();//<indexName(modules), inforMaition(for tooltip)>

        public static Dictionary<string, INFO_contextOfUse> all_contextOfUse = new Dictionary<string, INFO_contextOfUse>();
        public static Dictionary<string, INFO_contextOfUse> all_errorCou = new Dictionary<string, INFO_contextOfUse>();
        public static Dictionary<string, INFO_contextOfUse> all_studyContextOfUse = new Dictionary<string, INFO_contextOfUse>();
        public static Dictionary<string, string> all_governingAuthority = new Dictionary<string, string>();
        public static Dictionary<string, List<INFO_general>> all_Info_governingAuthority = new Dictionary<string, List<INFO_general>>();
        public static Dictionary<string, INFO_document> all_document = new Dictionary<string, INFO_document>();
        public static Dictionary<string, string> all_documentType = new Dictionary<string, string>();//<code|codeSystem,name>
        /// <summary>
        /// Each inner dictionary maps a column name to that entry's text. The column names read
        /// here include description, termname, shortname, description-jpn, the zh variants and
        /// status. InitInfo does not clear this store, so it lasts across loads.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> all_CodeList = new Dictionary<string, Dictionary<string, string>>();//<key|codeSystem,keyValue>
        /// <summary>
        /// Entries keyed by the bare code, with no code system attached. GetRegionCodeListByCode,
        /// GetCodeListLongName and GetValidKeyword read it. InitInfo does not clear it.
        /// </summary>
        public static Dictionary<string, INFO_CVCode> all_CodeListNoCodeSystem = new Dictionary<string, INFO_CVCode>();
        public static Dictionary<string, INFO_keywordDefinition> all_keywordDefinition = new Dictionary<string, INFO_keywordDefinition>();
        public static Dictionary<string, INFO_keywordDefinition> all_keywordDefinition_value = new Dictionary<string, INFO_keywordDefinition>();
        /// <summary>
        /// SetSectionNum fills this store, and the first value stored for a code is the one kept.
        /// </summary>
        public static Dictionary<string, string> all_sectionNum = new Dictionary<string, string>();//<keyValue,keyDisplayName>
        public static Dictionary<string, List<INFO_contextOfUse>> sequence_contextOfUse = new Dictionary<string, List<INFO_contextOfUse>>();//<sequenceNum,all_contextOfUse>
        public static Dictionary<string, Dictionary<string, INFO_submission>> groupSubmission = new Dictionary<string, Dictionary<string, INFO_submission>>();
        public static Dictionary<string, string> all_studyCategory = new Dictionary<string, string>();
        /// <summary>
        /// Holds a two-character separator in an array, the form that string.Split expects for
        /// string separators.
        /// </summary>
        public static string[] StudySeparator = new string[] { "_$" };
        public static Dictionary<string, TreeNode> studyNodes = new Dictionary<string, TreeNode>();
        public static Dictionary<string, INFO_contextOfUse> all_studyNodeExtension = new Dictionary<string, INFO_contextOfUse>();
        public static Dictionary<string, Dictionary<string, string>> application_group = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, List<string>> all_couByPath = new Dictionary<string, List<string>>();
        public static Dictionary<string, INFO_CrossReference> all_docReference = new Dictionary<string, INFO_CrossReference>();
        public static Dictionary<string, INFO_CrossReference> crossReference = new Dictionary<string, INFO_CrossReference>();
        public static CMS_NodeTitle_ShowInfo cms_NodeTitle_ShowInfo = new CMS_NodeTitle_ShowInfo();
        /// <summary>
        /// M4_Node and M5_Node are replaced with new node objects in InitInfo rather than emptied.
        /// Code that still holds a reference to an old node keeps the old tree.
        /// </summary>
        public static TreeNode M4_Node = TreeViewApi.GetNewNode();
        public static TreeNode M5_Node = TreeViewApi.GetNewNode();
        public static TreeNode Error_Node = TreeViewApi.GetNewNode();
        public static AppInfo applictionInfo = new AppInfo();
        public static List<TreeNode> metadataNodes = new List<TreeNode>();
        public static List<TreeNode> crossReferenceNodes = new List<TreeNode>();
        public static Dictionary<string, Dictionary<string, INFO_AttributeSection>> AttributeSection = new Dictionary<string, Dictionary<string, INFO_AttributeSection>>();
        public static Dictionary<string, string> all_promotionalDocumentType = new Dictionary<string, string>();
        public static Dictionary<string, string> all_promotionalMaterialAudienceType = new Dictionary<string, string>();
        public static Dictionary<string, string> all_promotionalMaterialType = new Dictionary<string, string>();
        public static Dictionary<string, INFO_contextOfUse> promoCou = new Dictionary<string, INFO_contextOfUse>();
        public static Dictionary<string, string> all_PIDocType = new Dictionary<string, string>();
        public static Dictionary<string, string> all_eu_DocumentType = new Dictionary<string, string>();
        /// <summary>
        /// InitInfo clears neither all_country nor all_language. GetDicCountryValue and
        /// GetDicLanguageValue read them.
        /// </summary>
        public static Dictionary<string, string> all_country = new Dictionary<string, string>();
        public static Dictionary<string, string> all_eu_territorialAuthority = new Dictionary<string, string>();
        public static Dictionary<string, string> all_language = new Dictionary<string, string>();
        public static Dictionary<string, string> all_manufacturedProduct = new Dictionary<string, string>();

        public static Dictionary<string, Dictionary<string, string>> studyCategory = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, INFO_contactParty> all_contactParty = new Dictionary<string, INFO_contactParty>();
        public static Dictionary<string, INFO_review> all_review = new Dictionary<string, INFO_review>();
        public static Dictionary<string, List<string>> all_emptySection = new Dictionary<string, List<string>>();

        public static List<string> list_referenceDocumentID = new List<string>();
        /// <summary>
        /// Resets the per-load state before a new load. The region goes back to "N", the
        /// application name and application info are reset, and the lifecycle, update and SPL
        /// helpers are reinitialised. Code lists, country, language, promotional and PI type
        /// tables, cms_NodeTitle_ShowInfo and Error_Node are left as they are. submissionGroup_s is
        /// declared below the method, but static field initialisers run before any static method,
        /// so it is never null here.
        /// </summary>
        public static void InitInfo()
        {
            ECTDSettings.region = "N";
            ECTDSettings.currentApplication = string.Empty;
            all_submission.Clear();
            all_submissionDate.Clear();
            all_contextOfUse.Clear();
            all_errorCou.Clear();
            all_studyContextOfUse.Clear();
            all_studyNodeExtension.Clear();
            
            all_document.Clear();
            all_documentType.Clear();
            all_keywordDefinition.Clear();
            all_keywordDefinition_value.Clear();

            all_submissionType.Clear();
            all_submissionUnitType.Clear();
            all_governingAuthority.Clear();
            all_Info_governingAuthority.Clear();
            all_docReference.Clear();
            all_couByPath.Clear();
            all_sectionNum.Clear();
            all_studyCategory.Clear();
            all_contactParty.Clear();
            all_review.Clear();
            sequence_contextOfUse.Clear();
            groupSubmission.Clear();
            submissionTypeGroup.Clear();
            crossReference.Clear();
            regulatoryActivity.Clear();
            metadataNodes.Clear();
            crossReferenceNodes.Clear();
            promoCou.Clear();
            DBForms.TrackingTable.sequence_authority.Clear();
            DBForms.TrackingTable.submission_s.Clear();
            DBForms.TrackingTable.authority_s.Clear();
            // Callers must fetch M4_Node and M5_Node again after a reset, because these are new
            // instances.
            M4_Node = TreeViewApi.GetNewNode();
            M5_Node = TreeViewApi.GetNewNode();
            applictionInfo = new AppInfo();
            AttributeSection.Clear();
            studyNodes.Clear();
            submissionGroup_s.Clear();
            studyCategory.Clear();
            all_emptySection.Clear();
            list_referenceDocumentID.Clear();
            ECTDUpdateApi.InitUpdateFlag();
            SPLApi.InitSPLInfo();
            LifecycleApi.InitLifecycleInfo();
            FolderViewApi.addSequencePath = "";
        }
        public static Dictionary<string, Dictionary<string, INFO_submission>> submissionGroup_s = new Dictionary<string, Dictionary<string, INFO_submission>>();
        

        /// <summary>
        /// Adds an entry only when both its key and its value are new, so one display value never
        /// appears under two keys. The value check walks every entry.
        /// </summary>
        public static void AddCountry(string key, string value)
        {
            if (!all_governingAuthority.ContainsKey(key) && !all_governingAuthority.Values.Contains(value))
            {
                all_governingAuthority.Add(key, value);
            }
        }

        /// <summary>
        /// Resets only the lifecycle information and keeps the submissions, documents and nodes
        /// already loaded, so later data is added to the current load.
        /// </summary>
        public static void InitInfoToAddSequence()
        {
            LifecycleApi.InitLifecycleInfo();

        }
        /// <summary>
        /// Looks the key up in all_CodeList for the current region.
        /// </summary>
        public static string GetCodeList(string key)
        {
            return GetRegionCodeList(key, ECTDSettings.region);
        }
        /// <summary>
        /// Looks the code up in all_CodeListNoCodeSystem for the current region.
        /// </summary>
        public static string GetCodeListByCode(string code)
        {
           return GetRegionCodeListByCode(code, ECTDSettings.region);
        }
        /// <summary>
        /// A type code may hold several codes joined by '|'. Each part is resolved on its own and
        /// the results are joined with ','. For example, "a|b" becomes "descA,descB", and any part
        /// with no entry stays as written.
        /// </summary>
        public static string GetSubmissionTypeDes(string typeCode)
        {
            if (typeCode.Contains("|"))
            {
                string[] strs = typeCode.Split('|');
                IEnumerable<string> tempList = strs.Select(code => GetRegionCodeListByCode(code, ECTDSettings.region));
                return string.Join(",", tempList);
            }
            else
                return GetRegionCodeListByCode(typeCode, ECTDSettings.region);
        }
        /// <summary>
        /// Counts a code as valid only when all_CodeListNoCodeSystem holds it.
        /// </summary>
        public static bool GetValidKeyword(string code)
        {
            return all_CodeListNoCodeSystem.ContainsKey(code);
        }
        /// <summary>
        /// Returns the code itself when it has no entry.
        /// </summary>
        public static string GetCodeListLongName(string code)
        {
            string value = code;
            if (all_CodeListNoCodeSystem.ContainsKey(code))
            {
                value = all_CodeListNoCodeSystem[code].LongName;
            }
            return value;
        }
        /// <summary>
        /// Returns the code itself when no section number was stored for it.
        /// </summary>
        public static string GetSectionNum(string code)
        {
            string value = code;
            if (all_sectionNum.ContainsKey(code))
            {
                value = all_sectionNum[code];
            }
            return value;
        }
        public static void SetSectionNum(string code, string sectionNum)
        {
            if (!all_sectionNum.ContainsKey(code))
            {
                all_sectionNum.Add(code, sectionNum);
            }
        }
        /// <summary>
        /// Returns the key unchanged when it is null or empty, is not in the store, or has no value
        /// for the region's column. An entry with no columns is also logged as a warning.
        /// "jp_other-" is checked before any lookup and always gets a fixed Japanese label, even
        /// when the store is empty.
        /// </summary>
        public static string GetRegionCodeList(string key, string region)
        {
            if (!string.IsNullOrEmpty(key))
            {
                if (key.Equals("jp_other-"))
                {
                    return "その他";
                }
                if (all_CodeList.ContainsKey(key))
                {
                    Dictionary<string, string> dic = all_CodeList[key];
                    if (dic.Count > 0)
                    {
                        string nameKey = GetNameKeyByRegion(key, region);
                        if (dic.ContainsKey(nameKey))
                        {
                            return dic[nameKey];
                        }

                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "get keyword value error ", key);
                    }
                }
            }
            return key;
        }
        /// <summary>
        /// Codes that CommonApi.ContainsString finds "ich_" in always use the description column,
        /// whatever the region. For other codes, CH uses termname and JP uses description-jpn. CN
        /// and TW switch to their Chinese column only when the configured language code for the
        /// region is not "en". All other regions use description.
        /// </summary>
        public static string GetNameKeyByRegion(string code, string region)
        {
            string nameKey = "description";
            if (!CommonApi.ContainsString(code, "ich_"))
            {
                switch (region)
                {
                    case "CH":
                        nameKey = "termname";
                        break;
                    case "JP":
                        nameKey = "description-jpn";
                        break;
                    case "TW":
                    case "CN":
                        // The language comes from the region's configuration and not from the
                        // code, so one code can read differently for CN depending on the settings.
                        string langCode = ECTDSettings.configParam.GetLangCode(region);
                        if (langCode != "en")
                        {
                            nameKey = region == "CN" ? "description_zh-cn" : "description_zh-tw";
                        }
                        break;
                    default:
                        break;
                }
            }
            return nameKey;
        }
        /// <summary>
        /// Unlike GetNameKeyByRegion, this choice has no "ich_" exception. EU and CH read the short
        /// name, JP reads the Japanese description, and every other region, US and CA included,
        /// reads description.
        /// </summary>
        public static string GetAbbreviationsKeyByRegion(string region)
        {
            string nameKey = "description";
            switch (region)
            {
                case "US":
                case "CA":
                    nameKey = "description";
                    break;
                case "EU":
                case "CH":
                    nameKey = "shortname";
                    break;
                case "JP":
                    nameKey = "description-jpn";
                    break;
            }
            return nameKey;
        }
        /// <summary>
        /// Same fallback rules as GetRegionCodeList, but against the store keyed by bare code. Here
        /// "jp_other" gets the fixed Japanese label only when the store holds that code. For
        /// regions that RegionType.IsEU accepts, a code with no description column falls back to
        /// termname.
        /// </summary>
        public static string GetRegionCodeListByCode(string code, string region)
        {
            if (all_CodeListNoCodeSystem.ContainsKey(code))
            {
                if (code.Equals("jp_other"))
                {
                    return "その他";
                }
                Dictionary<string, string> dic = all_CodeListNoCodeSystem[code].list;
                if (dic.Count > 0)
                {
                    string nameKey = GetNameKeyByRegion(code, region);
                    if (dic.ContainsKey(nameKey))
                    {
                        return dic[nameKey];
                    }
                    if (RegionType.IsEU(region) && nameKey == "description")
                    {
                        if (dic.ContainsKey("termname"))
                        {
                            return dic["termname"];
                        }
                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "get keyword  value by code error ", code);
                }
            }
            return code;
        }
        /// <summary>
        /// Reads one named column of an all_CodeList entry. The key comes back unchanged when the
        /// key or name is empty or no value is found, so callers spot a miss by comparing the
        /// result with the key.
        /// </summary>
        public static string GetSpecifiedCodeList(string key, string name)
        {
            string value = key;
            if (!string.IsNullOrEmpty(key))
            {
                if (!string.IsNullOrEmpty(name))
                {
                    if (all_CodeList.ContainsKey(key))
                    {
                        if (all_CodeList[key].ContainsKey(name))
                        {
                            value = all_CodeList[key][name];
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Definition keywords, and all keywords outside sequence views as
        /// TreeViewName.IsSequenceView decides, show their stored displayName. Otherwise the value
        /// key is resolved for the current region.
        /// </summary>
        public static string GetKeywordDisplayName(INFO_keyword keyowrd, string treeViewName)
        {
            string result = keyowrd.displayName;
            if (TreeViewName.IsSequenceView(treeViewName) && !keyowrd.isDefinition)
            {
                result = GetCodeList(keyowrd.value_key);
            }
            return result;
        }
        /// <summary>
        /// Runs only for valid keywords whose code-list entry has a status column. Each public
        /// string field of INFO_keywordVersion is then set from the entry value stored under that
        /// field's exact name. Fields of other types, and names with no entry, keep their current
        /// values.
        /// </summary>
        public static void SetKeywordVersion(INFO_keyword keyowrd)
        {
            if (keyowrd.isValid)
            {
                if (all_CodeList.ContainsKey(keyowrd.key))
                {
                    Dictionary<string, string> dic = all_CodeList[keyowrd.key];
                    if (dic.ContainsKey("status"))
                    {
                        Type type = typeof(INFO_keywordVersion);
                        FieldInfo[] fieldInfos = type.GetFields(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
                        foreach (FieldInfo fieldInfo in fieldInfos)
                        {
                            if (fieldInfo.FieldType == typeof(string))
                            {
                                if (dic.ContainsKey(fieldInfo.Name))
                                {
                                    fieldInfo.SetValue(keyowrd.keywordVersion, dic[fieldInfo.Name]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the key itself when the dictionary has no entry for it.
        /// </summary>
        public static string GetDicValue(Dictionary<string, string> dic, string key)
        {
            string returnValue = key;
            if (dic.ContainsKey(key))
            {
                returnValue = dic[key];
            }
            return returnValue;
        }
        /// <summary>
        /// A country key not found as given is converted with FC_STRING_FLAG.GetCountryFlag before
        /// the lookup. If that still misses, the converted key is returned.
        /// </summary>
        public static string GetDicCountryValue(string key)
        {
            if (!all_country.ContainsKey(key))
            {
                key = FC_STRING_FLAG.GetCountryFlag(key);
            }
            return GetDicValue(all_country, key);
        }

        /// <summary>
        /// Languages follow the same two-step lookup as countries, converting the key with
        /// FC_STRING_FLAG.GetLangFlag.
        /// </summary>
        public static string GetDicLanguageValue(string key)
        {
            if (!all_language.ContainsKey(key))
            {
                key = FC_STRING_FLAG.GetLangFlag(key);
            }
            return GetDicValue(all_language, key);
        }
        /// <summary>
        /// Builds the label for an application as an optional type prefix, then the ID, then "; "
        /// and the drug name. The region decides which parts appear. For example, a US application
        /// with type "Investigational New Drug (IND)", typeKey different from type, ID "123456" and
        /// drug name "Abc" gives "IND 123456; Abc". EAEU always returns ID, a space and drug name,
        /// whatever showProuct is.
        /// </summary>
        public static string GetApplicationText(AppInfo appInfo, bool showProuct)
        {
            string strApp = "";
            string strApplicationNum = "";
            bool showID = true;
            switch (appInfo.region)
            {
                case "US":
                case "CA":
                    // A type that differs from its key has been resolved to text. Its text in
                    // parentheses becomes the prefix, and the full type is kept when it has no
                    // parentheses.
                    if (appInfo.type != appInfo.typeKey)
                    {
                        strApplicationNum = appInfo.type;
                        if (appInfo.type.Length > 0)
                        {
                            // The greedy groups take the text between the last "(" and the last
                            // ")". When there is no match, Regex.Replace returns the input
                            // unchanged, so the result is empty only for a type such as "X ()".
                            string tempCA = Regex.Replace(appInfo.type, @"(.*\()(.*)(\).*)", @"$2");
                            if (!string.IsNullOrEmpty(tempCA))
                            {
                                strApplicationNum = tempCA;
                            }
                        }
                    }
                    else if (appInfo.isFcApp)
                    {
                        strApplicationNum = FC_STRING_FLAG.RemoveForwardCompatibleFlag(appInfo.type);
                    }
                    break;
                case "EU":
                case "UA":
                case "WA":
                case "BA":
                    // Applications of these regions for which isFcApp is set show no ID, so the
                    // label is the drug name alone, with no leading separator.
                    showID = !appInfo.isFcApp;
                    break;
                case "CN":
                case "WHO":
                    strApplicationNum = appInfo.type;
                    break;
                case "EAEU":
                    strApp = appInfo.ID + " " + appInfo.drugName;
                    showProuct = false;
                    showID = false;
                    break;
                default:
                    break;
            }

            if (showID)
            {
                if (!string.IsNullOrEmpty(strApplicationNum))
                {
                    strApp = strApplicationNum + " " + appInfo.ID;
                }
                else
                {
                    strApp = appInfo.ID;
                }
            }
            if (showProuct)
            {
                if (!string.IsNullOrEmpty(appInfo.drugName))
                {
                    strApp = strApp + (string.IsNullOrEmpty(strApp) ? "" : "; ") + appInfo.drugName;
                }
            }
            return strApp;
        }
        /// <summary>
        /// Puts the abbreviation directly in front of the number with no space. For example,
        /// "123456" with a US type whose description is "New Drug Application (NDA)" becomes
        /// "NDA123456". If no abbreviation is found, the number is returned as given.
        /// </summary>
        public static string GetApplicationTypeAndNumber(string applicationNumber, string applicationType_key, string region)
        {
            string appw = applicationNumber;
            string abbreviations = GetApplicationAbbreviations(applicationType_key, region);
            if (!string.IsNullOrEmpty(abbreviations))
            {
                appw = abbreviations + appw;
            }
            return appw;
        }

        /// <summary>
        /// Only US and CA ever produce an abbreviation, taken from the parentheses in the
        /// description as in GetApplicationText. Every other region, and any type key whose column
        /// lookup misses, gives an empty string.
        /// </summary>
        public static string GetApplicationAbbreviations(string typeKey, string region)
        {
            string applicationAbbreviations = string.Empty;
            string typeValue = GetSpecifiedCodeList(typeKey, GetAbbreviationsKeyByRegion(region));
            if (typeValue != typeKey)
            {
                switch (region)
                {
                    case "US":
                    case "CA":
                        if (typeValue.Length > 0)
                        {
                            string tempCA = Regex.Replace(typeValue, @"(.*\()(.*)(\).*)", @"$2");
                            applicationAbbreviations = tempCA.Length > 0 ? tempCA : typeValue;
                        }
                        break;
                    default:
                        break;
                }
            }

            return applicationAbbreviations;
        }
        /// <summary>
        /// Returns null for an empty id or an unknown one.
        /// </summary>
        public static INFO_contextOfUse GetCouById(string id)
        {
            INFO_contextOfUse cou = null;
            if (!string.IsNullOrEmpty(id) && all_contextOfUse.ContainsKey(id))
            {
                cou = all_contextOfUse[id];
            }
            return cou;
        }
        /// <summary>
        /// Returns an empty string when the context of use points to a submission that is not
        /// loaded. Otherwise it returns the region-resolved text of that submission's unit type.
        /// </summary>
        public static string GetSubmissionUnitTypeTextByCou(INFO_contextOfUse cou)
        {
            string submissionUnitTypeKey = "";
            if (all_submission.ContainsKey(cou.submission_key))
            {
                submissionUnitTypeKey = GetCodeList(all_submission[cou.submission_key].submissionUnitType_key);
            }
            return submissionUnitTypeKey;
        }

        /// <summary>
        /// Builds a prefix of the localized sequence label, the sequence number and ": ". An
        /// unknown id gives an empty string, so callers can prepend the result without checking.
        /// </summary>
        public static string GetSequenceNumByCouId(string cou_id)
        {
            string strSeqNum = "";

            if (all_contextOfUse.ContainsKey(cou_id))
            {
                strSeqNum = ECTDLanguages.GetShowInfo("ectd.sequence") + all_contextOfUse[cou_id].sequenceNumber + ": ";
            }
            return strSeqNum;
        }

        /// <summary>
        /// Joins the code and code system as "code-codeSystem". An empty code always gives an empty
        /// key, even when a code system is given, and an empty code system gives the code alone.
        /// </summary>
        public static string GetCombinationKey(string code, string codeSystem)
        {
            string key = string.Empty;
            if (!string.IsNullOrEmpty(code))
            {
                key = code;
                if (!string.IsNullOrEmpty(codeSystem))
                {
                    key = key + "-" + codeSystem;
                }
            }

            return key;
        }

        /// <summary>
        /// Stores the description for the region current at the first add. A later region change
        /// does not refresh it until InitInfo clears the store.
        /// </summary>
        public static void AddSubmissionTypeInfo(string typeCode)
        {
            if (!string.IsNullOrEmpty(typeCode))
            {
                if (!all_submissionType.ContainsKey(typeCode))
                {
                    all_submissionType.Add(typeCode, GetCodeListByCode(typeCode));
                }
            }
        }
        /// <summary>
        /// Skips empty codes and codes already stored, so each unit type is resolved only once per
        /// load.
        /// </summary>
        public static void AddSubmissionUnitTypeInfo(List<string> list)
        {
            foreach (string code in list)
            {
                if (!string.IsNullOrEmpty(code))
                {
                    if (!all_submissionUnitType.ContainsKey(code))
                    {
                        all_submissionUnitType.Add(code, GetCodeListByCode(code));
                    }
                }
            }
        }
    }

public class INFO_CrossReference
    {
        public string crossKey;
        public string title;
        public bool isOtherApplication = false;
        public List<INFO_contextOfUse> couList = new List<INFO_contextOfUse>();
    }
    /// <summary>
    /// The list dictionary maps column names to text and is read by GetRegionCodeListByCode.
    /// LongName is read by GetCodeListLongName.
    /// </summary>
    public class INFO_CVCode
    {
        public string code;
        public string ShortName;
        public string LongName;
        public string VersionUri;
        public Dictionary<string, string> list = new Dictionary<string, string>();
    }
}
