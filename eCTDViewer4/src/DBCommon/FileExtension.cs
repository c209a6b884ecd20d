/*
 * Sorts a lower-case file extension (with its dot) by how a document tab shows the file: in the
 * web view, as a picture, or as a placeholder for an Office program.
 */
using System.Collections.Generic;

namespace eCTDViewer4.DBCommon
{
    class FileExtension
    {
        private static readonly List<string> browser = new List<string>() { ".htm", ".html", ".xml", ".txt" };
        private static readonly List<string> picture = new List<string>() { ".bmp", ".gif", ".jpg", ".jpeg", ".png" };
        private static readonly List<string> office = new List<string>() { ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx" };

        public static bool IsBrowser(string extension)
        {
            return browser.Contains(extension);
        }

        public static bool IsPicture(string extension)
        {
            return picture.Contains(extension);
        }

        public static bool IsOffice(string extension)
        {
            return office.Contains(extension);
        }
    }
}
