/*
 * Text helpers of the online activation. GetUrlEncode URL-encodes a query value. The activation
 * host addresses and the server's answers are stored in a hidden form that this code does not
 * decode: DecryptAddr and DecryptOnline throw NotSupportedException, so no activation host is
 * read and online activation fails as a refused activation does.
 */
using System;
using System.Web;

namespace eCTDViewer4.DBCommon
{
    class DESencryption
    {
        public static string GetUrlEncode(string str)
        {
            return HttpUtility.UrlEncode(str);
        }

        public static string DecryptAddr(string str)
        {
            throw new NotSupportedException("activation host addresses are not decoded");
        }

        public static string DecryptOnline(string str)
        {
            throw new NotSupportedException("activation answers are not decoded");
        }
    }
}
