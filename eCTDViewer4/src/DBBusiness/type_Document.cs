/*
 * Option enumerations for document views: PDF initial view, sort direction, sort keys for studies,
 * documents and document types, where a document opens, and PDF tab navigation buttons.
 */
namespace eCTDViewer4.DBBusiness
{
    public enum PDFInitView
    {
        Default,
        Custom,
    }
    public enum OrderByType
    {
        Ascending,
        Descending,
    }
    public enum OrderOfStudy
    {
        Default,
        Title,
    }
    public enum OrderOfDocument
    {
        Default,
        FileName,
        Title,
    }
    public enum OrderOfDocType
    {
        Default,
        Name,
    }
    public enum OpenDocInWhichTab
    {
        sameTab,
        newTab,
        newWindows,
        PDFReader,
    }
    public enum TabpagePdfBtnType
    {
        Back,
        Forward,
        History,
    }
}
