/*
 * Shows a fixed-size dialog after a failed activation, with the key and serial labels built from
 * localized prefixes. A network failure puts the activation URL into the message and keeps the
 * copy button. Any other failure shrinks the dialog, hides the copy button and sets only a message
 * tag, which goes to the Load-time language update.
 */
using eCTDViewer4.DBBusiness;
using System;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class ActivationFail : Form
    {
        /// <summary>
        /// Pixels taken off both the message label and the form when no URL text is shown; the
        /// label goes from 210 to 110 high.
        /// </summary>
        private int heightFlag = 100;
        private string FLAG_KEY = "lblLicenseKEY";
        private string FLAG_Number = "lblserial";
        private string _licenseURL = "";

        public ActivationFail(bool isNetworkError, string licenseResult, string licenseURL, string liceseKey, string serialNumber)
        {
            InitializeComponent();

            _licenseURL = licenseURL;
            this.Text = ECTDSettings.showViewerTitle;

            lab_key.Text = ECTDLanguages.GetShowInfo(FLAG_KEY) + liceseKey;
            lab_number.Text = ECTDLanguages.GetShowInfo(FLAG_Number) + serialNumber;

            if (isNetworkError)
            {
                lab_msg.Text = string.Format(ECTDLanguages.GetShowInfo("msg.activate.input.internet.off"), licenseURL);
            }
            else
            {
                lab_msg.Height -= heightFlag;
                this.Height -= heightFlag;
                // Result "7" selects the already-in-use tag; any other value, null included,
                // selects the invalid-entry tag.
                if (licenseResult == "7")
                {
                    lab_msg.Tag = "msg.activate.phoenix.already.inuse";
                }
                else
                {
                    lab_msg.Tag = "msg.activate.phoenix.invalid.entry";
                }
                btn_copy.Visible = false;
            }
        }

        private void ActivationFail_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(_licenseURL);
        }

        private void btn_support_Click(object sender, EventArgs e)
        {
            string msg = lab_key.Text + "\n" + lab_number.Text + "\n" + lab_msg.Text;
            // Subject and body are percent-escaped so that newlines and '&' in label text don't
            // break the query; each "\n" is sent as %0A.
            string newMail = "mailto:support@viewer-vendor.example?" + "subject=" + Uri.EscapeDataString(lab_failed.Text) + "&body=" + Uri.EscapeDataString(msg);
            // Process.Start passes the mailto URI to whichever mail handler the system has
            // registered.
            System.Diagnostics.Process.Start(newMail);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
