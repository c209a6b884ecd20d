/*
 * Names the left tab pages of the main form and tells, for the selected page, whether the module
 * filter and the Current/Cumulative buttons apply. The filter applies to every document tree,
 * that is every page but Folder; the view type to the TOC, Regulatory and Study trees, which are
 * the ones rebuilt for it; the Sequences page always shows every sequence.
 */
namespace eCTDViewer4.DBBusiness
{
    public class TabViewName
    {
        public const string TOC = "tp_TOC";
        public const string Regulatory = "tp_Regulatory";
        public const string Sequences = "tp_Sequences";
        public const string Folder = "tp_Folder";
        public const string Study = "tp_Study";

        public static bool IsShowFilter(string tabName)
        {
            return tabName == TOC || tabName == Regulatory || tabName == Sequences || tabName == Study;
        }

        public static bool IsShowViewType(string tabName)
        {
            return tabName == TOC || tabName == Regulatory || tabName == Study;
        }

        public static bool IsSequence(string tabName)
        {
            return tabName == Sequences;
        }
    }
}
