/*
 * Pairs a node key and section key with their text content and node tag.
 */
namespace eCTDViewer4.DBBusiness
{
    public class INFO_AttributeSection
    {
        public string nodeKey = "";
        public string sectionKey = "";
        public string content = "";
        public INFO_NodeTag nodeTag = new INFO_NodeTag();
    }
}
