/*
 * Computes a file's SHA-256 or MD5 hash as lowercase hexadecimal text; the two FLAG constants hold
 * related file names.
 */
using eCTDViewer4.DBCommon;
using System;
using System.IO;
using System.Security.Cryptography;

namespace eCTDViewer4.DBCommon
{
    class CheckSum
    {
        /// <summary>
        /// 指定FLAG
        /// </summary>
        public const string FLAG_SHA256 = "sha256.txt";
        /// <summary>
        /// 指定FLAG
        /// </summary>
        public const string FLAG_MD5 = "index-md5.txt";
        /// <summary>
        /// 获取文件的校验值（SHA256或MD5） 其中path为文件路径
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>校验值</returns>
        public static string GetFileCheckSum(string path,bool isSha256)
        {
            // Stays empty when the file does not exist or reading fails, so callers get an empty
            // string instead of an exception. Failures are logged with the path.
            string filemd5 = string.Empty;
            try
            {
                if (File.Exists(path))
                {
                    // The file is opened read-only and streamed through the hash rather than
                    // loaded whole.
                    using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        if (isSha256)
                        {
                            using (SHA256 sha256 = SHA256.Create())
                            {
                                byte[] hasByte = sha256.ComputeHash(fileStream);
                                // BitConverter gives text like "AB-0F"; removing dashes and
                                // lowering it gives "ab0f". The result is 64 characters for
                                // SHA-256 and 32 for MD5.
                                filemd5 = BitConverter.ToString(hasByte).Replace("-", "").ToLower();
                            }
                        }
                        else
                        {
                            using (MD5 md5 = MD5.Create())
                            {
                                byte[] hasByte = md5.ComputeHash(fileStream);
                                filemd5 = BitConverter.ToString(hasByte).Replace("-", "").ToLower();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get file checksum  error [" + path + "]", ex.ToString());
            }
            return filemd5;
        }
    }
}
