/*
 * Holds a manufactured product's id, code, names and language with its assigning territories and
 * ingredient substances, keyed by code and code system.
 */
using System.Collections.Generic;
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;

public class INFO_manufacturedProduct
{
        public string id;
        public string code;
        public string codeSystem;
        public string displayName;

        public string name;
        public string language;

        public List<INFO_assigningTerritory> assigningTerritory_s = new List<INFO_assigningTerritory>();
        public List<INFO_general> ingredientSubstance_s = new List<INFO_general>();


        public string key
        {
            get
            {

               return  ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }

        /// <summary>
        /// Decided by the shared ECTDSettings.region through RegionType.IsJapan: Japan shows name,
        /// every other region shows displayName.
        /// </summary>
        public string GetShowName
        {
            get
            {
                if (RegionType.IsJapan())
                {
                    return name;
                }
                return displayName;
            }
        }
    
}
