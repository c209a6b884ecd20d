namespace eCTDConvert.DBBusiness;
/// <summary>
/// Holds one keyword update: its value, code, attribute name and sequence number.
/// </summary>
public class INFO_UpdateInfo
{
    public string value;
    public string sequenceNumber;
    public string code;
    public string attrName;
}
