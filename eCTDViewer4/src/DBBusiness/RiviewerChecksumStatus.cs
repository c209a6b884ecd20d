/*
 * Names the three status strings a checksum task can report. It also holds one file's checksum
 * result as strings, all defaulting to empty, with the stated and the calculated checksum side by
 * side.
 */
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    public class RiviewerChecksumStatus
    {
        public const string processing = "processing";
        public const string finished = "finished";
        public const string failed = "failed";
    }

    public class INFO_RiviewerChecksum
    {
        public string checksumStatus = "";
        public string isBackboneFile = "";
        public string path = "";
        public string title = "";
        public string checksum = "";
        public string calculatedChecksum = "";
    }
}
