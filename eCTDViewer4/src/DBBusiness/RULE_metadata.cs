/*
 * Rule containers read from the rule books: document and context-of-use attribute rules, keyword
 * lists, application and metadata locations, and the study tagging file rules (item attributes,
 * category and file-tag codes keyed by type, and the keyword codes for studies and sites).
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    public class RULE_document
    {
        public Dictionary<string, RULE_attribute> dic_attrs = new System.Collections.Generic.Dictionary<string, RULE_attribute>();
    }

    public class RULE_keywordList
    {
        public string type = "";
        public string code = "";
        public string description = "";
        public string codeSystem = "";
    }

    public class RULE_application
    {
        /// <summary>
        /// Fields start as empty strings rather than null, so callers can compare or concatenate
        /// them without null checks.
        /// </summary>
        public string location = "";
        public string version = "";
        public string flag = "";

        public Dictionary<string, string> dic_application = new Dictionary<string, string>();
    }
    /// <summary>
    /// Eight of the dictionaries have a matching *_location string beside them (galenic,
    /// multipleApplications, submission, applicant, inventedName, brandName, genericName,
    /// workSharing); dic_metadata, dic_metadataList and dic_envelope have none.
    /// </summary>
    public class RULE_metadata
    {
        public string location = "";
        public string version = "";
        public string flag = "";

        public Dictionary<string, string> dic_metadata = new System.Collections.Generic.Dictionary<string, string>();
        public Dictionary<string, string> dic_metadataList = new Dictionary<string, string>();

        public Dictionary<string, string> dic_envelope = new System.Collections.Generic.Dictionary<string, string>();
        public Dictionary<string, string> dic_galenic = new System.Collections.Generic.Dictionary<string, string>();
        public string galenic_location = "";
        public Dictionary<string, string> dic_multipleApplication = new Dictionary<string, string>();
        public string multipleApplications_location = "";
        public Dictionary<string, string> dic_submission = new Dictionary<string, string>();
        public string submission_location = "";
        public Dictionary<string, string> dic_applicant = new Dictionary<string, string>();
        public string applicant_location = "";
        public Dictionary<string, string> dic_inventedName = new Dictionary<string, string>();
        public string inventedName_location = "";
        public Dictionary<string, string> dic_brandName = new Dictionary<string, string>();
        public string BrandName_location = "";
        public Dictionary<string, string> dic_genericName = new Dictionary<string, string>();
        public string GenericName_location = "";
        public Dictionary<string, string> dic_workSharing = new Dictionary<string, string>();
        public string WorkSharing_location = "";
    }

    public class RULE_contextOfUse
    {
        public string reference = "";

        public Dictionary<string, RULE_attribute> dic_attrs = new Dictionary<string, RULE_attribute>();
    }

    public class RULE_STF
    {
        public string studyCode = "";
        public string siteIDCode = "";

        public Dictionary<string, string> dic_attr = new Dictionary<string, string>();
        public Dictionary<string, string> dic_category = new Dictionary<string, string>();
        public Dictionary<string, string> dic_fileTag = new Dictionary<string, string>();
    }
}
