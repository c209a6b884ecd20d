using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using eCTDConvert;
using Xunit;

namespace eCTDConvert.Tests
{
    /// <summary>
    /// Each test writes a tiny US submission into its own temporary folder and converts it through
    /// VersionConverter. Run under Mono with MONO_IOMAP=all, as tests/run.sh does.
    /// </summary>
    public class VersionConverterTests : IDisposable
    {
        private static readonly XNamespace Hl7 = "urn:hl7-org:v3";
        private static readonly XNamespace Xlink = "http://www.w3c.org/1999/xlink";
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdconv-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(root, true);

        private string Write(string path, string text)
        {
            string full = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, text);
            return full;
        }

        /// <summary>
        /// One v3.2.2 sequence: an m2 leaf (replacing leaf a1 of 0000 in 0001) and the US regional
        /// M1 XML with a cover letter; subType, if given, is the sequence number's attributes, and
        /// contacts the applicant contacts.
        /// </summary>
        private void WriteV3Sequence(string seq, string m2Leaf, string subType = "", string contacts = "")
        {
            Write($"app/{seq}/index.xml", $@"<ectd:ectd xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""{Xlink}"">
<m1-administrative-information-and-prescribing-information><leaf ID=""m1"" operation=""new"" xlink:href=""m1/us/us-regional.xml""><title>M1</title></leaf></m1-administrative-information-and-prescribing-information>
<m2-common-technical-document-summaries><m2-3-quality-overall-summary>{m2Leaf}</m2-3-quality-overall-summary></m2-common-technical-document-summaries></ectd:ectd>");
            Write($"app/{seq}/m1/us/us-regional.xml", $@"<fda-regional:fda-regional xmlns:fda-regional=""http://www.ich.org/fda"" xmlns:xlink=""{Xlink}"" dtd-version=""3.3"">
<admin><applicant-info><company-name>Acme</company-name>{contacts}</applicant-info><application-set><application><application-information><application-number application-type=""fdaat1"">123456</application-number></application-information>
<submission-information><submission-id submission-type=""fdast1"">{seq}</submission-id><sequence-number{subType}>{seq}</sequence-number></submission-information></application></application-set></admin>
<m1-regional><m1-2-cover-letters><leaf ID=""c1"" operation=""new"" xlink:href=""cover.pdf""><title>Cover</title></leaf></m1-2-cover-letters></m1-regional></fda-regional:fda-regional>");
        }

        [Fact]
        public void ConvertToV4WritesSubmissionUnitInEachSequence()
        {
            WriteV3Sequence("0000", @"<leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf>");
            WriteV3Sequence("0001", @"<leaf ID=""a2"" operation=""replace"" modified-file=""../0000/index.xml#a1"" xlink:href=""m2/qos.pdf""><title>QOS 2</title></leaf>");

            Assert.Equal(1, VersionConverter.ConvertToV4(Path.Combine(root, "app")));

            Assert.True(File.Exists(Path.Combine(root, "app/0000/submissionunit.xml")));
            XElement unit = XElement.Load(Path.Combine(root, "app/0001/submissionunit.xml"));
            XElement[] cous = unit.Descendants(Hl7 + "contextOfUse").ToArray();
            Assert.Equal(new[] { "ich_2.3", "us_1.2" }, cous.Select(c => (string)c.Element(Hl7 + "code").Attribute("code")).OrderBy(c => c));
            XElement qos = cous.Single(c => (string)c.Element(Hl7 + "code").Attribute("code") == "ich_2.3");
            Assert.Equal("0000.ich#a1", (string)qos.Element(Hl7 + "replacementOf").Descendants(Hl7 + "id").Single().Attribute("root"));
            Assert.Equal(new[] { "m1/us/cover.pdf", "m2/qos.pdf" }, unit.Descendants(Hl7 + "reference").Select(r => (string)r.Attribute("value")).OrderBy(r => r));
            Assert.Equal("0001", (string)unit.Descendants(Hl7 + "sequenceNumber").Single().Attribute("value"));
        }

        /// <summary>A second sequence whose number is not a number keeps its submissionunit.xml.</summary>
        [Fact]
        public void ConvertToV3WritesIndexMd5AndRegionalXml()
        {
            string doc(string id, string title, string href) =>
                $@"<component><document><id root=""{id}""/><title value=""{title}""/><text><reference value=""{href}""/><integrityCheck>00</integrityCheck></text></document></component>";
            string cou(string id, string code, string docId) =>
                $@"<component><contextOfUse><id root=""{id}""/><code code=""{code}""/><statusCode code=""active""/><derivedFrom><documentReference><id root=""{docId}""/></documentReference></derivedFrom></contextOfUse></component>";
            string unitPath = Write("app/0000/submissionunit.xml", $@"<PORP_IN000001UV xmlns=""{Hl7}"">
<receiver><device><id><item root=""2.16.840.1.113883.3.989.5.1.2.2.1.18"" identifierName=""US regional 3.3""/></id></device></receiver>
<controlActProcess><subject><submissionUnit><title value=""Test""/>{cou("0000.ich#a1", "ich_2.3", "d1")}{cou("0000.us#c1", "us_1.2", "d2")}
<componentOf1><sequenceNumber value=""0000""/><submission><id><item root=""123456#0000""/></id><componentOf><application><id><item extension=""123456""/></id>
{doc("d1", "QOS", "m2/qos.pdf")}{doc("d2", "Cover", "m1/us/cover.pdf")}</application></componentOf></submission></componentOf1>
</submissionUnit></subject></controlActProcess></PORP_IN000001UV>");
            string badUnitPath = Write("app/0001/submissionunit.xml", File.ReadAllText(unitPath).Replace(@"<sequenceNumber value=""0000""/>", @"<sequenceNumber value=""0001a""/>"));

            Assert.Equal(1, VersionConverter.ConvertToV3(Path.Combine(root, "app")));

            string indexPath = Path.Combine(root, "app/0000/index.xml");
            XElement index = XElement.Load(indexPath);
            Assert.Equal("m1/us/us-regional.xml", (string)index.Element("m1-administrative-information-and-prescribing-information").Element("leaf").Attribute(Xlink + "href"));
            Assert.Equal("m2/qos.pdf", (string)index.Descendants("m2-3-quality-overall-summary").Single().Element("leaf").Attribute(Xlink + "href"));
            using (MD5 md5 = MD5.Create())
            {
                string hash = string.Concat(md5.ComputeHash(File.ReadAllBytes(indexPath)).Select(b => b.ToString("x2")));
                Assert.Equal(hash, File.ReadAllText(Path.Combine(root, "app/0000/index-md5.txt")));
            }
            XElement regional = XElement.Load(Path.Combine(root, "app/0000/m1/us/us-regional.xml"));
            Assert.Equal("123456", (string)regional.Descendants("application-number").Single());
            Assert.Equal("cover.pdf", (string)regional.Descendants("m1-2-cover-letters").Single().Element("leaf").Attribute(Xlink + "href"));
            Assert.False(File.Exists(unitPath));
            Assert.True(File.Exists(badUnitPath));
        }

        [Fact]
        public void ConvertToV4GivesTheStudyOfAnStfItsKeywordType()
        {
            WriteV3Sequence("0000", @"<leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf>");
            string index = Path.Combine(root, "app/0000/index.xml");
            File.WriteAllText(index, File.ReadAllText(index).Replace("</ectd:ectd>", @"<m5-clinical-study-reports><m5-3-clinical-study-reports><m5-3-1-reports-of-biopharmaceutic-studies><m5-3-1-1-ba-stud-rep>
<leaf ID=""stf1"" operation=""new"" application-version=""ICH STF 2.2"" xlink:href=""m5/s1/stf-s1.xml""><title>Study S1</title></leaf><leaf ID=""r1"" operation=""new"" xlink:href=""m5/s1/report.pdf""><title>Report</title></leaf>
</m5-3-1-1-ba-stud-rep></m5-3-1-reports-of-biopharmaceutic-studies></m5-3-clinical-study-reports></m5-clinical-study-reports></ectd:ectd>"));
            Write("app/0000/m5/s1/stf-s1.xml", $@"<ectd:study xmlns:ectd=""http://www.ich.org/ectd"" xmlns:xlink=""{Xlink}"" dtd-version=""2.2""><study-identifier><title>BA study</title><study-id>S1</study-id></study-identifier>
<study-document><doc-content xlink:href=""../../index.xml#r1""><file-tag name=""study-report-body"" info-type=""ich""/></doc-content></study-document></ectd:study>");

            Assert.Equal(1, VersionConverter.ConvertToV4(Path.Combine(root, "app")));

            XElement study = XElement.Load(Path.Combine(root, "app/0000/submissionunit.xml")).Descendants(Hl7 + "keywordDefinition").Single();
            Assert.Equal("ich_keyword_type_8", (string)study.Element(Hl7 + "code").Attribute("code"));
            Assert.Equal("S1_$BA study", (string)study.Descendants(Hl7 + "item").First().Attribute("code"));
        }

        /// <summary>
        /// The unit takes the v4.0 code of the sequence's submission-sub-type, or the original unit
        /// type where the sequence number names none, with its code system; the submission and the
        /// application take the codes of their types.
        /// </summary>
        [Theory]
        [InlineData(@" submission-sub-type=""fdasst4""", "us_submission_unit_type_2")]
        [InlineData("", "us_submission_unit_type_1")]
        public void ConvertToV4WritesTheCodesOfAUsApplication(string subType, string unitType)
        {
            WriteV3Sequence("0000", @"<leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf>", subType);

            Assert.Equal(1, VersionConverter.ConvertToV4(Path.Combine(root, "app")));

            XElement unit = XElement.Load(Path.Combine(root, "app/0000/submissionunit.xml")).Descendants(Hl7 + "submissionUnit").Single();
            XElement submission = unit.Element(Hl7 + "componentOf1").Element(Hl7 + "submission");
            string[] code(XElement e) => new[] { (string)e.Element(Hl7 + "code").Attribute("code"), (string)e.Element(Hl7 + "code").Attribute("codeSystem") };
            Assert.Equal(new[] { unitType, "2.16.840.1.113883.3.989.5.1.2.2.1.4" }, code(unit));
            Assert.Equal(new[] { "us_submission_type_1", "2.16.840.1.113883.3.989.5.1.2.2.1.3" }, code(submission));
            Assert.Equal(new[] { "us_application_type_1", "2.16.840.1.113883.3.989.5.1.2.2.1.2" }, code(submission.Element(Hl7 + "componentOf").Element(Hl7 + "application")));
        }

        /// <summary>
        /// FDA's coded values of the US admin (application, submission and sub-type, contact and
        /// telephone types) go to v4.0 codes, the telephone as a telephone, and come back unchanged.
        /// </summary>
        [Fact]
        public void UsAdminValuesKeepTheirCodesBothWays()
        {
            WriteV3Sequence("0000", @"<leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf>", @" submission-sub-type=""fdasst1""",
                @"<applicant-contacts><applicant-contact><applicant-contact-name applicant-contact-type=""fdaact1"">Jane Doe</applicant-contact-name><telephones><telephone telephone-number-type=""fdatnt1"">+1 555 0100</telephone></telephones></applicant-contact></applicant-contacts>");
            string regionalPath = Path.Combine(root, "app/0000/m1/us/us-regional.xml");

            Assert.Equal(1, VersionConverter.ConvertToV4(Path.Combine(root, "app")));

            XElement telecom = XElement.Load(Path.Combine(root, "app/0000/submissionunit.xml")).Descendants(Hl7 + "telecom").Single().Element(Hl7 + "item");
            Assert.Equal(new[] { "tel:+1 555 0100", "WP" }, new[] { (string)telecom.Attribute("value"), (string)telecom.Attribute("use") });

            File.Delete(Path.Combine(root, "app/0000/index.xml"));
            File.Delete(regionalPath);
            Assert.Equal(1, VersionConverter.ConvertToV3(Path.Combine(root, "app")));

            XElement regional = XElement.Load(regionalPath);
            string attr(string element, string name) => (string)regional.Descendants(element).Single().Attribute(name);
            Assert.Equal(new[] { "fdaat1", "fdast1", "fdasst1", "fdaact1", "fdatnt1" }, new[] { attr("application-number", "application-type"), attr("submission-id", "submission-type"),
                attr("sequence-number", "submission-sub-type"), attr("applicant-contact-name", "applicant-contact-type"), attr("telephone", "telephone-number-type") });
            Assert.Equal("+1 555 0100", (string)regional.Descendants("telephone").Single());
        }

        /// <summary>
        /// A nomenclature filed three sections below the drug substance "aspirin" of "Acme" keeps its
        /// own section both ways: its context of use takes the 3.2.S.1.1 code with the substance and
        /// manufacturer as keywords, and back in v3.2.2 it sits in m3-2-s-1-1-nomenclature under a
        /// drug substance element that carries both attributes.
        /// </summary>
        [Fact]
        public void DeepSectionsKeepTheirPlaceBothWays()
        {
            WriteV3Sequence("0000", @"<leaf ID=""a1"" operation=""new"" xlink:href=""m2/qos.pdf""><title>QOS</title></leaf>");
            string index = Path.Combine(root, "app/0000/index.xml");
            File.WriteAllText(index, File.ReadAllText(index).Replace("</ectd:ectd>", @"<m3-quality><m3-2-body-of-data><m3-2-s-drug-substance substance=""aspirin"" manufacturer=""Acme""><m3-2-s-1-general-information><m3-2-s-1-1-nomenclature>
<leaf ID=""n1"" operation=""new"" xlink:href=""m3/name.pdf""><title>Nomenclature</title></leaf></m3-2-s-1-1-nomenclature></m3-2-s-1-general-information></m3-2-s-drug-substance></m3-2-body-of-data></m3-quality></ectd:ectd>"));

            Assert.Equal(1, VersionConverter.ConvertToV4(Path.Combine(root, "app")));

            XElement unit = XElement.Load(Path.Combine(root, "app/0000/submissionunit.xml"));
            XElement nomenclature = unit.Descendants(Hl7 + "contextOfUse").Single(c => (string)c.Element(Hl7 + "code").Attribute("code") == "ich_3.2.s.1.1");
            Assert.Equal(new[] { "Acme", "aspirin" }, unit.Descendants(Hl7 + "keywordDefinition").Where(d => new[] { "ich_keyword_type_2", "ich_keyword_type_3" }.Contains((string)d.Element(Hl7 + "code").Attribute("code")))
                .Select(d => (string)d.Descendants(Hl7 + "displayName").Single().Attribute("value")).OrderBy(v => v, StringComparer.Ordinal));
            Assert.Equal(2, nomenclature.Descendants(Hl7 + "keyword").Count());

            File.Delete(index);
            Assert.Equal(1, VersionConverter.ConvertToV3(Path.Combine(root, "app")));

            XElement substance = XElement.Load(index).Descendants("m3-2-s-drug-substance").Single();
            Assert.Equal(new[] { "aspirin", "Acme" }, new[] { (string)substance.Attribute("substance"), (string)substance.Attribute("manufacturer") });
            Assert.Equal("m3/name.pdf", (string)substance.Element("m3-2-s-1-general-information").Element("m3-2-s-1-1-nomenclature").Element("leaf").Attribute(Xlink + "href"));
        }

        [Theory]
        [InlineData("v4", "", 2)]
        [InlineData("v4", "app/0000/readme.txt", 3)]
        [InlineData("v4", "app/index.xml", 4)]
        [InlineData("v3", "app/0000/index.xml", 3)]
        public void ReturnCodeTellsWhyNothingWasConverted(string to, string file, int expected)
        {
            if (file != "")
            {
                Write(file, "<ectd/>");
            }
            string app = Path.Combine(root, "app");
            Directory.CreateDirectory(root);

            Assert.Equal(expected, to == "v4" ? VersionConverter.ConvertToV4(app) : VersionConverter.ConvertToV3(app));
        }
    }
}
