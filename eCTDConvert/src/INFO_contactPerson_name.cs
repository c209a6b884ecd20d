/*
 * One part of a person's name: its type, value and qualifier.
 */
namespace eCTDConvert.DBBusiness;
public class INFO_contactPerson_name
{
    public string type;
    public string value;
    public string qualifier;
}
