using System.IO;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Folders that are not eCTD submissions: a NeeS dossier (its table-of-contents PDFs only) and
    /// a plain folder with one file.
    /// </summary>
    internal static partial class Submissions
    {
        public static string WriteNeeS(string folder)
        {
            Write(folder, "ctd-toc.pdf", "%PDF-1.4");
            for (int m = 1; m <= 5; m++)
            {
                Write(folder, $"m{m}/m{m}-toc.pdf", "%PDF-1.4");
            }
            return folder;
        }

        public static string WritePlain(string folder)
        {
            Write(folder, "notes/readme.txt", "notes");
            return folder;
        }
    }
}
