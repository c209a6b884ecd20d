/*
 * The state of a PDF tab's history buttons, as PDFView.GetBtnList reports it: which of back,
 * forward and history to show, the history itself and the position in it.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBControls
{
    public class PDFBtnList
    {
        public bool showBack = false;
        public bool showForward = false;
        public bool showHistory = false;
        public List<PdfOpenInfo> historyList = new List<PdfOpenInfo>();
        public int currentHistoryIndex = 0;
    }
}
