/*
 * One bookmark tag kept in ConfigParam.BookMarkTags: the fixed tag name and the text the user shows
 * for it.
 */
namespace eCTDViewer4.DBBusiness
{
    public class INFO_BookMarkTag
    {
        public string tagName;
        public string tagShowText;
    }
}
