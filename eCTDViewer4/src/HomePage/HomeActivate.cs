/*
 * Shows the stored licence and lets the user activate the viewer online or offline. On load it
 * fills the status panel from LicenseApi, then applies the translated texts, loads the agreement
 * and points the embedded browser at the activation page. Activation takes its path from the
 * selected tab: online sends the key and serial, while offline sends the e-mail and relies on a
 * licence file already imported through LicenseApi. On success it asks Home.homePage to refresh
 * its licence display. LicenseApi, ECTDLanguages and ECTDSettings.configParam hold the state this
 * control reads and changes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.HomePage
{
    public partial class HomeActivate : UserControl
    {
        public HomeActivate()
        {
            InitializeComponent();
        }

        private void HomeActivate_Load(object sender, EventArgs e)
        {
            // Gives the left panel 38% of the info width: for the designed width of 936 this is
            // (int)355.68 = 355.
            splitter1.SplitPosition = (int)(pl_info.Width * 0.38);
            cbb_ChooseLanguage.Text = ECTDLanguages.GetLanguageText(ECTDSettings.configParam.Language);
            // ShowLicense runs before ChangeLanguage so the status label already holds its tag and
            // text when ChangeLanguage refreshes the texts and appends the trial note.
            ShowLicense();
            ChangeLanguage();
            btn_Activate.Select();

            web_active.DocumentCompleted += web_active_DocumentCompleted;
            web_active.IsWebBrowserContextMenuEnabled = false;
            web_active.AllowWebBrowserDrop = false;
        }

        private void ShowLicense()
        {
            // Without a correct licence the status panel is hidden and the space is reclaimed.
            // With the designed height of 128, the tab control moves from 132 to 4 and the
            // agreement box moves from 320 to 192, growing from 128 to 256 so that its bottom edge
            // stays put.
            if (LicenseApi.CorrectLicense)
            {
                string strLicense = LicenseApi.GetStrLicense();
                lab_licenseKey.Text = text_LKey.Text = strLicense;
                lab_serial.Text = text_SerialNumber.Text = LicenseApi.licenseDat.A1;
                text_LKey.ForeColor = Color.Black;
                lab_To.Text = lab_company.Text = LicenseApi.licenseDat.C1;
                // The expiry is decoded from the four characters at index 5 to 8, the second group
                // of a dash-separated key: "AAAA-BBBB-..." passes "BBBB". Substring throws if the
                // key is shorter than 9 characters.
                DateTime expireDate = LicenseApi.GetKeyDate(strLicense.Substring(5, 4));
                lab_date.Text = expireDate.ToShortDateString();
                // A licence that is correct but no longer valid is shown as expired, and the tag
                // is changed together with the text.
                if (!LicenseApi.GetValidLicense)
                {
                    lab_productStatus.Tag = "str.ps.Expired";
                    lab_productStatus.Text = ECTDLanguages.GetShowInfo("str.ps.Expired");
                    lab_productStatus.ForeColor = Color.Red;
                    lab_date.ForeColor = Color.Red;
                }
            }
            else
            {
                pl_product.Visible = false;
                tabControl.Top -= pl_product.Height;
                richText_Agree.Top -= pl_product.Height;
                richText_Agree.Height += pl_product.Height;
            }

            LicenseApi.InitOfflineLicense();
        }

        private void btn_BrowseLF_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = "PRIRAVEL Phoenix Activation Files|*.dat";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The parsed file stays in LicenseApi.offlineResult. OfflineActvie receives only
                // the e-mail, so it depends on this import having run first.
                LicenseApi.ReadOfflineDat(dlg.FileName);
                lab_company.Text = LicenseApi.offlineResult.company_name;
            }
        }

        private void btn_Activate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool isActvie;
            if (tabControl.SelectedTab == tp_online)
            {
                isActvie = OnlineActvie();
            }
            else
            {
                isActvie = OfflineActvie();
            }
            // Only the home page is refreshed on success; this control does nothing more.
            if (isActvie)
            {
                ActiveAndClose();
            }
            Cursor = Cursors.Default;
        }

        private bool OnlineActvie()
        {
            // Both placeholder forms are cleared so a placeholder is never sent as a key;
            // LicenseApi then receives an empty string.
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
            Home.homePage.SetLicenseShow();
            Home.homePage.ShowLicenseStr();
        }

        private void ReadLicenseAgree()
        {
            try
            {
                string filePath = ECTDLanguages.GetEULALanguagePath(false);
                richText_Agree.LoadFile(filePath);
                richText_Agree.SelectAll();
                // Resets the whole text to the control's own font, replacing the fonts stored in
                // the loaded file. If loading fails the error is only logged, and the box keeps
                // its previous content.
                richText_Agree.SelectionFont = richText_Agree.Font;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "readLicenseAgree  error ", ex.ToString());
            }
        }

        private void text_LKey_Leave(object sender, EventArgs e)
        {
            if (text_LKey.Text == string.Empty)
            {
                // An empty box gets the grey five-group placeholder back. The Enter handler clears
                // only that form, not the six-group one.
                text_LKey.Text = "XXXX-XXXX-XXXX-XXXX-XXXX";
                text_LKey.ForeColor = Color.Gray;
            }
            else
            {
                text_LKey.ForeColor = Color.Black;
            }
        }

        private void text_LKey_Enter(object sender, EventArgs e)
        {
            if (text_LKey.Text == "XXXX-XXXX-XXXX-XXXX-XXXX")
            {
                text_LKey.Text = string.Empty;
                text_LKey.ForeColor = Color.Black;
            }
        }

        private void cbb_ChooseLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            SetLanguages();
        }

        private void ChangeLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, null);
            web_active.Navigate(ECTDSettings.configParam.ActivationPath);
            ReadLicenseAgree();
            //免费试用
            if (LicenseApi.CorrectLicense && LicenseApi.licenseDat.IsTrial)
            {
                lab_productStatus.Text += " (" + ECTDLanguages.GetShowInfo("str.free.trial") + ")";
            }
        }

        private void SetLanguages()
        {
            string selectLanguage = ECTDLanguages.GetLanguageType(cbb_ChooseLanguage.Text);
            // Texts are rebuilt only when the choice differs from the current language, but the
            // configuration is saved on every call.
            if (selectLanguage != ECTDLanguages.currentLanguage)
            {
                ECTDLanguages.SetLanguage(selectLanguage, true);
                ECTDSettings.configParam.Language = ECTDLanguages.currentLanguage;
                ChangeLanguage();
            }
            CommonApi.SaveConfig();
        }

        private void web_active_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Removing the handler before adding it leaves exactly one handler on the document,
            // even though DocumentCompleted fires again after each Navigate on a language change.
            web_active.Document.Click -= Document_Click;
            web_active.Document.Click += Document_Click;
        }

        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
            // Cancelling the click stops the embedded browser from navigating. Anchors that pass
            // IsWebLink are handed to Process.Start, which opens them in the system's default
            // handler; every other click is swallowed.
            e.ReturnValue = false;
            HtmlElement link = web_active.Document.GetElementFromPoint(e.ClientMousePosition);
            if (link != null && link.TagName.ToLower() == "a")
            {
                string url = link.GetAttribute("href");
                if (IsWebLink(url))
                {
                    Process.Start(url);
                }
                e.ReturnValue = false;
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return false;
            }
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeMailto;
        }

        private void Link_eula_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveFileDialog dlg = CommonApi.GetSaveDialog();
            dlg.Filter = "PDF Files|*.pdf";
            dlg.FileName = "PRIRAVEL eCTD Viewer EULA.pdf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveEULA(dlg.FileName);
            }
        }

        private void SaveEULA(string targetPath)
        {
            try
            {
                // Passing true asks for the PDF copy, while ReadLicenseAgree passes false to get
                // the file shown in the agreement box.
                string filePath = ECTDLanguages.GetEULALanguagePath(true);
                // A missing source file silently does nothing. An existing target is overwritten
                // and then opened with the default handler for its type.
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Copy(filePath, targetPath, true);
                    if (System.IO.File.Exists(targetPath))
                    {
                        Process.Start(targetPath);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveEULA  error ", ex.Message);
            }
        }
    }
}
