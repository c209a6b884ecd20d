/*
 * Plain holder for the contents version, study-data version, application number and application
 * type.
 */
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    public class ReviewCacheInfo
    {
        public string toc_version;
        public string stf_version;
        public string application_number;
        public string asType;
    }
}
