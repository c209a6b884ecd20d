/*
 * Loads a table of special section titles from SpecialNodeTitle.xml under the startup folder into
 * two static lists, then labels contexts of use whose code appears in that table.
 * ReadSpecialNodeTitle must run first, because AnalyzeCouSection does nothing while list_code is
 * empty. Each entry maps a code and an inclusive version range to a title and a target code, and
 * the version of a context of use is the last dot-separated segment of its codeSystem.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    public class SpecialSectionApi
    {
        public static string SpecialNodeTitlePath = System.Windows.Forms.Application.StartupPath + "/System/NodeTitle/SpecialNodeTitle.xml";
        /// <summary>
        /// list_code holds each code once for a quick membership test, while list_node keeps every
        /// entry, so one code can have several version ranges. Both are static and never cleared,
        /// so a second read appends duplicate entries to list_node.
        /// </summary>
        public static List<string> list_code = new List<string>();
        public static List<SpecialSectionInfo> list_node = new List<SpecialSectionInfo>();
        public static void ReadSpecialNodeTitle()
        {
            try
            {
                if (File.Exists(SpecialNodeTitlePath))
                {
                    var xroot = CommonApi.GetXDocumentRoot(SpecialNodeTitlePath);
                    if (xroot != null)
                    {
                        // A root with any other name is skipped without a log entry, and only
                        // child elements named item are read.
                        if (xroot.Name.LocalName == "ectd_titles")
                        {
                            foreach (var item in xroot.Elements())
                            {
                                if (item.Name.LocalName == "item")
                                {
                                    // If any of these five attributes is missing, Attribute
                                    // returns null and reading Value throws. The catch then logs
                                    // the error and stops, keeping only the items read before it.
                                    string code = item.Attribute("code").Value;
                                    string targetCode = item.Attribute("targetCode").Value;
                                    string title = item.Attribute("title").Value;
                                    string s_start = item.Attribute("startVersion").Value;
                                    string s_end = item.Attribute("endVersion").Value;
                                    if (!list_code.Contains(code))
                                    {
                                        list_code.Add(code);
                                    }
                                    SpecialSectionInfo info = new SpecialSectionInfo();
                                    info.code = code;
                                    info.targetCode = targetCode;
                                    info.title = title;
                                    info.startVersion = CommonApi.GetIntParse(s_start);
                                    info.endVersion = CommonApi.GetIntParse(s_end);
                                    list_node.Add(info);
                                }
                            }
                        }
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "SpecialNodeTitle.xml is not exist", "");
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadSpecialNodeTitle error", ex.ToString());
            }
        }

        /// <summary>
        /// The title and target code are set only on a match, so a context of use that matches no
        /// entry keeps its existing values.
        /// </summary>
        public static void AnalyzeCouSection(INFO_contextOfUse cou)
        {
            try
            {
                if (list_code.Count > 0)
                {
                    if (list_code.Contains(cou.code))
                    {
                        if (cou.codeSystem.Contains("."))
                        {
                            // The version is the text after the last dot, so a codeSystem of
                            // "a.b.3" gives 3. A codeSystem without a dot is skipped, and a null
                            // codeSystem throws and is swallowed.
                            string s_version = cou.codeSystem.Substring(cou.codeSystem.LastIndexOf(".") + 1);
                            int iVersion = CommonApi.GetIntParse(s_version);
                            // Bounds are inclusive, and the first entry in file order wins. With
                            // version 3, an entry with range 2 to 4 matches and one with range 4
                            // to 5 does not.
                            SpecialSectionInfo info = list_node.Find(t => t.code == cou.code && iVersion >= t.startVersion && iVersion <= t.endVersion);
                            if (info !=null)
                            {
                                cou.specialSection = info.title;
                                cou.targetCode = info.targetCode;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats a label such as "(1.2, codeSystem = x.y)" for section "1.2" and codeSystem
        /// "x.y".
        /// </summary>
        public static string GetShowSectionStr(string section, string codeSystem)
        {
            return "(" + section + ", codeSystem = " + codeSystem + ")"; 
        }

        public static string GetSpecialSection(string code, string codeSystem)
        {
            string retStr = string.Empty;
            return retStr;
        }

    }

    /// <summary>
    /// One item from SpecialNodeTitle.xml; startVersion and endVersion are the inclusive bounds
    /// that AnalyzeCouSection compares against the codeSystem version.
    /// </summary>
    public class SpecialSectionInfo
    {
        public string code { get; set; }
        public string title { get; set; }
        public int startVersion { get; set; }
        public int endVersion { get; set; }
        public string targetCode { get; set; }
    }
}
