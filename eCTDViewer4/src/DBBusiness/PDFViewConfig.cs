/*
 * The custom initial view of the PDF window, kept in ConfigParam.pdfViewConfig. Layout and
 * navigation tab are item indices of the PDF window settings page, 0 meaning unchanged; a zoom
 * level of 10 or more is a percentage, a smaller one an item index.
 */
namespace eCTDViewer4.DBBusiness
{
    public class PDFViewConfig
    {
        public int PdfPageLayout = 0;
        public int PdfNavigationTab = 0;
        public int PdfZoomLevel = 0;
        public bool IsShowAttachments = false;
    }
}
