/*
 * Loads, edits and saves the interface language and the per-region section-title language, using
 * the shared ECTDSettings.configParam as the single store. InitConfig fills the controls from the
 * configuration and makes sure TocLangSetting holds one entry per region combo box, and SaveConfig
 * later writes the combo boxes back into those entries. Each region is found by stripping "cbb_"
 * from a combo box's name, so a combo box's name must match its stored region. SaveConfig expects
 * TocLangSetting to be non-null, which InitConfig guarantees. The Apply button switches the
 * interface language, re-translates the settings window and then saves every tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBForms;
using System.Linq;

namespace eCTDViewer4.DBSettingsForm
{
    public partial class DBTabPage_Language : UserControl
    {
        #region Variables and Properties
        /// <summary>
        /// Owning settings window, used to re-translate it and to save all tabs after a language
        /// change.
        /// </summary>
        private SettingsForm settingsForm;

        /// <summary>
        /// Maps combo box text to the code used in title file names, such as "한국어" to "ko"; any
        /// text not listed falls back to "en", and any code not listed shows as "English".
        /// </summary>
        private static readonly Dictionary<string, string> dic_languageCode = new Dictionary<string, string>
        {
            {"简体中文", "zh-cn" },
            {"繁體中文", "zh-tw" },
            {"한국어", "ko" },
            {"日本語", "jp" },
            {"pусский","ru" }
        };
        #endregion
        #region Constructors

        public DBTabPage_Language(SettingsForm form)
        {
            this.settingsForm = form;

            InitializeComponent();
        }
        #endregion Constructors

        #region Event handlers & related

        /// <summary>
        /// Shows the language in use now, which can differ from the saved one if it was applied but
        /// not yet saved.
        /// </summary>
        private void DBTabPage_General_Load(object sender, EventArgs e)
        {
            cbb_ChooseLanguage.Text = ECTDLanguages.GetLanguageText(ECTDLanguages.currentLanguage);
        }
        #endregion
        #region Logic (Bussiness logic & data validations)

        public void InitConfig()
        {
            text_StartupPageAddr.Text = ECTDSettings.configParam.StartupPageAddr;
            cbb_ChooseLanguage.Text = ECTDLanguages.GetLanguageText(ECTDSettings.configParam.Language);
            InitSectionTitleLanguage();
        }
        /// <summary>
        /// Stores the applied language, not the combo box text, so a choice made without pressing
        /// Apply is not saved here.
        /// </summary>
        public void SaveConfig()
        {
            ECTDSettings.configParam.Language = ECTDLanguages.currentLanguage;
            SaveSectionTitleLanguage();
        }

        private void InitSectionTitleLanguage()
        {
            this.pl_NodeTiteLang.Visible = true;
            if (ECTDSettings.configParam.TocLangSetting == null)
            {
                ECTDSettings.configParam.TocLangSetting = new List<INFO_NodeTitleLangFile>();
                // First run: every region combo box, disabled ones included, gets an entry built
                // from the text it shows at that moment, and then its first item is selected.
                foreach (Control control in this.pl_NodeTiteLang.Controls)
                {
                    ComboBox cbbLang = control as ComboBox;

                    if (cbbLang != null)
                    {
                        INFO_NodeTitleLangFile titLang = GetNodeTitleLang(cbbLang.Name, cbbLang.Text);
                        ECTDSettings.configParam.TocLangSetting.Add(titLang);
                        cbbLang.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                foreach (Control control in this.pl_NodeTiteLang.Controls)
                {
                    ComboBox cbbLang = control as ComboBox;

                    if (cbbLang != null)
                    {
                        Console.WriteLine(cbbLang.Text);
                        // Disabled combo boxes always show their first item; the save pass then
                        // writes that item, such as "pусский" giving "ru" for EAEU.
                        if (!cbbLang.Enabled)
                        {
                            cbbLang.SelectedIndex = 0;
                            continue;
                        }
                        // For example, "cbb_TW" gives region "TW".
                        string region = cbbLang.Name.Replace("cbb_", "");
                        INFO_NodeTitleLangFile titLang = ECTDSettings.configParam.TocLangSetting.Find(t => t.region == region);
                        // The configuration may predate this region, so a missing entry is created
                        // from the combo box's first item.
                        if (titLang == null)
                        {
                            cbbLang.SelectedIndex = 0;
                            titLang = GetNodeTitleLang(cbbLang.Name, cbbLang.Text);
                            ECTDSettings.configParam.TocLangSetting.Add(titLang);
                        }
                        else
                        {
                            cbbLang.Text = GetLangText(titLang.LangCode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds entries for regions that have none and otherwise updates the language code and file
        /// path in place, so each region keeps a single entry.
        /// </summary>
        private void SaveSectionTitleLanguage()
        {
            foreach (Control control in this.pl_NodeTiteLang.Controls)
            {
                ComboBox cbbLang = control as ComboBox;

                if (cbbLang != null)
                {
                    string region = cbbLang.Name.Replace("cbb_","");
                    INFO_NodeTitleLangFile titLang = ECTDSettings.configParam.TocLangSetting.Find(t => t.region == region);
                    if (titLang == null)
                    {
                        titLang = GetNodeTitleLang(cbbLang.Name, cbbLang.Text);
                        ECTDSettings.configParam.TocLangSetting.Add(titLang);
                    }
                    else
                    {
                        SetNodeTitleLang(titLang, cbbLang.Text);
                    }
                }
            }
        }

        private INFO_NodeTitleLangFile GetNodeTitleLang(string name, string text)
        {
            INFO_NodeTitleLangFile titLang = new INFO_NodeTitleLangFile();
            string region = name.Replace("cbb_", "");
            titLang.region = region;
            // LangIndex and Reminder are always set to these fixed strings.
            titLang.LangIndex = "0";
            titLang.Reminder = "1";

            SetNodeTitleLang(titLang, text);

            return titLang;
        }

        private void SetNodeTitleLang(INFO_NodeTitleLangFile titleLang, string text)
        {
            titleLang.LangCode = GetLangCode(text);
            // For example, region "KR" with "한국어" gives "system\NodeTitle\KR\ko.xml".
            var relativefile = "system\\NodeTitle\\" + titleLang.region + "\\" + titleLang.LangCode + ".xml";
            titleLang.innerText = relativefile;
        }
        private string GetLangCode(string strLang)
        {
            if (dic_languageCode.ContainsKey(strLang)) {
                return dic_languageCode[strLang];
            } else
                return "en";

        }

        private string GetLangText(string langCode) {
            if (dic_languageCode.ContainsValue(langCode))
            {
                // Codes in the dictionary are unique, so the first match is the only match.
                return dic_languageCode.FirstOrDefault(kvp => kvp.Value == langCode).Key;
            }
            else
                return "English";

        }
        #endregion

        private void btn_ApplyLang_Click(object sender, EventArgs e)
        {
            SetLanguages();
        }

        /// <summary>
        /// Applies the selected application language if it changed, then saves all settings
        /// </summary>
        public void SetLanguages()
        {
            string newLanguage = ECTDLanguages.GetLanguageType(cbb_ChooseLanguage.Text);

            // Only a real change switches the language and re-translates the window; saving runs
            // every time.
            if (newLanguage != ECTDLanguages.currentLanguage)
            {
                // The language is switched first so that the re-translation picks up the new
                // texts.
                ECTDLanguages.SetLanguage(newLanguage, true);
                this.settingsForm.ChangeFormLanguage();
            }

            settingsForm.SaveAllConfig();
        }

        public void ChangeFormLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }
    }
}
