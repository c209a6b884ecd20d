/*
 * Plain data holder for one context of use read from a sequence and stored in
 * DATA_backbone.dic_cou, where GetDocId simply exposes id.
 */
using eCTDViewer4.DBCommon;
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// contextOfUse数据
    /// </summary>
    public class DATA_contextOfUse
    {
        public string GetDocId
        {
            get { return id; }
        }

        /// <summary>
        /// Default priority when none is read, stored as text rather than a number.
        /// </summary>
        public string priorityNumber = "1000";
        public string id = "";
        public string code = "";
        public string statusCode = "";
        public string documentReference = "";
        public string relatedContextOfUse = "";
        public string appendContextOfUse = "";
        public string operation = "";
        public string modifiedFile = "";
        public string appVersion = "";
        public string href = "";
        public string lang = "";
        public string stfFile = "";
        public List<string> list_keyword = new List<string>();
        public List<string> list_country = new List<string>();
        public List<string> list_submissionReference = new List<string>();
        public Dictionary<string, string> dic_EAEU_INFO = new Dictionary<string, string>();
    }
}
