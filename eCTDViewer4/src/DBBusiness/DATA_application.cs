/*
 * Plain data holders for parts of a submission: another application referenced by a sequence,
 * contacts with their telephone entries, keyword definitions, envelope values and documents.
 * DATA_application repeats the submission identifier logic of DATA_backbone, but without any
 * region-specific cases.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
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
        public string review_id = "";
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
}
