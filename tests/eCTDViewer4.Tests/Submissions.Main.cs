using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// A v4.0 US application folder of two sequences. 0000 holds a cover letter (m1.2), a quality
    /// overall summary (m2.3) and a clinical overview (m2.5) whose PDF links to the QOS PDF and to a
    /// file that is not there; 0001 replaces the QOS with "QOS 2" and retitles the clinical overview.
    /// </summary>
    internal static partial class Submissions
    {
        public static string WriteV4App(string folder)
        {
            Unit(folder, "0000", Cou("c1", "us_1.2", "d1") + Cou("c2", "ich_2.3", "d2") + Cou("c3", "ich_2.5", "d3"),
                Doc("d1", "Cover", "m1/us/cover.pdf") + Doc("d2", "QOS", "m2/qos.pdf") + Doc("d3", "Clinical Overview", "m2/co.pdf"));
            Unit(folder, "0001", Cou("c4", "ich_2.3", "d4", "c2"),
                Doc("d4", "QOS 2", "m2/qos.pdf") + Doc("d3", @"Clinical Overview (rev)"" updateMode=""replace", "../0000/m2/co.pdf"));
            foreach (string pdf in new[] { "0000/m1/us/cover.pdf", "0000/m2/qos.pdf", "0001/m2/qos.pdf" })
            {
                Pdf(Path.Combine(folder, pdf));
            }
            Pdf(Path.Combine(folder, "0000/m2/co.pdf"), "qos.pdf", "missing.pdf");
            return folder;
        }

        /// <summary>Sequence 0002 of that application, in a folder of its own: it replaces "QOS 2" with "QOS 3".</summary>
        public static string WriteV4Sequence(string folder)
        {
            Unit(folder, "0002", Cou("c5", "ich_2.3", "d5", "c4"), Doc("d5", "QOS 3", "m2/qos.pdf"));
            Pdf(Path.Combine(folder, "0002/m2/qos.pdf"));
            return Path.Combine(folder, "0002");
        }

        private static string Cou(string id, string code, string doc, string replaces = null) =>
            $@"<component><priorityNumber value=""1""/><contextOfUse><id root=""{id}""/><code code=""{code}"" codeSystem=""2.16.840.1.113883.9999.2""/><statusCode code=""active""/>"
            + (replaces == null ? "" : $@"<replacementOf typeCode=""RPLC""><relatedContextOfUse><id root=""{replaces}""/></relatedContextOfUse></replacementOf>")
            + $@"<derivedFrom><documentReference><id root=""{doc}""/></documentReference></derivedFrom></contextOfUse></component>";

        private static string Doc(string id, string title, string href) =>
            $@"<component><document><id root=""{id}""/><title value=""{title}""/><text integrityCheckAlgorithm=""SHA256"" mediaType=""application/pdf""><reference value=""{href}""/></text></document></component>";

        private static void Unit(string folder, string seq, string cous, string docs)
        {
            const string us = "2.16.840.1.113883.3.989.5.1.2.2.1.";
            Write(folder, seq + "/submissionunit.xml", $@"<PORP_IN000001UV xmlns=""urn:hl7-org:v3"">
<receiver><device><id><item root=""2.16.840.1.113883.3.989.5.1.2.2.1.18"" identifierName=""US Regional 1.0""/></id></device></receiver>
<controlActProcess><subject><submissionUnit><id root=""u{seq}""/><code code=""us_submission_unit_type_1"" codeSystem=""{us}4""/><title value=""Unit {seq}""/><statusCode code=""active""/>{cous}
<componentOf1><sequenceNumber value=""{seq}""/><submission><id><item root=""s1""/></id><code code=""us_submission_type_1"" codeSystem=""{us}3""/>
<componentOf><application><id><item root=""2.16.840.1.113883.3.989.5.1.2.2.1.18"" extension=""123456""/></id><code code=""us_application_type_1"" codeSystem=""{us}2""/>{docs}
</application></componentOf></submission></componentOf1></submissionUnit></subject></controlActProcess></PORP_IN000001UV>");
        }

        /// <summary>A one-page PDF with a link to each named file, one under the other from the top.</summary>
        private static void Pdf(string path, params string[] links)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var document = new Document(PageSize.A6);
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            writer.PageEmpty = false;
            for (int i = 0; i < links.Length; i++)
            {
                writer.AddAnnotation(new PdfAnnotation(writer, 20, 350 - 40 * i, 200, 380 - 40 * i, new PdfAction(links[i], 1)));
            }
            document.Close();
        }
    }
}
