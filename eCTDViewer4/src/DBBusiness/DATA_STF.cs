/*
 * Plain data holders for study tagging files read through the forward-compatible path: one STF
 * leaf with the documents it lists, the study shared by every STF of the same study ID with the
 * contexts of use it tags, one study document with its keywords, and a section attribute that
 * becomes a keyword or a submission reference of the contexts of use below it.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// STF数据
    /// </summary>
    public class DATA_STF
    {
        public string id = "";
        public string operation = "";
        public string title = "";
        /// <summary>
        /// The context of use named by the leaf's modified-file reference, empty for a new STF.
        /// </summary>
        public string appendID = "";
        public string path = "";
        public string sectionCode = "";
        public string studyID = "";
        public string checksum = "";
        public List<string> categorys = new List<string>();
        public List<DATA_studyDocument> documents = new List<DATA_studyDocument>();
        public Dictionary<string, DATA_sectionAttrbute> section_attr = new Dictionary<string, DATA_sectionAttrbute>();

        public bool IsAppend => !string.IsNullOrEmpty(appendID);
    }

    public class DATA_STF_KEYWORD
    {
        public string studyID = "";
        public string title = "";
        public string studyCode = "";
        public List<string> categorys = new List<string>();
        public List<DATA_contextOfUse> list_cou = new List<DATA_contextOfUse>();
    }

    public class DATA_studyDocument
    {
        public string ID = "";
        public List<string> keywords = new List<string>();
    }

    public class DATA_sectionAttrbute
    {
        public string key = "";
        public string code = "";
        public string name = "";
        public string value = "";
        public string submissionFlag = "";
        public string submissionRootID = "";
        /// <summary>
        /// A definition attribute is matched by its key, any other by its code.
        /// </summary>
        public bool isDefinition = false;

        public bool HasSubmissionRootID => !string.IsNullOrEmpty(submissionRootID);
    }
}
