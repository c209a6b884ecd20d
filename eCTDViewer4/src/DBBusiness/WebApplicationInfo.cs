/*
 * Holds the settings the viewer works from once connected: the user, the application and sequence
 * under review, local paths, and the service addresses for contents, documents, checksum tasks,
 * reuse lookups, keep-alive and study data. It is a plain property bag. Only eCTDSeqNum is
 * computed, and userServletUrl can be set only from inside its own assembly.
 */
using eCTDViewer4.DBCommon;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
        public class WebApplicationInfo
        {
        public string username { get; set; }

        public string tocUrl { get; set; }

        public string applicationNumber { get; set; }

        public string sequenceNumber { get; set; }

        public string extractPath { get; set; }

        public string getDocumentByUuidUrl { get; set; }

        public string getDocumentUrl { get; set; }

        public string createChecksumUrl { get; set; }

        public string getChecksumStatusUrl { get; set; }

        public string getChecksumResultUrl { get; set; }

        public string getDocumentReusedUrl { get; set; }

        public string keepAliveUrl { get; set; }

        public int keepAliveTimeout { get; set; }

        public string ectdPath { get; set; }

        public string eCTDRegion { get; set; }

        public string serverUrl { get; set; }

        public string raacsUrl { get; set; }

        public string appPath { get; set; }

        public string appFolderName { get; set; }

        public string applicationType { get; set; }

        public string eCTDSeqNum
        {
            get
            {
                // Derived from applicationType. A type of exactly "Application" gives
                // string.Empty; any other value, null included, gives applicationNumber. E.g. with
                // number 123456, type "Application" yields "" and any other type yields "123456".
                return applicationType == "Application" ?
               string.Empty : applicationNumber;
            }

        }

        public string tocVersion { get; set; }

        public string userServletUrl { get; internal set; }

        public string stfUrl { get; set; }

        public string stfVersion { get; set; }

        public List<string> list_refSequences { get; set; }

        public WebApplicationInfo() { }
    }
}
