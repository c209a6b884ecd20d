/*
 * Performs blocking HTTP GET requests and returns the response body as UTF-8 text, or the REEOR
 * marker on any failure. The two overloads differ only in appending a parameter string to the URL
 * and in the timeout: 12 seconds versus 5.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace eCTDViewer4.DBCommon
{
    class HttpApi
    {

        /// <summary>
        /// Returned instead of a body whenever a request fails, so callers detect failure by
        /// comparing against this constant.
        /// </summary>
        public const string REEOR = "ERROR";

        /// <summary>
        /// HttpGet
        /// Encoding UTF8
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string HttpGet(string url, string param)
        {
            try
            {
                Encoding encode = new UTF8Encoding();
                // param is concatenated to url exactly as given, with no separator and no encoding
                // added.
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url + param);
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                request.Timeout = 12000;
                WebResponse wr = request.GetResponse();
                StreamReader reader = new StreamReader(wr.GetResponseStream(), System.Text.Encoding.UTF8);
                // Every occurrence of the text null is removed from the body, whether it stands
                // alone or sits inside a longer word.
                string result = reader.ReadToEnd().Replace("null", "");
                wr.Close();
                return result;
            }
            catch(Exception ex)
            {
                // Timeouts, connection errors and error status codes, which GetResponse raises as
                // WebException, all end up here and are logged at INFO level.
                DBLog.WriteLog(DBLog.LogLevel.INFO, "HttpGet  error [" + url + "]", ex.ToString());
                return HttpApi.REEOR;
            }
        }
        /// <summary>
        /// HttpGet
        /// Encoding UTF8
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string HttpGet(string url)
        {
            try
            {
                Encoding encode = new UTF8Encoding();
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                request.Timeout = 5000;
                WebResponse wr = request.GetResponse();
                StreamReader reader = new StreamReader(wr.GetResponseStream(), System.Text.Encoding.UTF8);
                string result = reader.ReadToEnd();
                wr.Close();
                // A body of null alone is given as an empty one; null inside the body stays.
                return result == "null" ? "" : result;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.INFO, "HttpGet  error [" + url + "]", ex.ToString());
                return HttpApi.REEOR;
            }
        }
    }
}
