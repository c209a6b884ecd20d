/*
 * Each test starts a viewer and opens its own written submission: the V4 application with "us", or
 * a V3 EU submission with "eu" for the Tracking table. It then works the ribbon forms, tab drag,
 * window placement and menus through ViewerProcess and checks the strings read back. Dispose ends
 * the viewers before deleting the per-instance temporary folder. The Open helper here discards the
 * dialogs a double click returns.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The main window's parts that the first commit left unjoined or empty: the Chronology report
    /// and the Tracking table on the Report ribbon, document tabs dragged to a new place, Home and
    /// Main keeping one size and place, the Documents drop-down and the document tab's menu.
    /// </summary>
    public class MainPartsJobTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        private readonly ViewerProcess viewer = ViewerProcess.Start();

        public void Dispose()
        {
            ViewerProcess.EndAll();
            Directory.Delete(root, true);
        }

        [Fact]
        public void ChronologyReportListsTheSequencesAndExportsThem()
        {
            viewer.Open(Submissions.WriteV4App(Path.Combine(root, "app")), "us");

            // Ribbon clicks a ribbon button; each chronology row reads "sequence | description |
            // type | " with an empty last column.
            viewer.Ribbon("rBtn_Chronology");
            string[] rows = viewer.Rows("ChronologyReport", "lv_chronology");
            viewer.Push("ChronologyReport", "btn_ExportList");
            // SaveAs answers the save dialog that btn_ExportList opened, so it has to come before
            // Cancel closes the form.
            viewer.SaveAs(Path.Combine(root, "chronology.html"));
            viewer.Push("ChronologyReport", "btn_Cancel");

            // The rows are sorted first, so their display order is not part of the check.
            Assert.Equal(new[] { "0000 | Unit 0000 | Original Application | ", "0001 | Unit 0001 | Original Application | " }, rows.OrderBy(r => r));
            string html = File.ReadAllText(Path.Combine(root, "chronology.html"));
            Assert.Contains("Unit 0000", html);
            Assert.Contains("Unit 0001", html);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void TrackingTableShowsASequencesCountriesWithTheirAgencyAndProduct()
        {
            viewer.Open(Submissions.WriteV3Eu(Path.Combine(root, "eu")), "eu");

            viewer.Ribbon("rBtn_TrackingTable");
            // The matrix list starts with an empty entry, followed by the sequences.
            string[] sequences = viewer.Texts("TrackingTable", "LV_Matrix");
            viewer.Enter("TrackingTable", "LV_Matrix", "0000");
            string[] countries = viewer.Texts("TrackingTable", "cbb_CountryList");
            // Agency and product are read for whichever country is selected, de at first.
            string[] first = { viewer.Texts("TrackingTable", "text_Agency")[0], viewer.Texts("TrackingTable", "text_Product")[0] };
            viewer.Enter("TrackingTable", "cbb_CountryList", "fr");
            string[] second = { viewer.Texts("TrackingTable", "text_Agency")[0], viewer.Texts("TrackingTable", "text_Product")[0] };
            // Once 0001 is picked, the country list is expected to hold only de twice, so it is
            // rebuilt for each sequence.
            viewer.Enter("TrackingTable", "LV_Matrix", "0001");
            string[] later = viewer.Texts("TrackingTable", "cbb_CountryList");
            viewer.Push("TrackingTable", "btn_Cancel");

            Assert.Equal(new[] { "", "0000", "0001" }, sequences);
            Assert.Equal(new[] { "de", "de", "fr" }, countries);
            Assert.Equal(new[] { "DE-BfArM", "Aspirin Acme" }, first);
            Assert.Equal(new[] { "FR-ANSM", "Aspirine Acme" }, second);
            Assert.Equal(new[] { "de", "de" }, later);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void TabDraggedOntoTheFirstTabBecomesTheFirst()
        {
            viewer.Open(Submissions.WriteV4App(Path.Combine(root, "app")), "us");
            Open("QOS 2");
            Open("Cover <");
            Open("Clinical Overview (rev)");

            // DragTab moves tab 2, Clinical Overview (rev), onto tab 0 and returns the drag
            // effect.
            string effect = viewer.DragTab(2, 0);

            Assert.Equal("Move", effect);
            Assert.Equal(new[] { "Clinical Overview (rev) *", "QOS 2", "Cover" }, viewer.Tabs().Take(3));
            // Six entries are the 3 tab headers plus their 3 list lines.
            Assert.Equal(6, viewer.Tabs().Length);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void HomeTakesTheSizeAndPlaceOfTheMainWindow()
        {
            viewer.Open(Submissions.WriteV4App(Path.Combine(root, "app")), "us");

            // PlaceMain gives Main its location and size; Peek reads Home's homePage, whose values
            // are formatted as System.Drawing Size and Point print them.
            viewer.PlaceMain(30, 40, 1000, 700);

            Assert.Equal("{Width=1000, Height=700}", viewer.Peek("Home.homePage.Size"));
            Assert.Equal("{X=30,Y=40}", viewer.Peek("Home.homePage.Location"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void DocumentsDropDownOpensUnderTheButtonAndListsTheOpenDocuments()
        {
            viewer.Open(Submissions.WriteV4App(Path.Combine(root, "app")), "us");
            Open("QOS 2");
            Open("Cover <");
            // Placing Main at the origin fixes where the drop-down is expected, so menu[0] is its
            // location and document entries start at element 5.
            viewer.PlaceMain(0, 0, 1000, 700);

            string[] menu = viewer.OpenMenu("btn_documents", "cms_document");

            Assert.Equal("0,0", menu[0]);
            Assert.Equal(new[] { "1. Sequence 0001: QOS 2", "2. Sequence 0000: Cover" }, menu.Skip(5));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void TabMenuShowsBackAndForwardAndTheyWork()
        {
            viewer.Open(Submissions.WriteV4App(Path.Combine(root, "app")), "us");
            Open("Clinical Overview (rev)");
            // Following link 0 with OK moves the tab to QOS 2, which gives it a back entry.
            viewer.ClickLink(0, "btn_OK");

            // TabMenu returns the names of the tab menu's items and then clicks the named one, so
            // the back tab is read after going back.
            string[] afterLink = viewer.TabMenu("tsm_tool_back");
            string backTab = viewer.Tabs()[0];
            string[] afterBack = viewer.TabMenu("tsm_tool_forward");

            Assert.Contains("tsm_tool_back", afterLink);
            Assert.DoesNotContain("tsm_tool_forward", afterLink);
            Assert.Contains("tsm_tool_history", afterLink);
            Assert.Equal("Clinical Overview (rev) *", backTab);
            Assert.Contains("tsm_tool_forward", afterBack);
            Assert.Equal("QOS 2 *", viewer.Tabs()[0]);
            Assert.Empty(viewer.Errors);
        }

        private void Open(string title)
        {
            viewer.Select("tv_TOC", title);
            viewer.Do("Node_DoubleClick");
        }
    }
}
