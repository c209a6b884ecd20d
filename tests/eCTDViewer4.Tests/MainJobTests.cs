/*
 * Each test drives a running viewer through ViewerProcess. It selects nodes by their text path,
 * runs handlers by name through Do, and reads trees, tabs, dialogs and control values back as
 * strings. xUnit builds a new instance for each test, so every test gets its own temporary folder
 * and freshly opened application, and Dispose tears both down. In the expected tree lines each
 * level adds two spaces of indent. A trailing " *" is expected on the node just selected or
 * located, and on the active tab. Every test ends by asserting that viewer.Errors is empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The main window's jobs on an application of two sequences (Submissions.WriteV4App), opened
    /// as the program opens it: the trees, documents in tabs, links, properties and histories, each
    /// reached through the handler its menu item or button runs.
    /// </summary>
    public class MainJobTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form gives a unique folder name, so tests running in parallel or again
        /// later never share files; Dispose deletes the folder recursively.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so the viewer is already started
        /// when the constructor writes and opens the application.
        /// </summary>
        private readonly ViewerProcess viewer = ViewerProcess.Start();
        private readonly string app;

        public MainJobTests()
        {
            // The returned path is kept because tests build file paths from it and reopen it
            // later.
            app = Submissions.WriteV4App(Path.Combine(root, "app"));
            viewer.Open(app, "us");
        }

        public void Dispose()
        {
            // The static EndAll is called before the folder is deleted, rather than ending only
            // this instance's viewer.
            ViewerProcess.EndAll();
            Directory.Delete(root, true);
        }

        [Fact]
        public void TreesShowTheApplicationByContentSequenceAndFolder()
        {
            // The TOC tree groups current documents by section, and each document carries
            // "<sequence/operation>".
            Assert.Equal(new[]
            {
                "NDA 123456", "  Regional Administrative Information", "    Cover Letters", "      Cover <0000/Original>",
                "  Common Technical Document Summaries", "    Quality Overall Summary", "      QOS 2 <0001/Original>",
                "    Clinical Overview", "      Clinical Overview (rev) <0000/Original>",
            }, viewer.Tree("tv_TOC"));

            // Select takes the node texts from the root downward; here it goes to sequence 0001's
            // envelope.
            viewer.Select("tv_Sequence", "0001", "Envelope");
            string[] sequences = viewer.Tree("tv_Sequence");
            // The "  0" prefix keeps only the top-level sequence nodes, two spaces deep.
            Assert.Equal(new[] { "  0000 <Unit 0000>", "  0001 <Unit 0001>" }, sequences.Where(t => t.StartsWith("  0")));
            Assert.Contains("      Sequence Number: 0001", sequences);
            // tv_select is expected to name the tree that was last selected in.
            Assert.Equal("tv_Sequence", viewer.Value("tv_select", "Name"));
            // Once item 1 of cbb_sequence is chosen, the 0000 node is expected to be the marked
            // one.
            viewer.Choose("cbb_sequence", 1);
            Assert.Contains("  0000 <Unit 0000> *", viewer.Tree("tv_Sequence"));

            // The regulatory tree path runs activity, then application number with its sequences,
            // then document title.
            viewer.Select("tv_Regulatory", "Original Application", "123456: 0000,0001", "QOS 2");
            Assert.Contains("          QOS 2 <0001/Original> *", viewer.Tree("tv_Regulatory"));
            // The folder tree's root is selected by an empty text.
            viewer.Select("tv_Folder", "", "0000", "m2");
            Assert.Contains("      co.pdf", viewer.Tree("tv_Folder"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void DoubleClickOpensTheDocumentInATab()
        {
            // Opening the same title a second time returns no dialogs and adds no tab.
            Open("QOS 2");
            Open("Cover <");
            Assert.Empty(Open("QOS 2"));

            // Tabs() returns the tab headers first, then the numbered "n. Sequence ssss: title"
            // list; QOS 2 is active again because it was reopened last.
            Assert.Equal(new[] { "QOS 2 *", "Cover", "1. Sequence 0001: QOS 2", "2. Sequence 0000: Cover" }, viewer.Tabs());
            Assert.Equal("Document Title: QOS 2", viewer.Value("lab_tool_docTitle", "Text"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void LinkOpensItsTargetAndBackAndForwardReturn()
        {
            Open("Clinical Overview (rev)");

            // ClickLink follows link 0 of the active document and answers the dialog it raises
            // with btn_OK; each returned dialog is a string array whose element 2 is the message.
            string[][] dialogs = viewer.ClickLink(0, "btn_OK");

            Assert.Equal("This document has been replaced. Open the most recent version or the original document?", dialogs.Single()[2]);
            // The link's target replaces the document in the same tab, which is what gives back
            // and forward something to step through.
            Assert.Equal(new[] { "QOS 2 *", "1. Sequence 0001: QOS 2" }, viewer.Tabs());
            viewer.Do("tsm_tool_back_Click");
            Assert.Equal(new[] { "Clinical Overview (rev) *", "1. Sequence 0000: Clinical Overview (rev)" }, viewer.Tabs());
            viewer.Do("tsm_tool_forward_Click");
            Assert.Equal("QOS 2 *", viewer.Tabs()[0]);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void PdfLinkListShowsEachLinkAndWhetherItsFileIsThere()
        {
            Open("Clinical Overview (rev)");

            // The extra argument is the button that closes the dialog the handler opens.
            string[] links = viewer.Do("tsm_doc_PDFLink_Click", "btn_Close").Single();

            Assert.Equal(new[] { "PDFLinks", "PDF Links - Sequence 0000: Clinical Overview (rev)" }, links.Take(2));
            // Each link row ends with its status after the last "| ".
            Assert.Equal(new[] { "Valid", "Target not found" }, links.Skip(2).Select(l => l.Substring(l.LastIndexOf("| ") + 2)));
            // The part of a row before the first '\0' holds the link's columns joined by " | ";
            // link 2 points at missing.pdf, which is why the previous line expects "Target not
            // found" for it.
            Assert.Equal(new[] { "1 | 1 | GoToR | qos.pdf", "2 | 1 | GoToR | missing.pdf" }, links.Skip(2).Select(l => l.Substring(0, l.IndexOf('\0'))));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void PdfOpensInANewWindow()
        {
            viewer.Select("tv_TOC", "Clinical Overview (rev)");

            // The selected TOC document opens in a separate PDFForm window, so no tab appears.
            viewer.Do("tsm_openNew_Click");

            Assert.Equal(new[] { "PDFForm", "co.pdf" }, viewer.OpenWindow("PDFForm").Take(2));
            Assert.Empty(viewer.Tabs());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void TabsDocumentIsLocatedInTheTree()
        {
            Open("QOS 2");
            // Selection is moved into sequence 0000 so that locating has to find QOS 2 under 0001.
            viewer.Select("tv_Sequence", "0000");

            viewer.Do("tsm_locateTree_Click");

            // The sequence tree shows the document's file path instead of its operation.
            Assert.Contains("        QOS 2 <0001/m2/qos.pdf> *", viewer.Tree("tv_Sequence"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void CopyLinkPutsTheDocumentPathOnTheClipboard()
        {
            viewer.Select("tv_TOC", "Cover <");

            viewer.Do("tsm_copyLink_Click");

            // The expected clipboard text is the application folder plus the relative file path,
            // with every '/' turned into '\'.
            Assert.Equal(Path.Combine(app, "0000/m1/us/cover.pdf").Replace('/', '\\'), viewer.ClipboardText());
            viewer.Select("tv_Sequence", "0000", "Envelope", "Application Number");
            // tsm_copy copies the selected node's text.
            viewer.Do("tsm_copy_Click");
            Assert.Equal("Application Number: 123456", viewer.ClipboardText());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void TabsCloseOneOthersOrAllAndTheLeftPaneFolds()
        {
            Open("QOS 2");
            Open("Cover <");
            Open("Clinical Overview (rev)");

            // This closes the active tab, Clinical Overview (rev), and Cover becomes the active
            // tab.
            viewer.Do("tsm_doc_closeTab_Click");
            Assert.Equal(new[] { "QOS 2", "Cover *", "1. Sequence 0001: QOS 2", "2. Sequence 0000: Cover" }, viewer.Tabs());
            viewer.Do("tsm_doc_closeOtherTabs_Click");
            Assert.Equal(new[] { "Cover *", "1. Sequence 0000: Cover" }, viewer.Tabs());
            viewer.Do("tsm_doc_closeAllTabs_Click");
            Assert.Empty(viewer.Tabs());
            // Once the last tab is closed, the tab control is hidden.
            Assert.Equal("False", viewer.Value("tab_docVIew", "Visible"));

            // With one argument, Value reads a field of the main window instead of a control
            // property.
            viewer.Do("btn_fixed_Click");
            Assert.Equal("True", viewer.Value("isLeftFold"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void CumulativeViewAlsoShowsReplacedDocuments()
        {
            // In the cumulative view the replaced QOS sits one level under the QOS 2 that replaced
            // it.
            viewer.Do("cumulativeViewToolStripMenuItem_Click");

            Assert.Equal(new[] { "      QOS 2 <0001/Original>", "        QOS <0000/Original>" }, viewer.Tree("tv_TOC").Where(t => t.Contains("QOS")));
            Assert.Equal("Cumulative View", viewer.Value("btn_viewType", "Text"));
            viewer.Do("currentViewMenuItem_Click");
            Assert.Equal(new[] { "      QOS 2 <0001/Original>" }, viewer.Tree("tv_TOC").Where(t => t.Contains("QOS")));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SectionOnlyShowsOneSectionAndExpandAllLoadsTheSequences()
        {
            viewer.Select("tv_TOC", "Common Technical Document Summaries");

            // Calling the handler a second time restores every section, as the check two lines
            // below shows.
            viewer.Do("tsm_sectionOnly_Click");

            Assert.Equal(new[] { "NDA 123456", "  Common Technical Document Summaries *" }, viewer.Tree("tv_TOC").Take(2));
            viewer.Do("tsm_sectionOnly_Click");
            Assert.Equal("  Regional Administrative Information", viewer.Tree("tv_TOC")[1]);
            viewer.Select("tv_Sequence", "NDA");
            // Expand all on the application root loads each sequence's documents.
            viewer.Do("tsm_expandAll_Click");
            Assert.Contains("        QOS 2 <0001/m2/qos.pdf>", viewer.Tree("tv_Sequence"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void InProgressSequenceJoinsTheApplication()
        {
            // The written sequence is expected to bring QOS 3, sequence 0002, which replaces QOS 2
            // in the current view.
            string sequence = Submissions.WriteV4Sequence(Path.Combine(root, "inprogress"));

            // The extra argument is the folder handed to the picker, whose prompt is returned as
            // the single dialog.
            Assert.Contains("Select a sequence folder", viewer.Do("tsm_addSequence_Click", sequence).Single());

            Assert.Equal(new[] { "      QOS 3 <0002/Original>" }, viewer.Tree("tv_TOC").Where(t => t.Contains("QOS")));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void PropertiesShowTheDocumentAndTheSequence()
        {
            viewer.Select("tv_TOC", "QOS 2");
            // The same handler shows a Properties form for a document node and a SubmissionInfoPro
            // form for a sequence node.
            string[] document = viewer.Do("tsm_Properties_Click").Single();
            viewer.Select("tv_Sequence", "0001");
            string[] sequence = viewer.Do("tsm_Properties_Click").Single();

            Assert.Equal("Properties", document[0]);
            Assert.Contains("QOS 2", document);
            Assert.Contains("Current", document);
            Assert.Contains("0001/m2/qos.pdf", document);
            Assert.Equal("SubmissionInfoPro", sequence[0]);
            Assert.Contains("Sequence Number | 0001", sequence);
            Assert.Contains("Submission Unit Description | Unit 0001", sequence);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void RevisionHistoryListsTheLifecycleAndOpensItsDocuments()
        {
            viewer.Select("tv_TOC", "QOS 2");

            viewer.Do("viewRevisionsToolStripMenuItem_Click");

            // The rows after the two header elements list each lifecycle step. Sequence 0001's
            // Replace refers back to 0000/c2.
            Assert.Equal(new[] { " | 0000 | c2 | Replaced | QOS |  | Active", " | 0001 | c4 | Current | QOS 2 | [0000/c2]  | Replace" },
                viewer.OpenWindow("RevisionHistory").Skip(2));
            // btn_OpenDoc opens the history's document in a new tab, which becomes active.
            viewer.Press("RevisionHistory", "btn_OpenDoc");
            Assert.Equal(new[] { "QOS 2", "QOS *" }, viewer.Tabs().Take(2));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void UpdateHistoryListsTheTitlesOfEachSequence()
        {
            viewer.Select("tv_TOC", "Clinical Overview (rev)");

            string[] history = viewer.Do("tsm_update_Click").Single();

            Assert.Equal("UpdateHistory", history[0]);
            Assert.Equal(new[] { "0000 | Clinical Overview", "0001 | Clinical Overview (rev)" }, history.Skip(2));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OpenDocumentsComeBackWhenTheApplicationIsOpenedAgain()
        {
            Open("QOS 2");
            Open("Cover <");
            // Opening another application closes all tabs and records the open documents in
            // CloseOpenDoc.xml; c4 is QOS 2's id in the revision history.
            viewer.Open(Submissions.WriteV4(Path.Combine(root, "other"), "1"), "us");
            Assert.Empty(viewer.Tabs());
            Assert.Contains("<cou_id>c4</cou_id>", viewer.UserData("CloseOpenDoc.xml"));

            viewer.Open(app, "us");
            // The tabs come back without blocking, so this polls up to 50 times at 200 ms each,
            // about 10 s, until the 2 tabs and their 2 list lines are present.
            for (int i = 0; i < 50 && viewer.Tabs().Length < 4; i++)
            {
                Thread.Sleep(200);
            }

            Assert.Equal(new[] { "QOS 2", "Cover *", "1. Sequence 0001: QOS 2", "2. Sequence 0000: Cover" }, viewer.Tabs());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// Link 0 goes to the replaced qos.pdf, and btn_No opens the original QOS. Link 1 goes to
        /// missing.pdf, which only shows FileNotExist, so the current tab stays.
        /// </summary>
        [Theory]
        [InlineData(0, "btn_No", "DBMessageBox", "QOS *")]
        [InlineData(1, null, "FileNotExist", "Clinical Overview (rev) *")]
        public void LinkToAReplacedDocumentOpensTheOriginalOnRequestAndToAMissingFileOpensNothing(int link, string answer, string dialog, string tab)
        {
            Open("Clinical Overview (rev)");

            Assert.Equal(dialog, viewer.ClickLink(link, answer).Single()[0]);

            Assert.Equal(tab, viewer.Tabs()[0]);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void DocumentWhoseFileIsGoneOpensNoTab()
        {
            // The cover file is removed before opening, so the double click only reports
            // FileNotExist.
            File.Delete(Path.Combine(app, "0000/m1/us/cover.pdf"));

            string[] dialog = Open("Cover <").Single();

            Assert.Equal("FileNotExist", dialog[0]);
            Assert.Empty(viewer.Tabs());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ReplacedDocumentIsLocatedInTheCumulativeViewOnRequest()
        {
            // The replaced QOS is opened from the sequence tree, and the TOC root is selected. The
            // current view cannot show QOS, so locating asks through ChangeToolTip, and btn_change
            // switches the setting to Cumulative.
            viewer.Select("tv_Sequence", "0000", "QOS <");
            viewer.Do("Node_DoubleClick");
            viewer.Select("tv_TOC", "NDA");

            string[] note = viewer.Do("tsm_locateTree_Click", "btn_change").Single();

            Assert.Equal("ChangeToolTip", note[0]);
            Assert.Equal("Cumulative", viewer.Value("ECTDSettings", "viewType"));
            Assert.Contains("        QOS <0000/Original> *", viewer.Tree("tv_TOC"));
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// "0001" is a sequence that is already open. An empty folder is the application folder
        /// itself, which is not a sequence; dialogs[1] holds the refusal message, and the tree must
        /// stay unchanged.
        /// </summary>
        [Theory]
        [InlineData("0001", "This sequence is already open.")]
        [InlineData("", "The folder ")]
        public void InProgressSequenceIsRefusedWhenItIsThereOrNoSequence(string folder, string message)
        {
            string[][] dialogs = viewer.Do("tsm_addSequence_Click", Path.Combine(app, folder), "btn_Cancel");

            Assert.StartsWith(message, dialogs[1][2]);
            Assert.Equal(new[] { "  0000 <Unit 0000>", "  0001 <Unit 0001>" }, viewer.Tree("tv_Sequence").Where(t => t.StartsWith("  0")));
            Assert.Empty(viewer.Errors);
        }

        /// <summary>Double-clicks the first TOC node whose text starts with title.</summary>
        private string[][] Open(string title)
        {
            viewer.Select("tv_TOC", title);
            // The returned dialogs let tests check that opening raised none, or only FileNotExist.
            return viewer.Do("Node_DoubleClick");
        }
    }
}
