/*
 * Defines region codes as string constants, with short aliases, and static predicates that test a
 * region. Overloads without a parameter read the shared ECTDSettings.region, so their answer
 * follows every reassignment of that field; overloads with a parameter test the given string. All
 * tests are exact, case-sensitive comparisons, so "jp" does not count as Japan.
 */
namespace eCTDConvert.DBBusiness
{
    public class RegionType
    {
        public const string Default = "N";

        public const string ICH = "ICH";

        public const string Chinese = "CN";
        public const string USA = "US";
        public const string EU = "EU";
        public const string Japan = "JP";

        public const string Australia = "AU";
        public const string Canada = "CA";
        public const string Switzerland = "CH";
        public const string GCC = "GCC";
        public const string Jordan = "JO";
        public const string Korea = "KR";
        public const string Thailand = "TH";
        public const string Taiwan = "TW";
        public const string SouthAfrica = "ZA";
        public const string EAEU = "EAEU";
        public const string NeeS = "NeeS";
        public const string Ukraine = "UA";
        public const string WesternAfrica = "WA";
        public const string WHO = "WHO";
        public const string Singapore = "SG";
        public const string Tunisia = "TN";
        /// <summary>
        /// Each alias has the value of its longer name, so N is "N", US "US", JP "JP", CH "CH", CA
        /// "CA" and AU "AU".
        /// </summary>
        public const string N = Default, US = USA, JP = Japan, CH = Switzerland, CA = Canada, AU = Australia;


        public static bool IsJapan()
        {
            return IsJapan(ECTDSettings.region);
        }

        public static bool IsJapan(string region)
        {
            return region == Japan;
        }

        public static bool IsKorea()
        {
            return ECTDSettings.region == Korea;
        }

        public static bool IsUS()
        {
            return ECTDSettings.region == USA;
        }
        public static bool IsUS(string region)
        {
            return region == USA;
        }

        public static bool IsAustralia()
        {
            return ECTDSettings.region == Australia;
        }

        public static bool IsSwitzerland(string region)
        {
            return region == Switzerland;
        }
        public static bool IsSwitzerland()
        {
            return IsSwitzerland(ECTDSettings.region);
        }

        public static bool IsEU(string region)
        {
            return region == EU;
        }
        public static bool IsEU()
        {
            return ECTDSettings.region == EU;
        }

        public static bool IsCN(string region)
        {
            return region == Chinese;
        }

        public static bool IsTW()
        {
            return ECTDSettings.region == Taiwan;
        }

        public static bool IsEAEU(string region)
        {
            return region == EAEU;
        }

        public static bool IsEAEU()
        {
            return ECTDSettings.region == EAEU;
        }

        /// <summary>
        /// The Default region and any unrecognised string count as not EAEU.
        /// </summary>
        public static bool IsNotEAEU()
        {
            return !IsEAEU();
        }

        /// <summary>
        /// True for every region other than US, CN and JP, including Default and any unrecognised
        /// string.
        /// </summary>
        public static bool IsShowStudyNodeExtension(string region)
        {
            return !IsUS(region) && !IsCN(region) && !IsJapan(region);
        }

        /// <summary>
        /// Only EU and GCC give true.
        /// </summary>
        public static bool IsShowCreateReview(string region)
        {
            return region == EU || region == GCC;
        }

        /// <summary>
        /// True when the current region is CN, KR or TW; CN goes through the overload with a
        /// parameter, as there is no parameterless IsCN.
        /// </summary>
        public static bool IsMultiSectionLanguage()
        {
            return (IsCN(ECTDSettings.region) || IsKorea()) || IsTW();
        }
    }
}
