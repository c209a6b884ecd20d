/*
 * The tooltip text of the image buttons drawn on a document tab, by button id.
 */
using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBCommon
{
    class ImageBtn
    {
        public static string GetShowBtnMsg(string id)
        {
            switch (id)
            {
                case "Back":
                    return ECTDLanguages.GetShowInfo(LanguageKey.STR_BACK);
                case "Forward":
                    return ECTDLanguages.GetShowInfo(LanguageKey.STR_FORWARD);
                case "History":
                    return ECTDLanguages.GetShowInfo("btnOpenHistory");
                default:
                    return ECTDLanguages.GetShowInfo(LanguageKey.STR_CLOSE);
            }
        }
    }
}
