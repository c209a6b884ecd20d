/*
 * Starts the viewer through ViewerProcess, licensed or not, and drives the Home page, the
 * activation panel and the settings. The tests check the window state, dialogs, messages, list
 * rows and the files saved under root/config. Dialogs a click will raise are answered beforehand
 * with Answer, in the order they come. Lists filled in the background are checked through Shows,
 * which polls, and saved files are read through Saved, which yields null when the viewer wrote
 * none. The last test reads the language files directly and compares each with English by key,
 * item count and placeholders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Start-up, opening, the Home page's lists and catalogs, licence and activation, and the
    /// interface languages with the language files that ship beside the viewer. Each test
    /// starts the viewer as Program.Main does (ViewerProcess) with an app-data folder of its own
    /// (Mono's ApplicationData follows XDG_CONFIG_HOME), so that its recent, pinned and catalog
    /// lists start empty; where it needs a licence it sets the licence state itself.
    /// </summary>
    public class HomeJobTests : IDisposable
    {
        /// <summary>
        /// Both the language file check and Texts read from this folder.
        /// </summary>
        private static readonly string Languages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
        /// <summary>
        /// Unique per instance; the folder exists only once the viewer or a test writes into it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdhome-" + Guid.NewGuid().ToString("N"));
        private readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public HomeJobTests()
        {
            // Only the variable is set here; each test starts its own viewers after this.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
        }

        public void Dispose()
        {
            // The viewers are ended before the variable is restored and root is deleted.
            ViewerProcess.EndAll();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            // root may never have been created, and Directory.Delete throws on a missing folder.
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void FirstLicensedStartShowsTheHomeListsWithTheGuideAndSavesTheSettings()
        {
            // Licensed for the us region with 365 days left, so no reminder and no activation
            // panel appear.
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);

            Assert.Equal("Home shown", viewer.Window);
            Assert.True(viewer.IsShown("pl_back"));
            Assert.True(viewer.IsShown("guid"));
            Assert.False(viewer.IsShown("homeActivate"));
            // saved although a first start finds no app-data folder to save into
            Assert.Contains("<ShowGuideForm>true</ShowGuideForm>", Saved("Config.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ExpiryReminderMarksTheThresholdTheDaysLeftReach()
        {
            // Ten days left are at or below the 30 and 15 thresholds but above 5 and 1. Only the
            // nearest threshold reached, 15, is marked reminded, and the licence dialog is the
            // only one shown.
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 10);

            Assert.Equal(new[] { "LicenseShow" }, viewer.Dialogs);
            Assert.Equal(new[] { "30:0", "15:1", "5:0", "1:0" },
                XDocument.Parse(Saved("Config.xml")).Descendants("INFO_Day").Select(d => d.Value + ":" + (string)d.Attribute("reminded")));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OpenButtonReadsAnApplicationFolderOfTwoSequences()
        {
            string app = Path.Combine(root, "app");
            Submissions.WriteV4(Path.Combine(app, "0001"), "1");
            Submissions.WriteV4(Path.Combine(app, "0002"), "2");
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);

            // The folder dialog is answered with the application path before the open button
            // raises it.
            viewer.Answer("DialogForm", "path=" + app);
            viewer.ClickOn("btn_open_Click");

            // Blank rows are dropped; the two sequences sit under the application's root row.
            Assert.Equal(new[] { "NDA 123456", "  1 <Original>", "  2 <Original>" }, viewer.Tree("tv_Sequence").Where(t => t.Trim().Length > 0));
            Assert.Equal("Home hidden", viewer.Window);
            Assert.Contains("<appPath>" + app + "</appPath>", Saved("viewHistory.xml"));
            // An open turns ShowGuideForm off in the saved settings.
            Assert.Contains("<ShowGuideForm>false</ShowGuideForm>", Saved("Config.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OpensNeeSDossierAsOneTocTree()
        {
            string nees = Submissions.WriteNeeS(Path.Combine(root, "nees"));
            ViewerProcess viewer = ViewerProcess.Start();

            string[] toc = viewer.Open(nees, "NeeS");

            // After the root row come ctd-toc.pdf and, for each module m1 to m5, a folder row and
            // its TOC PDF, such as "  m1" and "    m1-toc.pdf": 11 rows in all. Both sides are
            // sorted before they are compared.
            Assert.Equal("Cumulative View<nees>", toc[0]);
            // the module folders come in the order the file system lists them
            Assert.Equal(new[] { "  ctd-toc.pdf" }.Concat(Enumerable.Range(1, 5).SelectMany(m => new[] { $"  m{m}", $"    m{m}-toc.pdf" })).OrderBy(t => t),
                toc.Skip(1).OrderBy(t => t));
            Assert.Contains("<appPath>" + nees + "</appPath>", Saved("viewHistory.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ShowsAFolderWithoutSubmissionAsAFileTreeWithNoRegionLicensedAndRefusesAMissingPath()
        {
            string plain = Submissions.WritePlain(Path.Combine(root, "plain"));
            string missing = Path.Combine(root, "missing");
            ViewerProcess viewer = ViewerProcess.Start();

            // One OK is queued before each Open, as each open raises one message box.
            viewer.Answer("DBMessageBox", "btn_OK");
            viewer.Open(plain, "");
            viewer.Answer("DBMessageBox", "btn_OK");
            viewer.Open(missing, "us");

            // The plain folder is shown in tv_Folder as folder, subfolder and file.
            Assert.Equal(new[] { plain, "  notes", "    readme.txt" }, viewer.Tree("tv_Folder"));
            Assert.Equal(new[] { "No eCTD or NeeS submission was found in this folder. It is shown as a folder tree.", "The path was not found: " + missing }, viewer.HomeMessages);
            // Neither the plain folder nor the missing path enters the recent history.
            Assert.Null(Saved("viewHistory.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void PublisherArgumentOpensItsEncodedPath()
        {
            string v4 = Submissions.WriteV4(Path.Combine(root, "v4"), "1");

            // The argument carries the path, after "publishviewer:path=", as Base64 of its UTF-8
            // bytes. The viewer then goes straight to the main window with the application open
            // and no dialog.
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365, "publishviewer:path=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(v4)));

            Assert.Equal("Main shown", viewer.Window);
            Assert.Empty(viewer.Dialogs);
            Assert.Equal(new[] { "NDA 123456", "  1 <Original>", "    Envelope" }, viewer.Toc().Take(3));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void RecentListShowsEachOpenedApplicationOnceNewestFirstAndKeepsItAcrossStarts()
        {
            string app = Submissions.WriteV4(Path.Combine(root, "app"), "1");
            string nees = Submissions.WriteNeeS(Path.Combine(root, "nees"));
            ViewerProcess viewer = ViewerProcess.StartLicensed("us,NeeS", 365);
            // Opening app, nees, then app again must list each once, with app first as the newest.
            viewer.Open(app, "us,NeeS");
            viewer.Open(nees, "us,NeeS");
            viewer.Open(app, "us,NeeS");

            viewer.ClickOn("mainForm", "rRtn_Home_Click");
            Shows(new[] { app, nees }, () => viewer.ListRows("listcontrol_recnet"));
            // Removing row #1, the NeeS dossier, leaves app, and the next start reads that saved
            // list.
            viewer.ClickOn("listcontrol_recnet", "#1", "tsm_removeList_Click");
            Shows(new[] { app }, () => viewer.ListRows("listcontrol_recnet"));

            ViewerProcess next = ViewerProcess.StartLicensed("us,NeeS", 365);
            Shows(new[] { app }, () => next.ListRows("listcontrol_recnet"));
            Assert.Empty(viewer.Errors.Concat(next.Errors));
        }

        [Fact]
        public void PinningARecentApplicationListsItOnceUntilUnpinned()
        {
            string app = Submissions.WriteV4(Path.Combine(root, "app"), "1");
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);
            viewer.Open(app, "us");
            viewer.ClickOn("mainForm", "rRtn_Home_Click");
            Shows(new[] { app }, () => viewer.ListRows("listcontrol_recnet"));

            // Pinning shows the pin panel and saves the path to favorites.xml.
            viewer.ClickOn("listcontrol_recnet", "#0", "btn_pin_Click");
            Shows(new[] { app }, () => viewer.ListRows("listcontrol_pin"));
            Assert.True(viewer.IsShown("pl_pin"));
            Assert.Contains("<appPath>" + app + "</appPath>", Saved("favorites.xml"));
            viewer.Answer("DBMessageBox", "btn_OK");
            // Adding an already pinned path raises a message, which was answered beforehand.
            viewer.ClickOn("listcontrol_recnet", "#0", "tsm_addToF_Click");
            Assert.Equal(new[] { "This application is already pinned." }, viewer.HomeMessages);
            // Pressing pin on the pinned row unpins it: the panel hides and the path leaves
            // favorites.xml.
            viewer.ClickOn("listcontrol_pin", "#0", "btn_pin_Click");

            Assert.False(viewer.IsShown("pl_pin"));
            Assert.DoesNotContain(app, Saved("favorites.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void SearchBoxFiltersTheRecentListByAnyFieldOrByTypeAndNumber()
        {
            string app = Submissions.WriteV4(Path.Combine(root, "app"), "1");
            string nees = Submissions.WriteNeeS(Path.Combine(root, "nees"));
            ViewerProcess viewer = ViewerProcess.StartLicensed("us,NeeS", 365);
            viewer.Open(app, "us,NeeS");
            viewer.Open(nees, "us,NeeS");
            viewer.ClickOn("mainForm", "rRtn_Home_Click");
            Shows(new[] { nees, app }, () => viewer.ListRows("listcontrol_recnet"));

            // Sets the search text and waits until the list shows the given rows; passing no rows
            // expects no match.
            void Search(string text, params string[] rows)
            {
                viewer.Set(text, "listcontrol_recnet", "text_Search", "Text");
                Shows(rows, () => viewer.ListRows("listcontrol_recnet"));
            }

            // Matching ignores case: "NEES" finds only the NeeS dossier.
            Search("NEES", nees);
            // A tab separates terms as a space does, and both find the NDA by type and number.
            Search("nda\t123456", app);
            Search("nda 123456", app);
            // Terms taken from two different applications match neither, and the no-match label
            // shows.
            Search("nda nees");
            Assert.True(viewer.IsShown("listcontrol_recnet", "lab_notKeyword"));
            // An empty box lists both applications again, newest first.
            Search("", nees, app);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void DiscoverAddsACatalogOfTheEctdApplicationsBelowAFolder()
        {
            string shelf = Path.Combine(root, "shelf");
            Submissions.WriteV4(Path.Combine(shelf, "a", "0001"), "1");
            Submissions.WriteV3(Path.Combine(shelf, "b", "0000"));
            Submissions.WriteNeeS(Path.Combine(shelf, "n"));
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);

            // The add-catalog dialog is answered with name, path and OK before the discover click
            // raises it.
            viewer.Answer("AddCatalog", "text_name=Shelf", "text_path=" + shelf, "btn_OK");
            viewer.ClickOn("btn_discover_Click");

            Shows(new[] { "Shelf" }, () => viewer.Catalogs);
            // Only a and b, the eCTD applications, are catalogued, not the NeeS dossier in n. The
            // rows are sorted because discovery order is not fixed.
            Shows(new[] { Path.Combine(shelf, "a"), Path.Combine(shelf, "b") }, () => viewer.ListRows("catalog=Shelf").OrderBy(p => p).ToArray());
            Assert.True(viewer.IsShown("lab_catalogs"));
            Assert.Contains("<name>Shelf</name>", Saved("AppCatalog.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void CatalogRefreshFindsNewApplicationsAndDeleteRemovesTheCatalog()
        {
            string shelf = Path.Combine(root, "shelf");
            Submissions.WriteV4(Path.Combine(shelf, "a", "0001"), "1");
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);
            viewer.Answer("AddCatalog", "text_name=Shelf", "text_path=" + shelf, "btn_OK");
            viewer.ClickOn("btn_discover_Click");
            Shows(new[] { "Shelf" }, () => viewer.Catalogs);
            Shows(new[] { Path.Combine(shelf, "a") }, () => viewer.ListRows("catalog=Shelf"));

            // b is written after the first discovery, so only the refresh can find it.
            Submissions.WriteV4(Path.Combine(shelf, "b", "0001"), "1");
            viewer.ClickOn("catalog=Shelf", "btn_refresh_Click");
            Shows(new[] { Path.Combine(shelf, "a"), Path.Combine(shelf, "b") }, () => viewer.ListRows("catalog=Shelf").OrderBy(p => p).ToArray());
            viewer.Answer("DBMessageBox", "btn_OK");
            // The operate button asks whether to delete the catalog, and the prepared OK confirms
            // it.
            viewer.ClickOn("catalog=Shelf", "btn_operate_Click");

            Assert.Equal(new[] { "Delete the catalog \"Shelf\"?" }, viewer.HomeMessages);
            Shows(new string[0], () => viewer.Catalogs);
            Assert.False(viewer.IsShown("lab_catalogs"));
            Assert.DoesNotContain("Shelf", Saved("AppCatalog.xml"));
            // After the deletion, the catalog file is the only file left in its folder.
            Assert.Equal(new[] { "AppCatalog.xml" }, Directory.GetFiles(Path.GetDirectoryName(SavedPath("AppCatalog.xml"))).Select(Path.GetFileName));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OnlineActivationRefusesAMissingKeyOrSerialAndAMalformedKey()
        {
            ViewerProcess viewer = ViewerProcess.Start();

            // Three entries are tried: neither key nor serial, a key without a serial, and a
            // malformed key with a serial. Each gives one message, answered inside the loop before
            // its click.
            foreach (string[] entry in new[] { new[] { "", "" }, new[] { "ABCD-1234", "" }, new[] { "ABCD-1234", "S1" } })
            {
                viewer.Set(entry[0], "homeActivate", "text_LKey", "Text");
                viewer.Set(entry[1], "homeActivate", "text_SerialNumber", "Text");
                viewer.Answer("DBMessageBox", "btn_OK");
                viewer.ClickOn("homeActivate", "btn_Activate_Click");
            }

            Assert.Equal(new[] { "Enter a license key and serial number, or import a license file.", "Please enter the serial number.", "Please enter a valid license key." },
                viewer.HomeMessages);
            Assert.False(viewer.LicenceValid);
            Assert.False(viewer.IsShown("pl_back"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void OfflineActivationRefusesALicenceFileWithoutAValidKey()
        {
            string file = Path.Combine(root, "offline.dat");
            // root is made first because the licence file is written before the viewer starts.
            Directory.CreateDirectory(root);
            File.WriteAllText(file, "<activation_result><encryptVersion>1</encryptVersion><licenseKey>AAAA</licenseKey><email_addr>AAAA</email_addr></activation_result>");
            ViewerProcess viewer = ViewerProcess.Start();

            viewer.Answer("DialogForm", "path=" + file);
            viewer.Answer("DBMessageBox", "btn_OK");
            // Browsing the file raises the key message. The second tab is then chosen, an email
            // entered and the agreement ticked, and Activate raises the file message.
            viewer.ClickOn("homeActivate", "btn_BrowseLF_Click");
            viewer.Set(1, "homeActivate", "tabControl", "SelectedIndex");
            viewer.Set("user@example.com", "homeActivate", "text_email", "Text");
            viewer.Set(true, "homeActivate", "ckb_Agree", "Checked");
            viewer.Answer("DBMessageBox", "btn_OK");
            viewer.ClickOn("homeActivate", "btn_Activate_Click");

            Assert.Equal(new[] { "Please enter a valid license key.", "Please select a valid license file." }, viewer.HomeMessages);
            Assert.False(viewer.LicenceValid);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void RefusedNeeSDossierNamesTheLicensedRegionsAndIsNotRecorded()
        {
            string nees = Submissions.WriteNeeS(Path.Combine(root, "nees"));
            ViewerProcess viewer = ViewerProcess.Start();

            viewer.Answer("ShowEmailMsg", "btn_OK");
            // The dossier is refused: the TOC stays empty, and the message names the licensed
            // regions in upper case before the region that is not covered.
            string[] toc = viewer.Open(nees, "us,eu");

            Assert.Empty(toc);
            Assert.StartsWith("Your license covers these regions: US,EU" + Environment.NewLine + "Your license does not cover the region NeeS.", viewer.HomeMessages.Single());
            Assert.Null(Saved("viewHistory.xml"));
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void ActivationPanelShowsTheEulaAndSavesItsPdf()
        {
            string copy = Path.Combine(root, "eula.pdf");
            // root is created so the save dialog can write the copy there.
            Directory.CreateDirectory(root);
            ViewerProcess viewer = ViewerProcess.Start();

            Assert.StartsWith("End-user License Agreement", viewer.Text("homeActivate", "richText_Agree"));
            viewer.Answer("DialogForm", "path=" + copy);
            viewer.ClickOn("homeActivate", "Link_eula_LinkClicked");

            // The saved copy equals, byte for byte, the English EULA PDF beside the viewer.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system/EULA/EULA_en.pdf")), File.ReadAllBytes(copy));
            // The copy is then opened with the default PDF handler, which this host lacks.
            Assert.All(viewer.Errors, e => Assert.StartsWith("SaveEULA", e));
        }

        [Fact]
        public void FrenchAppliedInTheLanguageTabRetranslatesTheWindowsAndIsReadBackAtTheNextStart()
        {
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);

            // The settings dialog opens from the Home button; French is chosen in the language tab
            // and applied.
            viewer.Dialog("Home.btn_settings", null, "tabPage_Language.cbb_ChooseLanguage=Français", "tabPage_Language.btn_ApplyLang");

            Assert.Equal("Paramètres", viewer.Text("btn_settings"));
            Assert.Equal("Actualiser", viewer.Value("homePage", "catalogs", "tsm_refresh", "Text"));
            // Backslashes in the saved config path are turned into slashes before the file is
            // read.
            Assert.Contains("<Language>fr</Language>", File.ReadAllText(viewer.Value("ECTDSettings", "configPath").Replace('\\', '/')));
            Assert.Empty(viewer.Errors);
            // A new start reads fr back from the config and shows its windows in French straight
            // away.
            ViewerProcess next = ViewerProcess.StartLicensed("us", 365);
            Assert.Equal("fr", next.Value("ECTDLanguages", "currentLanguage"));
            Assert.Equal("Paramètres", next.Text("btn_settings"));
            Assert.Equal("Actualiser", next.Value("homePage", "catalogs", "tsm_refresh", "Text"));
            Assert.Empty(next.Errors);
        }

        [Fact]
        public void EachLanguageFileHoldsTheEnglishKeysWithTheirItemListsAndPlaceholders()
        {
            Dictionary<string, string> english = Texts("en");
            // Differences are gathered rather than asserted one by one, so a single run lists
            // every fault of every language.
            var faults = new List<string>();
            foreach (string code in new[] { "fr", "es", "zh-CN", "zh-TW", "ja" })
            {
                Dictionary<string, string> texts = Texts(code);
                faults.AddRange(english.Keys.Except(texts.Keys).Select(key => code + " lacks " + key));
                faults.AddRange(texts.Keys.Except(english.Keys).Select(key => code + " adds " + key));
                foreach (string key in english.Keys.Intersect(texts.Keys))
                {
                    // Item lists are joined by '|', so "a|b|c" counts 3, and a translation must
                    // give the same count.
                    if (english[key].Split('|').Length != texts[key].Split('|').Length)
                    {
                        faults.Add(code + " " + key + " lists another number of items");
                    }
                    // Placeholders are compared as sorted lists, so "{1} of {0}" and "{0} of {1}"
                    // both give "{0},{1}" and match, while a dropped or extra placeholder does
                    // not.
                    if (Placeholders(english[key]) != Placeholders(texts[key]))
                    {
                        faults.Add(code + " " + key + " has other placeholders");
                    }
                }
            }
            Assert.Empty(faults);
        }

        /// <summary>The texts of a language file by key, as the viewer reads its items.</summary>
        private static Dictionary<string, string> Texts(string code)
        {
            var texts = new Dictionary<string, string>();
            foreach (XElement item in XDocument.Load(Path.Combine(Languages, "language_" + code + ".xml")).Descendants("item"))
            {
                // An item is keyed by name, else by componentname. Items with neither are skipped,
                // and the first item of a key wins.
                string key = (string)item.Attribute("name") ?? (string)item.Attribute("componentname");
                if (key != null && !texts.ContainsKey(key))
                {
                    texts.Add(key, item.Value);
                }
            }
            return texts;
        }

        private static string Placeholders(string text) => string.Join(",", Regex.Matches(text, @"\{\d+\}").Cast<Match>().Select(m => m.Value).OrderBy(p => p));

        /// <summary>The file of that name the viewer saved in its app-data folder, or null.</summary>
        private string SavedPath(string name) => Directory.GetFiles(Path.Combine(root, "config"), name, SearchOption.AllDirectories).SingleOrDefault();

        /// <summary>
        /// Null when the viewer saved no file of that name.
        /// </summary>
        private string Saved(string name) => SavedPath(name) is string path ? File.ReadAllText(path) : null;

        /// <summary>Asserts that a list shows the rows expected, once it has filled in the background (ten seconds at most).</summary>
        private static void Shows(string[] expected, Func<string[]> rows)
        {
            // Up to 100 reads, 100 ms apart. The final assert compares the last rows read, so a
            // failure shows what was actually listed.
            string[] shown = rows();
            for (int i = 0; i < 100 && !shown.SequenceEqual(expected); i++)
            {
                Thread.Sleep(100);
                shown = rows();
            }
            Assert.Equal(expected, shown);
        }
    }
}
