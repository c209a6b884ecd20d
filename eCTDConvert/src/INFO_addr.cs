/*
 * One address value together with its type.
 */
namespace eCTDConvert.DBBusiness;
public class INFO_addr
{
    public string value;
    public string type;
}
