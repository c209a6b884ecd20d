/*
 * Tests that start the viewer in an application domain of its own through ViewerProcess and check
 * what it shows: the first window, the type names of the modal dialogs in order, control texts,
 * the TOC tree lines and the logged errors. Each test writes its submissions under a temporary
 * folder of its own, which Dispose deletes once every viewer started has been ended.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Each test starts the viewer as Program.Main does (ViewerProcess) and, where it opens a
    /// submission, sets the licence state itself. Run under Mono from tests/run.sh.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance, and xUnit makes one instance for each test, so no two
        /// tests share a folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The viewers are ended first, then the folder their submissions were written to is
            // deleted.
            ViewerProcess.EndAll();
            // The folder exists only when the test wrote a submission; the home start tests write
            // none.
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void HomeStartShowsTheActivationPanelInEnglishWithoutLicence()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            Assert.Equal("Home shown", viewer.Window);
            // Without a licence the home start shows LicenseShow, which the harness's timer
            // records and, after five seconds, closes.
            Assert.Equal(new[] { "LicenseShow" }, viewer.Dialogs);
            Assert.Equal("Your computer must be connected to the Internet to activate the software. No personal information is collected during activation.",
                viewer.Text("homeActivate", "label2"));
            // Text gives null for a control that is not shown, so this asserts that pl_back is
            // hidden.
            Assert.Null(viewer.Text("pl_back"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void StartWithPathAsksForActivationAndOpensNothingWithoutLicence()
        {
            // The path goes in as a start argument; without a licence the viewer shows Main and
            // asks for activation rather than opening the path.
            ViewerProcess viewer = ViewerProcess.Start(Submissions.WriteV4(Path.Combine(root, "v4"), "1"));

            Assert.Equal("Main shown", viewer.Window);
            Assert.Equal(new[] { "ActivateApp" }, viewer.Dialogs);
            Assert.NotNull(viewer.Text("web_active"));
            // An empty tree has no lines; each level of the tree is indented two more spaces.
            Assert.Empty(viewer.Toc());
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OpensV4SubmissionWithCtdHeadings()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            // Open marks the licence valid for the "us" region before it reads the path.
            string[] toc = viewer.Open(Submissions.WriteV4(Path.Combine(root, "v4"), "1"), "us");

            // Depth first: the application at no indent, the sequence at two spaces, its envelope
            // at four, and the envelope's fields at six.
            Assert.Equal(new[] { "NDA 123456", "  1 <Original>", "    Envelope" }, toc.Take(3));
            Assert.Equal(new[] { "      Application Type: New Drug Application (NDA)", "      Submission Type: Original Application", "      Submission Unit Type: Original" },
                toc.Where(t => t.Contains(" Type: ")));
            Assert.Equal(new[]
            {
                "    Regional Administrative Information", "      Cover Letters", "        Cover <1/Original>",
                "    Common Technical Document Summaries", "      Quality Overall Summary", "        QOS <1/Original>",
            }, Headings(toc));
            // Once a submission is open, the Home window is hidden and Main shows the tree.
            Assert.Equal("Home hidden", viewer.Window);
            Assert.NotNull(viewer.Text("mainForm"));
            Assert.Empty(viewer.Errors);
        }

        /// <summary>
        /// An EU v4.0 unit, its codes under the EU code systems, shows its country and its submission
        /// and unit types by name.
        /// </summary>
        [Fact]
        public void OpensEuV4UnitWithItsCountryAndTypesByName()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            string[] toc = viewer.Open(Submissions.WriteV4Eu(Path.Combine(root, "eu")), "eu");

            Assert.Contains("      Submission Type: Initial Marketing Authorisation Application", toc);
            // SkipWhile drops every line before the heading, so this covers the rest of the tree
            // to its end.
            Assert.Equal(new[] { "    Administrative Information", "      Cover Letter", "        Common", "          Cover letter <0000/Initial>" },
                toc.SkipWhile(t => t != "    Administrative Information"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OpensV322SubmissionWithCtdHeadings()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            // The folder's name, 0000, is the sequence the tree then shows.
            string[] toc = viewer.Open(Submissions.WriteV3(Path.Combine(root, "0000")), "us");

            Assert.Equal(new[] { "NDA 123456", "  0000", "    Envelope" }, toc.Take(3));
            Assert.Equal(new[]
            {
                "    Regional Administrative Information", "      Cover Letters", "        Cover <0000>",
                "    Common Technical Document Summaries", "      Quality Overall Summary", "        QOS <0000>",
            }, Headings(toc));
            Assert.NotNull(viewer.Text("mainForm"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void RefusesSubmissionOfAnUnlicensedRegion()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            // The same unit that opens with "us" licensed in OpensV4SubmissionWithCtdHeadings,
            // here with only "eu" licensed.
            string[] toc = viewer.Open(Submissions.WriteV4(Path.Combine(root, "v4"), "1"), "eu");

            Assert.Empty(toc);
            // After the start's LicenseShow, the refusal shows ShowEmailMsg, and nothing is added
            // to the tree.
            Assert.Equal(new[] { "LicenseShow", "ShowEmailMsg" }, viewer.Dialogs);
            Assert.Equal("Home shown", viewer.Window);
            Assert.Empty(viewer.Errors);
        }

        /// <summary>The TOC from its first module heading on (after the sequence's envelope).</summary>
        private static string[] Headings(string[] toc) => toc.SkipWhile(t => t != "    Regional Administrative Information").ToArray();
    }
}
