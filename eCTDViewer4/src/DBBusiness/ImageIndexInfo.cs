/*
 * Index of each region's flag in the main form's imageList, read by TreeViewApi.GetRegionImageIndex
 * through reflection: a constant named COUNTRY_..._<REGION> holds the index of that region's image
 * (the key names are set in Main.Designer.cs).
 */
namespace eCTDViewer4.DBBusiness
{
    public class ImageIndexInfo
    {
        public const int COUNTRY_IMAGE_US = 15;
        public const int COUNTRY_IMAGE_EU = 19;
        public const int COUNTRY_IMAGE_JP = 34;
        public const int COUNTRY_IMAGE_CH = 47;
        public const int COUNTRY_IMAGE_CA = 48;
        public const int COUNTRY_IMAGE_AU = 49;
        public const int COUNTRY_IMAGE_CN = 50;
        public const int COUNTRY_IMAGE_EAEU = 51;
        public const int COUNTRY_IMAGE_GCC = 52;
        public const int COUNTRY_IMAGE_JO = 53;
        public const int COUNTRY_IMAGE_KR = 54;
        public const int COUNTRY_IMAGE_TH = 55;
        public const int COUNTRY_IMAGE_TW = 56;
        public const int COUNTRY_IMAGE_UA = 57;
        public const int COUNTRY_IMAGE_ZA = 58;
        public const int COUNTRY_IMAGE_WA = 59;
        public const int COUNTRY_IMAGE_WHO = 60;
        public const int COUNTRY_IMAGE_SG = 61;
        public const int COUNTRY_IMAGE_TN = 62;
        public const int COUNTRY_IMAGE_BA = 64;
    }
}
