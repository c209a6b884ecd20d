using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Exports, print queue, settings, language, system log, return home and cache cleanup, each
    /// reached as a user reaches it in the viewer started as Program.Main does (ViewerProcess).
    /// Settings and language tests change the shared Config.xml, which Dispose puts back.
    /// </summary>
    public class ExportSettingsJobTests : IDisposable
    {
        private const string Exported = "The file has been exported. Open it now?";
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        private string config;
        private byte[] configBefore;

        public void Dispose()
        {
            ViewerProcess.EndAll();
            if (config != null)
            {
                if (configBefore == null)
                {
                    File.Delete(config);
                }
                else
                {
                    File.WriteAllBytes(config, configBefore);
                }
            }
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ExportsTocFromTheRibbonAsTxtAndHtmlFromTheTocTree()
        {
            ViewerProcess viewer = OpenV4();
            viewer.Mark("tv_Sequence", null);

            viewer.Perform("rBtn_ExportTocOnly", Out("toc.txt"));
            viewer.Perform("rBtn_ExportTocOnly", Out("toc.html"));

            Assert.Equal("tp_TOC", viewer.Peek("tab_view.SelectedTab.Name"));
            Assert.Equal(new[]
            {
                "NDA 123456", "Current View", "NDA 123456", "1<Original>", "Envelope",
            }, File.ReadLines(Out("toc.txt")).Take(5));
            Assert.Equal(new[]
            {
                "Regional Administrative Information", "Cover Letters", "Cover<1/Original>",
                "Common Technical Document Summaries", "Quality Overall Summary", "QOS<1/Original>",
            }, File.ReadLines(Out("toc.txt")).SkipWhile(l => l != "Regional Administrative Information"));
            string html = File.ReadAllText(Out("toc.html"));
            Assert.Contains($"<a href=\"{root}/v4/m1/us/cover.pdf\"/>Cover&lt;1/Original&gt;</a>", html);
            Assert.Contains($"<a href=\"{root}/v4/m2/qos.pdf\"/>QOS&lt;1/Original&gt;</a>", html);
            Assert.Equal(new[] { Exported, Exported }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ExportsTocAndFilesAsXlsxLinkingTheCopiesUnderAFolderWithASpace()
        {
            ViewerProcess viewer = OpenV4();

            viewer.Perform("rBtn_ExportTocAll", Out("toc.xlsx"));

            string copies = Out("NDA 123456");
            Assert.True(File.Exists(Path.Combine(copies, "m1/us/cover.pdf")));
            Assert.True(File.Exists(Path.Combine(copies, "m2/qos.pdf")));
            using (FileStream file = File.OpenRead(Path.Combine(copies, "toc.xlsx")))
            {
                ISheet sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Section/Item Name", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(new[]
                {
                    "Cover<1/Original>|1|Current|Cover|file://" + copies + "/m1/us/cover.pdf",
                    "QOS<1/Original>|1|Current|QOS|file://" + copies + "/m2/qos.pdf",
                }, Enumerable.Range(1, sheet.LastRowNum).Select(sheet.GetRow).Where(r => r.GetCell(4)?.Hyperlink != null)
                    .Select(r => string.Join("|", Enumerable.Range(0, 4).Select(i => r.GetCell(i).StringCellValue)) + "|" + r.GetCell(4).Hyperlink.Address));
            }
            Assert.Equal(new[] { Exported }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        /// <summary>A slash in the application number, which a sheet name may not hold, becomes a dash there.</summary>
        [Fact]
        public void ExportsTocAsXlsxForAnApplicationNumberWithASlash()
        {
            string unit = Path.Combine(Submissions.WriteV4(Path.Combine(root, "v4"), "1"), "submissionunit.xml");
            File.WriteAllText(unit, File.ReadAllText(unit).Replace(@"extension=""123456""", @"extension=""123/456"""));
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);
            viewer.Open(Path.GetDirectoryName(unit), "us");

            viewer.Perform("rBtn_ExportTocAll", Out("toc.xlsx"));

            using (FileStream file = File.OpenRead(Path.Combine(Out("NDA 123-456"), "toc.xlsx")))
            {
                Assert.Equal("NDA 123-456", new XSSFWorkbook(file).GetSheetAt(0).SheetName);
            }
            Assert.Equal(new[] { Exported }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ExportsTheFilesOfASectionIntoAFolderNamedAfterTheApplication()
        {
            ViewerProcess viewer = OpenV4();
            Directory.CreateDirectory(Out("section"));
            viewer.Mark("tv_TOC", "Regional Administrative Information");

            viewer.Perform("tsm_exportSection_Click", Out("section"));

            Assert.Equal(new[] { "NDA 123456/m1/us/cover.pdf" },
                Directory.GetFiles(Out("section"), "*", SearchOption.AllDirectories).Select(f => f.Substring(Out("section").Length + 1)));
            Assert.Equal(new[] { "The files have been exported. Open the folder now?" }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ExtractsTheBackboneAsZipAndRefusesATargetInsideTheSubmission()
        {
            ViewerProcess viewer = OpenV4();

            viewer.Perform("rBtn_Extract", Out("backbone.zip"));
            viewer.Perform("rBtn_Extract", Path.Combine(root, "v4", "inside.zip"));

            using (var zip = new ZipFile(Out("backbone.zip")))
            {
                Assert.Equal(new[] { "v4/m1/us/", "v4/m2/", "v4/submissionunit.xml" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            }
            Assert.False(File.Exists(Path.Combine(root, "v4", "inside.zip")));
            Assert.Equal(new[] { "The backbone has been extracted. Open it now?", "The target is inside the open submission. Select another folder." }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void QueuesFolderViewAndSectionDocumentsForPrinting()
        {
            ViewerProcess viewer = OpenV4();
            viewer.Mark("tv_Folder", "cover.pdf");
            viewer.Perform("tsm_openDocument_Click");
            viewer.Perform("tsm_doc_addPrint_Click");
            viewer.Mark("tv_TOC", "Common Technical Document Summaries");
            viewer.Perform("tsm_addPrint_Click");

            string[] queue = viewer.Dialog("rBtn_PrintQueue", "lv_PrintList");

            Assert.Equal(new[]
            {
                "||cover.pdf|8.00B||" + root + "/v4/m1/us/cover.pdf",
                "|1|QOS|8.00B||" + root + "/v4/m2/qos.pdf",
            }, queue);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SettingsDialogSavesItsChoicesToConfigXmlAndTheNextStartReadsThem()
        {
            ViewerProcess viewer = OpenV4();
            KeepConfig(viewer);

            viewer.Dialog("rBtn_Display", null, "tabPage_Display.ckb_ShowSequence", "tabPage_PDFWindow.rb_InNewTab", "btn_OK");

            Assert.Contains("        Cover <Original>", viewer.Toc());
            string saved = File.ReadAllText(config);
            Assert.Contains("<ShowSequence>false</ShowSequence>", saved);
            Assert.Contains("<openDocInWhichTab>newTab</openDocInWhichTab>", saved);
            Assert.Empty(viewer.Errors);
            ViewerProcess next = ViewerProcess.StartLicensed("us", 365);
            Assert.Equal("False", next.Peek("ECTDSettings.configParam.ShowSequence"));
            Assert.Equal("newTab", next.Peek("ECTDSettings.configParam.openDocInWhichTab"));
        }

        [Fact]
        public void SwitchesTheInterfaceLanguageInSettingsAndBack()
        {
            ViewerProcess viewer = OpenV4();
            KeepConfig(viewer);

            viewer.Dialog("rBtn_Languages", null, "tabPage_Language.cbb_ChooseLanguage=Français", "btn_OK");

            Assert.Equal("Journal système", viewer.Peek("rBtn_Log.Text"));
            Assert.Contains("<Language>fr</Language>", File.ReadAllText(config));
            viewer.Dialog("rBtn_Languages", null, "tabPage_Language.cbb_ChooseLanguage=English", "btn_OK");
            Assert.Equal("System Log", viewer.Peek("rBtn_Log.Text"));
            Assert.Contains("<Language>en</Language>", File.ReadAllText(config));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SavedLanguageWithoutItsFileKeepsTheTextsAndLogsAnError()
        {
            ViewerProcess viewer = OpenV4();
            KeepConfig(viewer);
            File.WriteAllText(config, File.ReadAllText(config).Replace("<Language>en</Language>", "<Language>de</Language>"));

            ViewerProcess next = ViewerProcess.StartLicensed("us", 365);

            Assert.Equal("System Log", next.Peek("rBtn_Log.Text"));
            Assert.Equal(new[] { "changed language file not exist language_de.xml" }, next.Errors);
        }

        [Fact]
        public void SystemLogReminderLeadsToTheLogListWhichFiltersAndClears()
        {
            ViewerProcess viewer = OpenV4();
            viewer.Mark("tv_Folder", "cover.pdf");
            viewer.Perform("tsm_openDocument_Click");
            File.Delete(Path.Combine(root, "v4", "m1", "us", "cover.pdf"));
            viewer.Perform("tsm_doc_addPrint_Click");
            Assert.Equal("New messages in the system log", viewer.Peek("tsl_remind.Text"));

            string[] warnings = viewer.Dialog("tsBtn_remind", "lv_logs", "ckb_showError");
            string remind = viewer.Peek("tsl_remind.Text");
            string[] cleared = viewer.Dialog("tsBtn_remind", "lv_logs", "tsm_clear_Click");

            Assert.Equal(new[] { "Warning|Add printer file path does not exist|" + root + "/v4/m1/us/cover.pdf" }, warnings.Select(r => r.Split(new[] { '|' }, 3)[2]));
            Assert.Equal("", remind);
            Assert.Empty(cleared);
            Assert.Equal("0", viewer.Peek("DBLog.LogList.Count"));
        }

        [Fact]
        public void HomeButtonAndOrbReturnHomeKeepingTheOpenSubmission()
        {
            ViewerProcess viewer = OpenV4();

            viewer.Perform("rRtn_Home");
            Assert.Equal("Home shown", viewer.Window);
            Assert.Equal("False", viewer.Peek("Visible"));
            viewer.Perform("Home.btn_back");
            Assert.Equal("True", viewer.Peek("Visible"));
            viewer.Perform("ribbonBtn_OrbClicked");

            Assert.Equal("Home shown", viewer.Window);
            Assert.Equal("False", viewer.Peek("Visible"));
            Assert.Equal("NDA 123456", viewer.Toc()[0]);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void CleanupCacheDeletesTheForwardCompatibilityCache()
        {
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);
            viewer.Open(Submissions.WriteV3(Path.Combine(root, "0000")), "us");
            string cache = viewer.Peek("ForwardCompatibleCache.cachePath");
            Assert.True(Directory.Exists(cache));
            Assert.Equal("True", viewer.Peek("rBtn_CleanupCache.Visible"));

            viewer.Perform("rBtn_CleanupCache");

            Assert.False(Directory.Exists(cache));
            Assert.Equal(new[] { "The cache has been cleaned up." }, viewer.Notices);
            Assert.Empty(viewer.Errors);
        }

        private ViewerProcess OpenV4()
        {
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);
            viewer.Open(Submissions.WriteV4(Path.Combine(root, "v4"), "1"), "us");
            Directory.CreateDirectory(Out(""));
            return viewer;
        }

        private string Out(string name) => Path.Combine(root, "out", name);

        /// <summary>Keeps the viewer's Config.xml as it is now, for Dispose to put back.</summary>
        private void KeepConfig(ViewerProcess viewer)
        {
            config = viewer.Peek("ECTDSettings.configPath").Replace('\\', '/');
            configBefore = File.Exists(config) ? File.ReadAllBytes(config) : null;
        }
    }
}
