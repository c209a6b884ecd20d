/*
 * Moves the PDF window options between the shared ECTDSettings.configParam object and this page's
 * controls. InitConfig fills the controls from the settings, the radio button handlers keep the
 * chosen link target and the enabled state of the custom-view controls up to date, and SaveConfig
 * writes everything back. The zoom box takes either a listed item or a typed percentage, so one
 * stored number holds either an item index or a percent. InitConfig should run before SaveConfig,
 * because checking the radio buttons there is what sets _openDocInWhichTab.
 */
using eCTDViewer4.DBBusiness;
using System;
using System.Windows.Forms;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBSettingsForm
{
    public partial class DBTabPage_PDFWindow : UserControl
    {
        /// <summary>
        /// Holds 0 to 3 for the same tab, a new tab, a new window and the default reader.
        /// SaveConfig casts it straight to OpenDocInWhichTab, so this order must match that enum's
        /// values.
        /// </summary>
        private int _openDocInWhichTab = 0;

        #region Form Init & Load method

        public DBTabPage_PDFWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public void InitConfig()
        {
            // The pdfInitView branch below has the final say over both view radio buttons.
            rb_PDFDefView.Checked = ECTDSettings.configParam.PDFDefView;
            if (ECTDSettings.configParam.openDocInWhichTab == OpenDocInWhichTab.sameTab)
            {
                rb_InCurrentTab.Checked = true;
            }
            else if (ECTDSettings.configParam.openDocInWhichTab == OpenDocInWhichTab.newTab)
            {
                rb_InNewTab.Checked = true;
            }
            else if (ECTDSettings.configParam.openDocInWhichTab == OpenDocInWhichTab.newWindows)
            {
                rb_InNewWindow.Checked = true;
            }
            else
            {
                rb_InDefaultPDFReader.Checked = true;
            }
            rb_PDFCustomView.Checked = (ECTDSettings.configParam.pdfInitView == PDFInitView.Custom);

            if (ECTDSettings.configParam.pdfInitView == PDFInitView.Default)
            {
                rb_PDFDefView.Checked = true;
                // If the radio button was already checked, its CheckedChanged event does not fire,
                // so the custom controls are disabled here directly. Each is then reset to item 0,
                // "Original".
                SetPDFConfigFlag(!rb_PDFDefView.Checked);
                cbb_PageLayout.SelectedIndex = 0;
                cbb_NavigationTab.SelectedIndex = 0;
                cbb_ZommLevel.SelectedIndex = 0;
            }
            else
            {
                // Checking this button unchecks rb_PDFDefView, whose handler enables the custom
                // controls.
                rb_PDFCustomView.Checked = true;
                cbb_PageLayout.SelectedIndex = ECTDSettings.configParam.pdfViewConfig.PdfPageLayout;
                cbb_NavigationTab.SelectedIndex = ECTDSettings.configParam.pdfViewConfig.PdfNavigationTab;
                ckb_ShowAttachments.Checked = ECTDSettings.configParam.pdfViewConfig.IsShowAttachments;
                // Stored values of 10 or more are percentages and smaller ones are item indices.
                // For example, 150 shows "150%", while 3 selects "Fit Width".
                if (ECTDSettings.configParam.pdfViewConfig.PdfZoomLevel >= 10)
                {
                    cbb_ZommLevel.Text = ECTDSettings.configParam.pdfViewConfig.PdfZoomLevel.ToString() + "%";
                }
                else
                {
                    cbb_ZommLevel.SelectedIndex = ECTDSettings.configParam.pdfViewConfig.PdfZoomLevel;
                }
            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveConfig()
        {
            ECTDSettings.configParam.openDocInWhichTab = (OpenDocInWhichTab)_openDocInWhichTab;
            ECTDSettings.configParam.pdfInitView = rb_PDFDefView.Checked ? PDFInitView.Default : PDFInitView.Custom;
            ECTDSettings.configParam.PDFDefView = rb_PDFDefView.Checked;
            // Only the custom view copies control values into v. Otherwise v is stored exactly as
            // constructed.
            PDFViewConfig v = new PDFViewConfig();
            if (ECTDSettings.configParam.pdfInitView == PDFInitView.Custom)
            {
                v.PdfPageLayout = cbb_PageLayout.SelectedIndex;
                v.PdfNavigationTab = cbb_NavigationTab.SelectedIndex;
                v.IsShowAttachments = ckb_ShowAttachments.Checked;
                v.PdfZoomLevel = SetZommLevel_Text;
            }
            ECTDSettings.configParam.pdfViewConfig = v;
        }

        /// <summary>
        /// Passed true only when the custom view is chosen.
        /// </summary>
        void SetPDFConfigFlag(bool flag)
        {
            cbb_PageLayout.Enabled = flag;
            cbb_ZommLevel.Enabled = flag;
            cbb_NavigationTab.Enabled = flag;
            ckb_ShowAttachments.Enabled = flag;
        }

        #endregion Form Init & Load method

        #region Form Control event
        /// <summary>
        /// All four link-target buttons share this handler. Unchecking a button also raises the
        /// event, so only the button that became checked is used. Any name that is not listed maps
        /// to 3.
        /// </summary>
        private void rb_InCurrentTab_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton temobj = sender as RadioButton;
            if (temobj.Checked)
            {
                _openDocInWhichTab = (temobj.Name == "rb_InCurrentTab") ? 0 :
                    (temobj.Name == "rb_InNewTab") ? 1 :
                      (temobj.Name == "rb_InNewWindow") ? 2 : 3;
            }
        }

        /// <summary>
        /// Returns 0 if the text is empty, or if it is unlisted and not a percentage. For "75%",
        /// every character is a digit or '%', so 75 is parsed and kept because it lies in
        /// 10..1600. For "Fit Page", 'F' stops the scan and the item index 2 is returned. For
        /// "200% ", the trailing space also stops the scan, so the index 8 is returned.
        /// </summary>
        private int SetZommLevel_Text
        {
            get
            {
                int zommLevel = 0;
                if (cbb_ZommLevel.Text.Length > 0)
                {
                    int count = 0;
                    string tem = cbb_ZommLevel.Text;
                    for (int i = 0; i < tem.Length; i++)
                    {
                        char temChar = tem[i];
                        if (char.IsNumber(temChar))
                        {
                            count++;
                            continue;
                        }
                        else if (temChar.Equals('%'))
                        {
                            continue;
                        }
                        else
                        {
                            count = 0;
                            break;
                        }
                    }

                    if (count > 0)
                    {
                        int.TryParse(cbb_ZommLevel.Text.Replace("%", ""), out zommLevel);
                        // A typed percentage outside 10..1600, such as "5%", falls back to 0, the
                        // "Original" item.
                        if (zommLevel < 10 || zommLevel > 1600)
                        {
                            zommLevel = 0;
                        }
                    }
                    else if (cbb_ZommLevel.SelectedIndex != -1)
                    {
                        zommLevel = cbb_ZommLevel.SelectedIndex;
                    }
                }
                return zommLevel;
            }
        }

        /// <summary>
        /// Both view radio buttons share one panel, so checking either one toggles this button and
        /// raises this event.
        /// </summary>
        private void rb_PDFDefView_CheckedChanged(object sender, EventArgs e)
        {
            SetPDFConfigFlag(!rb_PDFDefView.Checked);
        }

        #endregion Form Control event

        #region Language Operation

        /// <summary>
        /// 界面多语言操作
        /// </summary>
        public void ChangeFormLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        #endregion Language Operation
    }
}
