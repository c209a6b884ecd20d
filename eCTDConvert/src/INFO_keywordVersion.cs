/*
 * Holds a code-version change (operation, previous and current codes, last version and revision
 * history), which counts as valid once status is non-empty.
 */
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;

public class INFO_keywordVersion
{
      public string operation;
        public string previousCode;
        public string currentCode;
        public string lastVersion;
        public string revisionHistory;
        public bool IsValid
        {
            get
            {
                return status.Length > 0;
            }
        }

        public string status = string.Empty;

}
