namespace eCTDConvert.DBBusiness;
/*
 * Holds a recipient's territory and governing authorities; first_governingAuthority returns the
 * first authority or a new empty one, never null, so callers can read it without checks.
 */
using System.Collections.Generic;
using System.Linq;

public class INFO_informationRecipient
{
    public INFO_general territory = new INFO_general();
    public string governingAuthority_id;

    public INFO_general first_governingAuthority
    {
        get
        {
            if (list_governingAuthority.Count > 0)
            {
                return list_governingAuthority.First();
            }
            return new INFO_general();
        }
    }
    public List<INFO_general> list_governingAuthority = new List<INFO_general>();
}
