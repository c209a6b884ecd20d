using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using eCTDViewer4.Raacs;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The viewer started through its entry point with an ectd4:// review link to the review server's
    /// stand-in (stubs/ReviewServer), run here on a free localhost port and serving an application of
    /// two sequences (Submissions.WriteV4App). No licence is set: review links are not licence-gated.
    /// </summary>
    public class ReviewLinkJobTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        private readonly int port = FreePort();
        private readonly string app;
        private readonly ReviewServer.Server server;
        private ViewerProcess viewer;

        public ReviewLinkJobTests()
        {
            // The application's folder name names its copy in the viewer's review cache, so it is unique.
            app = Submissions.WriteV4App(Path.Combine(root, "annulled-" + Path.GetFileName(root)));
            server = new ReviewServer.Server(app, port);
            server.Start();
        }

        public void Dispose()
        {
            string cache = viewer == null ? null : Path.Combine(viewer.Value("RiViewerApi", "cachePath"), Path.GetFileName(app));
            ViewerProcess.EndAll();
            server.Stop();
            if (cache != null && Directory.Exists(cache))
            {
                Directory.Delete(cache, true);
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void ReviewLinkOpensTheApplicationWithoutLicenceAndCopiesADocumentLink()
        {
            viewer = ViewerProcess.Start(server.Link);

            Assert.Equal(new[]
            {
                "NDA 123456", "  Regional Administrative Information", "    Cover Letters", "      Cover <0000/Original>",
                "  Common Technical Document Summaries", "    Quality Overall Summary", "      QOS 2 <0001/Original>",
                "    Clinical Overview", "      Clinical Overview (rev) <0000/Original>",
            }, Toc());
            Assert.DoesNotContain("ActivateApp", viewer.Dialogs);
            Assert.Equal("True", viewer.Value("RiViewerApi", "showChecksumReport"));

            viewer.Select("tv_TOC", "QOS 2");
            viewer.Do("Node_DoubleClick");
            Assert.Equal("QOS 2 *", viewer.Tabs()[0]);
            string copy = Path.Combine(viewer.Value("RiViewerApi", "cachePath"), Path.GetFileName(app), "0001/m2/qos.pdf");
            Assert.Equal(File.ReadAllBytes(Path.Combine(app, "0001/m2/qos.pdf")), File.ReadAllBytes(copy));

            viewer.Do("tsm_copyLink_Click");
            string link = viewer.ClipboardText();
            Assert.StartsWith("http://localhost:" + port + "/", link);
            Assert.Equal(File.ReadAllBytes(Path.Combine(app, "0001/m2/qos.pdf")), new WebClient().DownloadData(link));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ApprovedStatusIsStoredOnTheServerAndTheStatusFilterShowsItsDocument()
        {
            viewer = ViewerProcess.Start(server.Link);

            viewer.Select("tv_TOC", "QOS 2");
            viewer.Do("tsm_approved_Click");

            var client = new AnnotationWSImplService { Url = "http://localhost:" + port + "/Raacs/AnnotationWSImplService" };
            string stored = client.getSingleReviewStatus(new XElement("annotatedObject", new XElement("objectType", "Leaf"),
                new XElement("ectdNum", Path.GetFileName(app)), new XElement("ectdSeqNum", "0001"), new XElement("leafId", "c4"),
                new XElement("eCTDPath", app)).ToString());
            Assert.Equal("Approved", (string)XElement.Parse(stored).Element("status"));

            viewer.Click("tsm_status_approved");
            Assert.Equal(new[] { "NDA 123456", "  Common Technical Document Summaries", "    Quality Overall Summary", "      QOS 2 <0001/Original>" }, Toc());
            Assert.Empty(viewer.Errors);
        }

        /// <summary>The report shows the checksum the server computed for each file, though their paths hold the word "annulled".</summary>
        [Fact]
        public void ChecksumReportShowsTheChecksumsTheServerComputed()
        {
            viewer = ViewerProcess.Start(server.Link);

            viewer.Begin("checksumVerificationReportToolStripMenuItem_Click");
            string[] rows = ViewerProcess.Until(() => viewer.Rows("VerifyResult", "lv_VerifyResult"));

            Assert.Equal(new[] { "submissionunit.xml", "submissionunit.xml", "Cover", "QOS", "Clinical Overview (rev)", "QOS 2" },
                rows.Select(r => r.Split(new[] { " | " }, StringSplitOptions.None)[3]));
            Assert.All(rows, r => Assert.Matches(" [0-9a-f]{64}$", r));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void LinkToNoServerEndsInTheViewersErrorMessage()
        {
            server.Stop();
            viewer = ViewerProcess.Start(server.Link);

            Assert.Equal("Main shown", viewer.Window);
            Assert.Empty(viewer.Toc());
            Assert.Empty(viewer.Dialogs);
            Assert.StartsWith("GetStartPath error System.Net.WebException", viewer.Errors.Single());
        }

        /// <summary>
        /// The TOC tree's texts without the cross reference label: the review cache's folder is joined
        /// with "\", so under Mono no document's full path starts with the application's path.
        /// </summary>
        private string[] Toc() => viewer.Toc().Select(t => t.Split(new[] { " <Cross reference: " }, StringSplitOptions.None)[0]).ToArray();

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
