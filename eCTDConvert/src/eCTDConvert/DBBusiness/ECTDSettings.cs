/*
 * File-name constants and the static current region, starting as RegionType.Default.
 */
namespace eCTDConvert.DBBusiness
{
    class ECTDSettings
    {
        public const string submissionUnitFlag = "submissionunit.xml";
        public const string indexFlag = "index.xml";
        public static string region = RegionType.Default;



    }
}
