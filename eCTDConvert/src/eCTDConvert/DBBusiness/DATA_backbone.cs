/*
 * Holds everything parsed from one submission sequence: file locations, region, sequence and
 * application numbers, documents, contexts of use, metadata, contacts, keyword definitions and
 * study tagging data. The folder getters derive their paths from path_index and path_region on
 * every read, so those fields must be set before the getters are used. Submission identifiers come
 * from the same metadata dictionary that GetMetadata and SetMetadata use. They fall back to the
 * sequence or application number when no SubmissionID entry exists.
 */
using eCTDConvert.DBCommon;
using System.Collections.Generic;
using System.IO;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// 骨架数据
    /// </summary>
    public class DATA_backbone
    {
        /// <summary>
        /// Only path_index decides validity, so a valid instance may still have empty region or
        /// sequence fields.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(path_index); }
        }

        public string GetFolderPath
        {
            get { return Path.GetDirectoryName(path_index); }
        }

        public string GetRegionFolderPath
        {
            get { return Path.GetDirectoryName(path_region); }
        }

        public string GetApplicationFolderPath
        {
            get { return Path.GetDirectoryName(GetFolderPath); }
        }

        public string GetSequenceCachePath(string applicationPath)
        {
            // Joins with a literal backslash, so a trailing backslash on applicationPath would
            // double the separator. EAEU sequences use EAEUXmlName as the folder name instead of
            // sequenceNumber.
            return applicationPath + @"\" + (RegionType.IsEAEU(regionName) ? EAEUXmlName : sequenceNumber);
        }

        public string GetSubmissionID
        {
            get
            {
                // For JP the application number itself serves as the submission ID, and the
                // metadata is never consulted.
                if (regionName == "JP")
                {
                    return applicationNumber;
                }
                else
                {
                    string result = GetMetadata(FC_METADATA.SubmissionID);
                    return string.IsNullOrEmpty(result) ? sequenceNumber : result;
                }
            }
        }

        public string GetSubmissionRootID
        {
            get
            {
                string submissionID = GetSubmissionID;
                string preStr = applicationNumber;
                // EU drops applicationNumber and uses the SubmissionType metadata as the prefix
                // instead, which is empty when that key is missing.
                if (regionName == "EU")
                {
                    preStr = "DB_eCTD_V3#" + GetMetadata(FC_METADATA.SubmissionType);
                }

                // Example: for a non-EU, non-JP region with applicationNumber "123",
                // sequenceNumber "0001" and no SubmissionID gives "123#0001". For JP the ID is the
                // application number, so "123" gives "123#123".
                return preStr + "#" + (string.IsNullOrEmpty(submissionID) ? sequenceNumber : submissionID);
            }
        }

        /// <summary>
        /// A missing key returns an empty string, never null, so callers cannot tell an absent key
        /// from a stored empty value.
        /// </summary>
        public string GetMetadata(string key)
        {
            string result = string.Empty;
            if (metadata.dic_metadata.ContainsKey(key))
            {
                result = metadata.dic_metadata[key];
            }

            return result;
        }

        /// <summary>
        /// Insert or overwrite: a repeated key replaces the earlier value instead of throwing as
        /// Dictionary.Add would.
        /// </summary>
        public void SetMetadata(string key, string value)
        {
            if (metadata.dic_metadata.ContainsKey(key))
            {
                metadata.dic_metadata[key] = value;
            }
            else
            {
                metadata.dic_metadata.Add(key, value);
            }
        }

        public string regionName = "";
        public string path_index = "";
        public string path_region = "";
        public string sequenceNumber = "";
        public string applicationNumber = "";
        public string region_version_flag = "";

        //EAEU时候才有值
        public string EAEUXmlName = "";

        public List<string> list_emptySection = new List<string>();
        public Dictionary<string, DATA_contextOfUse> dic_cou = new Dictionary<string, DATA_contextOfUse>();

        public Dictionary<string, DATA_document> dic_document = new Dictionary<string, DATA_document>();
        public DATA_metadata metadata = new DATA_metadata();
        public Dictionary<string, DATA_application> dic_application = new Dictionary<string, DATA_application>();
        public Dictionary<string, List<string>> dic_path_cou_list = new Dictionary<string, List<string>>();

        //xml里的有些是两个值对应一个值表示 需要同时对两个值进行装饰
        public List<string> list_applicationReference = new List<string>();
        public List<string> list_applicationReferenceType = new List<string>();


        public Dictionary<string, DATA_keywordDefinition> dic_keywordDefinition = new Dictionary<string, DATA_keywordDefinition>();
        public List<DATA_contact> contacts = new List<DATA_contact>();

        public Dictionary<string, DATA_STF> dic_stf = new Dictionary<string, DATA_STF>();
        public Dictionary<string, DATA_STF_KEYWORD> dic_stf_keyword = new Dictionary<string, DATA_STF_KEYWORD>();
    }
}
