/*
 * Tests on the statusCode of a context of use, a contact party or a review: "active", "suspended"
 * or "append" (case-sensitive). IsValid is true for any of the three. Each can also be called on
 * the string itself, as in statusCode.IsSuspended().
 */
namespace eCTDViewer4.DBBusiness
{
    public static class StatusCodeType
    {
        public static bool IsActive(this string statusCode)
        {
            return statusCode == "active";
        }

        public static bool IsSuspended(this string statusCode)
        {
            return statusCode == "suspended";
        }

        public static bool IsAppend(this string statusCode)
        {
            return statusCode == "append";
        }

        public static bool IsValid(this string statusCode)
        {
            return IsActive(statusCode) || IsSuspended(statusCode) || IsAppend(statusCode);
        }
    }
}
