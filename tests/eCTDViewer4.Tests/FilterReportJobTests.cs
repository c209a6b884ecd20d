/*
 * Drives one viewer process per test against sample applications written under a temporary root,
 * and checks what the filters, search, bookmarks and reports show. The constructor points
 * XDG_CONFIG_HOME into root before it starts the viewer, so the files the viewer saves
 * (ichSection.json, the bookmark file 123456.xml, Config.xml) land below root/config, where
 * UserData reads them back. Each test calls handlers and menu items in the order a user would. It
 * then compares the TOC through Documents, or list rows cut by Start, with expected arrays, and
 * ends by asserting that the viewer logged no errors. Dispose ends the viewers first, then
 * restores the variable and deletes root.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The jobs of the filters (module and business-area buttons, filter settings, revision and
    /// bookmark filters), search, bookmarks and the reports (cross references, reuse, checksums,
    /// studies, regulatory activities, section attributes, promotional materials), each reached
    /// through the handler of its ribbon button, menu item or list, on a licensed viewer with a user
    /// data folder of the test's own. Most open the two-sequence v3.2.2 application of
    /// Submissions.WriteV3Application.
    /// </summary>
    public class FilterReportJobTests : IDisposable
    {
        /// <summary>
        /// The 0001 leaf as the TOC titles it, with its cross reference naming the file 0000 filed;
        /// several filter, search and report checks expect it.
        /// </summary>
        private const string QosReused = "QOS reused <0001> <Cross reference: 0000/m2/qos.pdf>";
        /// <summary>
        /// Documents drops this heading by equality because it contains " &lt;" like the document
        /// rows do; for example "  Cover &lt;0000&gt;" is kept and trimmed to "Cover &lt;0000&gt;",
        /// while "Quality Overall Summary" lacks " &lt;" and is dropped.
        /// </summary>
        private const string Substance = "Drug Substance <aspirin, Acme>";
        /// <summary>
        /// The seven documents of the unfiltered TOC in their shown order. A filter counts as
        /// lifted when Documents equals this array again, and its length is the base for the row
        /// counts checked for the revision filter and the checksum report.
        /// </summary>
        private static readonly string[] All =
        {
            "Cover <0000>", "Cover <0001>", QosReused, "QOS 2 <0001>", "Nomenclature <0001>", "<S1>Bioavailability study", "Study report <0000>",
        };

        /// <summary>
        /// A fresh folder per test instance, named with a GUID in its 32-digit "N" form, so tests
        /// never share a user data folder or application files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The variable's value before the test, restored in Dispose; it is null when the variable
        /// was unset, and setting null removes the variable again.
        /// </summary>
        private readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly ViewerProcess viewer;

        public FilterReportJobTests()
        {
            // Set before Start, so the viewer writes its user data below root/config, the folder
            // UserData searches.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            viewer = ViewerProcess.Start();
        }

        public void Dispose()
        {
            // The viewers are ended before root is deleted, since they keep their user data below
            // it; this also ends the second process the tag-name test starts.
            ViewerProcess.EndAll();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.Delete(root, true);
        }

        [Fact]
        public void ModuleButtonsReverseChoiceAndBusinessAreasFilterTheToc()
        {
            OpenApplication();

            // Unticking M2 removes every document whose title starts with "QOS" and saves the
            // choice as "M2":false in ichSection.json.
            viewer.Begin("btn_m2_Click");
            Assert.Equal(All.Where(d => !d.StartsWith("QOS")), Documents());
            Assert.Contains("\"M2\":false", UserData("ichSection.json"));
            // Reversing the choice leaves only the M2 documents, here the two QOS documents of
            // 0001.
            viewer.Begin("btn_ReChoose_Click");
            Assert.Equal(new[] { QosReused, "QOS 2 <0001>" }, Documents());
            // The clinical business area keeps only the study and its report.
            viewer.Begin("clinicalToolStripMenuItem_Click");
            Assert.Equal(new[] { "<S1>Bioavailability study", "Study report <0000>" }, Documents());
            viewer.Begin("showAllToolStripMenuItem_Click");
            Assert.Equal(All, Documents());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// The dialog shows copies of the shared section tree, so the tree is whole again the next
        /// time and the business-area filters, which read it, still work after the dialog.
        /// </summary>
        [Fact]
        public void FilterSettingsHideAModuleAndASequenceAndLeaveTheSectionTreeWhole()
        {
            // The dialog's section tree lists these five module names. Seeing the same list again
            // after the quality filter shows that unticking M5 did not prune the shared tree.
            string[] modules = { "Regional Administrative Information", "Common Technical Document Summaries", "Quality", "Nonclinical Study Reports", "Clinical Study Reports" };
            OpenApplication();

            viewer.Begin("filtersToolStripMenuItem_Click");
            Assert.Equal(modules, viewer.Rows("FilterSettings", "tv_section"));
            // With M5 unticked and sequence 0000 unchosen, only the 0001 documents outside M5
            // stay: Cover <0001>, the two QOS documents and Nomenclature <0001>.
            viewer.Enter("FilterSettings", "ckb_M5", "False");
            viewer.Enter("FilterSettings", "clb_SequencesFilter", "0000=False");
            viewer.Push("FilterSettings", "btn_OK");
            Assert.Equal(new[] { "Cover <0001>", QosReused, "QOS 2 <0001>", "Nomenclature <0001>" }, Documents());

            // The business-area filter applies on top of the dialog's filter, so Cover <0001> goes
            // as well.
            viewer.Begin("qualityToolStripMenuItem_Click");
            Assert.Equal(new[] { QosReused, "QOS 2 <0001>", "Nomenclature <0001>" }, Documents());
            viewer.Begin("btn_Filter_Click");
            Assert.Equal(modules, viewer.Rows("FilterSettings", "tv_section"));
            // Reset chooses every module and sequence again, so OK brings back All.
            viewer.Push("FilterSettings", "btn_Reset");
            viewer.Push("FilterSettings", "btn_OK");
            Assert.Equal(All, Documents());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// 0001 files a report of its own beside 0000's study, so the section stays and the study,
        /// whose documents are all in 0000, goes with the sequence.
        /// </summary>
        [Fact]
        public void SequenceFilterHidesAStudyBesideADocumentThatStays()
        {
            string app = Submissions.WriteV3Application(Path.Combine(root, "app"));
            string index = Path.Combine(app, "0001", "index.xml");
            Directory.CreateDirectory(Path.Combine(app, "0001", "m5"));
            File.WriteAllText(Path.Combine(app, "0001", "m5", "report2.pdf"), "%PDF-1.4 report 2");
            // Replace changes nothing when the index lacks "</m3-quality>", and Report 2 would
            // then be missing from the TOC.
            File.WriteAllText(index, File.ReadAllText(index).Replace("</m3-quality>", @"</m3-quality><m5-clinical-study-reports><m5-3-clinical-study-reports><m5-3-1-reports-of-biopharmaceutic-studies><m5-3-1-1-ba-stud-rep>
<leaf ID=""r2"" operation=""new"" xlink:href=""m5/report2.pdf""><title>Report 2</title></leaf></m5-3-1-1-ba-stud-rep></m5-3-1-reports-of-biopharmaceutic-studies></m5-3-clinical-study-reports></m5-clinical-study-reports>"));
            viewer.Open(app, "us");

            viewer.Begin("filtersToolStripMenuItem_Click");
            // Only sequence 0000 is unchosen; every module stays ticked.
            viewer.Enter("FilterSettings", "clb_SequencesFilter", "0000=False");
            viewer.Push("FilterSettings", "btn_OK");

            // Report 2 <0001> keeps the clinical section. The study and Study report <0000>, filed
            // only in 0000, are hidden.
            Assert.Equal(new[] { "Cover <0001>", QosReused, "QOS 2 <0001>", "Nomenclature <0001>", "Report 2 <0001>" }, Documents());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// The bookmark filter starts with every tag chosen, so a tag's item in the filter menu
        /// takes that tag away.
        /// </summary>
        [Fact]
        public void RevisionAndBookmarkFiltersShowOnlyRevisedOrBookmarkedDocuments()
        {
            OpenApplication();

            // The first click shows the documents revised between the sequences: QOS 2 <0001> and
            // the 0000 QOS that the 0001 leaf cross-references.
            viewer.Begin("btn_filter_revision_Click");
            Assert.Equal(new[] { "QOS 2 <0001>", "QOS <0000> <Cross reference: 0000/m2/qos.pdf>" }, Documents());
            viewer.Begin("btn_filter_revision_Click");
            // The second click lifts the filter but leaves 7 + 1 = 8 documents, not All. The
            // current view is therefore chosen again before the bookmark checks, which compare
            // with All.
            Assert.Equal(All.Length + 1, Documents().Length);
            viewer.Begin("currentViewMenuItem_Click");

            // Two documents of 0001 are bookmarked under different tags, so the tag menu can then
            // take one tag away.
            Bookmark("Cover <0001>", "bookmark_tag_1");
            Bookmark("QOS 2 <0001>", "bookmark_tag_2");
            viewer.Begin("btn_filter_bookmarks_Click");
            Assert.Equal(new[] { "Cover <0001>", "QOS 2 <0001>" }, Documents());
            // Unchoosing tag 1 leaves only the document bookmarked with tag 2.
            viewer.Menu("cms_filter_bkTag", "btn_filter_bookmarks", "bookmark_tag_1");
            Assert.Equal(new[] { "QOS 2 <0001>" }, Documents());
            // The second click lifts the bookmark filter, and All comes back.
            viewer.Begin("btn_filter_bookmarks_Click");
            Assert.Equal(All, Documents());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SearchListsTheCurrentDocumentsWhoseTitleMatches()
        {
            OpenApplication();

            Search("QOS");

            // Start cuts each row to sequence, section, title and status. Only 0001's QOS
            // documents, both current, match, with QOS 2 listed first.
            Assert.Equal(new[] { "0001 | 2.3 | QOS 2 | Current", "0001 | 2.3 | QOS reused | Current" }, SearchResults());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SearchResultFocusesAndOpensItsDocumentAndIsDeletedAndCleared()
        {
            OpenApplication();
            Search("Cover");

            // The 0001 result is selected. A click then marks Cover <0001> in the TOC with " *",
            // and a double click opens it in a tab.
            viewer.Enter("Main", "lv_SearchResult", "0001");
            viewer.Begin("lv_SearchResult_MouseClick");
            Assert.Contains("Cover <0001> *", viewer.Rows("Main", "tv_TOC"));
            viewer.Begin("lv_SearchResult_MouseDoubleClick");
            Assert.Equal(new[] { "Cover *" }, viewer.Rows("Main", "tab_docVIew"));
            // The result menu deletes the selected row, leaving the 0000 cover.
            viewer.Menu("csm_SearchResult", "lv_SearchResult", "tsm_sr_del");
            Assert.Equal(new[] { "0000 | 1.2 | Cover | Current" }, SearchResults());
            // Clearing asks for confirmation, which is answered with OK, and then empties the
            // list.
            viewer.Begin("btn_ClearAllResults_Click");
            viewer.Push("DBMessageBox", "btn_OK");
            Assert.Empty(SearchResults());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SearchResultsAreExportedAsHtmlAndXlsx()
        {
            OpenApplication();
            Search("QOS");

            // Each export raises a save dialog that SaveAs answers with a path under root.
            viewer.Begin("btn_ExportSR_Click");
            viewer.SaveAs(Path.Combine(root, "results.html"));
            viewer.Begin("tsm_title_export_Click");
            viewer.SaveAs(Path.Combine(root, "results.xlsx"));

            Assert.Contains("QOS reused", File.ReadAllText(Path.Combine(root, "results.html")));
            // An xlsx file is a ZIP package, so its text starts with the ZIP signature "PK".
            Assert.Equal("PK", File.ReadAllText(Path.Combine(root, "results.xlsx")).Substring(0, 2));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void DocumentSectionAndOpenTabAreBookmarkedWithTheirTags()
        {
            OpenApplication();

            // Three bookmarks are made: a document with tag 1, the QOS section heading with tag 2,
            // and the open tab of Study report <0000> with tag 3 through the tools menu.
            Bookmark("Cover <0001>", "bookmark_tag_1");
            Bookmark("Quality Overall Summary", "bookmark_tag_2");
            viewer.Pick("Study report <0000>");
            viewer.Begin("tsm_openDocument_Click");
            viewer.Menu("cms_tools", "btn_tools", "bookmark_tag_3");

            string saved = UserData("123456.xml");
            // Splitting on a tag gives one more piece than it has occurrences, hence Length - 1.
            // Tag 2 is counted twice because bookmarking the section bookmarks its two current
            // documents, as the bookmarks pane shows.
            Assert.Equal(new[] { 1, 2, 1 }, new[] { "bookmark_tag_1", "bookmark_tag_2", "bookmark_tag_3" }.Select(t => saved.Split(new[] { t }, StringSplitOptions.None).Length - 1));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void BookmarksPaneListsOpensFiltersByTagDeletesAndClears()
        {
            OpenApplication();
            Bookmark("Cover <0001>", "bookmark_tag_1");
            Bookmark("Quality Overall Summary", "bookmark_tag_2");

            viewer.Begin("Btn_OpenBK_Click");
            // The section bookmark yields a row for each of its two QOS documents, listed after
            // the Cover row.
            Assert.Equal(new[] { "0001 | 1.2 | Cover | Current", "0001 | 2.3 | QOS reused | Current", "0001 | 2.3 | QOS 2 | Current" }, Bookmarks());
            // The tag 2 item keeps the two QOS rows; the later steps open and delete QOS 2 from
            // this list and leave QOS reused.
            viewer.Menu("cms_filter_bkTag", "bkTagList_filter", "bookmark_tag_2");
            Assert.Equal(2, Bookmarks().Length);
            viewer.Enter("Main", "lv_bookMarks", "QOS 2");
            viewer.Begin("lv_bookMarks_MouseDoubleClick");
            Assert.Equal(new[] { "QOS 2 *" }, viewer.Rows("Main", "tab_docVIew"));
            // The same result menu, used on lv_bookMarks, deletes the selected bookmark row.
            viewer.Menu("csm_SearchResult", "lv_bookMarks", "tsm_sr_del");
            Assert.Equal(new[] { "0001 | 2.3 | QOS reused | Current" }, Bookmarks());
            // Clearing all bookmarks also removes the saved bookmark file, so UserData returns
            // null.
            viewer.Begin("btn_ClearAllBK_Click");
            viewer.Push("DBMessageBox", "btn_OK");
            Assert.Empty(Bookmarks());
            Assert.Null(UserData("123456.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void BookmarkTagNameIsSavedAndShownInTheTagMenusOfTheNextStart()
        {
            viewer.Begin("set_bkTag_setting_Click");
            // The first tag's name is set in the settings form before OK saves it.
            viewer.Enter("SettingsForm", "bookmark_tag_1.text_bookmark", "Important");
            viewer.Push("SettingsForm", "btn_OK");

            Assert.Equal("Important", viewer.Rows("Main", "cms_set_bkTag")[0]);
            Assert.Contains("<tagShowText>Important</tagShowText>", UserData("Config.xml"));
            // A second process reads the same config folder, since the variable stays set until
            // Dispose, and shows the saved name first in its tag menu; Dispose ends it too.
            Assert.Equal("Important", ViewerProcess.Start().Rows("Main", "cms_set_bkTag")[0]);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void CrossReferencesShowTheDocumentsSharingAFileAndAreExported()
        {
            OpenApplication();

            viewer.Begin("crossreferencesToolStripMenuItem_Click");
            string[] tree = viewer.Rows("CrossReferences", "tv_Cross");
            viewer.Begin("btn_Export_Click", "CrossReferences");
            viewer.SaveAs(Path.Combine(root, "cross.html"));

            // The first filter keeps rows that don't start with "0" or that hold a "/": it drops
            // sequence rows such as "0001" but keeps the path "0000/m2/qos.pdf". The second drops
            // summary headings. What remains is the root, the shared file and the two documents
            // that point to it.
            Assert.Equal(new[] { "NDA 123456", "0000/m2/qos.pdf", "QOS", "QOS reused" }, tree.Where(t => !t.StartsWith("0") || t.Contains("/")).Where(t => !t.Contains("Summar")));
            Assert.Contains("QOS reused", File.ReadAllText(Path.Combine(root, "cross.html")));
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// The viewer looks for a document the application lacks in the applications beside it,
        /// and the document it finds there opens.
        /// </summary>
        [Fact]
        public void ReusedDocumentIsFoundInAnotherApplicationBesideAndOpened()
        {
            viewer.Open(Submissions.WriteV4Reuse(root), "us");

            // Until polls the query until it yields rows; Single then requires exactly one
            // cross-referenced QOS.
            string reused = ViewerProcess.Until(() => Documents().Where(d => d.StartsWith("QOS <1/Original> <Cross reference:")).ToArray()).Single();
            viewer.Pick(reused);
            viewer.Begin("tsm_openDocument_Click");

            Assert.Equal("QOS <1/Original> <Cross reference: other/m2/qos.pdf>", reused);
            Assert.Equal(new[] { "QOS *" }, viewer.Rows("Main", "tab_docVIew"));
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// The study tagging file, a v3.2.2 leaf, is checked against its MD5 checksum; a regional
        /// backbone file that is gone is listed as not found.
        /// </summary>
        [Fact]
        public void ChecksumReportPassesTheUnchangedFilesAndTheStudyTaggingFileAndFailsAChangedOne()
        {
            OpenApplication();
            // The files are changed only after the application has opened: the 0000 cover gets
            // extra bytes, and 0001's regional backbone file is deleted.
            File.AppendAllText(Path.Combine(root, "app/0000/m1/us/cover.pdf"), " changed");
            File.Delete(Path.Combine(root, "app/0001/m1/us/us-regional.xml"));

            viewer.Begin("checksumVerificationReportToolStripMenuItem_Click");
            string[] rows = ViewerProcess.Until(() => viewer.Rows("VerifyResult", "lv_VerifyResult"));

            // Start keeps empty columns because the split keeps empty parts: "0001 |  | File not
            // found | ..." splits into "0001", "", "File not found" and so on, and rejoins
            // unchanged. Only the two changed files fail.
            Assert.Equal(new[] { "0001 |  | File not found | Regional Backbone file", "0000 | 0000.us-regional#c0000 | Failed | Cover" }, rows.Where(r => !r.Contains("Successful")).Select(Start));
            Assert.Contains("0000 | 0000.ich#stf1 | Successful | Bioavailability study", rows.Select(Start));
            // The report has 7 + 5 = 12 rows, five more than the TOC has documents.
            Assert.Equal(All.Length + 5, rows.Length);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void StudiesReportListsSearchesAndExportsTheStudies()
        {
            OpenApplication();

            viewer.Begin("studiesToolStripMenuItem_Click");
            Assert.Equal(new[] { "Clinical | <S1> Bioavailability study" }, viewer.Rows("StudyList", "lv_studyList"));
            // A term no study holds empties the list. The next search, for part of the title,
            // comes before the export.
            viewer.Enter("StudyList", "text_Search", "zzz");
            viewer.Push("StudyList", "btn_search");
            Assert.Empty(viewer.Rows("StudyList", "lv_studyList"));
            viewer.Enter("StudyList", "text_Search", "bioavail");
            viewer.Push("StudyList", "btn_search");
            viewer.Push("StudyList", "btn_ExportList");
            viewer.SaveAs(Path.Combine(root, "studies.html"));

            Assert.Contains("Bioavailability study", File.ReadAllText(Path.Combine(root, "studies.html")));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void RegulatoryActivitiesReportOpensTheActivityInTheRegulatoryTree()
        {
            OpenApplication();

            viewer.Begin("tsm_regulatoryActivities_Click");
            // A single activity spans both sequences; its row is selected and clicked before the
            // open button is pushed.
            Assert.Equal(new[] { "NDA 123456: 0000,0001 | Original Application | 0000,0001" }, viewer.Rows("RegulatoryActivities", "lv_ReguActList"));
            viewer.Enter("RegulatoryActivities", "lv_ReguActList", "Original Application");
            viewer.Begin("lv_ReguActList_MouseClick", "RegulatoryActivities");
            viewer.Push("RegulatoryActivities", "btn_OpenActivity");

            // Until waits for the regulatory tree to mark the activity with " *".
            Assert.Equal(new[] { "123456: 0000,0001 *" }, ViewerProcess.Until(() => viewer.Rows("Main", "tv_Regulatory").Where(r => r.EndsWith(" *")).ToArray()));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SectionAttributesListShowsTheDrugSubstanceWithItsSubstanceAndManufacturer()
        {
            OpenApplication();

            viewer.Begin("sectionAttributesToolStripMenuItem_Click");

            // The tree nests the application, the sequence that files the attribute, and the
            // substance with its manufacturer.
            Assert.Equal(new[] { "NDA 123456", "0001", Substance }, viewer.Rows("SectionAttrList", "tv_Section"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void PromotionalMaterialsAreReportedAndFiltered()
        {
            viewer.Open(Submissions.WriteV4Promotional(Path.Combine(root, "v4")), "us");

            viewer.Begin("promotionalMaterialsToolStripMenuItem_Click");
            // The material number MAT-1 is listed in the fifth column; the other columns are
            // empty.
            Assert.Equal(new[] { "Cover |  |  |  | MAT-1 | " }, viewer.Rows("PromotionalMaterial", "lv_promo"));
            viewer.Push("PromotionalMaterial", "btn_OK");
            // The filter menu's promotional item then narrows the TOC to the sequence and the
            // cover tagged [MAT-1].
            viewer.Menu("cms_Filter", "btn_Filter", "tsm_promotionalMaterials");

            Assert.Equal(new[] { "1 <Original>", "Cover <1/Original>[MAT-1]" }, Documents());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>Without a second sequence there is no revision to show: the revision filter says so and leaves the TOC.</summary>
        [Fact]
        public void RevisionFilterRefusesAnApplicationWithoutRevisions()
        {
            // A single sequence, written under root/0000.
            viewer.Open(Submissions.WriteV3(Path.Combine(root, "0000")), "us");

            viewer.Begin("btn_filter_revision_Click");
            // The refusal message is answered with OK, and the TOC keeps both documents.
            viewer.Push("DBMessageBox", "btn_OK");

            Assert.Equal(new[] { "Cover <0000>", "QOS <0000>" }, Documents());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// Always writes to root/app, so each test opens the application at most once.
        /// </summary>
        private void OpenApplication() => viewer.Open(Submissions.WriteV3Application(Path.Combine(root, "app")), "us");

        /// <summary>Selects the node of the TOC and clicks a tag in its menu's Add To Bookmarks.</summary>
        private void Bookmark(string node, string tag)
        {
            viewer.Pick(node);
            viewer.Menu("cms_NodeTitle", "tv_TOC", tag);
        }

        /// <summary>Searches the text with the search dialog and waits for the results.</summary>
        private void Search(string text)
        {
            viewer.Begin("btn_Search_Click");
            viewer.Enter("Search", "text_string", text);
            viewer.Push("Search", "btn_search");
            // Until waits for the search to list rows, so callers compare a filled list.
            ViewerProcess.Until(SearchResults);
        }

        /// <summary>The documents the TOC shows (the nodes that name a sequence, not the drug substance heading).</summary>
        private string[] Documents() => viewer.Toc().Where(t => t.Contains(" <")).Select(t => t.Trim()).Where(t => t != Substance).ToArray();

        /// <summary>
        /// Rows are cut to four columns, so expected rows need not name file paths.
        /// </summary>
        private string[] SearchResults() => viewer.Rows("Main", "lv_SearchResult").Select(Start).ToArray();

        private string[] Bookmarks() => viewer.Rows("Main", "lv_bookMarks").Select(Start).ToArray();

        /// <summary>A list row up to its file path.</summary>
        private static string Start(string row) => string.Join(" | ", row.Split(new[] { " | " }, StringSplitOptions.None).Take(4));

        /// <summary>The text of a file in the viewer's user data, or null when there is none.</summary>
        private string UserData(string file)
        {
            // All subfolders are searched because the viewer's folder inside config is not fixed
            // here. SingleOrDefault yields null when there is no such file and throws when two
            // files share the name.
            string path = Directory.GetFiles(Path.Combine(root, "config"), file, SearchOption.AllDirectories).SingleOrDefault();
            return path == null ? null : File.ReadAllText(path);
        }
    }
}
