/*
 * The search dialog. Its three tabs match SearchTabName: a text search over document titles and
 * keywords (tp_string), a study search (tp_study) and a keyword combination search (tp_keyword).
 * The tabs open filled from SearchInfo, so the last criteria come back; lists start fully checked
 * while SearchInfo holds no choice. Search checks the criteria of the shown tab, resets SearchInfo,
 * copies the criteria into it and starts the matching SearchApi search on its worker thread; the
 * main window then shows the hits in its search result list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public class Search : Form
    {
        /// <summary>
        /// Tab page names are the SearchTabName constants, so the constructor and btn_search_Click
        /// pick tabs by name.
        /// </summary>
        private TabControl tab_search;
        private TabPage tp_string;
        private TabPage tp_study;
        private TabPage tp_keyword;
        private Label lab_string;
        private TextBox text_string;
        private CheckBox ckb_administrative;
        private CheckBox ckb_quality;
        private CheckBox ckb_nonClinical;
        private CheckBox ckb_clinical;
        private CheckedListBox clb_sequence;
        private CheckedListBox clb_unitType;
        private Label lab_study;
        private TextBox text_study;
        private CheckBox ckb_studyTitle;
        private CheckBox ckb_studyDocument;
        private CheckBox ckb_studyNonClinical;
        private CheckBox ckb_studyClinical;
        private CheckedListBox clb_category;
        private CheckedListBox clb_docType;
        private TextBox text_keyword;
        private Button btn_add;
        private Button btn_remove;
        private ListBox lb_condition;
        private RadioButton rb_and;
        private RadioButton rb_or;
        private Button btn_search;
        private Button btn_Cancel;

        /// <summary>
        /// searchTabName is the tab to open ("NO" for none); without one, the study tab opens when
        /// the main window shows its study view (selectedTabName "tp_Study"), else the text tab.
        /// </summary>
        public Search(string searchTabName, string selectedTabName)
        {
            InitializeComponent();
            string tabName = searchTabName;
            // Example: Search("NO", "tp_Study") opens the study tab, while Search("NO", any other
            // name) opens the text tab.
            if (SearchTabName.isDefault(searchTabName))
            {
                tabName = selectedTabName == "tp_Study" ? SearchTabName.Study : SearchTabName.String;
            }
            // An unknown tab name leaves the first tab selected.
            if (tab_search.TabPages.ContainsKey(tabName))
            {
                tab_search.SelectedTab = tab_search.TabPages[tabName];
            }
        }

        /// <summary>
        /// A list item: the text shown and the key SearchInfo stores.
        /// </summary>
        private class SearchItem
        {
            /// <summary>
            /// For sequences key and text are the same number; for the other lists the key is the
            /// pair's key and the text its value.
            /// </summary>
            public string key;
            public string text;
            public override string ToString()
            {
                return text;
            }
        }

        private void Search_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            KeyUp += CommonApi.FormEscKeyUp;

            // Each control is loaded from SearchInfo, so the dialog reopens with whatever the last
            // search left there.
            text_string.Text = SearchInfo.searchString_toc;
            ckb_administrative.Checked = SearchInfo.Administrative;
            ckb_quality.Checked = SearchInfo.Quality;
            ckb_nonClinical.Checked = SearchInfo.NonClinical;
            ckb_clinical.Checked = SearchInfo.Clinical;
            // Sequence numbers are deduplicated and sorted as strings, e.g. "0002", "0001", "0002"
            // become "0001", "0002"; unpadded values such as "10" and "9" would put "10" first.
            IEnumerable<string> sequences = ECTDInfo.all_submission.Values.Select(s => s.sequenceNumber).Distinct().OrderBy(s => s);
            FillList(clb_sequence, sequences.Select(s => new SearchItem { key = s, text = s }), SearchInfo.sequence);
            FillList(clb_unitType, ECTDInfo.all_submissionUnitType.Select(p => new SearchItem { key = p.Key, text = p.Value }), SearchInfo.submissionUnitType.Keys);

            text_study.Text = SearchInfo.searchString_study;
            ckb_studyTitle.Checked = SearchInfo.hasStudyID_StudyTitel;
            ckb_studyDocument.Checked = SearchInfo.hasStudyDocument;
            ckb_studyNonClinical.Checked = SearchInfo.hasNonClinical;
            ckb_studyClinical.Checked = SearchInfo.hasClinical;
            FillList(clb_category, ECTDInfo.all_studyCategory.Select(p => new SearchItem { key = p.Key, text = p.Value }), SearchInfo.studyCodeList);
            FillList(clb_docType, ECTDInfo.all_documentType.Select(p => new SearchItem { key = p.Key, text = p.Value }), SearchInfo.documentType.Keys);

            // rb_or is set as the inverse of rb_and, so exactly one of them starts checked.
            lb_condition.Items.AddRange(SearchInfo.conditionList.ToArray());
            rb_and.Checked = SearchInfo.Conditional_And;
            rb_or.Checked = !SearchInfo.Conditional_And;
        }

        /// <summary>
        /// An item starts checked when it was chosen last time, or when nothing was chosen yet.
        /// </summary>
        private static void FillList(CheckedListBox list, IEnumerable<SearchItem> items, IEnumerable<string> chosen)
        {
            // Any is tested once; e.g. chosen {"0001"} with items 0001 and 0002 checks only 0001,
            // while an empty chosen checks both.
            bool checkAll = !chosen.Any();
            foreach (SearchItem item in items)
            {
                list.Items.Add(item, checkAll || chosen.Contains(item.key));
            }
        }

        private static List<SearchItem> GetChecked(CheckedListBox list)
        {
            // The cast holds because FillList adds only SearchItem objects to these lists.
            return list.CheckedItems.Cast<SearchItem>().ToList();
        }

        /// <summary>
        /// Shows the translated message and returns false when the condition fails.
        /// </summary>
        private static bool Check(bool condition, string languageKey)
        {
            if (!condition)
            {
                CommonApi.ShowMessageByLangauage(languageKey, MBIcon.Exclamation, MessageBoxButtons.OK);
            }
            // Returning the condition lets calls be chained with || so validation stops at the
            // first failure and shows one message.
            return condition;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            // The shown tab's Name decides which criteria are checked and which search runs; the
            // keyword tab is the fallback.
            string tabName = tab_search.SelectedTab.Name;
            if (SearchTabName.isString(tabName))
            {
                // An empty unit-type list passes its check, but an empty sequence list always
                // fails, because sequences have no such exemption.
                if (!Check(text_string.Text.Trim().Length > 0, "msg.searchunit.input.searchstring")
                    || !Check(ckb_administrative.Checked || ckb_quality.Checked || ckb_nonClinical.Checked || ckb_clinical.Checked, "msg.searchunit.must.choose.module")
                    || !Check(clb_sequence.CheckedItems.Count > 0, "msg.searchunit.must.choose.submission")
                    || !Check(clb_unitType.Items.Count == 0 || clb_unitType.CheckedItems.Count > 0, "msg.searchunit.must.choose.submissiontype"))
                {
                    return;
                }
                // SearchInfo is reset only after every check passes, so a rejected search leaves
                // the previous criteria in place.
                SearchInfo.Init();
                SearchInfo.searchTabIndex = tab_search.SelectedIndex;
                SearchInfo.searchString_toc = text_string.Text.Trim();
                SearchInfo.Administrative = ckb_administrative.Checked;
                SearchInfo.Quality = ckb_quality.Checked;
                SearchInfo.NonClinical = ckb_nonClinical.Checked;
                SearchInfo.Clinical = ckb_clinical.Checked;
                // Sequences store only their keys, while unit types keep key and display text
                // together.
                SearchInfo.sequence.AddRange(GetChecked(clb_sequence).Select(i => i.key));
                foreach (SearchItem item in GetChecked(clb_unitType))
                {
                    SearchInfo.submissionUnitType.Add(item.key, item.text);
                }
                // Only the text search calls SetSearchBusiness before starting; the other two
                // branches go straight to their start call.
                SearchApi.SetSearchBusiness();
                // In each branch the dialog closes before its search is started.
                Close();
                SearchApi.StartSearchToc();
            }
            else if (SearchTabName.isStudy(tabName))
            {
                // The study title and study document boxes are not required; at least one of
                // non-clinical or clinical is.
                if (!Check(text_study.Text.Trim().Length > 0, "msg.searchunit.input.searchstring")
                    || !Check(ckb_studyNonClinical.Checked || ckb_studyClinical.Checked, "msg.searchunit.must.choose.clinical.option")
                    || !Check(clb_category.Items.Count == 0 || clb_category.CheckedItems.Count > 0, "msg.searchunit.must.choose.category")
                    || !Check(clb_docType.Items.Count == 0 || clb_docType.CheckedItems.Count > 0, "msg.searchunit.must.choose.filetag"))
                {
                    return;
                }
                SearchInfo.Init();
                SearchInfo.searchTabIndex = tab_search.SelectedIndex;
                SearchInfo.searchString_study = text_study.Text.Trim();
                SearchInfo.hasStudyID_StudyTitel = ckb_studyTitle.Checked;
                SearchInfo.hasStudyDocument = ckb_studyDocument.Checked;
                SearchInfo.hasNonClinical = ckb_studyNonClinical.Checked;
                SearchInfo.hasClinical = ckb_studyClinical.Checked;
                SearchInfo.studyCodeList.AddRange(GetChecked(clb_category).Select(i => i.key));
                foreach (SearchItem item in GetChecked(clb_docType))
                {
                    SearchInfo.documentType.Add(item.key, item.text);
                }
                Close();
                SearchApi.StartStudySearch();
            }
            else
            {
                // The AND/OR choice needs no check, because Load leaves exactly one radio button
                // set.
                if (!Check(lb_condition.Items.Count > 0, "str.search.no.item"))
                {
                    return;
                }
                SearchInfo.Init();
                SearchInfo.searchTabIndex = tab_search.SelectedIndex;
                SearchInfo.conditionList.AddRange(lb_condition.Items.Cast<string>());
                SearchInfo.Conditional_And = rb_and.Checked;
                Close();
                SearchApi.StartSearchCombination();
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            string keyword = text_keyword.Text.Trim();
            // The duplicate test is an exact, case-sensitive match, so "Aspirin" and "aspirin" can
            // both be added.
            if (Check(keyword.Length > 0, "str.search.not.keyword") && Check(!lb_condition.Items.Contains(keyword), "str.search.same.item"))
            {
                lb_condition.Items.Add(keyword);
                // The box is cleared only after a successful add, so rejected text stays for
                // editing.
                text_keyword.Clear();
            }
        }

        private void btn_remove_Click(object sender, EventArgs e)
        {
            // Without a selection SelectedIndex is -1 and nothing is removed.
            if (lb_condition.SelectedIndex >= 0)
            {
                lb_condition.Items.RemoveAt(lb_condition.SelectedIndex);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Text is changed only when given, while Tag is always assigned, so an omitted tag sets it
        /// to null; the control is returned so creation and placement fit in one assignment.
        /// </summary>
        private static T Place<T>(T control, string name, int x, int y, int width, int height, string text = null, string tag = null) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            if (text != null)
            {
                control.Text = text;
            }
            control.Tag = tag;
            return control;
        }

        /// <summary>
        /// CheckOnClick lets one click toggle an item and IntegralHeight off keeps the list heights
        /// given here; AcceptButton makes Enter run the search and CancelButton makes Esc close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            tab_search = Place(new TabControl(), "tab_search", 12, 12, 536, 400);
            tp_string = Place(new TabPage(), SearchTabName.String, 0, 0, 528, 370, "Search String");
            tp_study = Place(new TabPage(), SearchTabName.Study, 0, 0, 528, 370, "Study Search");
            tp_keyword = Place(new TabPage(), SearchTabName.Keyword, 0, 0, 528, 370, "Keyword Search");
            // tp_string
            lab_string = Place(new Label(), "lab_string", 12, 15, 104, 20, "Search String:", "lbSearch");
            text_string = Place(new TextBox(), "text_string", 120, 12, 396, 24);
            ckb_administrative = Place(new CheckBox(), "ckb_administrative", 12, 46, 125, 24, "Administrative", "mniAdministrative");
            ckb_quality = Place(new CheckBox(), "ckb_quality", 140, 46, 115, 24, "Quality", "mniCMC");
            ckb_nonClinical = Place(new CheckBox(), "ckb_nonClinical", 260, 46, 125, 24, "Non-Clinical", "mniNonClinical");
            ckb_clinical = Place(new CheckBox(), "ckb_clinical", 390, 46, 115, 24, "Clinical", "mniClinical");
            clb_sequence = Place(new CheckedListBox(), "clb_sequence", 12, 80, 246, 280);
            clb_unitType = Place(new CheckedListBox(), "clb_unitType", 270, 80, 246, 280);
            tp_string.Controls.AddRange(new Control[] { lab_string, text_string, ckb_administrative, ckb_quality, ckb_nonClinical, ckb_clinical, clb_sequence, clb_unitType });
            // tp_study
            lab_study = Place(new Label(), "lab_study", 12, 15, 104, 20, "Search String:", "lbSearch");
            text_study = Place(new TextBox(), "text_study", 120, 12, 396, 24);
            ckb_studyTitle = Place(new CheckBox(), "ckb_studyTitle", 12, 46, 200, 24, "Study ID / Study Title");
            ckb_studyDocument = Place(new CheckBox(), "ckb_studyDocument", 260, 46, 200, 24, "Study Documents");
            ckb_studyNonClinical = Place(new CheckBox(), "ckb_studyNonClinical", 12, 74, 200, 24, "Non-clinical", "CBNonClinical");
            ckb_studyClinical = Place(new CheckBox(), "ckb_studyClinical", 260, 74, 200, 24, "Clinical", "CBClinical");
            clb_category = Place(new CheckedListBox(), "clb_category", 12, 106, 246, 254);
            clb_docType = Place(new CheckedListBox(), "clb_docType", 270, 106, 246, 254);
            tp_study.Controls.AddRange(new Control[] { lab_study, text_study, ckb_studyTitle, ckb_studyDocument, ckb_studyNonClinical, ckb_studyClinical, clb_category, clb_docType });
            // tp_keyword
            text_keyword = Place(new TextBox(), "text_keyword", 12, 12, 316, 24);
            btn_add = Place(new Button(), "btn_add", 340, 10, 85, 26, "Add");
            btn_remove = Place(new Button(), "btn_remove", 431, 10, 85, 26, "Remove", "Remove1");
            lb_condition = Place(new ListBox(), "lb_condition", 12, 46, 504, 270);
            rb_and = Place(new RadioButton(), "rb_and", 12, 328, 240, 24, "Match all keywords (AND)");
            rb_or = Place(new RadioButton(), "rb_or", 260, 328, 240, 24, "Match any keyword (OR)");
            btn_add.Click += btn_add_Click;
            btn_remove.Click += btn_remove_Click;
            tp_keyword.Controls.AddRange(new Control[] { text_keyword, btn_add, btn_remove, lb_condition, rb_and, rb_or });
            foreach (CheckedListBox list in new[] { clb_sequence, clb_unitType, clb_category, clb_docType })
            {
                list.CheckOnClick = true;
                list.IntegralHeight = false;
            }
            tab_search.TabPages.AddRange(new[] { tp_string, tp_study, tp_keyword });
            // buttons
            btn_search = Place(new Button(), "btn_search", 377, 422, 85, 26, "&Search", "btnSearch");
            btn_Cancel = Place(new Button(), "btn_Cancel", 463, 422, 85, 26, "&Cancel", "BtnCancel");
            btn_search.Click += btn_search_Click;
            btn_Cancel.Click += btn_Cancel_Click;
            // Search
            AcceptButton = btn_search;
            CancelButton = btn_Cancel;
            ClientSize = new Size(560, 460);
            Controls.AddRange(new Control[] { tab_search, btn_search, btn_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Search";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "frmSearch";
            Text = "Search";
            Load += Search_Load;
        }
    }
}
