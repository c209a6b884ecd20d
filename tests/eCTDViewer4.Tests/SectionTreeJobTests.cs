using System;
using System.IO;
using System.Linq;
using Xunit;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The Table of Contents of applications whose documents sit three and four sections deep: each
    /// document under its own heading, the drug substance heading carrying its substance and
    /// manufacturer.
    /// </summary>
    public class SectionTreeJobTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "ectdview-" + Guid.NewGuid().ToString("N"));
        private readonly ViewerProcess viewer = ViewerProcess.Start();

        public void Dispose()
        {
            ViewerProcess.EndAll();
            Directory.Delete(root, true);
        }

        [Fact]
        public void TocShowsEachDocumentUnderItsOwnHeadingInV3AndV4()
        {
            string[] v3 = viewer.Open(Submissions.WriteV3Application(Path.Combine(root, "v3")), "us");
            Assert.Equal(new[]
            {
                "  Quality", "    Body of Data", "      Drug Substance <aspirin, Acme>", "        General Information", "          Nomenclature", "            Nomenclature <0001>",
                "  Clinical Study Reports", "    Clinical Study Reports", "      Reports of Biopharmaceutic Studies", "        Bioavailability (BA) Study Reports",
                "          <S1>Bioavailability study", "            Study-Report-Body", "              Study report <0000>",
            }, v3.SkipWhile(t => t != "  Quality"));

            Assert.Equal(new[]
            {
                "NDA 123456", "  Quality", "    Body of Data", "      Drug Substance <aspirin, Acme>", "        General Information", "          Nomenclature", "            Nomenclature <1/Original>",
                "  Clinical Study Reports", "    Clinical Study Reports", "      Reports of Biopharmaceutic Studies", "        Bioavailability (BA) Study Reports", "          Study report <1/Original>",
            }, viewer.Open(Submissions.WriteV4Sections(Path.Combine(root, "v4")), "us"));
            Assert.Empty(viewer.Errors);
        }
    }
}
