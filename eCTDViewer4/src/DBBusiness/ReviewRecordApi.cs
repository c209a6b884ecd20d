/*
 * Holds the review status names and the shared list of statuses chosen for filtering.
 * SetStatusFilter adds or removes a status without creating duplicates, and ReviewStatusType reads
 * the same list to tell whether filtering is on and whether a status is shown.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace eCTDViewer4.DBBusiness
{
    public class RiViewerInfo
    {
        public static Dictionary<string, INFO_RiviewerChecksum> dic_checksum = new Dictionary<string, INFO_RiviewerChecksum>();
        public static List<string> list_statusFilter = new List<string>();
        public static void SetStatusFilter(string status, bool checkFlag)
        {
            // Checking an already listed status, or unchecking one that is absent, changes
            // nothing.
            if (checkFlag)
            {
                if (!list_statusFilter.Contains(status))
                {
                    list_statusFilter.Add(status);
                }
            }
            else
            {
                if (list_statusFilter.Contains(status))
                {
                    list_statusFilter.Remove(status);
                }
            }
        }
    }
    public class ReviewStatusType
    {
        public const string Not = "Not Reviewed";
        public const string NeedAttention = "Need Attention";
        public const string Pass = "Q.C. Pass";
        public const string Approved = "Approved";
        /// <summary>
        /// Filtering counts as active only while at least one status is checked.
        /// </summary>
        public static bool CanFilterStatus { get { return RiViewerInfo.list_statusFilter.Count > 0; } }
       
        public static bool ShowFilterStatus(string status)
        {
            bool isShow = false;
            // Membership is an exact string match, so a status must equal one of the constants as
            // written.
            if (RiViewerInfo.list_statusFilter.Contains(status))
            {
                isShow = true;
            }
            return isShow;
        }
    }
}
