/*
 * Metadata read from a regional file: single values, multi-valued entries by name, grouped lists
 * (one dictionary of values per matched node) and the envelopes keyed by country.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    public class DATA_metadata
    {
        /// <summary>
        /// DATA_backbone.GetMetadata and SetMetadata read and write this same dictionary, so a
        /// value set through the backbone is visible through GetMetadata here.
        /// </summary>
        public Dictionary<string, string> dic_metadata = new Dictionary<string, string>();
        public Dictionary<string, List<string>> dic_metadataList = new Dictionary<string, List<string>>();
        public List<Dictionary<string, List<string>>> list_galenic = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_submission = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_multipleApplicaiton = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_applicant = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_inventedName = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_brandName = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_genericName = new List<Dictionary<string, List<string>>>();
        public List<Dictionary<string, List<string>>> list_workSharing = new List<Dictionary<string, List<string>>>();
        public string country = "";

        /// <summary>
        /// A missing key gives an empty string rather than null, the same rule as
        /// DATA_backbone.GetMetadata, so an absent key and a stored empty value look alike.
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

        /// <summary>
        /// An unknown name gives an empty list.
        /// </summary>
        public List<string> GetMetadataListByName(string name)
        {
            // For an unknown name the empty list is a new instance that is not stored, so items
            // added to it never reach dic_metadataList. A known name returns the stored list
            // itself, so changes to it do.
            return dic_metadataList.ContainsKey(name) ? dic_metadataList[name] : new List<string>();
        }

        public Dictionary<string, DATA_envelope> dic_envelope = new Dictionary<string, DATA_envelope>();
    }
}
