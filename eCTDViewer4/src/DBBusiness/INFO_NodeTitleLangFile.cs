/*
 * The node-title language chosen for one region, kept in ConfigParam.TocLangSetting. The element
 * text is the node-title file relative to the install folder, e.g. system\NodeTitle\KR\ko.xml.
 */
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_NodeTitleLangFile
    {
        [XmlAttribute]
        public string region;
        [XmlAttribute]
        public string LangIndex;
        [XmlAttribute]
        public string Reminder;
        [XmlAttribute]
        public string LangCode;
        [XmlText]
        public string innerText;
    }
}
