/*
 * Holds a territory's code, code system, display name, name and language; key joins code and code
 * system through ECTDInfo.GetCombinationKey.
 */
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;

public class INFO_assigningTerritory
{
        public string code;
        public string codeSystem;
        public string displayName;
        public string name;
        public string language;
        public string key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }

        }

}
