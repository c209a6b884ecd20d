/*
 * Reads a reviewStatus root whose repeated name elements become list. It shares its root name with
 * INFO_reviewStatus, so the chosen target type decides which shape is read.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    [Serializable]
    [XmlRoot(ElementName = "reviewStatus")]
    public class INFO_reviewStatusList
    {
        [XmlElement("name")]
        public List<string> list = new List<string>();
    }
}
