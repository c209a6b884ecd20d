/*
 * Lists the shared DBLog.LogList in a list view and lets the user filter it by level, copy a row,
 * or clear it. On load the form sets up sorting and localization, records the column width
 * proportions and fills the view. The first fill also sorts entries into cached error and warning
 * lists, which later back the check box filters and their counts. Clearing empties both the shared
 * log and these caches, then repeats the first fill.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms {
    public partial class LogList : Form {
        /// <summary>
        /// Only ShowListView with isInit true adds to these lists, and it never clears them, so
        /// they must be emptied before ShowInfo runs again.
        /// </summary>
        private List<DBLog.LogInfo> list_error = new List<DBLog.LogInfo>();
        private List<DBLog.LogInfo> list_warning = new List<DBLog.LogInfo>();

        /// <summary>
        /// Column width proportions, captured in ShowInfo and reapplied on every resize.
        /// </summary>
        private double[] scale_s;

        /// <summary>
        /// Localized level names, indexed by the LogLevel enum's integer value in GetStrLevel.
        /// </summary>
        private string[] srtLevel_s = ECTDLanguages.GetShowInfo("cbbLogLevel").Split(new char[] { '|' });

        public LogList() {
            InitializeComponent();
            // KeyPreview is set in the designer, so this form-level KeyUp handler sees keys
            // pressed in any child control.
            this.KeyUp += new KeyEventHandler(CommonApi.FormEscKeyUp);
        }


        private void LogList_Load(object sender, EventArgs e) {
            ListViewApi.SetListViewSort(lv_logs);
            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
            this.Text = this.Text + ECTDSettings.releaseVersion;
            ShowInfo();
        }

        private void ShowInfo() {
            try {
                scale_s = ListViewApi.GetlvHeaderScale(lv_logs);
                // Only ERROR and WARNING entries go into the caches; entries of other levels
                // appear only when both boxes are checked.
                ShowListView(DBLog.LogList, true);
                ckb_showError.Text = ECTDLanguages.GetShowInfo(ckb_showError.Tag.ToString()) + "(" + list_error.Count + ")";
                // A level with no entries shows "(0)" and its check box is disabled.
                ckb_showError.Enabled = list_error.Count > 0;
                ckb_showWarning.Text = ECTDLanguages.GetShowInfo(ckb_showWarning.Tag.ToString()) + "(" + list_warning.Count + ")";
                ckb_showWarning.Enabled = list_warning.Count > 0;
            } catch {

            }
        }
        private void ShowListView(List<DBLog.LogInfo> list, bool isInit) {
            try {
                lv_logs.BeginUpdate();
                lv_logs.Items.Clear();
                for(int i = 0; i < list.Count; i++) {
                    DBLog.LogInfo log = list[i];
                    if(isInit) {
                        if(log.level == DBLog.LogLevel.ERROR) {
                            list_error.Add(log);
                        } else if(log.level == DBLog.LogLevel.WARNING) {
                            list_warning.Add(log);
                        }
                    }
                    ListViewItem item = new ListViewItem();
                    // Index 0 is error.png and 1 is warning.png, so every level other than ERROR
                    // gets the warning icon.
                    item.ImageIndex = log.level == DBLog.LogLevel.ERROR ? 0 : 1;
                    // The item's own text fills the image column, so the first subitem lines up
                    // with the Time column.
                    item.SubItems.Add(log.time);
                    item.SubItems.Add(GetStrLevel(log.level));
                    item.SubItems.Add(log.description);
                    item.SubItems.Add(log.content);
                    lv_logs.Items.Add(item);
                }
            } catch {

            }
            // EndUpdate sits outside the try so the view is always redrawn, even when building an
            // item fails.
            lv_logs.EndUpdate();
            ListViewApi.ShowNoDataLabel(lv_logs, lab_noData);
        }

        public string GetStrLevel(DBLog.LogLevel level) {
            string strLevel = System.Enum.GetName(typeof(DBLog.LogLevel), level);
            int intLevel = (int)level;
            // A single-part string means no localized names, so the enum name is kept; with parts
            // "a|b|c", level value 1 shows "b".
            if (srtLevel_s != null && srtLevel_s.Length > 1)
            {
                strLevel = srtLevel_s[intLevel];
            }
            return strLevel;
        }

        private void LogList_Resize(object sender, EventArgs e) {
            ListViewApi.SetLvHeaderScale(lv_logs, scale_s);
        }

        private void lv_logs_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            ListViewApi.DrawTitleBack(sender, e);
        }

        private void lv_logs_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void ckb_showError_CheckedChanged(object sender, EventArgs e) {
            checkedChanged();
        }

        private void ckb_showWarning_CheckedChanged(object sender, EventArgs e) {
            checkedChanged();
        }
        private void checkedChanged() {
            if(ckb_showError.Checked && ckb_showWarning.Checked) {
                ShowListView(DBLog.LogList, false);
            } else if(ckb_showError.Checked) {
                ShowListView(list_error, false);
            } else if(ckb_showWarning.Checked) {
                ShowListView(list_warning, false);
            } else {
                lv_logs.Items.Clear();
            }
        }

        private void btn_Close_Click(object sender, EventArgs e) {
            Close();
        }

        private void lv_logs_ColumnClick(object sender, ColumnClickEventArgs e) {
            ListViewApi.ColumnClick(sender, e);
        }

        private void tsm_copy_Click(object sender, EventArgs e) {
            try {
                if(lv_logs.SelectedItems.Count > 0) {
                    string CopyString = string.Empty;
                    // Only the first selected row is copied; the empty image column text is
                    // skipped, so time "t" and level "L" give "{ t }{ L }".
                    for(int i = 0; i < lv_logs.SelectedItems[0].SubItems.Count; i++) {
                        string copyText = lv_logs.SelectedItems[0].SubItems[i].Text;
                        if(!string.IsNullOrEmpty(copyText)) {
                            CopyString += "{ " + copyText + " }";
                        }
                    }
                    Clipboard.SetDataObject(CopyString);
                }
            } catch {

            }
        }

        private void tsm_clear_Click(object sender, EventArgs e) {
            // This empties the log for the whole application, not only this dialog's view.
            DBLog.LogList.Clear();
            list_error.Clear();
            list_warning.Clear();
            // Refilling afterwards resets both counts to zero and disables both check boxes.
            ShowInfo();
            Main.isShowReamin = false;
        }

    }
}
