/*
 * Shows an About dialog whose labels are filled on load from the language, settings and license
 * layers, whose two links open through the shell, and which closes on Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            this.KeyUp += DBCommon.CommonApi.FormEscKeyUp;
        }

        private void About_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this);

            lab_product.Text = ECTDSettings.showViewerTitle;
            lab_license.Text = DBBusiness.LicenseApi.ShowLicense();
            lab_Copyright.Text = "Copyright@2004 - 2025";
        }

        private void link_support_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's text is the address itself, so mailto: is prefixed for the default mail
            // program.
            Process.Start("mailto:" + link_support.Text);
        }

        private void link_order_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text goes straight to the shell, which opens it with its default handler.
            Process.Start(link_order.Text);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
