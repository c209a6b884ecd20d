/*
 * Holds an application reference's class and mood codes, id, extension and reason.
 */
using eCTDConvert.MelreBex;
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;
public class INFO_reference
{
        public string classCode;
        public string moodCode;
        public string applicationReference_id;
        public string extension;
        /// <summary>
        /// Japan uses applicationReference_id as the number and other regions use extension, as set
        /// by the shared current region.
        /// </summary>
        public string GetReferenceNumber
        {
            get
            {
                if (RegionType.IsJapan())
                {
                    return applicationReference_id;
                }
                return extension;
            }
        }
        public INFO_general reason = new INFO_general();
}
