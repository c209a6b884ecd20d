/*
 * Models one submission unit: its identity, its paths, its primary application, the contexts of
 * use and submissions it links to, and the sections it left empty. The path property returns
 * relativePath whenever it is non-empty and unitPath otherwise. SetPrimaryApplication sets the
 * unit's reference and the submission's isPrimaryApplication flag together.
 */
using System.Collections.Generic;
using eCTDViewer4.DBCommon;
using System.Windows.Forms;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_submissionUnit
    {
        public string id;
        public string code;
        public string codeSystem;
        public string title;
        public string statusCode;
        public string unitPath;
        public string relativePath;

        public string path
        {
            get
            {
                return HasRelativePath ? relativePath : unitPath;
            }
        }
        public bool HasRelativePath
        {
            get
            {
                return !string.IsNullOrEmpty(relativePath);
            }
        }

        public INFO_submission primaryApplication = null;
        public Dictionary<string, INFO_contextOfUse> component_s = new Dictionary<string, INFO_contextOfUse>();
        public Dictionary<string, INFO_submission> componentOf1_s = new Dictionary<string, INFO_submission>();
        public List<string> list_emptySection = new List<string>();
        public bool isNotSubmitSequence = false;
        /// <summary>
        /// Assigns the reference before setting the flag on the submission, so the unit and the
        /// submission agree about which one is primary.
        /// </summary>
        public void SetPrimaryApplication(INFO_submission submission)
        {
            primaryApplication = submission;
            submission.isPrimaryApplication = true;
        }
        public bool isGroupRealted = false;




    }
   
}
