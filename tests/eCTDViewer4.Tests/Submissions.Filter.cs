using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace eCTDViewer4.Tests
{
    internal static partial class Submissions
    {
        /// <summary>
        /// A v3.2.2 US application of two sequences in root, each leaf with the MD5 checksum of its
        /// file and each index.xml with its index-md5.txt. 0000: a cover letter (m1.2), a quality
        /// overall summary (m2.3) and a study report with its study tagging file (m5.3.1.1). 0001: a
        /// cover letter, a summary that replaces 0000's, a leaf that reuses 0000's summary file and a
        /// drug substance section (m3.2.s) with its substance and manufacturer.
        /// </summary>
        public static string WriteV3Application(string root)
        {
            string s0 = Path.Combine(root, "0000"), s1 = Path.Combine(root, "0001");
            WriteDocuments(s0);
            Write(s0, "m5/report.pdf", "%PDF-1.4 report");
            Write(s0, "m5/stf.xml", @"<ectd:study xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""http://www.w3c.org/1999/xlink"" dtd-version=""2.2"">
<study-identifier><title>Bioavailability study</title><study-id>S1</study-id></study-identifier>
<study-document><doc-content xlink:href=""../index.xml#r1""><file-tag name=""study-report-body"" info-type=""ich""/></doc-content></study-document></ectd:study>");
            WriteSequence(s0, "0000", Leaf(s0, "a1", "m2/qos.pdf", "QOS"),
                $@"<m5-clinical-study-reports><m5-3-clinical-study-reports><m5-3-1-reports-of-biopharmaceutic-studies><m5-3-1-1-ba-stud-rep>{Leaf(s0, "stf1", "m5/stf.xml", "Study S1", @"operation=""new"" application-version=""ICH STF 2.2""")}{Leaf(s0, "r1", "m5/report.pdf", "Study report")}</m5-3-1-1-ba-stud-rep></m5-3-1-reports-of-biopharmaceutic-studies></m5-3-clinical-study-reports></m5-clinical-study-reports>");
            Write(s1, "m1/us/cover.pdf", "%PDF-1.4 cover 1");
            Write(s1, "m2/qos.pdf", "%PDF-1.4 summary 1");
            Write(s1, "m3/name.pdf", "%PDF-1.4 nomenclature");
            WriteSequence(s1, "0001", Leaf(s1, "a2", "m2/qos.pdf", "QOS 2", @"operation=""replace"" modified-file=""../0000/index.xml#a1""")
                + Leaf(s1, "a3", "../0000/m2/qos.pdf", "QOS reused"),
                $@"<m3-quality><m3-2-body-of-data><m3-2-s-drug-substance substance=""aspirin"" manufacturer=""Acme""><m3-2-s-1-general-information><m3-2-s-1-1-nomenclature>{Leaf(s1, "n1", "m3/name.pdf", "Nomenclature")}</m3-2-s-1-1-nomenclature></m3-2-s-1-general-information></m3-2-s-drug-substance></m3-2-body-of-data></m3-quality>");
            return root;
        }

        /// <summary>
        /// The v4.0 submission unit of WriteV4 with its cover letter filed as a promotional material
        /// (m1.15) that carries a material id keyword ("MAT-1").
        /// </summary>
        public static string WriteV4Promotional(string folder)
        {
            const string cs = @"codeSystem=""2.16.840.1.113883.9999.2""";
            Edit(WriteV4(folder, "1"), t => t.Replace(@"code=""us_1.2""", @"code=""us_1.15""")
                .Replace(@"<id root=""d1""/></documentReference></derivedFrom>", $@"<id root=""d1""/></documentReference></derivedFrom><referencedBy typeCode=""REFR""><keyword><code code=""mat-1"" {cs}/></keyword></referencedBy>")
                .Replace("</application>", $@"<referencedBy><keywordDefinition><code code=""us_keyword_definition_type_1"" {cs}/><statusCode code=""active""/><value><item code=""mat-1"" {cs}><displayName value=""MAT-1""/></item></value></keywordDefinition></referencedBy></application>"));
            return folder;
        }

        /// <summary>
        /// Two v4.0 applications as WriteV4 writes them in root: "app" (NDA 123456), whose summary
        /// (m2.3) refers to a document it does not hold, and "other" (NDA 654321), which holds it.
        /// </summary>
        public static string WriteV4Reuse(string root)
        {
            Edit(WriteV4(Path.Combine(root, "other"), "1"), t => t.Replace(@"""d2""", @"""x2""").Replace("123456", "654321"));
            return Edit(WriteV4(Path.Combine(root, "app"), "1"), t => t.Replace(@"<documentReference><id root=""d2""/>", @"<documentReference><id root=""x2""/>"));
        }

        private static string Edit(string folder, System.Func<string, string> change)
        {
            string unit = Path.Combine(folder, "submissionunit.xml");
            File.WriteAllText(unit, change(File.ReadAllText(unit)));
            return folder;
        }

        private static void WriteSequence(string folder, string seq, string m23, string modules, string contacts = "")
        {
            Write(folder, "m1/us/us-regional.xml", $@"<fda-regional:fda-regional xmlns:fda-regional=""http://www.ich.org/fda"" xmlns:xlink=""http://www.w3c.org/1999/xlink"" dtd-version=""3.3"">
<admin><applicant-info><company-name>Acme</company-name>{contacts}</applicant-info><application-set><application><application-information><application-number application-type=""fdaat1"">123456</application-number></application-information>
<submission-information><submission-id submission-type=""fdast1"">0000</submission-id><sequence-number>{seq}</sequence-number></submission-information></application></application-set></admin>
<m1-regional><m1-2-cover-letters>{Leaf(Path.Combine(folder, "m1/us"), "c" + seq, "cover.pdf", "Cover")}</m1-2-cover-letters></m1-regional></fda-regional:fda-regional>");
            Write(folder, "index.xml", $@"<ectd:ectd xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""http://www.w3c.org/1999/xlink"">
<m1-administrative-information-and-prescribing-information>{Leaf(folder, "m1", "m1/us/us-regional.xml", "M1")}</m1-administrative-information-and-prescribing-information>
<m2-common-technical-document-summaries><m2-3-quality-overall-summary>{m23}</m2-3-quality-overall-summary></m2-common-technical-document-summaries>{modules}</ectd:ectd>");
            Write(folder, "index-md5.txt", Md5(Path.Combine(folder, "index.xml")));
        }

        private static string Leaf(string folder, string id, string href, string title, string operation = @"operation=""new""") =>
            $@"<leaf ID=""{id}"" {operation} checksum-type=""md5"" checksum=""{Md5(Path.Combine(folder, href))}"" xlink:href=""{href}""><title>{title}</title></leaf>";

        private static string Md5(string file)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(File.ReadAllBytes(file)).Select(b => b.ToString("x2")));
            }
        }
    }
}
