/*
 * Plain data holders for study tagging files read from a v3.2.2 sequence: the STF leaf itself, its
 * documents, the study keyword shared across sequences, and one inherited section attribute.
 */
using System.Collections.Generic;

namespace eCTDConvert.DBBusiness
{
    public class DATA_STF
    {
        public string id = "";
        public string operation = "";
        public string appendID = "";
        public string sectionCode = "";
        public string studyID = "";
        public string title = "";
        public Dictionary<string, DATA_sectionAttrbute> section_attr = new Dictionary<string, DATA_sectionAttrbute>();
        public List<string> categorys = new List<string>();
        public List<DATA_studyDocument> documents = new List<DATA_studyDocument>();

        /// <summary>
        /// True only when operation is exactly the lowercase text append; the comparison is ordinal
        /// and case-sensitive, so Append or an empty operation gives false, whatever appendID
        /// holds.
        /// </summary>
        public bool IsAppend
        {
            get { return operation == "append"; }
        }
    }

    public class DATA_studyDocument
    {
        public string ID = "";
        public List<string> keywords = new List<string>();

        /// <summary>
        /// Returns an independent copy: the ID string is shared, which is harmless since strings
        /// are immutable, while the keywords list is rebuilt so adding to or removing from the
        /// copy's keywords leaves the original untouched.
        /// </summary>
        public DATA_studyDocument Copy()
        {
            DATA_studyDocument copy = new DATA_studyDocument();
            copy.ID = ID;
            copy.keywords = new List<string>(keywords);
            return copy;
        }
    }

    public class DATA_STF_KEYWORD
    {
        public string studyID = "";
        public string title = "";
        public string studyCode = "";
        public List<string> categorys = new List<string>();
        public List<DATA_contextOfUse> list_cou = new List<DATA_contextOfUse>();
    }

    public class DATA_sectionAttrbute
    {
        public string name = "";
        public string value = "";
        public string key = "";
        public string code = "";
        public string submissionFlag = "";
        public string submissionRootID = "";
        public bool isDefinition = false;

        /// <summary>
        /// False both for the empty default and for a null submissionRootID, so callers need no
        /// separate null check.
        /// </summary>
        public bool HasSubmissionRootID
        {
            get { return !string.IsNullOrEmpty(submissionRootID); }
        }
    }
}
