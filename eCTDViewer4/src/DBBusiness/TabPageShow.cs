/*
 * Which left tab pages the open application keeps. InitView resets the flags before the views are
 * drawn: the Folder page is kept unless the RI viewer turns it off, and the Regulatory, Outline and
 * Category pages are kept only once their view has been drawn.
 */
namespace eCTDViewer4.DBBusiness
{
    public class TabPageShow
    {
        public static bool Regulatory { get; set; } = false;
        public static bool OutLine { get; set; } = false;
        public static bool Category { get; set; } = false;
        public static bool Folder { get; set; } = true;

        public static void InitView()
        {
            Regulatory = false;
            OutLine = false;
            Category = false;
            Folder = true;
        }
    }
}
