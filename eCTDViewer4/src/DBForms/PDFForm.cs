/*
 * Stand-alone window for one PDF, opened by CommonApi.OpenPDFNewWindow (not modal). It hosts a
 * PDFView that fills the window and opens the file at the given page; because the view has no tab
 * page, links it follows open in further windows of this kind. If the view hands the file to the
 * default program instead, the window closes as soon as it is shown. Closing the window closes the
 * document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBForms
{
    public class PDFForm : Form
    {
        private PDFView pdfView;

        public PDFForm(string path, int pageIndex)
        {
            InitializeComponent();
            string title = System.IO.Path.GetFileName(path);
            Text = title;
            pdfView.ShowPDF(path, title, null, pageIndex, 0, 0);
        }

        private void PDFForm_Shown(object sender, EventArgs e)
        {
            if (!pdfView.isAdd)
            {
                Close();
            }
        }

        private void PDFForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            pdfView.ClosePDF();
        }

        private void InitializeComponent()
        {
            pdfView = new PDFView();
            SuspendLayout();
            // pdfView
            pdfView.Dock = DockStyle.Fill;
            pdfView.Name = "pdfView";
            // PDFForm
            ClientSize = new Size(1000, 760);
            Controls.Add(pdfView);
            Name = "PDFForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Shown += PDFForm_Shown;
            FormClosed += PDFForm_FormClosed;
            ResumeLayout(false);
        }
    }
}
