/*
 * Stand-in for an outside library (a PDF viewer ActiveX control) that is not served here, written
 * from the viewer's calls only. It is a plain Control, not an AxHost, which cannot make its window
 * under Mono. The facts of the document (pages and their sizes, the text shown on a page, link
 * annotations and where they lead) are read from the file with iTextSharp. Pages are drawn as blank
 * sheets under one another, pagesPerRow side by side, with their links outlined. A click on a link
 * raises OnHyperLink; unless a handler cancels it, a GoTo link goes to its page and a GoToR link
 * raises OnDoGoToRAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FoxitPDFSDKProLib;
using iTextSharp.text.pdf;

namespace FoxitPDFSDKProLib
{
    public enum BrowseMode
    {
        MODE_SINGLE,
        MODE_CONTINUOUS
    }

    /// <summary>
    /// Where a link leads: a zero-based page index of the document it names.
    /// </summary>
    public class Link_Dest
    {
        private readonly int pageIndex;

        internal Link_Dest(int pageIndex)
        {
            this.pageIndex = pageIndex;
        }

        public int GetPageIndex()
        {
            return pageIndex;
        }
    }
}

namespace AxFoxitPDFSDKProLib
{
    public delegate void _DFoxitPDFSDKEvents_OnDoGoToRActionEventHandler(object sender, _DFoxitPDFSDKEvents_OnDoGoToRActionEvent e);

    public class _DFoxitPDFSDKEvents_OnHyperLinkEvent
    {
        public string linktype;
        public string linkdata;
        public Link_Dest dest;
        public bool cancel;
    }

    public class _DFoxitPDFSDKEvents_OnDoGoToRActionEvent
    {
        public string sFilePath;
        public Link_Dest dest;
    }

    /// <summary>
    /// The argument types named by the other delegates of FoxitPDFSDKProLib.cs; the viewer
    /// subscribes to none of those events, so they carry nothing.
    /// </summary>
    public class _DFoxitPDFSDKEvents_OnFetchAsyncFileDataEvent { }
    public class _DFoxitPDFSDKEvents_OnFilePathInvalidateEvent { }
    public class _DFoxitPDFSDKEvents_OnFormFieldClickEvent { }
    public class _DFoxitPDFSDKEvents_OnFormFieldKeyDownEvent { }
    public class _DFoxitPDFSDKEvents_OnFormFieldKeyUpEvent { }
    public class _DFoxitPDFSDKEvents_OnFormFieldKillFocusEvent { }
    public class _DFoxitPDFSDKEvents_OnFormFieldModifiedEvent { }
    public class _DFoxitPDFSDKEvents_OnGetIconFilePathEvent { }
    public class _DFoxitPDFSDKEvents_OnKeyDownEvent { }
    public class _DFoxitPDFSDKEvents_OnKeyUpEvent { }
    public class _DFoxitPDFSDKEvents_OnKillFocusEvent { }
    public class _DFoxitPDFSDKEvents_OnMouseDownEvent { }
    public class _DFoxitPDFSDKEvents_OnMouseMoveEvent { }
    public class _DFoxitPDFSDKEvents_OnMouseUpEvent { }
    public class _DFoxitPDFSDKEvents_OnOpenDocumentEvent { }
    public class _DFoxitPDFSDKEvents_OnOpenFileEvent { }
    public class _DFoxitPDFSDKEvents_OnOpenPasswordEvent { }
    public class _DFoxitPDFSDKEvents_OnPagesContextMenuIndexEvent { }
    public class _DFoxitPDFSDKEvents_OnRButtonClickEvent { }
    public class _DFoxitPDFSDKEvents_OnRButtonClickExEvent { }
    public class _DFoxitPDFSDKEvents_OnSearchProgressEvent { }
    public class _DFoxitPDFSDKEvents_OnSetFocusEvent { }
    public class _DFoxitPDFSDKEvents_OnSetSignatureInfoEvent { }
    public class _DFoxitPDFSDKEvents_OnShowSavePromptEvent { }
    public class _DFoxitPDFSDKEvents_OnShowSignaturePropertyDialogEvent { }
    public class _DFoxitPDFSDKEvents_OnSigContextMenuIndexEvent { }
    public class _DFoxitPDFSDKEvents_OnSigningEvent { }
    public class _DFoxitPDFSDKEvents_OnTextHyperLinkEvent { }
    public class _DFoxitPDFSDKEvents_OnUploadFinishEvent { }
    public class _DFoxitPDFSDKEvents_OnVerifyingEvent { }

    public class AxFoxitPDFSDK : Control, ISupportInitialize
    {
        private const int Gap = 8;
        /// <summary>
        /// Ends the data of a link that names a file; the viewer drops the last two characters of
        /// such data (CommonApi.GetPathByLinkdata).
        /// </summary>
        private const string FileDataEnd = "\0\0";

        /// <summary>
        /// A link annotation: its action type and data, its destination, and its area in points
        /// from the top-left corner of its page.
        /// </summary>
        private class PageLink
        {
            public string Type;
            public string Data;
            public Link_Dest Dest;
            public RectangleF Area;
        }

        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly List<Rectangle> pages = new List<Rectangle>();
        private readonly Dictionary<int, List<PageLink>> links = new Dictionary<int, List<PageLink>>();
        private readonly Dictionary<int, int> pageNumbers = new Dictionary<int, int>();
        private PdfReader reader;
        private string filePath = "";
        private string logFile;
        private string crashLog;
        private int zoomLevel = 100;
        private float scale;
        private short pagesPerRow = 1;

        public AxFoxitPDFSDK()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.Gray;
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.ValueChanged += (sender, e) => Invalidate();
            hScroll.ValueChanged += (sender, e) => Invalidate();
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        #region ----Properties ----
        public AxHost.State OcxState { get; set; }
        public event _DFoxitPDFSDKEvents_OnHyperLinkEventHandler OnHyperLink;
        public event _DFoxitPDFSDKEvents_OnDoGoToRActionEventHandler OnDoGoToRAction;

        public string FilePath
        {
            get { return filePath; }
        }
        public int PageCount
        {
            get { return reader == null ? 0 : reader.NumberOfPages; }
        }

        /// <summary>
        /// The page at the top of the view.
        /// </summary>
        public int CurPage
        {
            get
            {
                int index = pages.FindIndex(r => r.Bottom > vScroll.Value);
                return index < 0 ? 0 : index;
            }
        }

        /// <summary>
        /// A zoom in percent; the page at the top of the view stays there.
        /// </summary>
        public int ZoomLevel
        {
            get { return zoomLevel; }
            set
            {
                int page = CurPage;
                zoomLevel = value;
                LayoutPages();
                GoToPage(page);
            }
        }
        #endregion

        #region ----Document ----
        public bool OpenFile(string path, string password)
        {
            CloseFile();
            try
            {
                reader = string.IsNullOrEmpty(password) ? new PdfReader(path) : new PdfReader(path, Encoding.UTF8.GetBytes(password));
            }
            catch (Exception ex)
            {
                WriteLog(crashLog, "open " + path + " failed: " + ex);
                return false;
            }
            filePath = path;
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                pageNumbers[reader.GetPageOrigRef(i).Number] = i - 1;
            }
            LayoutPages();
            WriteLog(logFile, "open " + path);
            return true;
        }

        public void CloseFile()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
                WriteLog(logFile, "close " + filePath);
            }
            filePath = "";
            links.Clear();
            pageNumbers.Clear();
            LayoutPages();
        }

        /// <summary>
        /// The text that the page's content shows, one line per text object or line move. Strings
        /// are read as PDF text strings, so text in fonts with their own encoding is not decoded.
        /// </summary>
        public string GetPageText(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= PageCount)
            {
                return "";
            }
            StringBuilder text = new StringBuilder();
            PdfContentParser parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(pageIndex + 1)));
            List<PdfObject> operands = new List<PdfObject>();
            while (parser.Parse(operands).Count > 0)
            {
                string op = operands[operands.Count - 1].ToString();
                PdfObject operand = operands.Count > 1 ? operands[operands.Count - 2] : null;
                if (op == "Tj" || op == "'" || op == "\"")
                {
                    text.Append((operand as PdfString)?.ToUnicodeString());
                }
                else if (op == "TJ" && operand is PdfArray)
                {
                    foreach (PdfString part in ((PdfArray)operand).ArrayList.OfType<PdfString>())
                    {
                        text.Append(part.ToUnicodeString());
                    }
                }
                else if (op == "Td" || op == "TD" || op == "Tm")
                {
                    text.Append(' ');
                }
                if (op == "ET" || op == "T*" || op == "'" || op == "\"")
                {
                    text.Append('\n');
                }
            }
            return text.ToString();
        }

        public short CountHyperLinks(short pageIndex)
        {
            return (short)GetLinks(pageIndex).Count;
        }

        public bool GetHyperLinkInfo(short pageIndex, short linkIndex, ref string linktype, ref string linkdata, ref Link_Dest dest)
        {
            List<PageLink> pageLinks = GetLinks(pageIndex);
            if (linkIndex < 0 || linkIndex >= pageLinks.Count)
            {
                return false;
            }
            linktype = pageLinks[linkIndex].Type;
            linkdata = pageLinks[linkIndex].Data;
            dest = pageLinks[linkIndex].Dest;
            return true;
        }

        /// <summary>
        /// Reads the page's link annotations once: the action's type (S) and data (URI or file),
        /// or a plain /Dest as GoTo.
        /// </summary>
        private List<PageLink> GetLinks(int pageIndex)
        {
            List<PageLink> pageLinks;
            if (links.TryGetValue(pageIndex, out pageLinks))
            {
                return pageLinks;
            }
            pageLinks = new List<PageLink>();
            if (pageIndex >= 0 && pageIndex < PageCount)
            {
                iTextSharp.text.Rectangle box = reader.GetCropBox(pageIndex + 1);
                PdfArray annots = reader.GetPageN(pageIndex + 1).GetAsArray(PdfName.Annots);
                foreach (PdfObject obj in annots == null ? new List<PdfObject>() : annots.ArrayList)
                {
                    PdfDictionary annot = PdfReader.GetPdfObject(obj) as PdfDictionary;
                    if (annot == null || !PdfName.Link.Equals(annot.GetAsName(PdfName.Subtype)))
                    {
                        continue;
                    }
                    PageLink link = new PageLink { Type = "GoTo", Data = "" };
                    PdfDictionary action = annot.GetAsDict(PdfName.A);
                    PdfObject target = annot.Get(PdfName.Dest);
                    if (action != null && action.GetAsName(PdfName.S) != null)
                    {
                        link.Type = PdfName.DecodeName(action.GetAsName(PdfName.S).ToString());
                        link.Data = link.Type == "URI" ? action.GetAsString(PdfName.Uri)?.ToUnicodeString() : FileName(action.Get(PdfName.F)) + FileDataEnd;
                        target = action.Get(PdfName.D);
                    }
                    link.Dest = FindDest(target, link.Type == "GoToR");
                    iTextSharp.text.Rectangle rect = PdfReader.GetNormalizedRectangle(annot.GetAsArray(PdfName.Rect));
                    link.Area = new RectangleF(rect.Left - box.Left, box.Top - rect.Top, rect.Width, rect.Height);
                    pageLinks.Add(link);
                }
            }
            links[pageIndex] = pageLinks;
            return pageLinks;
        }

        private static string FileName(PdfObject spec)
        {
            spec = PdfReader.GetPdfObject(spec);
            PdfDictionary dict = spec as PdfDictionary;
            if (dict != null)
            {
                spec = dict.Get(PdfName.Uf) ?? dict.Get(PdfName.F);
            }
            return (spec as PdfString)?.ToUnicodeString() ?? "";
        }

        /// <summary>
        /// A destination array starts with a page: a page object in this document, or a page
        /// number in another one. Named destinations are looked up in this document.
        /// </summary>
        private Link_Dest FindDest(PdfObject target, bool remote)
        {
            target = PdfReader.GetPdfObject(target);
            if (!remote && (target is PdfName || target is PdfString))
            {
                string name = target is PdfName ? PdfName.DecodeName(target.ToString()) : ((PdfString)target).ToUnicodeString();
                PdfObject named;
                target = reader.GetNamedDestination().TryGetValue(name, out named) ? PdfReader.GetPdfObject(named) : null;
            }
            if (target is PdfDictionary)
            {
                target = PdfReader.GetPdfObject(((PdfDictionary)target).Get(PdfName.D));
            }
            PdfArray array = target as PdfArray;
            if (array == null || array.Size == 0)
            {
                return null;
            }
            PdfObject page = array.ArrayList[0];
            int index;
            if (page is PdfIndirectReference && pageNumbers.TryGetValue(((PdfIndirectReference)page).Number, out index))
            {
                return new Link_Dest(index);
            }
            return page is PdfNumber ? new Link_Dest(((PdfNumber)page).IntValue) : null;
        }
        #endregion

        #region ----View ----
        public void GoToPage(int pageIndex)
        {
            if (pageIndex >= 0 && pageIndex < pages.Count)
            {
                vScroll.Value = Math.Min(Math.Max(pages[pageIndex].Top - Gap, 0), MaxValue(vScroll));
            }
        }

        public void GoToPageDest(Link_Dest dest)
        {
            if (dest != null)
            {
                GoToPage(dest.GetPageIndex());
            }
        }

        public void GetScrollLocation(ref int x, ref int y)
        {
            x = hScroll.Value;
            y = vScroll.Value;
        }

        /// <summary>
        /// Moves the pages by (x, y): the scroll location goes back by as much.
        /// </summary>
        public void ScrollView(int x, int y)
        {
            hScroll.Value = Math.Min(Math.Max(hScroll.Value - x, 0), MaxValue(hScroll));
            vScroll.Value = Math.Min(Math.Max(vScroll.Value - y, 0), MaxValue(vScroll));
        }

        /// <summary>
        /// Pages always follow one another here; pagesPerRow of them stand side by side.
        /// </summary>
        public void SetLayoutShowMode(BrowseMode mode, short pagesPerRow)
        {
            int page = CurPage;
            this.pagesPerRow = pagesPerRow;
            LayoutPages();
            GoToPage(page);
        }

        public void SetLogFile(string path)
        {
            logFile = path;
        }

        public void SetCrashLog(string path)
        {
            crashLog = path;
        }

        /// <summary>
        /// This stand-in has no licence to unlock, and no title bar, tool bar, tool tips or
        /// navigation panels to show or hide: these calls change nothing.
        /// </summary>
        public void UnLockActiveX(string licenseId, string unlockCode)
        {
        }

        public void ShowTitleBar(bool show)
        {
        }

        public void EnableToolTip(bool enable)
        {
        }

        public void ShowToolbarButton(short button, bool show)
        {
        }

        public void ShowNavigationPanels(bool show)
        {
        }

        public void ShowNavPanelByString(string panel)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Places the pages at the zoom, in rows of pagesPerRow, and sizes the scroll bars to them.
        /// </summary>
        private void LayoutPages()
        {
            pages.Clear();
            scale = zoomLevel / 100f * 96f / 72f;
            int top = Gap;
            int rowHeight = 0;
            int width = 0;
            for (int i = 0; i < PageCount; i++)
            {
                iTextSharp.text.Rectangle box = reader.GetCropBox(i + 1);
                bool newRow = pagesPerRow < 2 || i % pagesPerRow == 0;
                if (newRow && i > 0)
                {
                    top += rowHeight + Gap;
                    rowHeight = 0;
                }
                int left = newRow ? Gap : pages[i - 1].Right + Gap;
                pages.Add(new Rectangle(left, top, (int)(box.Width * scale), (int)(box.Height * scale)));
                rowHeight = Math.Max(rowHeight, pages[i].Height);
                width = Math.Max(width, pages[i].Right + Gap);
            }
            vScroll.Value = hScroll.Value = 0;
            vScroll.Maximum = top + rowHeight + Gap;
            hScroll.Maximum = width;
            Invalidate();
        }

        private static int MaxValue(ScrollBar bar)
        {
            return Math.Max(bar.Maximum - bar.LargeChange + 1, 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            vScroll.LargeChange = Math.Max(ClientSize.Height - hScroll.Height, 1);
            hScroll.LargeChange = Math.Max(ClientSize.Width - vScroll.Width, 1);
        }

        private Rectangle PageOnScreen(int pageIndex)
        {
            Rectangle page = pages[pageIndex];
            page.Offset(-hScroll.Value, -vScroll.Value);
            return page;
        }

        private Rectangle LinkOnScreen(Rectangle page, PageLink link)
        {
            return new Rectangle(page.Left + (int)(link.Area.Left * scale), page.Top + (int)(link.Area.Top * scale),
                (int)(link.Area.Width * scale), (int)(link.Area.Height * scale));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < pages.Count; i++)
            {
                Rectangle page = PageOnScreen(i);
                if (!page.IntersectsWith(e.ClipRectangle))
                {
                    continue;
                }
                e.Graphics.FillRectangle(Brushes.White, page);
                e.Graphics.DrawString((i + 1) + " / " + pages.Count, Font, Brushes.DarkGray, page.Left + 4, page.Top + 4);
                foreach (PageLink link in GetLinks(i))
                {
                    e.Graphics.DrawRectangle(Pens.Blue, LinkOnScreen(page, link));
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollView(0, e.Delta);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            for (int i = 0; i < pages.Count; i++)
            {
                Rectangle page = PageOnScreen(i);
                PageLink link = page.Contains(e.Location) ? GetLinks(i).FirstOrDefault(l => LinkOnScreen(page, l).Contains(e.Location)) : null;
                if (link != null)
                {
                    FollowLink(link);
                    return;
                }
            }
        }

        private void FollowLink(PageLink link)
        {
            _DFoxitPDFSDKEvents_OnHyperLinkEvent e = new _DFoxitPDFSDKEvents_OnHyperLinkEvent { linktype = link.Type, linkdata = link.Data, dest = link.Dest };
            OnHyperLink?.Invoke(this, e);
            if (e.cancel)
            {
                return;
            }
            if (link.Type == "GoTo")
            {
                GoToPageDest(link.Dest);
            }
            else if (link.Type == "GoToR")
            {
                OnDoGoToRAction?.Invoke(this, new _DFoxitPDFSDKEvents_OnDoGoToRActionEvent { sFilePath = link.Data.Substring(0, link.Data.Length - FileDataEnd.Length), dest = link.Dest });
            }
        }

        private static void WriteLog(string path, string message)
        {
            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
