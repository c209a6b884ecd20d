/*
 * Builds the program's in-memory code-list lookup tables from the XML files under System\CVFiles
 * beside the executable. ReadCodeList resets section attributes and then walks every subfolder
 * recursively. Each file whose root is CodeList is parsed into an INFO_CodeList, and its rows fill
 * three shared ECTDInfo dictionaries: all_CodeList keyed by code plus version URI,
 * all_CodeListNoCodeSystem keyed by bare code and holding the winning version, and info_CodeList
 * keyed by short name plus version URI. Once every file is read, AnalyzeAllCodeList sorts the
 * bare-code entries into per-category keyword tables and adds forward-compatible keys. Each stage
 * catches and logs its own exceptions, so one bad file or entry does not stop the rest of the
 * load.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// 分析CodeList
    /// </summary>
    class AnalyzeXML_CodeList
    {
       /// <summary>
       /// The order matters: AnalyzeAllCodeList reads the tables that the folder scan fills, so it
       /// runs only after every folder has been read.
       /// </summary>
       public static void ReadCodeList() {
            // Runs before any of the AnalyzeSectionAttrCode calls that AnalyzeAllCodeList makes
            // later on the same class.
            AnalyzeNodeTitle.InitSectionAttr();
            // Only child folders of CVFiles are passed to ReadCodeListFile, so XML files lying
            // directly in CVFiles itself are never read.
            DirectoryInfo d = new DirectoryInfo(Application.StartupPath + "\\System\\CVFiles");
            DirectoryInfo[] list_d = d.GetDirectories();
            for (int i = 0; i < list_d.Count(); i++)
            {
                ReadCodeListFile(list_d[i].FullName);
            }
            // Runs once after all files are loaded, so each code's entry in
            // all_CodeListNoCodeSystem already holds its winning version here.
            AnalyzeAllCodeList();
        }

        /// <summary>
        /// 分析文件夹
        /// </summary>
        /// <param name="path"></param>
        public static void ReadCodeListFile(string path)
        {
            // Subfolders are read depth-first before this folder's own *.xml files. Each recursive
            // call has its own catch. An exception while parsing one file here skips the remaining
            // files of this folder only; other folders still load.
            try
            {
                DirectoryInfo d = new DirectoryInfo(path);
                DirectoryInfo[] list_d = d.GetDirectories();
                for (int i = 0; i < list_d.Count(); i++)
                {
                    ReadCodeListFile(list_d[i].FullName);
                }
                FileInfo[] list_f = d.GetFiles("*.xml");
                for (int i = 0; i < list_f.Length; i++)
                {
                    // The root goes to Analyze_CodeList, which ignores null roots and roots whose
                    // local name is not CodeList.
                    XElement x_root = CommonApi.GetXDocumentRoot(list_f[i].FullName);
                    //分析根节点
                    Analyze_CodeList(x_root);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read codelist file  error [" + path + "]", ex.ToString());
            }
        }
        /// <summary>
        /// Walks one entry per bare code. Each code is fed to section-attribute analysis, and its
        /// row is offered to the US promotional and EU category tables. Those tables pick the row
        /// by the ShortName of the list the code came from.
        /// </summary>
        public static void AnalyzeAllCodeList() {
            try
            {
                foreach (KeyValuePair<string, INFO_CVCode> s in ECTDInfo.all_CodeListNoCodeSystem) {
                    INFO_CVCode cvCode = s.Value;
                    AnalyzeNodeTitle.AnalyzeSectionAttrCode(cvCode.code);
                    SavePromotionalMaterialType(cvCode.ShortName, cvCode.code, cvCode.list);
                    SaveEUType(cvCode.ShortName, cvCode.code, cvCode.list);
                    // Runs once per loop iteration. Because it only adds keys that are not yet
                    // present, every run after the first adds nothing new.
                    AddForwardCompatibleCodeList();
                }

                // galenic_form is passed after the loop whether or not any loaded code list
                // contains that code.
                AnalyzeNodeTitle.AnalyzeSectionAttrCode("galenic_form");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeCodeList error ", ex.ToString());
            }
        }

        /// <summary>
        /// Adds a second all_CodeList key for every bare code, built by GetCombinationKey from the
        /// code and "ForwardCompatible". The key points at the same row dictionary that
        /// all_CodeListNoCodeSystem holds for that code. A key that already exists is left as it
        /// is.
        /// </summary>
        public static void AddForwardCompatibleCodeList() {
            try
            {
                foreach (KeyValuePair<string, INFO_CVCode> s in ECTDInfo.all_CodeListNoCodeSystem)
                {
                    string key = ECTDInfo.GetCombinationKey(s.Key,"ForwardCompatible");
                    if (!ECTDInfo.all_CodeList.ContainsKey(key))
                    {
                        ECTDInfo.all_CodeList.Add(key, s.Value.list);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddForwardCompatibleCodeList error ", ex.ToString());
            }
        }

        /// <summary>
        /// Parses one CodeList document. It reads the Identification fields, then collects the
        /// column ids from ColumnSet. Each SimpleCodeList Row becomes a dictionary mapping column
        /// id to SimpleValue text, and rows without a non-empty code value are dropped.
        /// </summary>
        public static void Analyze_CodeList(XElement x_root)
        {
            try
            {
                if (x_root != null)
                {
                    if (x_root.Name.LocalName == "CodeList")
                    {
                        INFO_CodeList info = new INFO_CodeList();
                        var nameSpace = (XNamespace)"";
                        info.ShortName = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "ShortName" }, nameSpace);
                        info.LongName = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "LongName" }, nameSpace);
                        info.Version = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "Version" }, nameSpace);
                        info.CanonicalUri = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "CanonicalUri" }, nameSpace);
                        info.CanonicalVersionUri = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "CanonicalVersionUri" }, nameSpace);
                        info.Agency_LongName = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "Agency", "LongName" }, nameSpace);
                        info.Agency_ShortName = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "Agency", "ShortName" }, nameSpace);
                        info.StartDate = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "StartDate" }, nameSpace);
                        info.CodeListRevisionHistory = AnalyzeXML.GetXElementVaule(x_root, new string[] { "Identification", "CodeListRevisionHistory" }, nameSpace);

                        //Column节点
                        XElement x_columnset = AnalyzeXML.GetXElement(x_root, new string[] { "ColumnSet" }, nameSpace);
                        // Without a ColumnSet the Columns list stays empty and the row loop below
                        // is skipped. The list is still registered in info_CodeList at the end.
                        if (x_columnset != null)
                        {
                            foreach (XElement x_column in x_columnset.Elements())
                            {
                                if (x_column.Name.LocalName == "Column")
                                {
                                    string id = AnalyzeXML.GetAttrVaule(x_column, new string[] { }, "Id", nameSpace);
                                    info.Columns.Add(id);
                                }
                            }
                        }
                        //SimpleCodeList节点
                        XElement x_softcodeList = AnalyzeXML.GetXElement(x_root, new string[] { "SimpleCodeList" }, nameSpace);
                        if (x_softcodeList != null && info.Columns.Count > 0)
                        {
                            foreach (XElement x_column in x_softcodeList.Elements())
                            {
                                if (x_column.Name.LocalName == "Row")
                                {
                                    Dictionary<string, string> list_row = new Dictionary<string, string>();
                                    foreach (XElement x_item in x_column.Elements())
                                    {
                                        // A value whose ColumnRef is not a declared column is
                                        // ignored. A second value for the same ColumnRef in one
                                        // row throws on Add, and the outer catch then ends parsing
                                        // of the whole file.
                                        string id = AnalyzeXML.GetAttrVaule(x_item, new string[] { }, "ColumnRef", nameSpace);
                                        if (info.Columns.Contains(id))
                                        {
                                            string value = AnalyzeXML.GetXElementVaule(x_item, new string[] { "SimpleValue" }, nameSpace);
                                            list_row.Add(id, value);
                                        }
                                    }
                                    // Only the column named code identifies a row. For example, a
                                    // row with code X1 and description Foo is stored under X1.
                                    if (list_row.ContainsKey("code"))
                                    {
                                        string code = list_row["code"];
                                        if (!string.IsNullOrEmpty(code))
                                        {
                                            // Within one file, the first row for a code wins.
                                            if (!info.code_List.ContainsKey(code))
                                            {
                                                info.code_List.Add(code, list_row);
                                            }
                                            string new_key = code;
                                            // Version-qualified key: with CanonicalVersionUri
                                            // "v2", code X1 is stored as "X1-v2". When the URI is
                                            // empty or "na", the bare code is used. Across files,
                                            // the first row loaded for a key keeps that key.
                                            if (info.CanonicalVersionUri.Length > 0 && info.CanonicalVersionUri != "na")
                                            {
                                                new_key = new_key + "-" + info.CanonicalVersionUri;
                                            }
                                            if (!ECTDInfo.all_CodeList.ContainsKey(new_key))
                                            {
                                                ECTDInfo.all_CodeList.Add(new_key, list_row);
                                            }
                                            // Holds one entry per code across all lists. The first
                                            // file that defines the code creates the entry.
                                            if (!ECTDInfo.all_CodeListNoCodeSystem.ContainsKey(code))
                                            {
                                                INFO_CVCode cvCode = new INFO_CVCode();
                                                cvCode.code = code;
                                                cvCode.ShortName = info.ShortName;
                                                cvCode.LongName = info.LongName;
                                                cvCode.VersionUri = info.CanonicalVersionUri;
                                                cvCode.list = list_row;
                                                ECTDInfo.all_CodeListNoCodeSystem.Add(code, cvCode);
                                            }
                                            else
                                            {
                                                string oldVersionUri = ECTDInfo.all_CodeListNoCodeSystem[code].VersionUri;
                                                // An existing entry is replaced when the new URI
                                                // is longer than the stored one, or has the same
                                                // length and sorts after it by string comparison.
                                                // For example, stored "1.2" and new "1.3" replaces,
                                                // and stored "1.3" and new "1.2" keeps. Between
                                                // "1.9" and "1.10", the longer "1.10" wins.
                                                if (info.CanonicalVersionUri.Length > oldVersionUri.Length || (oldVersionUri.Length == info.CanonicalVersionUri.Length && string.Compare(info.CanonicalVersionUri, oldVersionUri) > 0)) {
                                                    ECTDInfo.all_CodeListNoCodeSystem[code].VersionUri = info.CanonicalVersionUri;
                                                    ECTDInfo.all_CodeListNoCodeSystem[code].list = list_row;
                                                    ECTDInfo.all_CodeListNoCodeSystem[code].ShortName = info.ShortName;
                                                    ECTDInfo.all_CodeListNoCodeSystem[code].LongName = info.LongName;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Keyed by short name and version URI, for example "eu-language-code-v2".
                        // A later file with the same pair is not added.
                        string key_info =info.ShortName + "-" + info.CanonicalVersionUri;
                        if (!string.IsNullOrEmpty(key_info)&&!ECTDInfo.info_CodeList.ContainsKey(key_info))
                        {
                            ECTDInfo.info_CodeList.Add(key_info, info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze CodeList error ", ex.ToString());
            }

        }

        /// <summary>
        /// typeFlag is the ShortName of the code's list. Only the three US promotional list names
        /// store anything, each into its own code-to-description table. Any other name falls
        /// through with no effect.
        /// </summary>
        public static void SavePromotionalMaterialType(string typeFlag, string key, Dictionary<string, string> data)
        {
            try
            {
                switch (typeFlag)
                {
                    case KeywordFlag.US_PROMOTIONAL_DOCUMENT_TYPE:
                        //如果不包含指定的类型，则记录该类型
                        SetDicKeywordInfo(ECTDInfo.all_promotionalDocumentType, key, data);
                        break;
                    case KeywordFlag.US_PROMOTIONAL_MATERIAL_TYPE:
                        //如果不包含指定的类型，则记录该类型
                        SetDicKeywordInfo(ECTDInfo.all_promotionalMaterialType, key, data);
                        break;
                    case KeywordFlag.US_PROMOTIONAL_MATERIAL_AUDIENCE_TYPE:
                        //如果不包含指定的类型，则记录该类型
                        SetDicKeywordInfo(ECTDInfo.all_promotionalMaterialAudienceType, key, data);
                        break;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save promotional material type error ", ex.ToString());
            }
        }
        /// <summary>
        /// Stores the row's description under its code only the first time that code is seen. A row
        /// without a description column adds nothing.
        /// </summary>
        public static void SetDicKeywordInfo(Dictionary<string, string> dic_info, string key, Dictionary<string, string> data)
        {
            try
            {
                //如果不包含指定的类型，则记录该类型
                if (!dic_info.ContainsKey(key))
                {
                    if (data.ContainsKey("description"))
                    {
                        dic_info.Add(key, data["description"]);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Set Dic Keyword Info error ", ex.ToString());
            }
        }

        /// <summary>
        /// Routes EU list names to their lookup table, with two accepted names for several
        /// categories. It also picks the column whose text becomes the stored value: shortname for
        /// countries, description for territorial authorities and manufactured product forms, and
        /// termname for the rest.
        /// </summary>
        public static void SaveEUType(string typeFlag, string key, Dictionary<string, string> data)
        {
            try
            {
                switch (typeFlag)
                {
                    //如果不包含指定的类型，则记录该类型
                    case KeywordFlag.EU_COUNTRY:
                    case KeywordFlag.EU_COUNTRY2:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_country, key, data, KeywordFlag.SHORTNAME);
                        break;
                    case KeywordFlag.EU_TERRITORAL:
                    case KeywordFlag.EU_TERRITORAL2:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_eu_territorialAuthority, key, data, KeywordFlag.DESCRIPTION);
                        break;
                    case KeywordFlag.EU_PIDOC_TYPE:
                    case KeywordFlag.EU_PIDOC_TYPE2:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_PIDocType, key, data, KeywordFlag.TERMNAME);
                        break;
                    case KeywordFlag.EU_LANGUAGE:
                    case KeywordFlag.EU_LANGUAGE2:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_language, key, data, KeywordFlag.TERMNAME);
                        break;
                    case KeywordFlag.EU_DOCUMENT_TYPE:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_eu_DocumentType, key, data, KeywordFlag.TERMNAME);
                        break;
                    case KeywordFlag.EU_MANUFACTURED_PRODUCT:
                        SetDicKeywordInfoByFlag(ECTDInfo.all_manufacturedProduct, key, data, KeywordFlag.DESCRIPTION);
                        break;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save eu keyword type error ", ex.ToString());
            }
        }
        /// <summary>
        /// Uses the value of the column named by flag, falling back to description when the row
        /// lacks that column. For example, a language row with only code and description stores its
        /// description. The first value stored for a code is never overwritten, and a row with
        /// neither column adds nothing.
        /// </summary>
        public static void SetDicKeywordInfoByFlag(Dictionary<string, string> dic_info, string key, Dictionary<string, string> data,string flag)
        {
            try
            {
                if (!dic_info.ContainsKey(key))
                {
                    if (data.ContainsKey(flag))
                    {
                        dic_info.Add(key, data[flag]);
                    }
                    else
                    {
                        if (data.ContainsKey("description"))
                        {
                            dic_info.Add(key, data["description"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Set Dic Keyword Info by flag error ", ex.ToString());
            }
        }
    }
}
