/*
 * Plain fields for an offline licence check's outcome. Only GetValidEmail reads them: it compares
 * a given address with email_addr.
 */
using eCTDViewer4.DBCommon;
using Newtonsoft.Json.Linq;
using System;

namespace eCTDViewer4.DBBusiness
{
    public class OfflineLicenseResult
    {
        public string result;
        public string licenseKey;
        public string company_name;
        public string email_addr;
        public string time;
        /// <summary>
        /// The match is exact and case-sensitive. If either address is null or empty the result is
        /// false, so two empty values never count as a match.
        /// </summary>
        public bool GetValidEmail(string strEmail)
        {
            return !String.IsNullOrEmpty(strEmail) && !String.IsNullOrEmpty(email_addr) && strEmail.Equals(email_addr);
        }
        public bool validLicense = false;
    }
}
