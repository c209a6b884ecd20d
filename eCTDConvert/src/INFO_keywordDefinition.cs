/*
 * Holds one keyword definition: path, status, code and code system, the assigned value's code and
 * code system, display name, validity start, update mode, sequence and attribute name, plus its
 * update history. Two lookup keys are built through ECTDInfo.GetCombinationKey, one from code and
 * codeSystem and one from the value pair. IsUpdate turns true once list_update has any entry.
 */
using System.Collections.Generic;
using eCTDConvert.DBBusiness;
using eCTDConvert.MelreBex;
namespace eCTDConvert.DBBusiness;
public class INFO_keywordDefinition
    {
      
        public string path;
        public string statusCode;
        public string code;
        public string codeSystem;
        public string value_code;
        public string value_codeSystem;
        public string displayName;
        public string validTimeLow;
        public string updateMode;
        public string sequenceNumber;
        public string attributeName;

        public string keywordDefinition_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }
        public string value_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(value_code, value_codeSystem);
            }
        }
      
        public bool IsUpdate
        {
            get
            {
                return list_update.Count > 0;
            }
        }
        public  List<INFO_UpdateInfo> list_update = new List<INFO_UpdateInfo>();

    }
