/*
 * Lists the hyperlinks PDFView found in its open document: number, page, link type, target and
 * whether the target can be reached. Links inside the document and web links count as valid;
 * links to other files are valid only when the file exists, resolved against the folder of the
 * open PDF as PDFView does. Double-clicking a row, or Open, follows the link through
 * PDFView.OpenPdfLinks and closes the list. The caption names the document's sequence when its
 * context of use is known.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBForms
{
    public class PDFLinks : Form
    {
        /// <summary>
        /// The caller's link list; rows keep its order, and each row's Tag points back at its
        /// entry.
        /// </summary>
        private readonly List<PDFLinkInfo> links;
        private readonly string cou_id;
        /// <summary>
        /// The viewer that owns the open document: Load reads its path and title, and
        /// OpenSelectedLink asks it to follow the chosen link.
        /// </summary>
        private readonly PDFView pdfView;

        private ListView lv_links;
        private ColumnHeader ch_no;
        private ColumnHeader ch_page;
        private ColumnHeader ch_type;
        private ColumnHeader ch_link;
        private ColumnHeader ch_status;
        private Button btn_open;
        private Button btn_Close;

        public PDFLinks(List<PDFLinkInfo> links, string cou_id, PDFView pdfView)
        {
            this.links = links;
            this.cou_id = cou_id;
            this.pdfView = pdfView;
            InitializeComponent();
        }

        private void PDFLinks_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            // The sequence number and the title are joined with no separator, e.g. sequence "0003"
            // and title "report.pdf" end the caption in "0003report.pdf".
            Text = ECTDLanguages.GetShowInfo("str.pdf.links") + " - " + ECTDInfo.GetSequenceNumByCouId(cou_id) + pdfView.pdfTitle;

            // Computed once and handed to IsValid for every row.
            string folder = Path.GetDirectoryName(pdfView.pdfPath);
            lv_links.BeginUpdate();
            foreach (PDFLinkInfo info in links)
            {
                ListViewItem lvi = new ListViewItem(info.showLinkIndex.ToString());
                lvi.SubItems.Add(info.GetPageNum.ToString());
                lvi.SubItems.Add(info.linktype);
                lvi.SubItems.Add(info.linkdata);
                // Status is worked out once here; a file created or deleted while the list is open
                // does not change the row.
                lvi.SubItems.Add(ECTDLanguages.GetShowInfo(IsValid(info, folder) ? "str.pdflinks.status.valid" : "str.pdflinks.status.not.exist"));
                // Keeping the original entry lets OpenSelectedLink pass on the destination, which
                // has no column of its own.
                lvi.Tag = info;
                lv_links.Items.Add(lvi);
            }
            lv_links.EndUpdate();
        }

        /// <summary>
        /// GoTo and URI links need no file; every other type points at a file that must exist.
        /// </summary>
        private static bool IsValid(PDFLinkInfo info, string folder)
        {
            if (info.linktype == PDFLinkType.GoTo || info.linktype == PDFLinkType.URI)
            {
                return true;
            }
            // Path.GetFullPath throws on malformed paths; any exception while resolving the target
            // marks that row as not existing instead of aborting the load.
            try
            {
                return File.Exists(Path.GetFullPath(CommonApi.GetPathByLinkdata(info.linkdata, folder)));
            }
            catch
            {
                return false;
            }
        }

        private void OpenSelectedLink()
        {
            // MultiSelect is off, so the first selected item is the only one; with nothing
            // selected the call does nothing.
            if (lv_links.SelectedItems.Count > 0)
            {
                PDFLinkInfo info = (PDFLinkInfo)lv_links.SelectedItems[0].Tag;
                // The list closes before the link is followed; the viewer gets an SDK hyperlink
                // event object rebuilt from the stored type, data and destination.
                Close();
                pdfView.OpenPdfLinks(new AxFoxitPDFSDKProLib._DFoxitPDFSDKEvents_OnHyperLinkEvent
                {
                    linktype = info.linktype,
                    linkdata = info.linkdata,
                    dest = info.dest
                });
            }
        }

        private void lv_links_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedLink();
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            OpenSelectedLink();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CancelButton makes Esc act as Close; single selection with full-row select is what
        /// OpenSelectedLink expects.
        /// </summary>
        private void InitializeComponent()
        {
            lv_links = new ListView();
            ch_no = new ColumnHeader();
            ch_page = new ColumnHeader();
            ch_type = new ColumnHeader();
            ch_link = new ColumnHeader();
            ch_status = new ColumnHeader();
            btn_open = new Button();
            btn_Close = new Button();
            SuspendLayout();
            // lv_links
            ch_no.Text = "No.";
            ch_no.Width = 50;
            ch_page.Text = "Page";
            ch_page.Width = 60;
            ch_type.Text = "Type";
            ch_type.Width = 80;
            ch_link.Text = "Link";
            ch_link.Width = 380;
            ch_status.Text = "Status";
            ch_status.Width = 100;
            lv_links.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lv_links.Columns.AddRange(new ColumnHeader[] { ch_no, ch_page, ch_type, ch_link, ch_status });
            lv_links.FullRowSelect = true;
            lv_links.HideSelection = false;
            lv_links.Location = new Point(12, 12);
            lv_links.MultiSelect = false;
            lv_links.Name = "lv_links";
            lv_links.Size = new Size(700, 380);
            lv_links.TabIndex = 0;
            lv_links.View = View.Details;
            lv_links.DoubleClick += lv_links_DoubleClick;
            // btn_open
            btn_open.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_open.Location = new Point(536, 402);
            btn_open.Name = "btn_open";
            btn_open.Size = new Size(85, 26);
            btn_open.TabIndex = 1;
            btn_open.Tag = "btnOpenSelect";
            btn_open.Text = "Open";
            btn_open.Click += btn_open_Click;
            // btn_Close
            btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Close.Location = new Point(627, 402);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new Size(85, 26);
            btn_Close.TabIndex = 2;
            btn_Close.Tag = "btnClose";
            btn_Close.Text = "&Close";
            btn_Close.Click += btn_Close_Click;
            // PDFLinks
            CancelButton = btn_Close;
            ClientSize = new Size(724, 440);
            Controls.Add(lv_links);
            Controls.Add(btn_open);
            Controls.Add(btn_Close);
            MinimizeBox = false;
            Name = "PDFLinks";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += PDFLinks_Load;
            ResumeLayout(false);
        }
    }
}
