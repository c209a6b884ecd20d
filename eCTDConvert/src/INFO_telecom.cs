/*
 * Holds one telecom entry (its value, use codes and capabilities) and renders it as a labelled
 * string or tests whether it is an e-mail address.
 */
using System;
using eCTDConvert.DBCommon;
using System.Text.RegularExpressions;
namespace eCTDConvert.DBBusiness;

public class INFO_telecom
{
    public string value;
    public string use;
    public string capabilities;

    /// <summary>
    /// Appends a label in parentheses built from use and capabilities, each tested through
    /// CommonApi.ContainsString, with WP checked before MC and voice before fax. E.g. value "+41
    /// 1", use "WP" and capabilities "voice" give "+41 1 (Work Place Phone Number)".
    /// </summary>
    public string getAttributeValue()
    {
        string result = value; ;
        string temp = string.Empty;
        if (!string.IsNullOrEmpty(use))
        {
            if (CommonApi.ContainsString("WP", use))
                temp += "Work Place";
            else if (CommonApi.ContainsString("MC", use))
                temp += "Mobile Contact";
            // A space is added even when use matches neither code, so temp may be only whitespace;
            // the IsNullOrWhiteSpace test below then keeps the value without any suffix.
            temp += " ";
        }
        if (!string.IsNullOrEmpty(capabilities))
        {
            if (CommonApi.ContainsString("voice", capabilities))
                temp += "Phone Number";
            else if (CommonApi.ContainsString("fax", capabilities))
                temp += "Fax Number";
        }
        if (!string.IsNullOrWhiteSpace(temp))
        {
            result = result + " (" + temp.Trim() + ")";
        }
        return result;
    }

    public bool IsEmail
    {
        get
        {
            if (string.IsNullOrEmpty(value)) return false;

            string pattern = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$";

            // A "mailto:" prefix in any letter case is removed before matching.
            if (value.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                string emailValue = value.Substring("mailto:".Length);
                return Regex.IsMatch(emailValue, pattern, RegexOptions.IgnoreCase);
            }
            else
            {
                return Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase);
            }
        }
    }
}
