namespace eCTDConvert.DBBusiness;
/*
 * Holds a code, code system and text value; key joins code and code system, and isValid requires a
 * non-empty code.
 */
using eCTDConvert.DBBusiness;

public class INFO_general
{
    public string code = string.Empty;
    public string codeSystem;
    public string value = string.Empty;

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
