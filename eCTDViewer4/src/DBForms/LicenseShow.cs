/*
 * Shows the license text, or a red unregistered notice, when the form loads, then decides whether
 * to offer the expiry reminder panel. If the license is valid and fewer than 31 days remain, the
 * matching reminder entry in the shared configuration is marked as reminded. If that entry was
 * enabled and not yet reminded, the checkbox panel stays open until OK saves the choices.
 * Otherwise the panel is hidden, the form shrinks by the panel's height, and a background thread
 * closes the form with OK after a short wait. Any close must first set allowToRun, or the process
 * exits.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.HomePage;
using System;
using System.Threading;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class LicenseShow : Form
    {
        /// <summary>
        /// These strings match the innerText of the configuration's reminder entries and also fill
        /// the day number in the checkbox captions.
        /// </summary>
        private const string DAY_30 = "30"; private const string DAY_15 = "15"; private const string DAY_5 = "5"; private const string DAY_1 = "1";
        /// <summary>
        /// The enable and reminded fields of a reminder entry hold one of these two strings.
        /// </summary>
        private const string VALID_YES = "1";
        private const string VALID_NO = "0";
        /// <summary>
        /// Milliseconds the background thread waits before it closes the form.
        /// </summary>
        private const int CLOSE_SPAN = 1200;
        /// <summary>
        /// Set only by GetRemindDay; it decides both whether the panel is shown and whether
        /// SaveConfig writes anything.
        /// </summary>
        private bool showRemindFlag = false;
        /// <summary>
        /// 记录关闭方式，错误的关闭方式有可能违规
        /// </summary>
        public bool allowToRun = false;
        public LicenseShow()
        {
            InitializeComponent();
            this.KeyUp += CommonApi.FormEscKeyUp;
        }

        /// <summary>
        /// allowToRun is set before Close so that FormClosed does not end the process, and
        /// SaveConfig stores the checkbox states first.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            allowToRun = true;
            SaveConfig();
            this.Close();
        }

        private void LicenseShow_Load(object sender, EventArgs e)
        {
            // 展示
            ECTDLanguages.UpdateDisplay(this, null);
            string licenseInfo = LicenseApi.ShowLicense();
            // A null or empty license string is shown as unregistered.
            if (string.IsNullOrEmpty(licenseInfo))
            {
                lab_license.ForeColor = System.Drawing.Color.Red;
                lab_license.Text = ECTDLanguages.GetShowInfo("application.unregistered");
            }
            else
            {
                lab_license.Text = licenseInfo;
            }
            lab_Copyright.Text = "Copyright@2004 - 2025";
            GetRemindDay();
        }

        private void GetRemindDay()
        {
            try
            {
                // Picks the tightest threshold that the remaining days reach: 10 days gives "15",
                // 20 days stays "30", 1 or fewer gives "1", and 31 or more skips reminders
                // entirely.
                if (LicenseApi.GetValidLicense && LicenseApi.liceseDays < 31)
                {
                    LicenseApi.InitLicenseReminder();
                    string day_key = DAY_30;
                    if (LicenseApi.liceseDays <= 1)
                    {
                        day_key = DAY_1;
                    }
                    else if (LicenseApi.liceseDays <= 5)
                    {
                        day_key = DAY_5;
                    }
                    else if (LicenseApi.liceseDays <= 15)
                    {
                        day_key = DAY_15;
                    }
                    // If no entry has this key, Find returns null, the flag stays false, and the
                    // form auto-closes.
                    INFO_Day day = ECTDSettings.configParam.LicenseReminder.Find(t => t.innerText == day_key);
                    if (day != null)
                    {
                        // The entry is marked reminded in memory whatever enable holds, so each
                        // threshold prompts at most once.
                        showRemindFlag = day.enable == VALID_YES && day.reminded == VALID_NO;
                        //启动后，则将此次排除，不再提醒
                        day.reminded = VALID_YES;
                    }
                }
                SetAutoClose();
            }
            catch { }
        }

        private void SetAutoClose()
        {
            try
            {
                // The panel path returns without setting allowToRun, so only the OK button lets
                // startup continue.
                if (showRemindFlag)
                {
                    string text_show = ECTDLanguages.GetShowInfo("str.license.expires");
                    ckb_1.Text = string.Format(text_show, DAY_1);
                    ckb_5.Text = string.Format(text_show, DAY_5);
                    ckb_15.Text = string.Format(text_show, DAY_15);
                    ckb_30.Text = string.Format(text_show, DAY_30);
                    // Entries whose innerText matches none of the four keys leave the checkboxes
                    // at their designer default of checked.
                    for (int i = 0; i < ECTDSettings.configParam.LicenseReminder.Count; i++)
                    {
                        INFO_Day day = ECTDSettings.configParam.LicenseReminder[i];
                        bool bChecked = day.enable == VALID_YES;
                        switch (day.innerText)
                        {
                            case DAY_1: ckb_1.Checked = bChecked; break;
                            case DAY_5: ckb_5.Checked = bChecked; break;
                            case DAY_15: ckb_15.Checked = bChecked; break;
                            case DAY_30: ckb_30.Checked = bChecked; break;
                        }
                    }
                    panel_remind.Visible = true;
                    if (Home.HasHome()) Home.homePage.ShowLicenseStr();
                    return;
                }
                allowToRun = true;
                panel_remind.Visible = false;
                // The hidden panel's height is removed so that the form ends at the bottom of the
                // credits label.
                this.Height -= panel_remind.Height;

                // Sleeping on a separate thread keeps the UI responsive, and Invoke marshals the
                // close back to the thread that owns the form.
                Thread td = new Thread(new ThreadStart(() =>
                {
                    System.Threading.Thread.Sleep(CLOSE_SPAN);
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }));
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }));
                td.Start();
            }
            catch { Close(); }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                if (showRemindFlag)
                {
                    for (int i = 0; i < ECTDSettings.configParam.LicenseReminder.Count; i++)
                    {
                        INFO_Day day = ECTDSettings.configParam.LicenseReminder[i];
                        // Entries with an unknown key default to enabled.
                        bool bChecked = true;
                        switch (day.innerText)
                        {
                            case DAY_1: bChecked = ckb_1.Checked; break;
                            case DAY_5: bChecked = ckb_5.Checked; break;
                            case DAY_15: bChecked = ckb_15.Checked; break;
                            case DAY_30: bChecked = ckb_30.Checked; break;
                        }
                        day.enable = bChecked ? VALID_YES : VALID_NO;
                    }
                    CommonApi.SaveConfig();
                }
            }
            catch { }
        }

        private void LicenseShow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A close that never set allowToRun, such as a close by another route or after a
            // failure in the auto-close setup, terminates the application with exit code 0.
            if (!allowToRun)
            {
                Environment.Exit(0);
            }
        }
    }
}
