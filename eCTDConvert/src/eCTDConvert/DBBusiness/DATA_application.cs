/*
 * Plain data holders for parts of a submission: another application referenced by a sequence,
 * contacts with their telephone entries, keyword definitions, envelope values and documents.
 * KeywordFlag collects the fixed keyword codes, code-system prefixes and section names used to
 * recognise rule entries. It also provides a helper that tests a code system against a prefix
 * list. DATA_application repeats the submission identifier logic of DATA_backbone, but without any
 * region-specific cases.
 */
using System.Collections.Generic;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// application数据
    /// </summary>
    public class DATA_application
    {
        public bool isPrimary = false;
        public string flag = "";
        public string applicationNumber = "";
        public string sequenceNumber = "";
        public Dictionary<string, string> dic_metadata = new Dictionary<string, string>();
        public List<string> list_applicationReference = new List<string>();
        public List<string> list_applicationReferenceType = new List<string>();


        /// <summary>
        /// Combined identity of this application and sequence, built by ECTDInfo.GetCombinationKey
        /// from the two numbers.
        /// </summary>
        public string key => ECTDInfo.GetCombinationKey(applicationNumber, sequenceNumber);

        /// <summary>
        /// A missing key returns an empty string instead of throwing.
        /// </summary>
        public string GetMetadata(string type)
        {
            string result = string.Empty;
            if (dic_metadata.ContainsKey(type))
            {
                result = dic_metadata[type];
            }

            return result;
        }
        public string GetSubmissionRootID
        {
            get
            {
                string submissionID = GetMetadata(FC_METADATA.SubmissionID);
                // Unlike DATA_backbone, there is no EU prefix and no JP case. Example:
                // applicationNumber "123" with SubmissionID "S1" gives "123#S1", and with no
                // SubmissionID it gives "123#" plus the sequence number.
                return applicationNumber + "#" + (string.IsNullOrEmpty(submissionID) ? sequenceNumber : submissionID);
            }
        }
        public string GetSubmissionID
        {
            get
            {
                // An empty or missing SubmissionID falls back to sequenceNumber.
                string result = GetMetadata(FC_METADATA.SubmissionID);
                return string.IsNullOrEmpty(result) ? sequenceNumber : result;
            }
        }
    }

    /// <summary>
    /// contact数据
    /// </summary>
    public class DATA_contact
    {
        public string id = "";
        public string code = "";
        public string updateMode = "";
        public string representedOrganization = "";

        public string contactPerson_name = "";
        /// <summary>
        /// A contact person may have several telephone entries, each with its own use value.
        /// </summary>
        public List<DATA_telecom> contactPerson_telecom_s = new List<DATA_telecom>();
    }

    /// <summary>
    /// telecom数据
    /// </summary>
    public class DATA_telecom
    {
        public string value = "";
        /// <summary>
        /// Compare INFO_RULE_region.GetTelephoneType_V3, which translates a use code into a
        /// telephone type by matching rule entries on use.
        /// </summary>
        public string use = "";
        public string capabilities = "";
    }

    /// <summary>
    /// keywordDefinition数据
    /// </summary>
    public class DATA_keywordDefinition
    {
        public string code = "";
        public string value_code = "";
        public string displayName = "";
        /// <summary>
        /// Defaults to the text "NA" rather than an empty string when no lower validity time is
        /// read.
        /// </summary>
        public string validTimeLow = "NA";
    }

    /// <summary>
    /// envelope数据
    /// </summary>
    public class DATA_envelope
    {
        public string country = "";
        public string submissionNumber = "";
        public string agency = "";
        public Dictionary<string, List<string>> dic_info = new Dictionary<string, List<string>>(); //<名称，值>
    }

    /// <summary>
    /// 文档数据
    /// </summary>
    public class DATA_document
    {
        public string id = "";
        public string title = "";
        public string language = "";
        /// <summary>
        /// Digest value that goes with integrityCheckAlgorithm. CheckSum.GetFileCheckSum produces
        /// such values as lowercase hex, using either SHA-256 or MD5.
        /// </summary>
        public string integrityCheck = "";
        public string integrityCheckAlgorithm = "";
        public string reference = "";
        public string EAEUCachePath = "";
    }

    public class KeywordFlag
    {
        //表单简码
        public static List<string> FLAG_PI_DOC_TYPE = new List<string>() { "2.16.840.1.113883.3.6905.1.18." };

        public static List<string> FLAG_COUNTRY_TYPE = new List<string>() { "2.16.840.1.113883.3.6905.1.1." };

        public static List<string> FLAG_LANGUAGE_TYPE = new List<string>() { "2.16.840.1.113883.3.6905.1.16." };

        /// <summary>
        /// True when codeSystem contains any listed entry anywhere, not only at its start. An empty
        /// list always gives false.
        /// </summary>
        public static bool IsFlagType(List<string> list_codeSystem, string codeSystem)
        {
            foreach (string code in list_codeSystem)
            {
                if (codeSystem.Contains(code))
                {
                    return true;
                }
            }
            return false;
        }

        public const string ICH_KEYWORD_FLAG = "ich_";
        public const string CONTEXT_OF_USE = "context-of-use";
        public const string US_SUBMISSION_TYPE = "us_submission_type_";
        public const string US_US_SUBMISSION_UNIT_TYPE = "us_submission_unit_type_";

        public const string GROUP_TITLE = "ich_keyword_type_11";
        public const string STUDY_ID_STUDY_TITLE = "ich_keyword_type_8";
        public const string SPECIES = "ich_species";
        public const string ROUTE = "ich_route";
        public const string TYPE_OF_CONTROL = "ich_type_of_control";
        public const string DURATION = "ich_duration";
        public const string STUDY_GROUP_ORDER = "ich_study_group_order_";

        public const string DOCUMENT_TYPE = "ich_document_type_";
        public const string US_PROMOTIONAL_DOCUMENT_TYPE = "us-promotional-document-type";
        public const string US_PROMOTIONAL_MATERIAL_AUDIENCE_TYPE = "us-promotional-material-audience-type";
        public const string US_PROMOTIONAL_MATERIAL_TYPE = "us-promotional-material-type";

        /// <summary>
        /// Each constant ending in "_14" differs from its partner only by a space in place of the
        /// underscore before "type".
        /// </summary>
        public const string MATERIAL_ID_14 = "us_keyword_definition type_1";
        public const string MATERIAL_ID = "us_keyword_definition_type_1";

        public const string ISSUE_DATE_14 = "us_keyword_definition type_2";
        public const string ISSUE_DATE = "us_keyword_definition_type_2";

        public const string DESCRIPTION = "description";
        public const string DESCRIPTION_JPN = "description-jpn";
        public const string DESCRIPTION_CN = "description_zh-cn";
        public const string DESCRIPTION_TW = "description_zh-tw";

        // APP指定可能会有用 Change Individual Animal Data in Safety and Efficacy Studies
        public const string TERMNAME = "termname";
        public const string SHORTNAME = "shortname";

        public const string CODE = "code";

        public const string US_FORM_TYPE = "us_form_type";

        public const string SITE_ID = "ich_keyword_type_10";

        public const string EU_PIDOC_TYPE = "product-Information-document-type";
        public const string EU_PIDOC_TYPE2 = "eu-pi-document-type";
        public const string EU_COUNTRY = "eu-place";
        public const string EU_COUNTRY2 = "eu-territorial-country-code";
        public const string EU_TERRITORAL = "eu-territorial";
        public const string EU_TERRITORAL2 = "eu-territorial-authority";
        public const string EU_LANGUAGE = "language";
        public const string EU_LANGUAGE2 = "eu-language-code";
        public const string EU_DOCUMENT_TYPE = "eu-document-type";
        public const string EU_MANUFACTURED_PRODUCT = "eu-manufactured-product-form";


        public const string EU_DEFINITION_PRODUCT_FORM = "eu_keyword_definition_type_1";
        public const string EU_DEFINITION_STRENGTH = "eu_keyword_definition_type_2";
        public const string EU_DEFINITION_LANGUAGE = "eu_keyword_definition_type_3";
        public const string EU_DEFINITION_COUNTRY = "eu_keyword_definition_type_4";
        public const string EU_DEFINITION_PIDOC_TYPE = "eu_keyword_definition_type_5";
        public const string EU_DEFINITION_DOC_TYPE = "eu_keyword_definition_type_6";
        

        public const string Version_Status = "status";

        public const string JAPAN_OTHER_CODE = "jp_other";
        public const string JAPAN_OTHER_VALUE = "その他";

        //FC扩展节点的节点名称
        public const string FC_NODE_EXTENSION = "fc_node_extension";

    }
}
