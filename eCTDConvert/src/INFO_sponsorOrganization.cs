/*
 * Holds a sponsor organization's id and extension with its applicant entries, telecom entries and
 * addresses.
 */
using System.Collections.Generic;
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;
public class INFO_sponsorOrganization
{
        public string id;
        public string extension;
        public List<INFO_general> applicant_s = new List<INFO_general>();
        public List<INFO_telecom> telecom_s = new List<INFO_telecom>();
        public List<INFO_addr> addr_s = new List<INFO_addr>();
}
