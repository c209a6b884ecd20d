using System.IO;

namespace eCTDViewer4.Tests
{
    internal static partial class Submissions
    {
        /// <summary>
        /// A v3.2.2 EU application of one sequence in root: an envelope for all countries ("common")
        /// of an initial marketing authorisation application, and a cover letter (m1.0) for "common".
        /// </summary>
        public static string WriteV3EuCommon(string root)
        {
            string folder = Path.Combine(root, "0000");
            Write(folder, "m1/eu/10-cover/common/cover.pdf", "%PDF-1.4 cover");
            WriteEuSequence(folder, "0000", Envelope("common", "EU-EMA", "Aspirin Acme", "0000"),
                $@"<m1-0-cover><specific country=""common"">{Leaf(Path.Combine(folder, "m1/eu"), "c0", "10-cover/common/cover.pdf", "Cover letter")}</specific></m1-0-cover>");
            return root;
        }

        /// <summary>
        /// A v3.2.2 US application of one sequence in root, as WriteV3Application writes it, whose
        /// applicant information names a regulatory contact with a business telephone and an e-mail.
        /// </summary>
        public static string WriteV3UsContact(string root)
        {
            string folder = Path.Combine(root, "0000");
            WriteDocuments(folder);
            WriteSequence(folder, "0000", Leaf(folder, "a1", "m2/qos.pdf", "QOS"), "", @"<applicant-contacts><applicant-contact>
<applicant-contact-name applicant-contact-type=""fdaact1"">Jane Doe</applicant-contact-name><telephones><telephone telephone-number-type=""fdatnt1"">+1-555-0100</telephone></telephones>
<emails><email>jane@acme.example</email></emails></applicant-contact></applicant-contacts>");
            return root;
        }
    }
}
