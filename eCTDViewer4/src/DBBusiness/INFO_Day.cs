/*
 * One licence-expiry reminder kept in ConfigParam.LicenseReminder: the element text is the number
 * of days before expiry, enable and reminded are "1" or "0".
 */
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_Day
    {
        [XmlAttribute]
        public string enable;
        [XmlAttribute]
        public string reminded;
        [XmlText]
        public string innerText;
    }
}
