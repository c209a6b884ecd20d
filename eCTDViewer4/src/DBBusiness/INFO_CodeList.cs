/*
 * Holds one code list's header values as plain strings, its column names, and its entries in
 * code_List, a string-keyed dictionary of string-to-string maps; nothing here parses or checks
 * them.
 */
using System;
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_CodeList
    {
        public string ShortName;
        public string LongName;
        public string Version;
        public string CanonicalUri;
        public string CanonicalVersionUri;
        public string Agency_ShortName;
        public string Agency_LongName;
        public string StartDate;
        public string CodeListRevisionHistory;

        public List<string> Columns = new List<string>();
        public Dictionary<string, Dictionary<string, string>> code_List = new Dictionary<string, Dictionary<string, string>>();
    }
}
