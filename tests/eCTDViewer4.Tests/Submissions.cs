using System.IO;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Tiny US submissions written into a folder: a v4.0 submission unit, and a v3.2.2 sequence
    /// (index.xml and the FDA regional M1 file), each with a cover letter (m1.2) and a quality overall
    /// summary (m2.3).
    /// </summary>
    internal static partial class Submissions
    {
        private static void Write(string folder, string path, string text)
        {
            string full = Path.Combine(folder, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, text);
        }

        private static void WriteDocuments(string folder)
        {
            Write(folder, "m1/us/cover.pdf", "%PDF-1.4");
            Write(folder, "m2/qos.pdf", "%PDF-1.4");
        }

        public static string WriteV4(string folder, string seq)
        {
            const string us = "2.16.840.1.113883.3.989.5.1.2.2.1.";
            string cou(string id, string code, string doc) =>
                $@"<component><priorityNumber value=""1""/><contextOfUse><id root=""{id}""/><code code=""{code}"" codeSystem=""2.16.840.1.113883.3.989.2.1.1.1""/><statusCode code=""active""/><derivedFrom><documentReference><id root=""{doc}""/></documentReference></derivedFrom></contextOfUse></component>";
            string doc(string id, string title, string href) =>
                $@"<component><document><id root=""{id}""/><title value=""{title}""/><text integrityCheckAlgorithm=""SHA256"" mediaType=""application/pdf""><reference value=""{href}""/></text></document></component>";
            Write(folder, "submissionunit.xml", $@"<PORP_IN000001UV xmlns=""urn:hl7-org:v3"">
<receiver><device><id><item root=""2.16.840.1.113883.3.989.5.1.2.2.1.18"" identifierName=""US Regional 1.0""/></id></device></receiver>
<controlActProcess><subject><submissionUnit><id root=""u{seq}""/><code code=""us_submission_unit_type_1"" codeSystem=""{us}4""/><title value=""Original""/><statusCode code=""active""/>
{cou("c1", "us_1.2", "d1")}{cou("c2", "ich_2.3", "d2")}
<componentOf1><sequenceNumber value=""{seq}""/><submission><id><item root=""s{seq}""/></id><code code=""us_submission_type_1"" codeSystem=""{us}3""/>
<componentOf><application><id><item root=""2.16.840.1.113883.3.989.5.1.2.2.1.18"" extension=""123456""/></id><code code=""us_application_type_1"" codeSystem=""{us}2""/>
{doc("d1", "Cover", "m1/us/cover.pdf")}{doc("d2", "QOS", "m2/qos.pdf")}
</application></componentOf></submission></componentOf1></submissionUnit></subject></controlActProcess></PORP_IN000001UV>");
            WriteDocuments(folder);
            return folder;
        }

        /// <summary>
        /// An EU v4.0 submission unit as ConvertToV4 writes one from a v3.2.2 sequence: an initial
        /// unit of an initial marketing authorisation application with a cover letter (m1.0) for all
        /// countries ("common"), each code under its EU code system.
        /// </summary>
        public static string WriteV4Eu(string folder)
        {
            Write(folder, "submissionunit.xml", $@"<PORP_IN000001UV xmlns=""urn:hl7-org:v3"">
<receiver><device><id><item root=""2.16.840.1.113883.3.989.5.1.1.6.1"" identifierName=""EU regional 3.0""/></id></device></receiver>
<controlActProcess><subject><submissionUnit><id root=""u1""/><code code=""initial"" codeSystem=""2.16.840.1.113883.3.989.5.1.1.3.1""/><title value=""Initial""/><statusCode code=""active""/>
<component><priorityNumber value=""1""/><contextOfUse><id root=""c1""/><code code=""eu_1.0"" codeSystem=""2.16.840.1.113883.9999.2""/><statusCode code=""active""/><derivedFrom><documentReference><id root=""d1""/></documentReference></derivedFrom>
<primaryInformationRecipient><territorialAuthority><territory><code code=""common"" codeSystem=""2.16.840.1.113883.3.6905.1.1.1""/></territory></territorialAuthority></primaryInformationRecipient></contextOfUse></component>
<componentOf1><sequenceNumber value=""0000""/><submission><id><item root=""s1""/></id><code code=""initial-maa"" codeSystem=""2.16.840.1.113883.3.989.5.1.1.2.1""/>
<componentOf><application><id><item root=""2.16.840.1.113883.9999.2"" extension=""EU-1""/></id>
<component><document><id root=""d1""/><title value=""Cover letter""/><text mediaType=""application/pdf""><reference value=""m1/eu/cover.pdf""/></text></document></component>
</application></componentOf></submission></componentOf1></submissionUnit></subject></controlActProcess></PORP_IN000001UV>");
            Write(folder, "m1/eu/cover.pdf", "%PDF-1.4");
            return folder;
        }

        public static string WriteV3(string folder)
        {
            const string xlink = "http://www.w3c.org/1999/xlink";
            Write(folder, "index.xml", $@"<ectd:ectd xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""{xlink}"">
<m1-administrative-information-and-prescribing-information><leaf ID=""m1"" operation=""new"" xlink:href=""m1/us/us-regional.xml""><title>M1</title></leaf></m1-administrative-information-and-prescribing-information>
<m2-common-technical-document-summaries><m2-3-quality-overall-summary><leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf></m2-3-quality-overall-summary></m2-common-technical-document-summaries></ectd:ectd>");
            Write(folder, "m1/us/us-regional.xml", $@"<fda-regional:fda-regional xmlns:fda-regional=""http://www.ich.org/fda"" xmlns:xlink=""{xlink}"" dtd-version=""3.3"">
<admin><applicant-info><company-name>Acme</company-name></applicant-info><application-set><application><application-information><application-number application-type=""fdaat1"">123456</application-number></application-information>
<submission-information><submission-id submission-type=""fdast1"">0000</submission-id><sequence-number>0000</sequence-number></submission-information></application></application-set></admin>
<m1-regional><m1-2-cover-letters><leaf ID=""c1"" operation=""new"" xlink:href=""cover.pdf""><title>Cover</title></leaf></m1-2-cover-letters></m1-regional></fda-regional:fda-regional>");
            WriteDocuments(folder);
            return folder;
        }
    }
}
