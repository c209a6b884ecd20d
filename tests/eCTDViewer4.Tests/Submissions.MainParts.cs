using System.IO;

namespace eCTDViewer4.Tests
{
    internal static partial class Submissions
    {
        /// <summary>
        /// A v3.2.2 EU application in root: sequence 0000 with envelopes for Germany (agency
        /// DE-BfArM, product "Aspirin Acme") and France (FR-ANSM, "Aspirine Acme"), sequence 0001
        /// with one for Germany; each holds a quality overall summary (m2.3).
        /// </summary>
        public static string WriteV3Eu(string root)
        {
            WriteEuSequence(Path.Combine(root, "0000"), "0000", Envelope("de", "DE-BfArM", "Aspirin Acme", "0000") + Envelope("fr", "FR-ANSM", "Aspirine Acme", "0000"));
            WriteEuSequence(Path.Combine(root, "0001"), "0001", Envelope("de", "DE-BfArM", "Aspirin Acme", "0001"));
            return root;
        }

        private static string Envelope(string country, string agency, string product, string seq) =>
            $@"<envelope country=""{country}""><identifier>EU-1</identifier><submission type=""initial-maa""><number>{country}-123</number></submission>
<submission-unit type=""initial""/><applicant>Acme</applicant><agency code=""{agency}""/><procedure type=""national""/><invented-name>{product}</invented-name>
<inn>acetylsalicylic acid</inn><sequence>{seq}</sequence><submission-description>Initial</submission-description></envelope>";

        private static void WriteEuSequence(string folder, string seq, string envelopes, string m1 = "")
        {
            Write(folder, "m2/qos.pdf", "%PDF-1.4 " + seq);
            Write(folder, "m1/eu/eu-regional.xml", $@"<eu:eu-backbone xmlns:eu=""http://europa.eu.int"" xmlns:xlink=""http://www.w3c.org/1999/xlink"" dtd-version=""3.0.1"">
<eu-envelope>{envelopes}</eu-envelope><m1-eu>{m1}</m1-eu></eu:eu-backbone>");
            Write(folder, "index.xml", $@"<ectd:ectd xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""http://www.w3c.org/1999/xlink"">
<m1-administrative-information-and-prescribing-information>{Leaf(folder, "m1" + seq, "m1/eu/eu-regional.xml", "M1")}</m1-administrative-information-and-prescribing-information>
<m2-common-technical-document-summaries><m2-3-quality-overall-summary>{Leaf(folder, "q" + seq, "m2/qos.pdf", "QOS " + seq)}</m2-3-quality-overall-summary></m2-common-technical-document-summaries></ectd:ectd>");
            Write(folder, "index-md5.txt", Md5(Path.Combine(folder, "index.xml")));
        }
    }
}
