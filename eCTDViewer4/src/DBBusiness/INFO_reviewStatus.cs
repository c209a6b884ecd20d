/*
 * Shapes for review status exchanged as XML. INFO_reviewStatus is one status for one annotated
 * object. INFO_statusIndication is a timestamped batch of status items, each naming a user, a
 * status and the object it applies to. Fields without attributes serialize as elements with
 * exactly the field's name.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    [Serializable]
    [XmlRoot(ElementName = "reviewStatus")]
    public class INFO_reviewStatus
    {
        public string id;
        public string username;

        public string status;
        /// <summary>
        /// Created eagerly, so code can fill the object's fields on a new instance without a null
        /// check.
        /// </summary>
        public INFO_annotatedObject annotatedObject = new INFO_annotatedObject();
    }

    public class INFO_annotatedObject
    {
        public string objectType;
        public string region;
        public string ectdNum;
        public string ectdSeqNum;
        public string sectionName;
        public string leafId;
        public string relativePath;

        public string pageNum;
        public string eCTDPath;
    }

    [Serializable]
    [XmlRoot(ElementName = "status-indication")]
    public class INFO_statusIndication
    {
        [XmlAttribute(AttributeName = "lastModifiedTime")]
        public string lastModifiedTime;

        /// <summary>
        /// XmlElement on a list flattens it, so each entry is a repeated item element directly
        /// under the root with no wrapper. The field starts as null rather than as an empty list.
        /// </summary>
        [XmlElement("item")]
        public List<INFO_statusItem> item_s = null;
    }

    [Serializable]
    [XmlType(TypeName = "item")]
    public class INFO_statusItem
    {
        [XmlElement("userName")]
        public string userName;

        [XmlElement("status")]
        public string status;

        public INFO_item_annotatedObject annotatedObject = new INFO_item_annotatedObject();
    }

    public class INFO_item_annotatedObject
    {
        public string objectType;
        public string region;
        public string ectdNum;
        public string ectdSeqNum;
        public string sectionName;
        public string leafId;
        public string relativePath;

        public string eCTDPath;
    }
}
