/*
 * Reads a user element's privilege element into three integer flags, each staying 0 when its
 * element is absent.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    [Serializable]
    [XmlRoot(ElementName = "user")]
    public class INFO_reviewUser
    {
        [XmlElement("privilege")]
        public INFO_privilege privilege { get; set; }
    }


    public class INFO_privilege
    {
        public int reviewNote = 0;
        public int createTask = 0;
        public int reviewStatus = 0;
    }
}
