/*
 * Read-only properties of one sequence, opened from a sequence node's context menu or the
 * section-attribute view. ShowProperties finds the sequence's submission in ECTDInfo.all_submission
 * (the primary application's when several share the number) and lists the envelope values
 * as attribute and value rows. Titles are the metadata titles the tree shows, translated and
 * filtered by region the same way through MetadataShowApi; codes are turned into their code-list
 * text.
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
    /// <summary>
    /// Load prepares the list for sorting, applies the current language to the form's controls and
    /// hooks CommonApi.FormEscKeyUp to KeyUp, which also gets keys pressed in the list because
    /// KeyPreview is on. ShowProperties rebuilds all rows from one chosen submission, and each row
    /// goes through AddRow so region rules can drop it. Column clicks are handed to
    /// ListViewApi.ColumnClick.
    /// </summary>
    public class SubmissionInfoPro : Form
    {
        private ListView lv_showPro;
        private ColumnHeader ch_Attribute;
        private ColumnHeader ch_Value;
        private Button btn_OK;

        public SubmissionInfoPro()
        {
            InitializeComponent();
        }

        private void SubmissionInfoPro_Load(object sender, EventArgs e)
        {
            ListViewApi.SetListViewSort(lv_showPro);
            ECTDLanguages.UpdateDisplay(this, null);
            KeyUp += CommonApi.FormEscKeyUp;
        }

        /// <summary>
        /// Fills the list for the sequence; an unknown sequence leaves it empty.
        /// </summary>
        public void ShowProperties(string sequenceNumber)
        {
            try
            {
                // Several submissions can carry the same sequence number, so all matches are
                // gathered first; an unmatched number gives an empty list and a null submission.
                List<INFO_submission> list = ECTDInfo.all_submission.Values.Where(s => s.sequenceNumber == sequenceNumber).ToList();
                // With two matches for one number, the one marked primary wins; with none marked,
                // the first in the dictionary's order is used.
                INFO_submission submission = list.FirstOrDefault(s => s.isPrimaryApplication) ?? list.FirstOrDefault();
                lv_showPro.BeginUpdate();
                // Clearing first makes a second call replace the rows rather than append to them.
                lv_showPro.Items.Clear();
                if (submission != null)
                {
                    AddRow(MetadataKeyValue.SequenceNumber, submission.sequenceNumber);
                    AddRow(MetadataKeyValue.ApplicationNumber, submission.application_key);
                    // Type fields hold code keys, so they are shown as their code-list text.
                    AddRow(MetadataKeyValue.ApplicationType, ECTDInfo.GetCodeList(submission.applicationType_key));
                    AddRow(MetadataKeyValue.SubmissionType, ECTDInfo.GetCodeList(submission.submissionType_key));
                    AddRow(MetadataKeyValue.SubmissionUnitType, ECTDInfo.GetCodeList(submission.submissionUnitType_key));
                    AddRow(MetadataKeyValue.SubmissionUnitDescription, submission.title);
                    AddRow(MetadataKeyValue.Applicant, submission.GetStrApplicant());
                }
                lv_showPro.EndUpdate();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show submission properties error", ex.ToString());
            }
        }

        private void AddRow(string titleKey, string value)
        {
            // A hidden title adds no row at all, so the list can hold fewer than seven rows.
            if (MetadataShowApi.CanShowMetadata(titleKey))
            {
                ListViewItem lvi = new ListViewItem(MetadataShowApi.GetMultiLanguageTitle(titleKey));
                lvi.SubItems.Add(value);
                lv_showPro.Items.Add(lvi);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lv_showPro_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        private void InitializeComponent()
        {
            lv_showPro = new ListView();
            ch_Attribute = new ColumnHeader();
            ch_Value = new ColumnHeader();
            btn_OK = new Button();
            SuspendLayout();
            // lv_showPro
            ch_Attribute.Text = "Attribute";
            ch_Attribute.Width = 220;
            ch_Value.Text = "Value";
            ch_Value.Width = 360;
            lv_showPro.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_showPro.Columns.AddRange(new ColumnHeader[] { ch_Attribute, ch_Value });
            lv_showPro.FullRowSelect = true;
            lv_showPro.GridLines = true;
            lv_showPro.HideSelection = false;
            lv_showPro.Location = new Point(12, 12);
            lv_showPro.Name = "lv_showPro";
            lv_showPro.Size = new Size(598, 300);
            lv_showPro.TabIndex = 1;
            lv_showPro.View = View.Details;
            lv_showPro.ColumnClick += lv_showPro_ColumnClick;
            // btn_OK
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.Location = new Point(530, 322);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(80, 26);
            btn_OK.TabIndex = 0;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "&OK";
            btn_OK.Click += btn_OK_Click;
            // SubmissionInfoPro
            AcceptButton = btn_OK;
            ClientSize = new Size(622, 360);
            Controls.Add(lv_showPro);
            Controls.Add(btn_OK);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SubmissionInfoPro";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "tsSubmInfo";
            Text = "Submission Information";
            Load += SubmissionInfoPro_Load;
            ResumeLayout(false);
        }
    }
}
