namespace eCTDConvert.DBBusiness;
/*
 * Holds one keyword read from dossier XML: a code and code system, a separate value code and value
 * code system, display names and display flags. Each pair becomes a "code-codeSystem" lookup key
 * through ECTDInfo.GetCombinationKey, and a keyword is valid only when its code is non-empty.
 */
using eCTDConvert.DBBusiness;
using System.Globalization;

public class INFO_keyword
{
    public string code = string.Empty;
    public string typeCode;
    public string codeSystem;
    public string displayName = string.Empty;
    public bool isDefinition = false;
    public bool canShowInvalidKeyword = true;
    public bool canSetDisplayName = true;
    public string exact_displayName;
    public INFO_keywordVersion keywordVersion = new INFO_keywordVersion();
    public string value_code;
    public string value_codeSystem;
    public string attributeName;

    public string GetAttributeName
    {
        get
        {
            if (string.IsNullOrEmpty(attributeName))
            {
                return "";
            }
            // Title-cases using the current culture, e.g. "country" becomes "Country"; words
            // already in all capitals are left as they are.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(attributeName);
        }
    }


    public string value_key
    {
        get
        {
            return ECTDInfo.GetCombinationKey(value_code, value_codeSystem);
        }
    }

    public string key
    {
        get
        {
            return ECTDInfo.GetCombinationKey(code, codeSystem);
        }
    }

    public bool isValid
    {
        get
        {
            return code.Length > 0;
        }
    }
}
