using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The interface languages: a choice in the Language tab of Settings, made in the viewer
    /// started as Program.Main does (ViewerProcess) with an app-data folder of its own, and the
    /// language files that ship beside the viewer.
    /// </summary>
    public class LanguageJobTests : IDisposable
    {
        private static readonly string Languages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdlang-" + Guid.NewGuid().ToString("N"));
        private readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public LanguageJobTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try
            {
                Directory.Delete(root, true);
            }
            catch (IOException)
            {
                // a viewer thread of the test still writes its log there
            }
        }

        [Fact]
        public void FrenchAppliedInTheLanguageTabRetranslatesTheWindowsAndIsReadBackAtTheNextStart()
        {
            ViewerProcess viewer = ViewerProcess.StartLicensed("us", 365);

            viewer.Dialog("Home.btn_settings", null, "tabPage_Language.cbb_ChooseLanguage=Français", "tabPage_Language.btn_ApplyLang");

            Assert.Equal("Paramètres", viewer.Text("btn_settings"));
            Assert.Equal("Actualiser", viewer.Value("homePage", "catalogs", "tsm_refresh", "Text"));
            Assert.Contains("<Language>fr</Language>", File.ReadAllText(viewer.Value("ECTDSettings", "configPath").Replace('\\', '/')));
            Assert.Empty(viewer.Errors);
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
            var faults = new List<string>();
            foreach (string code in new[] { "fr", "es", "zh-CN", "zh-TW", "ja" })
            {
                Dictionary<string, string> texts = Texts(code);
                faults.AddRange(english.Keys.Except(texts.Keys).Select(key => code + " lacks " + key));
                faults.AddRange(texts.Keys.Except(english.Keys).Select(key => code + " adds " + key));
                foreach (string key in english.Keys.Intersect(texts.Keys))
                {
                    if (english[key].Split('|').Length != texts[key].Split('|').Length)
                    {
                        faults.Add(code + " " + key + " lists another number of items");
                    }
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
                string key = (string)item.Attribute("name") ?? (string)item.Attribute("componentname");
                if (key != null && !texts.ContainsKey(key))
                {
                    texts.Add(key, item.Value);
                }
            }
            return texts;
        }

        private static string Placeholders(string text) => string.Join(",", Regex.Matches(text, @"\{\d+\}").Cast<Match>().Select(m => m.Value).OrderBy(p => p));
    }
}
