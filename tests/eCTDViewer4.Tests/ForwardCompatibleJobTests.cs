/*
 * Opens v3.2.2 EU and US applications and checks the names and contacts the viewer resolves from
 * their codes: the EU TOC and submission type in the tracking table, and the US envelope contacts
 * and chronology row. Each instance starts its viewer in a field initializer. Dispose ends the
 * viewers before deleting the instance's own temporary root.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// v3.2.2 applications read through the forward-compatible rules (System/ForwardCompatible): the
    /// names of their keyword codes, and the applicant contacts of the US regional M1 file.
    /// </summary>
    public class ForwardCompatibleJobTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        private readonly ViewerProcess viewer = ViewerProcess.Start();

        public void Dispose()
        {
            ViewerProcess.EndAll();
            Directory.Delete(root, true);
        }

        [Fact]
        public void EuApplicationShowsItsCountryAndSubmissionTypeByName()
        {
            string[] toc = viewer.Open(Submissions.WriteV3EuCommon(Path.Combine(root, "eu")), "eu");
            // The tracking table is opened from the ribbon and sequence 0000 is chosen, so the
            // type box shows that sequence's type; it is read before Cancel closes the table.
            viewer.Ribbon("rBtn_TrackingTable");
            viewer.Enter("TrackingTable", "LV_Matrix", "0000");
            string type = viewer.Texts("TrackingTable", "text_SubmType")[0];
            viewer.Push("TrackingTable", "btn_Cancel");

            // Six spaces of indent, two per level, put the cover letter three levels down, tagged
            // with its sequence, its submission type and Common.
            Assert.Contains("      Cover letter <0000/Initial>[Common]", toc);
            Assert.Equal("Initial Marketing Authorisation Application", type);
            Assert.Empty(viewer.Errors);
        }

        [Fact]
        public void UsApplicationShowsItsApplicantContactAndCompany()
        {
            viewer.Open(Submissions.WriteV3UsContact(Path.Combine(root, "us")), "us");
            // The envelope path is selected down to Contact Telecom before the tree is read; the
            // trimmed rows then include the contact's name and telephone.
            viewer.Select("tv_Sequence", "NDA", "0000", "Envelope", "Contacts", "Contact Type: Regulatory Contact", "Contact", "Contact Telecom");
            string[] envelope = viewer.Tree("tv_Sequence").Select(t => t.Trim()).ToArray();
            viewer.Ribbon("rBtn_Chronology");
            string[] rows = viewer.Rows("ChronologyReport", "lv_chronology");
            viewer.Push("ChronologyReport", "btn_Cancel");

            Assert.Contains("Contact Name: Jane Doe", envelope);
            Assert.Contains("Telephone Number: +1-555-0100 (Work Place Phone Number)", envelope);
            // The chronology row gives the sequence, an empty second column, the submission type
            // and the company.
            Assert.Equal(new[] { "0000 |  | Original Application | Acme" }, rows);
            Assert.Empty(viewer.Errors);
        }
    }
}
