/*
 * Selects the native licence string call made by LicenseApi.GetPCStr.
 */
namespace eCTDViewer4.DBBusiness
{
    public enum PCType
    {
        Encrypt,
        Decrypt,
        OfflineDecrypt,
    }
}
