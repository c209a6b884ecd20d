/*
 * Keeps the chosen language's interface text in one static dictionary and pushes it onto forms and
 * the ribbon. SetLanguage loads language_<code>.xml from the Languages folder into DicLanguage,
 * then asks the main window or the home page to refresh. UpdateDisplay and UpdateRibbonDisplay
 * read a key from each control's string Tag, or a ribbon item's Value for tooltips, and look it up
 * through GetShowInfo. A missing key falls back to the key itself, and every method logs and
 * swallows its own exceptions.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using eCTDViewer4.DBSettingsForm;
using eCTDViewer4.HomePage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace eCTDViewer4
{
    class ECTDLanguages
    {
        public static string currentLanguage = "";
        public static Dictionary<string, string> DicLanguage = new Dictionary<string, string>();
        /// <summary>
        /// 分隔符，格式中带有冒号的，都进行此分隔符处理
        /// </summary>
        public const string ColonFlag = ": ";
        /// <summary>
        /// Does nothing when the code is already current. Example: "fr" reads
        /// Languages\language_fr.xml under the base folder and points the help and activation pages
        /// at docs\fr. The dictionary is cleared only once the file is found, so a missing file
        /// leaves the old texts in place and only logs an error.
        /// </summary>
        public static void SetLanguage(string language, bool isOpera)
        {
            try
            {
                if (currentLanguage != language)
                {

                    string language_path = AppDomain.CurrentDomain.BaseDirectory + "Languages\\language_" + language + ".xml";
                    if (File.Exists(language_path))
                    {
                        currentLanguage = language;
                        ECTDSettings.configParam.StartupPageAddr = Application.StartupPath + @"\docs\" + language + @"\help\index.html";
                        ECTDSettings.configParam.ActivationPath = Application.StartupPath + @"\docs\" + language + @"\activation.html";
                        // Must come first, because ReadLanguageXml keeps the first value for a key
                        // and would otherwise keep the previous language's texts.
                        DicLanguage.Clear();
                        XElement element = CommonApi.GetXDocumentRoot(language_path);
                        ReadLanguageXml(element);
                        // Program.IsNormal chooses which window refreshes; isOpera goes only to
                        // the home page.
                        if (!Program.IsNormal())
                        {
                            Main.ChangeLanguage();
                        }
                        else
                        {
                            Home.homePage.ChangeLange(isOpera);
                        }
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.ERROR, "changed language file not exist", "language_" + language + ".xml");
                    }
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "change language  error", err.ToString());
            }
        }

        /// <summary>
        /// Walks the tree depth first, reading each child's descendants before the child itself. An
        /// item gives its name attribute, or componentname when name is absent, with its text as
        /// the value. A category gives its name and caption attributes. Empty names or texts are
        /// skipped, and for a repeated key the first one read wins. An exception is logged and ends
        /// only the current level's loop; entries already added stay.
        /// </summary>
        private static void ReadLanguageXml(XElement element)
        {
            try
            {
                if (element == null)
                {
                    return;
                }
                foreach (var child in element.Elements())
                {
                    string name = "";
                    string text = "";
                    if (child.Elements().Count() > 0)
                    {
                        ReadLanguageXml(child);
                    }
                    if (child.Name.ToString() == "item")
                    {
                        XAttribute attribute = child.Attribute("name") == null ? child.Attribute("componentname") : child.Attribute("name");
                        if (attribute != null)
                        {
                            name = attribute.Value;
                            // XElement.Value joins the text of all descendants, so markup inside
                            // an item collapses to plain text.
                            text = child.Value;
                        }
                    }
                    else if (child.Name.ToString() == "category")
                    {
                        if (child.Attribute("caption") != null)
                        {
                            name = child.Attribute("name").Value;
                            text = child.Attribute("caption").Value;
                        }
                    }
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(text) && !DicLanguage.ContainsKey(name))
                    {
                        DicLanguage.Add(name, text);
                    }
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read language Xml error", err.ToString());
            }
        }

        /// <summary>
        /// Example: a present key "menu_open" returns its text; an absent one logs a warning and
        /// returns "menu_open" itself, so callers always get a non-null string.
        /// </summary>
        public static string GetShowInfo(string key)
        {
            string text = "";
            try
            {
                if (DicLanguage.ContainsKey(key))
                {
                    text = DicLanguage[key];
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, " language key not exist", currentLanguage + "-" + key);
                    text = key;
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get language info error", err.ToString());
            }
            return text;
        }

        /// <summary>
        /// Translates the control itself, then reflects over every instance field of its runtime
        /// type and matches on the field type's exact name. Controls in fields of any other type
        /// are left untouched. Most matches go through SetMsg; menu items, list views and table
        /// titles are handled inline.
        /// </summary>
        public static void UpdateDisplay(Control control, ToolTip toolTip = null)
        {
            try
            {
                // NonPublic is needed to reach private fields, where WinForms designer code
                // normally keeps child controls.
                FieldInfo[] fieldInfoArray = control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                SetMsg(control, toolTip);
                for (int j = 0; j < fieldInfoArray.Length; j++)
                {
                    Control tempControl = null;
                    switch (fieldInfoArray[j].FieldType.Name)
                    {
                        case "Button":
                            tempControl = (Button)fieldInfoArray[j].GetValue(control);
                            break;
                        case "MyButton":
                            tempControl = (DBControls.MyButton)fieldInfoArray[j].GetValue(control);
                            break;
                        case "HomeButton":
                            tempControl = (HomeButton)fieldInfoArray[j].GetValue(control);
                            break;
                        case "SplitButton":
                            tempControl = (DBControls.SplitButton)fieldInfoArray[j].GetValue(control);
                            break;
                        case "GroupBox":
                            tempControl = (GroupBox)fieldInfoArray[j].GetValue(control);
                            break;
                        case "Label":
                            tempControl = (Label)fieldInfoArray[j].GetValue(control);
                            break;
                        case "LinkLabel":
                            tempControl = (LinkLabel)fieldInfoArray[j].GetValue(control);
                            break;
                        case "TabPage":
                            tempControl = (TabPage)fieldInfoArray[j].GetValue(control);
                            break;
                        case "TextBox":
                            tempControl = (TextBox)fieldInfoArray[j].GetValue(control);
                            break;
                        case "CheckBox":
                            tempControl = (CheckBox)fieldInfoArray[j].GetValue(control);
                            break;
                        case "ComboBox":
                            tempControl = (ComboBox)fieldInfoArray[j].GetValue(control);
                            break;
                        case "RadioButton":
                            tempControl = (RadioButton)fieldInfoArray[j].GetValue(control);
                            break;
                        case "PictureBox":
                            tempControl = (PictureBox)fieldInfoArray[j].GetValue(control);
                            break;
                        case "ToolStripMenuItem":
                            // Menu items always take the translated text, unlike SetMsg, which
                            // keeps empty text empty.
                            ToolStripItem item = (ToolStripItem)fieldInfoArray[j].GetValue(control);
                            if (item.Tag != null)
                            {
                                string key = item.Tag.ToString();
                                if (!string.IsNullOrEmpty(key))
                                {
                                    string text = GetShowInfo(key);
                                    item.Text = text;
                                }
                            }
                            break;
                        case "ListView":
                        case "DBListView":
                            // Both type names are read as ListView. The text is split on '|' into
                            // headers in order: "Name|Size|Date" sets columns 0 to 2. Extra parts
                            // are ignored, and columns beyond the parts keep their text.
                            ListView listView = (ListView)fieldInfoArray[j].GetValue(control);
                            if (listView != null && listView.Tag != null)
                            {
                                string key = listView.Tag.ToString();
                                if (!string.IsNullOrEmpty(key))
                                {
                                    string[] texts = GetShowInfo(key).Split('|');
                                    for (int m = 0; m < texts.Length; m++)
                                    {
                                        if (listView.Columns.Count > m)
                                        {
                                            listView.Columns[m].Text = texts[m];
                                        }
                                    }
                                }
                            }
                            break;
                        case "UCL_TableTitle":
                            UCL_TableTitle ucTableTitle = (UCL_TableTitle)fieldInfoArray[j].GetValue(control);
                            // Only the title label inside the table-title control is translated.
                            tempControl = ucTableTitle.lab_title;
                            break;
                        default:
                            break;
                    }
                    // Unmatched types leave tempControl null, and SetMsg then does nothing.
                    SetMsg(tempControl, toolTip);
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "update language display error", err.ToString());
            }
        }

        /// <summary>
        /// 检查控件Tag是否有指向主程序的语言信息
        /// </summary>
        private static void SetMsg(Control item, ToolTip toolTip)
        {
            try
            {
                // Only string tags count as keys; tags of other types are left alone.
                if (item != null && item.Tag != null)
                {
                    if (item.Tag.GetType() == typeof(string))
                    {
                        string key = item.Tag.ToString();
                        if (!string.IsNullOrEmpty(key))
                        {
                            string text = GetShowInfo(key);
                            if (!string.IsNullOrEmpty(text))
                            {
                                // A combo box's text lists its items separated by '|'. The items
                                // are replaced and the selected index restored, so with "Low|High"
                                // and index 1 selected, "High" stays selected in the new language.
                                ComboBox comboBox = item as ComboBox;
                                if (comboBox != null)
                                {
                                    string[] texts = text.Split('|');
                                    if (texts.Length > 0)
                                    {
                                        int selectedIndex = comboBox.SelectedIndex;
                                        comboBox.Items.Clear();
                                        comboBox.Items.AddRange(texts);
                                        comboBox.SelectedIndex = selectedIndex;
                                    }
                                }
                                else
                                {
                                    // Controls that already show text get the translation.
                                    // Controls with empty text, such as image-only ones, get it as
                                    // a tooltip instead, and only when a ToolTip was passed.
                                    if (!string.IsNullOrEmpty(item.Text))
                                    {
                                        item.Text = text;
                                    }
                                    else if (toolTip != null)
                                    {
                                        toolTip.SetToolTip(item, text);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set language msg error", err.ToString());
            }
        }

        /// <summary>
        /// Covers the orb, tabs, panels, panel buttons and one level of drop-down buttons under
        /// each button; panel items that are not RibbonButton are skipped.
        /// </summary>
        public static void UpdateRibbonDisplay(Ribbon ribbon)
        {
            try
            {
                string ribbonOrbText = GetRibbonTagText(ribbon.Tag, ribbon.OrbText);
                ribbon.OrbText = GetRibbonTagText(ribbon.Tag, ribbon.OrbText);
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    tab.Text = GetRibbonTagText(tab.Tag, tab.Text);
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        panel.Text = GetRibbonTagText(panel.Tag, panel.Text);
                        foreach (RibbonItem items in panel.Items)
                        {
                            RibbonButton item = items as RibbonButton;
                            if (item != null)
                            {
                                items.Text = GetRibbonTagText(items.Tag, items.Text);

                                SetRibbonToolTip(items);

                                foreach (RibbonItem subitem in item.DropDownItems)
                                {
                                    if (subitem is RibbonButton)
                                    {
                                        subitem.Text = GetRibbonTagText(subitem.Tag, subitem.Text);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set ribbon language msg error", err.ToString());
            }
        }

        /// <summary>
        /// 检查控件Tag是否有指向主程序的语言信息
        /// </summary>
        private static void SetRibbonToolTip(RibbonItem item)
        {
            try
            {
                // The item's Value, not its Tag, is the tooltip key; errors are ignored so one bad
                // item does not stop the ribbon pass.
                if (!string.IsNullOrEmpty(item.Value))
                {
                    item.ToolTip = GetShowInfo(item.Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps the current text unless the tag is a non-empty string key. Because GetShowInfo
        /// returns a missing key itself, an unknown key replaces the text with the key.
        /// </summary>
        private static string GetRibbonTagText(object tag, string text)
        {
            if (tag != null)
            {
                if (tag.GetType() == typeof(string))
                {
                    string key = tag.ToString();
                    if (!string.IsNullOrEmpty(key))
                    {
                        string tempText = GetShowInfo(key);
                        if (!string.IsNullOrEmpty(tempText))
                        {
                            return tempText;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Maps each language's own display name to its code; English uses the literal "en", equal
        /// to LanguageTypes.English.
        /// </summary>
        private static readonly Dictionary<string, string> dic_languageType = new Dictionary<string, string>()
        {
            {"English","en" },
            {"简体中文",LanguageTypes.SimplifiedChinese },
            {"繁體中文",LanguageTypes.TraditionalChinese},
            {"日本語",LanguageTypes.Japan },
            {"Français",LanguageTypes.French},
            {"Español",LanguageTypes.Spanish }
        };
        public static string GetLanguageType(string text)
        {
            if (dic_languageType.ContainsKey(text))
            {
                return dic_languageType[text];
            }
            return "";
        }

        /// <summary>
        /// Reverse lookup; the codes are unique, so the first match is the only one. Unknown codes
        /// give an empty string, as unknown names do in GetLanguageType.
        /// </summary>
        public static string GetLanguageText(string type)
        {
            if (dic_languageType.ContainsValue(type))
            {
                return dic_languageType.FirstOrDefault(kvp => kvp.Value == type).Key;
            }
            return "";
        }

        /// <summary>
        /// Uses the configured language, not currentLanguage: Language "ja" with isPDF false gives
        /// system\EULA\EULA_ja.rtf under the base folder.
        /// </summary>
        public static string GetEULALanguagePath(bool isPDF)
        {
            return AppDomain.CurrentDomain.BaseDirectory + "system\\EULA\\EULA_" + ECTDSettings.configParam.Language + (isPDF ? ".pdf" : ".rtf");
        }
    }

    /// <summary>
    /// Language codes that dic_languageType maps display names to.
    /// </summary>
    class LanguageTypes
    {
        public const string SimplifiedChinese = "zh-CN";
        public const string TraditionalChinese = "zh-TW";
        public const string English = "en";
        public const string Japan = "ja";
        public const string French = "fr";
        public const string Spanish = "es";
    }
}
