/*
 * The study category that an ICH study keyword code belongs to, found by the same code parts that
 * AnalyzeXML uses to file a keyword under otherStudyPro; empty for any other code.
 */
using System.Collections.Generic;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    public class StudyCategoryName
    {
        private static readonly Dictionary<string, string> dic_category = new Dictionary<string, string>()
        {
            { "ich_duration", "Duration" },
            { "ich_type_of_control", "Type of Control" },
            { "ich_route", "Route of Administration" },
            { "ich_species", "Species" },
        };

        public static string GetStudyCategoryName(string code)
        {
            foreach (KeyValuePair<string, string> category in dic_category)
            {
                if (code.ContainsString(category.Key))
                {
                    return category.Value;
                }
            }
            return string.Empty;
        }
    }
}
