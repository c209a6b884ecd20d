/*
 * Keeps the keyword definitions, contexts of use, documents and study categories of the loaded
 * dossier in static dictionaries shared by the whole program. ClearData empties them together with
 * ConvertV3Api.dic_sectionAttrNode. The class also builds the "code-codeSystem" keys used by the
 * data classes and maps a region to an application abbreviation or a keyword field name.
 */
using eCTDConvert.DBCommon;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// 存储各种XML相关信息
    /// </summary>
    class ECTDInfo
    {
        #region 静态变量

        /// <summary>
        /// INFO_contextOfUse checks these in array order when it splits a study title into an id
        /// and a title.
        /// </summary>
        public static string[] StudySeparator = { "_$" };  //所有研究的分隔符

        public static Dictionary<string, INFO_keywordDefinition> all_keywordDefinition = new Dictionary<string, INFO_keywordDefinition>();  //key为keywordVersionID

        public static Dictionary<string, INFO_contextOfUse> all_contextOfUse = new Dictionary<string, INFO_contextOfUse>();  //属性树节点信息，key为contextOfUseId

        public static Dictionary<string, INFO_document> all_document = new Dictionary<string, INFO_document>();  //Document信息，key为documentId

        public static Dictionary<string, string> all_studyCategory = new Dictionary<string, string>();  //所有研究的分类信息

        #endregion

        /// <summary>
        /// 清除静态变量数据
        /// </summary>
        public static void ClearData()
        {
            // Clears every cache in one step so that a new load starts without entries left from
            // an earlier one.
            all_keywordDefinition.Clear();
            all_contextOfUse.Clear();
            all_document.Clear();
            all_studyCategory.Clear();
            ConvertV3Api.dic_sectionAttrNode.Clear();
        }

        /// <summary>
        /// 通过DocID返回ectd信息
        /// </summary>
        public static INFO_document GetDocByID(string docID)
        {
            // Returns a new empty document for a null, empty or unknown id, never null.
            if (!string.IsNullOrEmpty(docID) && all_document.ContainsKey(docID))
            {
                return all_document[docID];
            }
            return new INFO_document();
        }



        #region 公共处理

        /// <summary>
        /// 各种key用的 "-"-相连
        /// </summary>
        /// <param name="code"></param>
        /// <param name="codeSystem"></param>
        /// <returns></returns>
        public static string GetCombinationKey(string code, string codeSystem)
        {
            // An empty code gives an empty key whatever the code system; otherwise "abc" and "xyz"
            // give "abc-xyz", and a null code system gives "abc-".
            string key = string.Empty;
            if (!string.IsNullOrEmpty(code))
            {
                key = code + "-" + codeSystem;
            }
            return key;
        }

        /// <summary>
        /// 读取ApplicationTypeAndNumber字段
        /// </summary>
        /// <param name="applicationNumber"></param>
        /// <param name="applicationType_key"></param>
        /// <param name="region"></param>
        /// <returns></returns>
        public static string GetApplicationTypeAndNumber(string applicationNumber, string applicationType_key, string region)
        {
            // Prefixes the abbreviation to the number, e.g. "NDA" and "123456" give "NDA123456";
            // where no abbreviation applies, the number is returned unchanged.
            string applicationTypeAndNumber = applicationNumber;
            string applicationAbbreviations = GetApplicationAbbreviations(applicationType_key, region);
            if (!string.IsNullOrEmpty(applicationAbbreviations))
            {
                applicationTypeAndNumber = applicationAbbreviations + applicationTypeAndNumber;
            }
            return applicationTypeAndNumber;
        }

        //返回(****)内的部分,不存在就返回整个ApplicationType
        public static string GetApplicationAbbreviations(string typeNmae, string region)
        {
            string a = string.Empty;
            switch (region)
            {
                case "CA":
                case "US":
                    // Only CA and US produce an abbreviation, and other regions get an empty
                    // string. The regex keeps the text inside the last pair of parentheses, so
                    // "New Drug Application (NDA)" gives "NDA". Without parentheses the input is
                    // returned whole, and an empty "()" also falls back to the whole input. For CA
                    // and US, typeNmae must not be null because its Length is read.
                    if (typeNmae.Length > 0)
                    {
                        string sub = Regex.Replace(typeNmae, @"(.*\()(.*)(\).*)", "$2");
                        a = sub.Length > 0 ? sub : typeNmae;
                    }
                    break;
            }

            return a;
        }

        /// <summary>
        /// 根据region返回keyword的key
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public static string GetAbbreviationsKeyByRegion(string region)
        {
            // CA and US share the default "description", EU and CH use "shortname", JP uses
            // "description-jpn", and any other region gets the default.
            string key = "description";
            switch (region)
            {
                case "CA":
                case "US":
                    key = "description";
                    break;
                case "EU":
                case "CH":
                    key = "shortname";
                    break;
                case "JP":
                    key = "description-jpn";
                    break;
            }
            return key;
        }
        #endregion

    }
}
