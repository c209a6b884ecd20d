using System.IO;

namespace eCTDViewer4.Tests
{
    internal static partial class Submissions
    {
        /// <summary>
        /// A v4.0 US unit ("1") with a nomenclature (3.2.S.1.1) of the substance "aspirin" made by
        /// "Acme", given as keywords of the sender's own definitions, and a BA study report (5.3.1.1).
        /// </summary>
        public static string WriteV4Sections(string folder)
        {
            const string cs = @"codeSystem=""2.16.840.1.113883.9999.2""";
            string keyword(string code) => $@"<referencedBy typeCode=""REFR""><keyword><code code=""{code}"" {cs}/></keyword></referencedBy>";
            string definition(string type, string code, string name) =>
                $@"<referencedBy><keywordDefinition><code code=""{type}"" {cs}/><statusCode code=""active""/><value><item code=""{code}"" {cs}><displayName value=""{name}""/></item></value></keywordDefinition></referencedBy>";
            Unit(folder, "1", Cou("c1", "ich_3.2.s.1.1", "d1").Replace("</contextOfUse>", keyword("s-1") + keyword("m-1") + "</contextOfUse>") + Cou("c2", "ich_5.3.1.1", "d2"),
                Doc("d1", "Nomenclature", "m3/name.pdf") + Doc("d2", "Study report", "m5/report.pdf")
                + definition("ich_keyword_type_2", "s-1", "aspirin") + definition("ich_keyword_type_3", "m-1", "Acme"));
            Pdf(Path.Combine(folder, "1/m3/name.pdf"));
            Pdf(Path.Combine(folder, "1/m5/report.pdf"));
            return folder;
        }
    }
}
