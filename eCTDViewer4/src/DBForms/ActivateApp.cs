/*
 * Runs the license activation dialog. On load it localizes the form, loads the agreement text, and
 * fills the status panel from LicenseApi, or hides that panel when no valid license exists. The
 * Activate button starts disabled. It is enabled only by user edits to the key or serial boxes, or
 * by importing a license file whose company name is non-empty. Clicking it sends LicenseApi the
 * key, serial and agreement checkbox for the online tab, or the email and checkbox for the offline
 * tab. On success the dialog closes, refreshes the home page license display, and opens the About
 * dialog from its closed handler.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.HomePage;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class ActivateApp : Form
    {
        private bool isHome = false;
        public bool showAbout = false;
        /// <summary>
        /// Stays false until Load finishes, so TextChanged events raised while ShowLicense fills
        /// the key and serial boxes do not enable Activate.
        /// </summary>
        bool canSetButton = false;

        /// <summary>
        /// When _isHome is true, a successful activation also calls ShowLicenseStr on the home
        /// page.
        /// </summary>
        public ActivateApp(bool _isHome)
        {
            InitializeComponent();
            isHome = _isHome;
        }

        private void ActivateApp_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
            ReadLicenseAgree();
            ShowLicense();
            btn_Activate.Select();
            //标题特殊处理
            this.Text = this.Text + ECTDSettings.releaseVersion + " (Win)";
            canSetButton = true;
        }

        private void ShowLicense()
        {
            if (LicenseApi.CorrectLicense)
            {
                string str_key = LicenseApi.GetStrLicense();
                text_LKey.Text = this.lab_licenseKey.Text = str_key;

                text_SerialNumber.Text = this.lab_serial.Text = LicenseApi.licenseDat.A1;
                text_LKey.ForeColor = Color.Black;
                lab_company.Text = lab_To.Text = LicenseApi.licenseDat.C1;
                // Substring(5, 4) takes the second dash-separated group: for a key "ABCD-EFGH-..."
                // it gives "EFGH". A key shorter than 9 characters makes it throw.
                DateTime expireDate = LicenseApi.GetKeyDate(str_key.Substring(5, 4));
                lab_date.Text = expireDate.ToShortDateString();
                if (!LicenseApi.GetValidLicense)
                {
                    lab_productStatus.Text = ECTDLanguages.GetShowInfo("str.ps.Expired");
                    lab_productStatus.ForeColor = Color.Red;
                    lab_date.ForeColor = Color.Red;
                }
                // The trial suffix is appended to whichever status text is showing, expired or the
                // designer's default.
                if (LicenseApi.licenseDat.IsTrial)
                {
                    lab_productStatus.Text += " (" + ECTDLanguages.GetShowInfo("str.free.trial") + ")";
                }
            }
            else
            {
                pl_product.Visible = false;
                // Shrinks the form by the panel height so no blank gap remains above the tabs.
                this.Height -= pl_product.Height;
            }
            LicenseApi.InitOfflineLicense();
        }

        private void btn_BrowseLF_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "PRIRAVEL Phoenix Activation Files|*.dat";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LicenseApi.ReadOfflineDat(ofd.FileName);
                lab_company.Text = LicenseApi.offlineResult.company_name;
                // The label is overwritten even when the name is empty, but only a non-empty name
                // enables Activate.
                if (!string.IsNullOrEmpty(LicenseApi.offlineResult.company_name))
                {
                    SetActiveBtnEnabled();
                }
            }
        }

        private void btn_Activate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool result;
            if (tabControl.SelectedTab == tp_online)
            {
                result = OnlineActvie();
            }
            else
            {
                result = OfflineActvie();
            }
            if (result)
            {
                ActiveAndClose();
            }
            Cursor = Cursors.Default;
        }

        private bool OnlineActvie()
        {
            // Clears either placeholder so it is never sent as a key; LicenseApi then receives an
            // empty string.
            if (text_LKey.Text == "XXXX-XXXX-XXXX-XXXX-XXXX" || text_LKey.Text == "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX")
            {
                text_LKey.Text = string.Empty;
                text_LKey.Focus();
            }
            return LicenseApi.OnlineActvie(text_LKey.Text, text_SerialNumber.Text, ckb_Agree.Checked);
        }

        private bool OfflineActvie()
        {
            return LicenseApi.OfflineActvie(text_email.Text, ckb_Agree.Checked);
        }

        private void ActiveAndClose()
        {
            // Must be set before Close so ActivateApp_FormClosed opens the About dialog; Cancel
            // leaves it false.
            showAbout = true;
            this.Close();
            if (Home.HasHome())
            {
                Home.homePage.SetLicenseShow();
                if (isHome)
                {
                    Home.homePage.ShowLicenseStr();
                }
            }
        }

        private void ReadLicenseAgree()
        {
            try
            {
                string eulaPath = ECTDLanguages.GetEULALanguagePath(false);
                richText_Agree.LoadFile(eulaPath);
                // Applying the control font to the whole selection replaces the fonts stored in
                // the loaded file.
                richText_Agree.SelectAll();
                richText_Agree.SelectionFont = richText_Agree.Font;
            }
            catch (Exception ex)
            {
                // On failure the agreement box stays empty and the dialog still opens.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "readLicenseAgree  error ", ex.ToString());
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void text_LKey_Leave(object sender, EventArgs e)
        {
            if (text_LKey.Text == string.Empty)
            {
                text_LKey.Text = "XXXX-XXXX-XXXX-XXXX-XXXX";
                text_LKey.ForeColor = Color.Gray;
            }
            else
            {
                text_LKey.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Only the five-group placeholder is cleared on focus, matching the one Leave restores.
        /// </summary>
        private void text_LKey_Enter(object sender, EventArgs e)
        {
            if (text_LKey.Text == "XXXX-XXXX-XXXX-XXXX-XXXX")
            {
                text_LKey.Text = string.Empty;
                text_LKey.ForeColor = Color.Black;
            }
        }

        private void ActivateApp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (showAbout)
            {
                About about = new About();
                about.ShowDialog();
            }
        }

        /// <summary>
        /// 激活按钮可使用
        /// </summary>
        private void SetActiveBtnEnabled()
        {
            btn_Activate.Enabled = true;
        }

        /// <summary>
        /// Wired to both the key and serial boxes; any edit after Load enables Activate without
        /// checking the text.
        /// </summary>
        private void text_LKey_TextChanged(object sender, EventArgs e)
        {
            if (canSetButton)
            {
                SetActiveBtnEnabled();
            }
        }
    }
}
