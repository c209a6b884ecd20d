/*
 * Shows a sortable list of submission rows alongside read-only detail fields, and writes both to
 * HTML, Excel or plain text. On load, the list is registered with the shared sort and draw
 * helpers, language and sizing are applied, and the resulting title is kept as the base title.
 * Opening an application files each sequence's envelopes through AddEnvelope; the list has a row
 * per such sequence, and choosing one fills its boxes and its countries.
 * Choosing a country looks up authority_s with a "sequence#country" key, fills the agency and
 * product boxes, and rebuilds the title from that base. Export asks for a file name, picks an
 * exporter by its extension, and each exporter reads the controls' current text, so the output
 * matches what is on screen. The three dictionaries are static, so every instance of the form
 * shares them and they outlive any one dialog; errors during export are logged, and HTML and
 * Excel export errors are also shown to the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using ArEventArgs = System.Windows.Forms.DrawListViewColumnHeaderEventArgs;
using SubEventArgs = System.Windows.Forms.DrawListViewSubItemEventArgs;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public partial class TrackingTable : Form
    {
        /// <summary>
        /// authority_s
        /// </summary>
        public class AuthorityInfo
        {
            /// <summary>
            /// Shown in the Agency box when its key matches the selected country.
            /// </summary>
            public string pullName;
            public string product;
            public string nationalNumber;
        }


        /// <summary>
        /// sequence_authority
        /// </summary>
        public static Dictionary<string, List<string>> sequence_authority = new Dictionary<string, List<string>>();
        /// <summary>
        /// submission_s
        /// </summary>
        public static Dictionary<string,INFO_submission> submission_s = new Dictionary<string,INFO_submission>();

        
        /// <summary>
        /// Keyed by currentSequence + "#" + country text, as built in the country handler; sequence
        /// "0003" with country "de" gives "0003#de".
        /// </summary>
        public static Dictionary<string, AuthorityInfo> authority_s = new Dictionary<string, AuthorityInfo>();

        /// <summary>
        /// Base title kept so the product suffix is rebuilt from this value each time rather than
        /// appended again and again.
        /// </summary>
        String showText = "";

        List<string> authorityName = new List<string>();

        /// <summary>
        /// Serves as the sequence half of the authority_s lookup key.
        /// </summary>
        string currentSequence = "";

        /// <summary>
        /// Files an envelope that opening the application read for a sequence: the sequence's
        /// submission and country, and that country's agency, product (invented name) and number.
        /// </summary>
        public static void AddEnvelope(INFO_submission submission, DATA_envelope envelope)
        {
            string sequence = submission.sequenceNumber;
            submission_s[sequence] = submission;
            if (!sequence_authority.ContainsKey(sequence))
            {
                sequence_authority.Add(sequence, new List<string>());
            }
            if (!sequence_authority[sequence].Contains(envelope.country))
            {
                sequence_authority[sequence].Add(envelope.country);
            }
            List<string> product;
            authority_s[sequence + "#" + envelope.country] = new AuthorityInfo
            {
                pullName = ECTDInfo.GetCodeListByCode(envelope.agency),
                product = envelope.dic_info.TryGetValue("InventedName", out product) ? string.Join(", ", product) : "",
                nationalNumber = envelope.submissionNumber,
            };
        }

        public TrackingTable()
        {
            InitializeComponent();
        }

        private void TrackingTable_Load(object sender, System.EventArgs e)
        {
            // Registers the list with the shared sort helper; ColumnClick further down forwards
            // header clicks to the same helper.
            ListViewApi.SetListViewSort(LV_Matrix);
            // One row per sequence that has envelopes; the column takes its text from the list's Tag.
            LV_Matrix.Columns.Add("Sequence", 120);
            foreach (string sequence in sequence_authority.Keys)
            {
                LV_Matrix.Items.Add(sequence);
            }

            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
            // Taken after UpdateDisplay, so the base title is the translated one that later gets
            // "-product" appended.
            showText = this.Text;
        }

        private void LV_Matrix_Click(object sender, EventArgs e)
        {

        }

        private void LV_Matrix_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Matrix.SelectedItems.Count > 0)
            {
                // The first sub-item holds the row's sequence, which is compared with the sequence
                // already in use.
                string seq = LV_Matrix.SelectedItems[0].SubItems[0].Text;
                if (seq != currentSequence)
                {
                    currentSequence = seq;
                    text_Sequence.Text = seq;
                    text_SubmType.Text = ECTDInfo.GetCodeList(submission_s[seq].submissionType_key);
                    text_Applicant.Text = submission_s[seq].GetFirstContactParty().representedOrganization;
                    // Choosing the first country fills its agency and product.
                    cbb_CountryList.Items.Clear();
                    cbb_CountryList.Items.AddRange(sequence_authority[seq].ToArray());
                    cbb_CountryList.SelectedIndex = 0;
                }
            }
        }

        private void cbb_CountryList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ///注意：如果一个国家存在不同发布机构，出现问题的几率较大，目前没有取得有力的解决方案
            string key = currentSequence + "#" + cbb_CountryList.Text;
            // An unknown key leaves the agency box, the product box and the title as they were.
            if (authority_s.ContainsKey(key))
            {
                text_Agency.Text = authority_s[key].pullName;
                text_Product.Text = authority_s[key].product;

                // Built from showText, so "Tracking Table" with product "X" always becomes
                // "Tracking Table-X", even after several country changes.
                this.Text = showText + "-" + text_Product.Text;
            }
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveDialog = CommonApi.GetSaveDialog();
                saveDialog.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx|TXT Files （*.txt）|*.txt";
                // FilterIndex is 1-based, so 3 preselects the TXT filter.
                saveDialog.FilterIndex = 3;
                String routeFileName = CommonApi.GetChangeApplicationNumber();
                // The default name joins the title, the application number from CommonApi and a
                // 14-digit yyyyMMddHHmmss timestamp with underscores.
                saveDialog.FileName = this.Text + "_" + routeFileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // The extension is compared in lower case; ".xls" also goes to the Excel
                    // exporter, and any other extension writes nothing.
                    switch (CommonApi.GetExtensionToLower(saveDialog.FileName))
                    {
                        case ".html":
                            exportHtml(saveDialog.FileName);
                            break;
                        case ".xls":
                        case ".xlsx":
                            exportExcel(saveDialog.FileName);
                            break;
                        case ".txt":
                            exportTxt(saveDialog.FileName);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go only to the log; the user sees no message.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export chronology list  error", ex.ToString());
            }
        }

        private void exportHtml(String filePath)
        {
            try
            {
                DataTable infoTable = new DataTable();
                // DataTable gives each empty-named column a default name, so these two columns do
                // not collide.
                infoTable.Columns.Add("");
                infoTable.Columns.Add("");
                infoTable.TableName = this.Text;
                string[] agencyInfo = new string[] { cbb_CountryList.Text };
                // A one-element array fills only the first column, leaving the second cell empty.
                infoTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { lab_Agency.Text + text_Agency.Text, lab_Applicant.Text + text_Applicant.Text };
                infoTable.Rows.Add((object[])agencyInfo);

                agencyInfo = new string[] { lab_Product.Text + text_Product.Text, lab_ProType.Text + text_ProType.Text };
                infoTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { lab_App.Text + text_App.Text, lab_SubmType.Text + text_SubmType.Text };
                infoTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { lab_Sequence.Text + text_Sequence.Text, lab_Tracking.Text + text_Tracking.Text };
                infoTable.Rows.Add((object[])agencyInfo);

                DataTable date = new DataTable();
                // Column names come from the list headers; two equal header texts would make Add
                // throw, and the catch below logs it and shows the message.
                for (int i = 0; i < LV_Matrix.Columns.Count; i++)
                {
                    date.Columns.Add(LV_Matrix.Columns[i].Text);
                }
                for (int i = 0; i < LV_Matrix.Items.Count; i++)
                {
                    // Sized to the header count, so a row with fewer sub-items leaves its trailing
                    // cells null.
                    string[] value = new string[LV_Matrix.Columns.Count];
                    for (int j = 0; j < LV_Matrix.Items[i].SubItems.Count; j++)
                    {
                        value[j] = LV_Matrix.Items[i].SubItems[j].Text;
                    }
                    date.Rows.Add((object[])value);
                }
                // The detail block and the row table are passed separately, unlike the Excel path,
                // which merges them into one table.
                HtmlApi.ExportTrackingTable(infoTable, date, filePath);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "tracking table export html or excel error", e.ToString());
                CommonApi.ShowMessage(e.Message, MBIcon.Warning);

            }
        }

        private void exportExcel(String filePath)
        {
            try
            {
                DataTable dataTable = new DataTable();
                for (int i = 0; i < LV_Matrix.Columns.Count; i++)
                {
                    dataTable.Columns.Add(LV_Matrix.Columns[i].Text);
                }
                // The label/value rows need two cells; with 0 list columns this makes 2 columns,
                // and with 1 it makes 3.
                if (dataTable.Columns.Count < 2)
                {
                    dataTable.Columns.Add("");
                    dataTable.Columns.Add("");
                }

                // Everything goes into one table: first the title and country rows, then the four
                // label/value pairs, then the header texts, then the data rows.
                string[] agencyInfo = new string[] { this.Text };
                dataTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { cbb_CountryList.Text };
                dataTable.Rows.Add((object[])agencyInfo);

                agencyInfo = new string[] { lab_Agency.Text + text_Agency.Text, lab_Applicant.Text + text_Applicant.Text };
                dataTable.Rows.Add((object[])agencyInfo);

                agencyInfo = new string[] { lab_Product.Text + text_Product.Text, lab_ProType.Text + text_ProType.Text };
                dataTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { lab_App.Text + text_App.Text, lab_SubmType.Text + text_SubmType.Text };
                dataTable.Rows.Add((object[])agencyInfo);
                agencyInfo = new string[] { lab_Sequence.Text + text_Sequence.Text, lab_Tracking.Text + text_Tracking.Text };
                dataTable.Rows.Add((object[])agencyInfo);

                String[] value = new string[LV_Matrix.Columns.Count];
                for (int j = 0; j < LV_Matrix.Columns.Count; j++)
                {
                    value[j] = LV_Matrix.Columns[j].Text;
                }
                // Headers are written as an ordinary row because the detail rows already sit above
                // them in the same table.
                dataTable.Rows.Add((object[])value);
                for (int i = 0; i < LV_Matrix.Items.Count; i++)
                {
                    value = new String[LV_Matrix.Columns.Count];
                    for (int j = 0; j < LV_Matrix.Items[i].SubItems.Count; j++)
                    {
                        value[j] = LV_Matrix.Items[i].SubItems[j].Text;
                    }
                    dataTable.Rows.Add((object[])value);
                }
                ExcelApi.ExportTrackingTable( dataTable,filePath);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "tracking table export excel error", e.ToString());
                CommonApi.ShowMessage(e.Message, MBIcon.Warning);
            }
        }

        private void exportTxt(String filePath)
        {
            try
            {
                List<string> txtListInfo = new List<string>();
                // The line break is added to the title entry itself, so the title is set apart
                // from the country line.
                txtListInfo.Add(this.Text + "\r\n");
                txtListInfo.Add(cbb_CountryList.Text);
                txtListInfo.Add(lab_Agency.Text + text_Agency.Text);
                txtListInfo.Add(lab_Applicant.Text + text_Applicant.Text);
                txtListInfo.Add(lab_Product.Text + text_Product.Text);
                txtListInfo.Add(lab_ProType.Text + text_ProType.Text);
                txtListInfo.Add(lab_App.Text + text_App.Text);
                txtListInfo.Add(lab_SubmType.Text + text_SubmType.Text);
                txtListInfo.Add(lab_Sequence.Text + text_Sequence.Text);
                txtListInfo.Add(lab_Tracking.Text + text_Tracking.Text);
                // Slot j+1 holds the length of header j and slot 0 stays 0, so cell j is padded by
                // the length of header j-1; with headers "Seq" and "Date", cells "0001" and "x"
                // become "0001" followed by three spaces and "x".
                int[] maxLenth = new int[LV_Matrix.Columns.Count + 1];
                string text = "";
                for (int j = 0; j < LV_Matrix.Columns.Count; j++)
                {
                    string name = LV_Matrix.Columns[j].Text;
                    maxLenth[j + 1] = name.Length;
                    text += name + " ";
                }
                txtListInfo.Add(text);
                for (int i = 0; i < LV_Matrix.Items.Count; i++)
                {
                    string ss = "";
                    for (int j = 0; j < LV_Matrix.Items[i].SubItems.Count; j++)
                    {
                        string tt = LV_Matrix.Items[i].SubItems[j].Text;
                        // The first cell gets no padding, and each later cell is preceded by as
                        // many spaces as the previous header has characters.
                        ss += getSpaceText(maxLenth[j], tt);
                    }
                    txtListInfo.Add(ss);
                }
                TxtApi.ExportTxt(txtListInfo, filePath);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "tracking table export txt error", e.ToString());
            }
        }

        /// <summary>
        /// Returns text preceded by len spaces; len 0 or less returns text unchanged.
        /// </summary>
        string getSpaceText(int len, string text)
        {
            String tt = "";
            for (int i = 0; i < len; i++)
            {
                tt += " ";
            }
            tt += text;
            return tt;
        }

        private void LV_Matrix_DrawSubItem(object sender, SubEventArgs e)
        {
            // Needed because the designer sets OwnerDraw on the list, so sub-items would otherwise
            // not be painted.
            ListViewApi.DrawSubItem(sender, e);

        }

        private void LV_Matrix_DrawColumnHeader(object sender, ArEventArgs e)
        {
            // Header painting is delegated for the same owner-draw reason.
            ListViewApi.DrawTitleBack(sender, e);

        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LV_Matrix_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }
    }

}
