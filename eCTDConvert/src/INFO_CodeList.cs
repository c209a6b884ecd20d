/*
 * Holds a code list's column names, its entries as a string-keyed dictionary of string maps, and
 * the list's names, version, URIs, agency names, start date and revision history.
 */
using System;
using System.Collections.Generic;
namespace eCTDConvert.DBBusiness;

public class INFO_CodeList
{
    public List<string> Columns = new List<string>();
    public Dictionary<string, Dictionary<string, string>> code_List = new Dictionary<string, Dictionary<string, string>>();
    public string ShortName;
    public string LongName;

    public string Version;

    public string CanonicalUri;
    public string CanonicalVersionUri;
    public string Agency_ShortName;
    public string Agency_LongName;
    public string StartDate;
    public string CodeListRevisionHistory;

}
