/*
 * Computes a file's SHA-256 or MD5 digest as a lowercase hex string without separators. It also
 * names the side files that may carry a precomputed checksum. Errors are logged through DBLog and
 * reported as an empty string rather than thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using eCTDConvert.DBCommon;

namespace eCTDConvert.DBBusiness
{
    class CheckSum
    {
        /// <summary>
        /// 用于计算Index文件校验MD5值的文件名,系统先查找此文件.
        /// 若存在,在上面读取其中MD5的值,读后此文件即删除;
        /// 若不存在就自己对Index文件进行计算,特别是计算Index类型1的MD5值.
        /// Type1计算方法:1.将文件读入内存缓冲区,2.用相应的值替换老的值(1),3:将xlink:href="<FILE_PATH>index.xml pmdaeCTD:checksum="<Chech_Sum>">替换成xlink:href="<FILE_PATH>index.xml">,4.对此缓冲区进行MD5校验.
        /// </summary>
        public const string FLAG_SHA256 = "sha256.txt";
        public const string FLAG_MD5 = "index-md5.txt";

        /// <summary>
        /// 获取文件的校验和
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isSha256"></param>
        /// <returns></returns>
        public static string GetFileCheckSum(string path, bool isSha256)
        {
            string result = string.Empty;
            try
            {
                // A missing file yields an empty string without any log entry.
                if (File.Exists(path))
                {
                    using (var fopen = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        if (isSha256)
                        {
                            using (var sha256 = SHA256.Create())
                            {
                                var computeHash = sha256.ComputeHash(fopen);
                                // BitConverter gives the "AB-01-..." form. Removing the dashes and
                                // lowering the case leaves 64 characters for SHA-256 and 32 for
                                // MD5.
                                result = BitConverter.ToString(computeHash).Replace("-", "").ToLower();
                            }
                        }
                        else
                        {
                            using (var md5 = MD5.Create())
                            {
                                var computeHash = md5.ComputeHash(fopen);
                                result = BitConverter.ToString(computeHash).Replace("-", "").ToLower();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Open and read errors, including denied access, end here, and the caller only
                // sees the empty result.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get file checksum  error [" + path + "]", ex.ToString());
            }

            return result;
        }
    }
}
