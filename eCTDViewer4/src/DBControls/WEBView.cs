/*
 * Hosts a WebBrowser that shows a document while keeping its own back/forward history. ShowWeb
 * converts the path through SPLApi.SetSqlXml, which also returns a temporary file that is deleted
 * on dispose, and seeds the history. The Navigating handler cancels navigations the control did
 * not start itself. It adds web links and anchors in the current file to the history, and it opens
 * other local files as new document links in the main form. Back and forward move an index through
 * the list, and scrollY is saved before a new entry and reapplied after load.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using eCTDViewer4.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    /// <summary>
    /// Snapshot of history state for back/forward buttons, filled by GetBtnList.
    /// </summary>
    public class XmlBtnList
    {
        public bool showBack = false;
        public bool showForward = false;
        public List<String> historyList = new List<string>();
        public int currentHistoryIndex = 0;
        public XmlBtnList() { }
    }

    [ToolboxItem(true)]
    public partial class WEBView : UserControl
    {
        public List<string> historyList = new List<string>();
        /// <summary>
        /// Set just before the control navigates to a history entry itself, so the next Navigating
        /// event passes once and clears it.
        /// </summary>
        private bool isNavigating = false;
        /// <summary>
        /// Vertical offset in pixels. ShowWeb passes it in, GetScrollPosition overwrites it, and
        /// SetScrollPosition applies it.
        /// </summary>
        private int scrollY = 0;
        /// <summary>
        /// Index of the shown page in historyList; entries after it are forward history.
        /// </summary>
        private int indexHistory = 0;
        private string currentPath;
        private TabPage tabPage;

        private string tempSPLXmlPath;
        public WEBView()
        {
            InitializeComponent();

            this.Disposed += CustomUserControl_Disposed;

            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.AllowWebBrowserDrop = false;
            //禁止拖拽
        }
        public void ShowWeb(string path, TabPage _tabPage, int _scrollY)
        {
            currentPath = path;
            tabPage = _tabPage;
            // SetSqlXml returns the path to display and outputs the temporary file path that
            // CustomUserControl_Disposed deletes.
            currentPath = SPLApi.SetSqlXml(currentPath, out tempSPLXmlPath);
            AddHistory(currentPath, true);

            // Attached after AddHistory has already navigated, so that first load is not
            // intercepted and only later navigations pass through webBrowser_Navigating.
            webBrowser.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);

            scrollY = _scrollY;

        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser.Document != null)
            {
                if (webBrowser.Document.Window != null)
                {
                    webBrowser.Document.Window.Error += Window_Error;
                    // A zero offset leaves the page where it loaded.
                    if (scrollY > 0)
                    {
                        SetScrollPosition();
                    }
                }
            }
        }

        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Get detailed error information
            string description = e.Description;
            string url = e.Url.ToString();
            int lineNumber = e.LineNumber;

            // When CommonApi.ContainsString finds ".js" in the URL, no message is shown; Handled
            // is set in every case so the browser shows no script error dialog of its own.
            if (!CommonApi.ContainsString(url, ".js"))
            {
                MessageBox.Show($"JavaScript Error: {description}\nURL: {url}\nLine Number: {lineNumber}");
            }

            e.Handled = true;
        }

        void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // A navigation started by ShowHistoryInfo goes through uncancelled; clearing the flag
            // makes the next one intercepted again.
            if (isNavigating)
            {
                isNavigating = false;
                return;
            }
            // The finally block cancels the event whatever happens here, so the browser never
            // follows a link itself, and exceptions are discarded.
            try
            {
                if (null != e.Url)
                {
                    switch (e.Url.Scheme)
                    {
                        case "http":
                        case "https":
                            AddHistory(e.Url.AbsoluteUri, false);
                            break;
                        case "file":
                            string path = e.Url.LocalPath;
                            RiViewerApi.GetDocument(path);
                            if (File.Exists(path))
                            {
                                // A link inside the current document, such as a #section anchor,
                                // stays in this view as a history entry with its fragment.
                                if (object.Equals(currentPath, path))
                                {
                                    AddHistory(path + e.Url.Fragment, false);
                                }
                                else
                                {
                                    string title = string.Empty;
                                    string linkHref = path;
                                    RiViewerApi.GetDocument(path);
                                    // A known file supplies its title and the id of its first
                                    // couList entry. Otherwise, when SPLApi.CheckLocalPath returns
                                    // false, the lookup is retried with the path from
                                    // SPLApi.ReplaceHostnameWithUppercase.
                                    if (ECTDInfo.all_docReference.ContainsKey(path))
                                    {
                                        title = ECTDInfo.all_docReference[path].title;
                                        linkHref = ECTDInfo.all_docReference[path].couList.First().id;
                                    }
                                    else
                                    {
                                        string path2 = string.Empty;
                                        if (!SPLApi.CheckLocalPath(path))
                                        {
                                            path2 = SPLApi.ReplaceHostnameWithUppercase(path);
                                        }
                                        if (!string.IsNullOrEmpty(path2) && ECTDInfo.all_docReference.ContainsKey(path2))
                                        {
                                            title = ECTDInfo.all_docReference[path2].title;
                                            linkHref = ECTDInfo.all_docReference[path2].couList.First().id;
                                        }
                                        else
                                        {
                                            // A file with no reference is titled by its path and,
                                            // when AlertOrphan is on, opens only if the dialog
                                            // returns OK.
                                            title = path;
                                            if (ECTDSettings.configParam.AlertOrphan)
                                            {
                                                DBMessageCheck frm = new DBMessageCheck(CheckFormType.OpenOrphanedFile);
                                                frm.ShowDialog();
                                                if (frm.result != DialogResult.OK)
                                                {
                                                    return;
                                                }
                                            }
                                        }   
                                    }

                                    // Other documents open through the main form rather than
                                    // replacing this view.
                                    Main.AddDoc_Link(linkHref, path, 0, title);
                                }
                            }
                            else
                            {
                                CommonApi.OpenFileNotFound(path);
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // do not let the control perform it's default action
                e.Cancel = true;
            }
        }

        private void ShowHistoryInfo(bool isFirstAdd)
        {
            if (isFirstAdd)
            {
                // Only ShowWeb passes true; this navigation happens before the Navigating handler
                // is attached.
                webBrowser.Navigate(historyList[indexHistory]);
            }
            else
            {
                isNavigating = true;
                // At index 0 a file page is not reloaded, so the flag is reset because no
                // Navigating event will consume it; the saved offset is reapplied either way.
                if (indexHistory == 0)
                {
                    if (webBrowser.Url.Scheme != "file")
                    {
                        webBrowser.Navigate(historyList[indexHistory]);
                    }
                    else
                    {
                        isNavigating = false;
                    }
                    SetScrollPosition();
                }
                else
                {
                    // Assigning Url navigates, and isNavigating lets it through the handler.
                    webBrowser.Url = new Uri(historyList[indexHistory]);
                }
            }
            this.tabPage.Text = this.tabPage.Text;
        }
        public void AddHistory(string path, bool isFirstAdd)
        {
            try
            {
                if (this.historyList.Count == 0)
                {
                    this.historyList.Add(path);
                }
                else
                {
                    GetScrollPosition();
                    // Removing an earlier copy keeps each path in the list once. Then the path
                    // goes just after the current entry and becomes current, keeping forward
                    // entries. Example: [A,B,C] at index 1 plus A gives [B,C], count 2 ≥ 2, index
                    // 2, result [B,C,A]. For [A,B,C] at index 0 plus D, the result is [A,D,B,C] at
                    // index 1.
                    int prePathIndex = this.historyList.FindIndex(t => t == path);
                    if (prePathIndex > -1)
                    {
                        this.historyList.RemoveAt(prePathIndex);
                    }
                    if (this.historyList.Count >= this.indexHistory + 1)
                    {
                        this.indexHistory++;
                        this.historyList.Insert(this.indexHistory, path);
                    }
                    else
                    {
                        // Reached when removal shortened the list past the index: [A,B] at index 1
                        // plus B becomes [A], then [A,B] with index still 1.
                        this.historyList.Add(path);
                    }
                }
                ShowHistoryInfo(isFirstAdd);

            }
            catch (Exception ex)
            {
                // Any failure is only logged, and history may be left partly updated.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "pdf view add history error", ex.ToString());
            }

        }
        public void SetBack()
        {
            if (this.indexHistory > 0)
            {
                this.indexHistory--;
                ShowHistoryInfo(false);
            }
        }
        /// <summary>
        /// Expects indexHistory to be below historyList.Count - 1, the case GetBtnList reports as
        /// showForward.
        /// </summary>
        public void SetForward()
        {
            this.indexHistory++;
            ShowHistoryInfo(false);
        }
        public bool GetShowHistoryBtnItems()
        {
            return this.historyList.Count > 1;
        }

        public XmlBtnList GetBtnList()
        {
            XmlBtnList rtn = new XmlBtnList();
            try
            {
                rtn.showBack = this.indexHistory == 0 ? false : true;
                // Forward is offered unless the current entry is last; historyList is passed by
                // reference, so later changes show through rtn.
                rtn.showForward = this.indexHistory == this.historyList.Count - 1 ? false : true;
                rtn.historyList = this.historyList;
                rtn.currentHistoryIndex = this.indexHistory;
            }
            catch
            {
            }
            return rtn;
        }

        public int GetScrollPosition()
        {
            try
            {
                if (webBrowser.Document != null && webBrowser.Document.Window != null)
                {
                    // Reads scrollTop of the root HTML element; on failure the previous scrollY is
                    // returned unchanged.
                    scrollY = webBrowser.Document.GetElementsByTagName("HTML")[0].ScrollTop;
                }
            }
            catch { }
            return scrollY;
        }

        void SetScrollPosition()
        {
            try
            {
                if (webBrowser.Document != null && webBrowser.Document.Window != null)
                {
                    webBrowser.Document.Window.ScrollTo(0, scrollY);
                }
            }
            catch { }
        }
        /// <summary>
        /// File.Exists returns false for null, so a control whose ShowWeb never ran deletes
        /// nothing.
        /// </summary>
        void CustomUserControl_Disposed(object sender, EventArgs e)
        {
            //Perform any cleanup or additional disposal logic here
            if (File.Exists(tempSPLXmlPath))
            {
                File.Delete(tempSPLXmlPath);
            }
        }
    }
}
