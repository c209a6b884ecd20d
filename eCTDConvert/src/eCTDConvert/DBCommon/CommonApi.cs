/*
 * Provides small static helpers used across the program: null-tolerant string checks, XML loading,
 * path and file helpers and number parsing. The XML loaders turn off external resolution and
 * report failure by returning null instead of throwing, so callers must check the result. The
 * path-based loaders also log the error through DBLog.
 */
using eCTDConvert.DBBusiness;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace eCTDConvert.DBCommon
{
    static class CommonApi
    {

        public static bool ContainsString(this string strA, string strB)
        {
            // Null or empty on either side gives false, so an empty search string never matches,
            // unlike string.Contains.
            bool flag = false;
            if (!string.IsNullOrEmpty(strA) && !string.IsNullOrEmpty(strB))
            {
                flag = strA.IndexOf(strB, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            return flag;
        }

        /// <summary>
        /// 两字符串是否相同（不区分大小写）
        /// </summary>
        public static bool EqualIgnoreCase(string strA, string strB)
        {
            // With equal lengths, case-insensitive containment is the same as equality, so "ABC"
            // and "abc" give true; two empty strings give false.
            bool flag = false;
            if (!string.IsNullOrEmpty(strA) && !string.IsNullOrEmpty(strB))
            {
                if (strA.Length == strB.Length)
                {
                    flag = strA.IndexOf(strB, StringComparison.OrdinalIgnoreCase) >= 0;
                }
            }
            return flag;
        }

        public static XmlDocument GetXmlDocument(string xmlPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;  //防止读文件时自动访问网站
                doc.Load(xmlPath);
                return doc;
            }
            catch (Exception e)
            {
                // Any load or parse error is logged with the path, and null is returned.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "XML format error [" + xmlPath + "]", e.Message);
            }
            return null;
        }


        public static XElement GetXDocumentRoot(string xmlPath)
        {
            try
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // Parse lets documents with a DOCTYPE load instead of failing, while the null
                // resolver set next keeps external DTDs and entities from being fetched.
                xmlSettings.DtdProcessing = DtdProcessing.Parse;
                xmlSettings.XmlResolver = null;  //完全禁用外部实体解析
                using (XmlReader reader = XmlReader.Create(xmlPath, xmlSettings))
                {
                    XDocument decXml = XDocument.Load(reader);
                    return decXml.Root;
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetXDocumentRoot error [" + xmlPath + "]", e.Message);
            }
            return null;
        }

        /// <summary>
        /// 根据资源文件返回XmlDocument
        /// </summary>
        public static XElement GetXDocumentRootByStream(Stream stream)
        {
            try
            {
                // Reads the whole stream as text, and disposing the reader also closes the stream.
                // Any error, including malformed XML, is swallowed and yields null with no log
                // entry.
                using (StreamReader sr = new StreamReader(stream))
                {
                    string xmlStr = sr.ReadToEnd();
                    XDocument decXml = XDocument.Parse(xmlStr);
                    if (decXml != null)
                    {
                        return decXml.Root;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }


        public static string GetExtensionToLower(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // "doc/File.PDF" gives ".pdf"; a path without an extension gives an empty string.
                return Path.GetExtension(path).ToLower();
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 验证字符串是否只由阿拉伯数字0-9组成
        /// </summary>
        public static bool IsOnlyNumber(string value)
        {
            try
            {
                // A null value throws inside Match and is caught, so the result is false; an empty
                // string also fails because at least one digit is required.
                Regex regex = new Regex("^[0-9]+$");
                return regex.Match(value).Success;
            }
            catch { }
            return false;
        }

        public static int GetIntParse(string value)
        {
            int result;
            // A failed parse leaves result at 0, so "abc", an empty string, null and out-of-range
            // text all give 0.
            int.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// 对文件的path 创建文件夹
        /// </summary>
        public static void CreateDirectoryNotExistByFile(string path)
        {
            try
            {
                // Creates the parent directory of a file path; any error, such as an invalid path,
                // is ignored.
                string directoryPath = Path.GetDirectoryName(path);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
            }
            catch { }
        }

        public static void SaveTxt(string data, string filePath)
        {
            try
            {
                // FileMode.Create overwrites an existing file, and the directory must already
                // exist, for example by calling CreateDirectoryNotExistByFile first.
                // Encoding.Default writes in the system ANSI code page. Failures are logged with
                // the path.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        sw.Write(data);
                    }
                }
            }
            catch (Exception)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveTxt file error", filePath);
            }
        }

        public static string GetCombineFullPath(string path1, string path2)
        {
            // If path2 is absolute, Combine returns it alone; the result is then normalized to a
            // full path.
            return Path.GetFullPath(Path.Combine(path1, path2));
        }

        public static string GetRelativePath(string path1, string path2)
        {
            try
            {
                // Gives path1 relative to the folder of path2: "C:\a\b\c.pdf" against "C:\a\d.xml"
                // gives "b/c.pdf", with forward slashes and unescaped characters. Relative inputs
                // cannot form a Uri, and any such error returns an empty string.
                Uri uri1 = new Uri(path1);
                Uri uri2 = new Uri(path2);
                return Uri.UnescapeDataString(uri2.MakeRelativeUri(uri1).ToString());
            }
            catch
            {
            }
            return "";
        }
    }
}
