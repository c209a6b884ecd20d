/*
 * Collects submission metadata in several forms: a flat key-value map and a map of key to value
 * lists. It also keeps lists of row dictionaries for galenic, submission, multiple-application,
 * applicant and invented-name entries, plus envelopes keyed by string.
 */
using System.Collections.Generic;
using eCTDConvert.DBCommon;

namespace eCTDConvert.DBBusiness
{
    public class DATA_metadata
    {
        public Dictionary<string, string> dic_metadata = new Dictionary<string, string>();
        public Dictionary<string, List<string>> dic_metadataList = new Dictionary<string, List<string>>();
        public List<Dictionary<string, string>> list_galenic = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> list_submission = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> list_multipleApplicaiton = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> list_applicant = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> list_inventedName = new List<Dictionary<string, string>>();

        /// <summary>
        /// Returns the stored value for type, or an empty string when the key is absent; a null
        /// type makes ContainsKey throw ArgumentNullException.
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

        public Dictionary<string, DATA_envelope> dic_envelope = new Dictionary<string, DATA_envelope>();
    }
}
