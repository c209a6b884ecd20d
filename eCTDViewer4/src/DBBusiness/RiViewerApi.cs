/*
 * Connects the viewer to a review server when it is launched from a protocol link, and keeps that
 * session's state in static fields shared by all callers. GetStartPath reads the version cache,
 * resets state with InitReview, decodes the start address, downloads and deserializes a handshake
 * XML, and hands off to AnalyzeHandShake. AnalyzeHandShake first copies the handshake into
 * applicationInfo through SetAppInfo, because every later URL and path comes from there. It then
 * starts a keep-alive timer, downloads and unpacks the TOC and STF archives into the local cache
 * when their versions changed, and opens the extracted submission. Next it connects the annotation
 * web service for review statuses and requests a checksum task. Further methods map local document
 * paths to server-relative references, build the annotation XML strings, and load checksum results
 * and documents reused from other applications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using System.Net.Security;
using System.Xml;
using System.Xml.Serialization;
using System.Timers;
using System.Windows.Forms;
using eCTDViewer4.Raacs;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using System.Web;
using System.IO.Compression;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Every member is static, so one handshake session exists per process and later openings
    /// overwrite the earlier one.
    /// </summary>
    class RiViewerApi
    {
        /// <summary>
        /// Stays null unless a handshake was deserialized; IsShowRiviewer and GetDocument test it
        /// to tell a server-channel opening from a local one.
        /// </summary>
        public static INFO_ectdxhandshakemessage ectdxhandshakemessage=null;
        /// <summary>
        /// Filled by SetAppInfo from the handshake and replaced with a fresh instance by
        /// InitReview; the download, path and XML-building methods all read from it.
        /// </summary>
        static WebApplicationInfo applicationInfo = new WebApplicationInfo();
        /// <summary>
        /// Button names returned by the annotation service; when the list is empty,
        /// IsShowReviewStatusBtn reports false.
        /// </summary>
        public static INFO_reviewStatusList list_reviewStatusBtn = new INFO_reviewStatusList();
        /// <summary>
        /// Created in ClientRaacsUrl; the web-service methods check raacsClientStatus through
        /// IsValidClient before they use it.
        /// </summary>
        public static AnnotationWSImplService raacsClient = null;
        /// <summary>
        /// Set to true only after the test() call in ClientRaacsUrl returns without throwing.
        /// </summary>
        public static bool raacsClientStatus = false;//判断raacsClient是否有效
        /// <summary>
        /// Set to true by CreateChecksumTask when the server reports the task as finished or
        /// processing.
        /// </summary>
        public static bool showChecksumReport = false;//判断是否显示CheckSum
        /// <summary>
        /// 20000 ms, so each annotation web-service call may take up to 20 seconds.
        /// </summary>
        static int raacsTimeOut = 20000;//毫秒为单位
        /// <summary>
        /// Default cache root; ReadCachePath can replace it. The zip, extract and cross-document
        /// paths are built from it at the time they are used, so they follow any change.
        /// </summary>
        static string cachePath = @"C:\eCTDCache";
        /// <summary>
        /// Derived once from the default cachePath; ReadCachePath reassigns it together with
        /// cachePath.
        /// </summary>
        static string reviewCacheXml = cachePath + @"\reviewCache.xml";
        /// <summary>
        /// One entry per application number, holding the TOC and STF versions last cached; it is
        /// loaded by ReadReviewXml and written by SaveReviewXml.
        /// </summary>
        static List<ReviewCacheInfo> reviewCacheList = new List<ReviewCacheInfo>();
        static string saveCacheXml = Application.StartupPath + @"\System\CacheConfig.xml";
        /// <summary>
        /// The "//" forms carry the handshake URL as plain text, and the "url=" forms carry it
        /// Base64-encoded; GetCorrectAddress strips either form.
        /// </summary>
        public const string ectd4Flag = "ectd4://";
        public const string ectd4Flag_2 = "ectd4:url=";
        /// <summary>
        /// A start path with this prefix is a Base64 UTF-8 folder path, decoded in GetStartPath.
        /// </summary>
        public const string FLAG_PUBLISHER = "publishviewer:path=";
        public const string ectd3Flag = "ectdx://";
        public const string ectd3Flag_2 = "ectdx:url=";
        /// <summary>
        /// Marker searched for in the TOC URL; everything before it becomes serverUrl.
        /// </summary>
        const string serverFlag = "EctdDesktopServlet";
        /// <summary>
        /// Documents from other applications, keyed by their full local path; GetDocReference uses
        /// them to build server references.
        /// </summary>
        public static Dictionary<string, INFO_document> all_crossDocument = new Dictionary<string, INFO_document>();
        /// <summary>
        /// Two-space separator between label and value in GetFileNotFoundStr.
        /// </summary>
        const string strSpace = "  ";


        /// <summary>
        /// Clears the per-session state before a new handshake. It leaves raacsClient, the timer,
        /// cachePath and reviewCacheList untouched, which is why GetStartPath can read the version
        /// cache before calling it.
        /// </summary>
        public static void InitReview()
        {
            ectdxhandshakemessage = null;
            applicationInfo = new WebApplicationInfo();
            list_reviewStatusBtn = new INFO_reviewStatusList();
            RiViewerInfo.list_statusFilter.Clear();
            RiViewerInfo.dic_checksum.Clear();
            raacsClientStatus = false;
            showChecksumReport = false;
            all_crossDocument.Clear();
        }
        /// <summary>
        /// 是否显示RiViewer专有的菜单内容
        /// 判断是否是通道打开
        /// </summary>
        /// <returns></returns>
        public static bool IsShowRiviewer()
        {
            // A non-null handshake means the application was opened through the server channel,
            // which turns on the reviewer-only menus and path handling.
            return ectdxhandshakemessage != null;
        }

        /// <summary>
        /// 根据首字母是否存在reviewStatus按钮内容
        /// </summary>
        /// <returns></returns>
        public static bool IsShowReviewStatusBtn()
        { 
            return list_reviewStatusBtn.list.Count > 0;
        }
        public static bool ShowReviewBtnByName(string btnName)
        {
            // True when the server-provided status list contains the given name.
            return list_reviewStatusBtn.list.Contains(btnName);
        }
        public static string GetEctdPath()
        {
            return applicationInfo.ectdPath;
        }
        /// <summary>
        /// Handles the startup argument. In reviewer mode it performs the whole handshake and
        /// download sequence. In external mode with a valid license it opens a local submission
        /// folder, first decoding the Base64 path when the publisher prefix is present.
        /// </summary>
        public static void GetStartPath()
        {
            try
            {
                if (Program.IsRiviewer())
                {
                    DBLog.WriteLog(DBLog.LogLevel.INFO, "startPath", Program.startPath);
                    // Contains is used here, while GetCorrectAddress uses StartsWith; only the
                    // ectd4 prefixes show the loading dialog, and the ectdx ones proceed without
                    // it.
                    if (Program.startPath.Contains(ectd4Flag) || Program.startPath.Contains(ectd4Flag_2))
                    {
                        ShowLoadingApi.ShowOpenPro();
                        ShowLoadingApi.SetLoadingOpenApp(10);
                    }
                    //Download Application.tar
                    ReadReviewXml();
                    InitReview();
                    // The order matters: address, then download and deserialize into
                    // ectdxhandshakemessage, then AnalyzeHandShake, which returns at once if
                    // deserialization failed and left the field null.
                    string address = GetCorrectAddress(Program.startPath);
                    StreamXmlSerialize(HttpDownload(address));
                    AnalyzeHandShake();

                }
                else if (Program.IsExternal() && LicenseApi.GetValidLicense)
                {
                    // The prefix is removed and the rest is decoded as Base64 UTF-8 into the
                    // folder path; a malformed string throws FormatException, which the catch
                    // below logs.
                    if (Program.startPath.StartsWith(FLAG_PUBLISHER))
                    {
                        Program.startPath = Program.startPath.Replace(FLAG_PUBLISHER, "");
                        byte[] b = Convert.FromBase64String(Program.startPath);
                        Program.startPath = Encoding.UTF8.GetString(b);
                    }
                    DBLog.WriteLog(DBLog.LogLevel.INFO, "startPath", Program.startPath);
              
                    // Only an existing directory is opened; any other path is logged as a warning
                    // and nothing is loaded.
                    if (Directory.Exists(Program.startPath))
                    {
                        OpenApplicationApi.ReadSubmissionUnit(Program.startPath);
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "Startup path is not a valid path", Program.startPath);
                    }
                }
            }catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetStartPath error", e.ToString());
            }
            finally
            {
                ShowLoadingApi.SetLoadingOpenApp(100);
            }
        }
        
        public static string GetCorrectAddress(string path)
        {
            string correctAddress = string.Empty;
            if (path.StartsWith(ectd3Flag) || path.StartsWith(ectd4Flag))
            {
                correctAddress = path.Replace(ectd4Flag, "").Replace(ectd3Flag, "");
            }
            else if (path.StartsWith(ectd3Flag_2) || path.StartsWith(ectd4Flag_2))
            {
                // The "url=" forms are Base64; an invalid payload throws ArgumentException from
                // Base64Decode, and GetStartPath's catch logs it.
                correctAddress = Base64Decode(path.Replace(ectd4Flag_2, "").Replace(ectd3Flag_2, ""));
            }

            // Restores the colon after the scheme when it is missing, so both "http//" and
            // "https//" become valid URLs; addresses that already contain "://" are unchanged.
            return correctAddress.Replace("ttp//", "ttp://").Replace("ttps//", "ttps://");
        }
        /// <summary>
        /// Decodes Base64 into UTF-8 text. A malformed input becomes ArgumentException, and any
        /// other failure is wrapped in a general Exception with the cause kept as the inner
        /// exception.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(base64EncodedData);
                return Encoding.UTF8.GetString(bytes);
            }
            catch (FormatException)
            {
                throw new ArgumentException("输入的不是有效的Base64字符串");
            }
            catch (Exception ex)
            {
                throw new Exception("Base64解码失败", ex);
            }
        }


        /// <summary>
        /// Accepts a server certificate only when SslPolicyErrors.None is reported.
        /// </summary>
        private static bool RemoteCertificateValidate(
           object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
            System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        static Stream HttpDownload(string url)
        {
            // ServicePointManager callbacks are process-wide, so this registration affects every
            // later HTTPS request in the application.
            ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

            using (WebClient wc = new WebClient())
            {
                // Downloads to a temp file, then FileToStream loads it into memory and deletes it.
                // There is no catch here, so network errors go to the caller.
                string tempFile = Path.GetTempFileName();
                wc.DownloadFile(url, tempFile);
                return FileToStream(tempFile, true);
            }
        }
        /// <summary>
        /// Reads the whole file into a byte array and wraps it in a MemoryStream, so the returned
        /// stream does not depend on the file and the file can be deleted before returning.
        /// </summary>
        static Stream FileToStream(string fileName, bool isDelete = false)
        {
            // 打开文件
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // 读取文件的 byte[]
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            // 把 byte[] 转换成 Stream
            Stream stream = new MemoryStream(bytes);
            if (isDelete)
            {
                File.Delete(fileName);
            }
            return stream;
        }
        /// <summary>
        /// 通过WebClient下载并保存文件
        /// </summary>
        /// <param name="url">待下载文件的Url</param>
        /// <param name="filePath">待存储的Xml文件路径（全路径）</param>
        static void HttpDownload(string url, string filePath)
        {
            try
            {
                ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url, filePath);

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "HttpDownload error", ex.ToString());
                File.Delete(filePath);
            }
            finally
            {
            }
        }
        /// <summary>
        /// HttpDownload
        /// </summary>
        public static void HttpDownloadFile(string url, string path)
        {
            try
            {
                // Removing the handler before adding it keeps exactly one registration of this
                // method, however often the method is called.
                ServicePointManager.ServerCertificateValidationCallback -= RemoteCertificateValidate;
                ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                using (Stream stream = response.GetResponseStream())
                using (Stream outStream = new FileStream(path, FileMode.Create))
                {
                    // Copies in 1 KB chunks until Read returns 0, which marks the end of the
                    // response.
                    byte[] bs = new byte[1024];
                    int length = stream.Read(bs, 0, bs.Length);
                    while (length > 0)
                    {
                        outStream.Write(bs, 0, length);
                        length = stream.Read(bs, 0, bs.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi HttpDownloadFile error", ex.ToString());
                File.Delete(path);
            }
        }
      
        /// <summary>
        /// 解析xml
        /// </summary>
        static void StreamXmlSerialize(Stream stream)
        {

            try
            {
                //创建序列化对象
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(INFO_ectdxhandshakemessage));
                ectdxhandshakemessage = (INFO_ectdxhandshakemessage)xmlSerializer.Deserialize(stream);
               
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi StreamXmlSerialize error", ex.ToString());
            }
        }
        /// <summary>
        /// 反序列化内容
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="object_type"></param>
        /// <returns></returns>
        public static object Deserialize_from_xml(string xml,Type object_type)
        {
            object o = null;
            try
            {
              
                XmlSerializer ser = new XmlSerializer(object_type);
                Stream stream = StringToStream(xml);
                o = ser.Deserialize(stream);
            }
            catch(Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "deserialize from xml  error", e.ToString());
            }
            return o;
        }
        /// <summary>
        /// 将字符串转化为Stream
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>

        public static Stream StringToStream(string str)
        {
            // The writer is not disposed because disposing it would also close the MemoryStream;
            // Flush pushes the text through, and resetting Position lets the deserializer read
            // from the first byte.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(str);
            writer.Flush();
            stream.Position = 0;//设置流当前位置为流的开始
            return stream;
        }
        /// <summary>
        /// Runs after the handshake is deserialized. Its steps are: create the cache, copy the
        /// settings, start keep-alive, download and extract the TOC and STF when their versions
        /// changed, open the submission, connect the annotation service, record the TOC version,
        /// and request checksums. The finally block always finishes progress and shows the dialog.
        /// </summary>
        static void AnalyzeHandShake()
        {
            try
            {

                if (ectdxhandshakemessage != null)
                {


                    // The cache root must exist before HttpDownload writes zip files into it.
                    if (!Directory.Exists(cachePath))
                    {
                        Directory.CreateDirectory(cachePath);
                    }
                    // Must run before anything below, because every URL, version and path used
                    // later is read from applicationInfo.
                    SetAppInfo();

                    // With no TOC URL, nothing is downloaded or opened, but the finally block
                    // still shows the dialog.
                    if (!string.IsNullOrEmpty(applicationInfo.tocUrl))
                    {
                        // The keep-alive timer starts before the downloads, so pings are sent
                        // while large archives transfer.
                        SetTimer();
                        // Stays true when the cached version already matches, so the cache entry
                        // is still refreshed; it becomes false only when a download was attempted
                        // and no file was left behind.
                        bool tocDownloaded = true;
                        if (GetVersionApplication())
                        {
                            // The zip is named after the last segment of ectdPath; for an ectdPath
                            // ending in "APP1" it becomes "C:\eCTDCache\APP1.zip" under the
                            // default cache root.
                            string localTocPath = cachePath + @"\" + applicationInfo.appFolderName + ".zip";
                            HttpDownload(applicationInfo.tocUrl, localTocPath);
                            tocDownloaded = File.Exists(localTocPath);
                            if (tocDownloaded)
                            {
                                // ExtractFolder deletes the zip afterward, so only the extracted
                                // files remain in the cache.
                                ExtractFolder(localTocPath, applicationInfo.extractPath);
                            }
                        }
                        //getSTF
                        if (GetVersionSTF())
                        {
                            // The STF archive goes into the same extract folder as the TOC, so its
                            // files merge with the submission tree.
                            string localStfPath = cachePath + @"\" + applicationInfo.appFolderName + "_stf.zip";
                            HttpDownload(applicationInfo.stfUrl, localStfPath);
                            if (File.Exists(localStfPath))
                            {
                                ExtractFolder(localStfPath, applicationInfo.extractPath);
                            }
                        }

                        // The folder may exist from an earlier session even when nothing was
                        // downloaded now, which lets a cached copy open without re-downloading.
                        if (Directory.Exists(applicationInfo.extractPath))
                        {
                            OpenApplicationApi.ReadSubmissionUnit(applicationInfo.extractPath, false);

                            // Connects only after the submission is read, because the status
                            // indications loaded through GetUserRole are matched against
                            // ECTDInfo.all_contextOfUse.
                            ClientRaacsUrl();

                        }
                        if (tocDownloaded)
                            UpdateReviwCache();
                        // Requested last; it only sets showChecksumReport and does not block
                        // opening.
                        CreateChecksumTask();
                    }


                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi AnalyzeHandShake error", ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so the loading progress always completes and
                // the dialog is shown.
                ShowLoadingApi.SetLoadingOpenApp(100);
                OpenApplicationApi.ShowDialogAsync();
            }
        }
        /// <summary>
        /// Extracts every entry of the zip into extractPath, overwriting existing files, and then
        /// deletes the zip. A zero-length file is not opened but is still deleted. Errors are
        /// logged, and the zip stays on disk if an exception occurs before the delete.
        /// </summary>
        public static void ExtractFolder(string zipFilePath, string extractPath)
        {
            try
            {
                if (File.Exists(zipFilePath))
                {
                    if (new FileInfo(zipFilePath).Length > 0)
                    {
                        using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
                        {
                            // A trailing separator is added so the prefix test matches only real
                            // children; without it, "C:\eCTDCache\APP12\x" would pass a check
                            // against "C:\eCTDCache\APP1".
                            string baseFullPath = Path.GetFullPath(extractPath);
                            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                baseFullPath += Path.DirectorySeparatorChar;
                            }
                            foreach (ZipArchiveEntry entry in archive.Entries)
                            {
                                // Entry names are resolved to absolute paths, so a name such as
                                // "../other/x.pdf" resolves outside extractPath, fails the prefix
                                // test, and is skipped with a warning.
                                string entryPath = Path.GetFullPath(Path.Combine(extractPath, entry.FullName));
                                if (!entryPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                                {
                                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "ExtractFolder entry outside extract path", entry.FullName);
                                    continue;
                                }

                                // Parent folders are created per file because the archive need not
                                // list folder entries before the files inside them.
                                Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                                entry.ExtractToFile(entryPath, true);
                            }
                        }
                    }

                    File.Delete(zipFilePath);
                }
            }catch(Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ExtractFolder  error [" + zipFilePath  + "]" , e.ToString());
            }
        }

        /// <summary>
        /// Fetches a document on demand in channel mode. A file already on disk is never downloaded
        /// again, and a document whose server URL cannot be built is left missing.
        /// </summary>
        public static void GetDocument(string documentPath)
        {
            try
            {
                if (ectdxhandshakemessage != null)
                {
                    if (!File.Exists(documentPath))
                    {
                        string docUrl = GetDocUrl(documentPath);
                        if (!string.IsNullOrEmpty(docUrl))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(documentPath));
                            HttpDownloadFile(docUrl, documentPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi GetDocument error", ex.ToString());
            }
        }
        /// <summary>
        /// Fills the getDocumentUrl template, with {0} empty and {1} set to the escaped reference;
        /// for example, "m1/a b.pdf" is sent as "m1%2Fa%20b.pdf".
        /// </summary>
        public static string GetDocUrl(string documentPath)
        {
            string docReference = GetDocReference(documentPath);
            string encodedPath = Uri.EscapeDataString(docReference);
            return string.Format( applicationInfo.getDocumentUrl,"", encodedPath);
        }
        /// <summary>
        /// GetDocReference
        /// </summary>
        /// <param name="documentPath"></param>
        /// <returns></returns>
        public static string GetDocReference(string documentPath)
        {

            string relPath = CommonApi.GetRelativePath(documentPath, ECTDSettings.currentAppPath + @"\");
            if (all_crossDocument.ContainsKey(documentPath)&&!documentPath.Contains(ECTDSettings.currentAppPath))
            {
                INFO_document document = all_crossDocument[documentPath];
                // With no server path, the first three characters are dropped;
                // "../../0001/m1/x.pdf" becomes "../0001/m1/x.pdf".
                if (string.IsNullOrEmpty (document.serverDocPath) && document.reference.Contains("../../"))
                {
                    relPath = document.reference.Substring(3);
                }
                else
                {
                    string combinePath = all_crossDocument[documentPath].serverDocPath;
                    // Otherwise the server-side document path is expressed relative to the
                    // handshake's ectdPath.
                    relPath = GetRelativePath(applicationInfo.ectdPath, combinePath);
                }
            }

            return relPath;
        }
        /// <summary>
        /// Builds a relative path with Uri.MakeRelativeUri. The separator appended to the base
        /// makes it behave as a folder, so base "C:\a\b" and target "C:\a\b\m1\x.pdf" give
        /// "m1\x.pdf", and a target outside the base gets "..\" segments. Any exception returns an
        /// empty string.
        /// </summary>
        public static string GetRelativePath(string basePath, string targetPath)
        {
            string result;

            try
            {
                // 获取基础路径和目标路径的全局路径
                string fullBasePath = Path.GetFullPath(basePath);
                string fullTargetPath = Path.GetFullPath(targetPath);

                // 将目标路径的绝对路径转换为相对于基础路径的相对路径
                Uri baseUri = new Uri(fullBasePath + Path.DirectorySeparatorChar);
                Uri targetUri = new Uri(fullTargetPath);
                Uri relativeUri = baseUri.MakeRelativeUri(targetUri);

                // 解码相对路径
                string relativePath1 = Uri.UnescapeDataString(relativeUri.ToString());

                // 替换正斜杠为反斜杠，以符合Windows路径格式
                relativePath1 = relativePath1.Replace('/', Path.DirectorySeparatorChar);

                result = relativePath1;
            }
            catch
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// In channel mode, returns the server-style path: ectdPath combined with the document
        /// reference, in forward slashes, with any leading drive removed. For example,
        /// "D:/apps/APP1/m1/x.pdf" becomes "/apps/APP1/m1/x.pdf". Outside channel mode the input is
        /// returned unchanged.
        /// </summary>
        public static string GetDocPath(string documentPath)
        {
            if (IsShowRiviewer())
            { 
                string path = (CommonApi.GetCombineFullPath(applicationInfo.ectdPath, RiViewerApi.GetDocReference(documentPath))).Replace("\\", "/");
                // Check if the path contains a drive letter and remove it if present
                if (Path.IsPathRooted(path) && path.Length > 2 && path[1] == ':')
                {
                    path = path.Substring(2);
                }
                return path;
            }
            else
            {
               
                    return documentPath;
                
               
            }

            
        }
        /// <summary>
        /// Copies the handshake values into applicationInfo in order. Any exception stops the
        /// remaining assignments, such as a non-numeric keep-alive value in int.Parse or a TOC URL
        /// without serverFlag, which leaves later fields such as stfUrl and the extract paths
        /// unset.
        /// </summary>
        static void SetAppInfo() {
            try
            {
                applicationInfo.tocUrl = ectdxhandshakemessage.GetTocUrl;
                applicationInfo.getDocumentByUuidUrl = ectdxhandshakemessage.GetDocumentByUuidUrl;
                applicationInfo.getDocumentUrl = ectdxhandshakemessage.GetDocumentUrl;
                applicationInfo.createChecksumUrl = ectdxhandshakemessage.CreateChecksumUrl;
                applicationInfo.getChecksumStatusUrl = ectdxhandshakemessage.GetChecksumStatusUrl;
                applicationInfo.getChecksumResultUrl = ectdxhandshakemessage.GetChecksumResultUrl;
                applicationInfo.getDocumentReusedUrl = ectdxhandshakemessage.GetDocumentReusedUrl;
                applicationInfo.applicationNumber = ectdxhandshakemessage.GetApplicationNumber;
                applicationInfo.username = ectdxhandshakemessage.GetUserName;
                applicationInfo.userServletUrl = ectdxhandshakemessage.GetUserServlet;
                applicationInfo.keepAliveUrl = ectdxhandshakemessage.GetKeepAliveUrl;
                applicationInfo.keepAliveTimeout = int.Parse(ectdxhandshakemessage.GetKeepAliveTimeOut) ;
                applicationInfo.ectdPath = CommonApi.UrlDecode(ectdxhandshakemessage.GetEctdPath);
                applicationInfo.raacsUrl = ectdxhandshakemessage.GetRaacsUrl;
                applicationInfo.applicationType = ectdxhandshakemessage.GetApplicationType;
                applicationInfo.tocVersion = ectdxhandshakemessage.GetTocVersion;
                // The application number may carry a sequence after ";"; for example,
                // "123456;0003" splits into application "123456" and sequence "0003".
                string[] ectdarr = applicationInfo.applicationNumber.Split(';');
                if (ectdarr.Length > 1)
                {
                    applicationInfo.applicationNumber = ectdarr[0];
                    applicationInfo.sequenceNumber = ectdarr[1];
                }
                applicationInfo.appFolderName = Path.GetFileName(applicationInfo.ectdPath);
                // For example, under the default cache root, folder "APP1" and sequence "0003"
                // give "C:\eCTDCache\APP1\0003"; without a sequence it stays "C:\eCTDCache\APP1".
                applicationInfo.extractPath = cachePath + @"\" + applicationInfo.appFolderName;
                if (!string.IsNullOrEmpty(applicationInfo.sequenceNumber))
                {
                    applicationInfo.extractPath = applicationInfo.extractPath + @"\" + applicationInfo.sequenceNumber;
                }
                applicationInfo.serverUrl = applicationInfo.tocUrl.Substring(0, applicationInfo.tocUrl.LastIndexOf(serverFlag));


               
                applicationInfo.stfUrl = ectdxhandshakemessage.GetStfUrl;
                applicationInfo.stfVersion = ectdxhandshakemessage.GetStfVersion;
                // The referenced sequences are read from a comma-separated list, and
                // IsReferenceSequence checks membership against it.
                applicationInfo.list_refSequences = ectdxhandshakemessage.GetTocRefSequences.Split(',').ToList();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi SetAppInfo error", ex.ToString());
            }

        }
        public static bool IsReferenceSequence(string sequenceNumber)
        {
            return applicationInfo.list_refSequences.Contains(sequenceNumber);
        }
        /// <summary>
        /// Builds the text shown when a document cannot be opened: a timed-out message, the server
        /// URL, the root path, the relative path with cache and drive prefixes removed, and the
        /// current time.
        /// </summary>
        public static string GetFileNotFoundStr(string path)
        {

            string result = ECTDLanguages.GetShowInfo("msg.mainunit.file.cannot.open.timed.out")+ Environment.NewLine + Environment.NewLine;
            result += ECTDLanguages.GetShowInfo("msg.error.serverurl") + strSpace + applicationInfo.serverUrl+ Environment.NewLine + Environment.NewLine;
           
            result += ECTDLanguages.GetShowInfo("msg.error.rootpath") +strSpace+ applicationInfo.ectdPath+ Environment.NewLine+Environment.NewLine;
            string relative = GetDocReference(path);
            result += ECTDLanguages.GetShowInfo("msg.error.relativepath") +strSpace+ GetNoCachePath(relative) + Environment.NewLine + Environment.NewLine;
            result += ECTDLanguages.GetShowInfo("msg.error.timestamp") +strSpace + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return result;
        }

        /// <summary>
        /// 去除本地根路径和盘符
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetNoCachePath(string path)
        {
            if (IsShowRiviewer())
            {
                // 如果路径包含 currentAppPath，则移除 currentAppPath 和通用盘符
                if (path.Contains(ECTDSettings.currentAppPath))
                {
                    // 移除 currentAppPath 和通用盘符
                    return path.Replace(ECTDSettings.currentAppPath + @"\", "").Replace(@"\", "/");
                }
                else
                {
                    // 检查路径是否在 cachePath 中
                    bool isInCachePath = !string.IsNullOrEmpty(cachePath) &&
                                         path.StartsWith(cachePath, StringComparison.OrdinalIgnoreCase);
                    // 如果路径在 cachePath 中，移除 cachePath
                    if (isInCachePath)
                    {
                        // The +1 also drops the separator after the root;
                        // "C:\eCTDCache\APP1\0001\x.pdf" becomes "APP1\0001\x.pdf" and then
                        // "APP1/0001/x.pdf".
                        path = path.Substring(cachePath.Length + 1);
                    }
                   
                  

                    // 如果路径不在 cachePath 中，移除盘符
                    if (!isInCachePath)
                    {
                        // 使用正则表达式移除盘符
                        path = RemoveDriveLetter(path);
                    }

                    return path.Replace(@"\", "/");
                }
            }
            else return path;
        }

        /// <summary>
        /// Removes only a leading drive letter followed by a colon and a slash or backslash, in
        /// either case; "d:/a/b" becomes "a/b", and null or empty input is returned as is.
        /// </summary>
        private static string RemoveDriveLetter(string path)
        {
            // 使用正则表达式来移除盘符
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            // 正则表达式匹配盘符，包括大小写
            return Regex.Replace(path, @"^[A-Z]:[\\/]", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The handshake's keep-alive timeout is in seconds; a value of 300 gives a 300000 ms
        /// interval. AutoReset makes it fire repeatedly, and System.Timers.Timer raises Elapsed on
        /// a thread-pool thread, not the UI thread.
        /// </summary>
        private static void SetTimer()
        {
            // 创建一个定时器
            if (ectdxhandshakemessage != null)
            {
                aliveTimer = new System.Timers.Timer( applicationInfo.keepAliveTimeout*1000);
                aliveTimer.Elapsed += new ElapsedEventHandler(MyMethod);
                // 自动重置定时器
                aliveTimer.AutoReset = true;
                // 启用定时器
                aliveTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Sends one GET to the keep-alive URL. Errors are logged and the timer keeps running, so a
        /// single failed ping does not stop later pings.
        /// </summary>
        static void KeepAlive()
        {
            try
            {
                if (!string.IsNullOrEmpty(applicationInfo.keepAliveUrl))
                {
                    HttpApi.HttpGet(applicationInfo.keepAliveUrl);
                    Console.WriteLine("KeepAlive |" + DateTime.Now.ToString(" HH:mm:ss.fff"));
                }
            }
            catch(Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReviewApi KeepAlive error", e.ToString());
            }
        }
        /// <summary>
        /// Holds the keep-alive timer that SetTimer creates.
        /// </summary>
        private static System.Timers.Timer aliveTimer;
        /// <summary>
        /// Elapsed handler; each timer tick triggers one KeepAlive request.
        /// </summary>
        private static void MyMethod(object source, ElapsedEventArgs e)
        {
            // 按保活间隔定时执行
            KeepAlive();

        }
        /// <summary>
        /// 使用接口 访问服务器内容
        /// </summary>
        public static void ClientRaacsUrl()
        {
            try
            {
                if (IsUrlValid(applicationInfo.raacsUrl))
                {
                    raacsClient = new AnnotationWSImplService();
                    raacsClient.Url = applicationInfo.raacsUrl;
                    raacsClient.Timeout= raacsTimeOut;//设置超时
                    raacsClient.test();
                    raacsClientStatus = true;
                    GetUserRole();
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ClientRaacsUrl error", e.ToString());
            }
        }

        public static bool IsValidClient
        {
            get
            {
                return raacsClientStatus;
            }
        }
        /// <summary>
        /// Logs in to the user servlet with the handshake user name and parses the reply as a user.
        /// Only a user whose review-status privilege is above 0 gets the status list, the region,
        /// the status indications and the review buttons.
        /// </summary>
        public static void GetUserRole()
        {
            try
            {
                if (!IsValidClient || !IsUrlValid( applicationInfo.userServletUrl))
                {
                    return;
                }
                //firstly, try to login
                string url = applicationInfo.userServletUrl+ @"login&username=" + applicationInfo.username + "&password=null";

                string loginResult = HttpApi.HttpGet(url);

                if (!string.IsNullOrEmpty(loginResult))
                {
                    INFO_reviewUser reviewUser = new INFO_reviewUser();
                    // Null when the reply is not a valid user XML; the check below then skips all
                    // role setup.
                    reviewUser = (INFO_reviewUser)Deserialize_from_xml(loginResult, reviewUser.GetType());
                    if (reviewUser != null)
                    {
                        if (reviewUser.privilege.reviewStatus > 0)
                        {
                            GetAllReviewStatus();
                            // The region must be set before GetReviewStatusIndication, because
                            // GetAppAnnoXMLString puts it into the request.
                            applicationInfo.eCTDRegion = ECTDSettings.region.ToLower();
                            GetReviewStatusIndication();

                            Main.SetReviewBtn(IsShowRiviewer());

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetUserRole error", ex.ToString());
            }
        }
        /// <summary>
        /// Accepts only absolute URIs; null, empty and relative strings return false.
        /// </summary>
        private static bool IsUrlValid (string url)
        {
            Uri uriResult;
            return Uri.TryCreate(url, UriKind.Absolute, out uriResult);
        }
        
        /// <summary>
        /// True when the session came through the channel and a well-formed annotation URL was
        /// given, but the connection test failed.
        /// </summary>
        public static bool ShowRaacsMsg()
        {
            return IsShowRiviewer() && !raacsClientStatus && IsUrlValid(applicationInfo.raacsUrl);
        }

        /// <summary>
        /// True in channel mode when no running or finished checksum task was confirmed.
        /// </summary>
        public static bool ShowChecksumFailedMsg()
        {
            return (IsShowRiviewer() && !showChecksumReport);
        }
        /// <summary>
        /// 获取所有的reviewStatus的名称
        /// </summary>
        /// <returns></returns>
        public static void GetAllReviewStatus()
        {
            try
            {
                if (!IsValidClient)
                {
                    return;
                }
                string result = raacsClient.getAllReviewStatusWS();
                list_reviewStatusBtn = (INFO_reviewStatusList)Deserialize_from_xml(result, list_reviewStatusBtn.GetType());

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "UpdateReviewStatusListWS error", ex.ToString());
            }

        }
        /// <summary>
        /// 根据AnnotatedObject添加或Update批注对象
        /// :return:返回单条更新的raac记录场景（reviewStatus）
        /// </summary>
        public static void UpdateReviewStatusListWS(string reviewStatusType, INFO_contextOfUse cou,string relativePath)
        {
            try
            {
                if (!IsValidClient)
                {
                    return;
                }
                INFO_reviewStatus reviewState = new INFO_reviewStatus();
                string oldReviewStatus= cou.review_status;
                string singleAppAnnoStr = GetSingleAppAnnoXMLString(cou.id, cou.sequenceNumber, cou.section_code, relativePath);
                string contentXmlResult = "";
                if (cou.GetReviewStatus)
                {
                    
                    contentXmlResult = raacsClient.getSingleReviewStatus(singleAppAnnoStr);
                    if (!string.IsNullOrEmpty(contentXmlResult))
                    {
                        reviewState = (INFO_reviewStatus)Deserialize_from_xml(contentXmlResult, reviewState.GetType());
                        if (reviewState != null && !string.IsNullOrEmpty(reviewState.id))
                        {
                            cou.review_id = reviewState.id;
                            oldReviewStatus= reviewState.status;
                        }
                    }

                }

                // Includes review_id when one is known, so the server receives the existing
                // record's id with the new status.
                string xmlResult = GetReviewStatusXMLString(reviewStatusType, cou.id, cou.sequenceNumber, cou.section_code, relativePath, cou.review_id);
                if (!string.IsNullOrEmpty(xmlResult))
                {
                    raacsClient.updateReviewStatusListWS(xmlResult);
                    // Re-reading after the update confirms the server stored it before local state
                    // changes.
                    contentXmlResult = raacsClient.getSingleReviewStatus(singleAppAnnoStr);
                    reviewState = new INFO_reviewStatus();
                    reviewState = (INFO_reviewStatus)Deserialize_from_xml(contentXmlResult, reviewState.GetType());
                    if (reviewState != null && !string.IsNullOrEmpty(reviewState.id))
                    {
                        cou.review_id = reviewState.id;
                        cou.review_status =  reviewStatusType;
                        //更新刷新
                        Main.RefreshTreeViewContent(false);
                    }
                }
                // Compared against the server's status when one was fetched, otherwise against the
                // leaf's previous local value.
                if (cou.review_status != oldReviewStatus)
                {
                    Main.mainForm.SetTreeviewFilter();
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "UpdateReviewStatusListWS error", ex.ToString());
            }

        }
        /// <summary>
        /// Json返回的格式 其实是xml的序列化字符串，根据xml模板自动生成批注信息
        /// </summary>
        /// <param name="reviewStatusType"></param>
        /// <param name="cou_id"></param>
        /// <param name="sequenceNumber"></param>
        /// <param name="sectionName"></param>
        /// <param name="relativePath"></param>
        /// <param name="reviewStatusId"></param>
        /// <returns></returns>
        public static string GetReviewStatusXMLString(string  reviewStatusType,string cou_id,string sequenceNumber,string sectionName,string relativePath,string reviewStatusId)
        {
            string result = "<list><reviewStatus>";
            result +="<username>" + GetValidXMLSyntaxStr(applicationInfo.username) + "</username>";
            if (!string.IsNullOrEmpty(reviewStatusId))
            {
                result += "<id>" + reviewStatusId + "</id>";
            }
            result += "<status>" + reviewStatusType + "</status>";

            result += "<annotatedObject>";
            result += "<objectType>Leaf</objectType>";
            result += "<ectdNum>" + GetValidXMLSyntaxStr(applicationInfo.applicationNumber) + "</ectdNum>";
            result += "<ectdSeqNum>" + sequenceNumber + "</ectdSeqNum>";
            result += "<sectionName>" + GetValidXMLSyntaxStr(sectionName) + "</sectionName>";
            result += "<leafId>" + cou_id + "</leafId>";
            result += "<relativePath>" + GetValidXMLSyntaxStr(relativePath) + "</relativePath>";
            result += "<eCTDPath>" + GetValidXMLSyntaxStr(applicationInfo.ectdPath) + "</eCTDPath>";
            result += "<region>" + applicationInfo.eCTDRegion + "</region>";



            result += "</annotatedObject>";
            result += "</reviewStatus></list>";
            return result;
        }
        /// <summary>
        /// Loads the statuses for the whole application and copies each status onto the
        /// context-of-use entry with the same leafId. Unknown leaf ids are ignored, and the tree is
        /// refreshed once after the loop.
        /// </summary>
        public static void GetReviewStatusIndication()
        { 
            try
            {
                if (!IsValidClient)
                {
                    return;
                }
                string appStr= GetAppAnnoXMLString();
                string result = raacsClient.getReviewStatusIndicationWS(appStr, "");
                // An empty reply skips parsing and leaves local statuses unchanged.
                if (result.Length>0)
                {
                    INFO_statusIndication statusIndication = new INFO_statusIndication();
                   statusIndication = (INFO_statusIndication)Deserialize_from_xml(result, statusIndication.GetType());
                    if (statusIndication.item_s.Count > 0)
                    {
                        for (int i = 0; i < statusIndication.item_s.Count; i++)
                        {
                            INFO_statusItem statusItem = statusIndication.item_s[i];
                            if (ECTDInfo.all_contextOfUse.ContainsKey(statusItem.annotatedObject.leafId))
                            {
                                ECTDInfo.all_contextOfUse[statusItem.annotatedObject.leafId].review_status= statusItem.status;
                            }
                        }
                        Main.RefreshTreeViewContent(false);
                    }
                }

            }catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetReviewStatusIndication result", ex.ToString());

            }
        }
        /// <summary>
        /// 自动生成AnnotatedObject字符串
        /// </summary>
        /// <returns></returns>
        public static string GetAppAnnoXMLString()
        {
            string result = "<annotatedObject>";
            result += "<objectType></objectType>";
            result += "<ectdNum>" + GetValidXMLSyntaxStr(applicationInfo.applicationNumber) + "</ectdNum>";
            result += "<ectdSeqNum>" + applicationInfo.eCTDSeqNum + "</ectdSeqNum>";
            result += "<sectionName></sectionName>";
            result += "<leafId></leafId>";
            result += "<relativePath></relativePath>";
            result += "<pageNum></pageNum>";
            result += "<eCTDPath>" + GetValidXMLSyntaxStr(applicationInfo.ectdPath) + "</eCTDPath>";
            result += "<region>" + applicationInfo.eCTDRegion + "</region>";
            result += "</annotatedObject>";
            return result;
        }
        /// <summary>
        /// 根据当前叶子结点XML信息生成XMLString
        /// </summary>
        /// <param name="cou_id"></param>
        /// <param name="sequenceNumber"></param>
        /// <param name="sectionName"></param>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static string GetSingleAppAnnoXMLString(string cou_id,string sequenceNumber,string sectionName,string relativePath)
        {
            string result = "<annotatedObject>";

            result += "<objectType>Leaf</objectType>";

            result += "<ectdNum>" + GetValidXMLSyntaxStr(applicationInfo.applicationNumber) + "</ectdNum>";
            result += "<ectdSeqNum>" + sequenceNumber + "</ectdSeqNum>";
            result += "<sectionName>" + GetValidXMLSyntaxStr(sectionName) + "</sectionName>";
            result += "<leafId>" + cou_id + "</leafId>";

            result += "<relativePath>" + GetValidXMLSyntaxStr(relativePath) + "</relativePath>";
            result += "<eCTDPath>" + GetValidXMLSyntaxStr(applicationInfo.ectdPath) + "</eCTDPath>";
            result += "<region>" + applicationInfo.eCTDRegion + "</region>";


            result += "</annotatedObject>";
            return result;
        }
        /// <summary>
        /// Returns a fixed list of four status names.
        /// </summary>
        public static string GetAllReviewStatusXMLSting()
        {
            string result = "<reviewStatus>";
            result +="<name>Not Reviewed</name>";
            result +="<name>Need Attention</name>";
            result +="<name>Q.C. Pass</name>";
            result +="<name>Approved</name>";
            result +="</reviewStatus>";
            return result;
        }
        /// <summary>
        /// 对字符串进行CDATA格式改变
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetValidXMLSyntaxStr(string str)
        {
            return "<![CDATA["+ str + "]]>";
        }
        /// <summary>
        /// 对字符串中如含有"#:&';=+" 这些字符，替换相应的特殊字符
        /// </summary>
        /// <param name="orgString"></param>
        /// <returns></returns>
        public static string ReplaceSpecChars(string orgString)
        {
            orgString = orgString.Replace("%", "2percent5");
            orgString = orgString.Replace("+", "2percentB");
            orgString = orgString.Replace("#", "2percent3");
            orgString = orgString.Replace("&", "2percent6");
            orgString = orgString.Replace(";", "3percentB");
            orgString = orgString.Replace("'", "2percent7");
            orgString = orgString.Replace("=", "3percentD");
            return orgString;
        }
        //读取缓存路径
        public static void ReadCachePath()
        {
            try
            {
                if (File.Exists(saveCacheXml))
                {
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.Load(saveCacheXml);
                    XmlNode cachePathNode = xdoc.SelectSingleNode(@"/CacheConfig/CachePath");

                    if (cachePathNode != null && !string.IsNullOrEmpty(cachePathNode.InnerText))
                    {
                        cachePath = cachePathNode.InnerText;
                       
                        reviewCacheXml = cachePath + @"\reviewCache.xml";
                    }


                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Creates the cache folder when needed and writes the whole version list to
        /// reviewCacheXml.
        /// </summary>
        public static void SaveReviewXml()
        {
            try
            {
                if (!Directory.Exists(cachePath))
                {
                    Directory.CreateDirectory(cachePath);
                }
                XmlSerialize.WriteDataToFile(reviewCacheXml, reviewCacheList);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveReviewXml error", ex.ToString());
            }
        }

        /// <summary>
        /// Loads the version list when the file exists; otherwise the list in memory is kept, and a
        /// read error is only logged.
        /// </summary>
        public static void ReadReviewXml()
        {
            try
            {
                if (File.Exists(reviewCacheXml))
                {
                    reviewCacheList = XmlSerialize.ReadDataFromFile(reviewCacheXml, typeof(List<ReviewCacheInfo>)) as List<ReviewCacheInfo>;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadReviewXml error", ex.ToString());
            }
        }
        /// <summary>
        /// Returns false only when the cache has an entry for this application number with the same
        /// TOC version. For example, a cached "5" and a handshake "5" skip the download, while "5"
        /// and "6" download again. Any other case downloads.
        /// </summary>
        public static bool GetVersionApplication()
        {
            bool isDownload = true;
            try
            {
                ReviewCacheInfo reviewCacheInfo = reviewCacheList.Find(t => t.application_number == applicationInfo.applicationNumber);
                if (reviewCacheInfo != null)
                {
                    if (reviewCacheInfo.toc_version == applicationInfo.tocVersion)
                    {
                        isDownload = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetVersionApplication error", ex.ToString());
            }
            return isDownload;
        }
        /// <summary>
        /// Same rule as GetVersionApplication, applied to the STF version of the same entry.
        /// </summary>
        public static bool GetVersionSTF()
        {
            bool isDownload = true;
            try
            {
                ReviewCacheInfo reviewCacheInfo = reviewCacheList.Find(t => t.application_number == applicationInfo.applicationNumber);
                if (reviewCacheInfo != null)
                {
                    if (reviewCacheInfo.stf_version == applicationInfo.stfVersion)
                    {
                        isDownload = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetVersionSTF error", ex.ToString());
            }
            return isDownload;
        }

        /// <summary>
        /// Records the current TOC version for the application, adding a new entry with its type
        /// when none exists, then saves the whole list to disk.
        /// </summary>
        static void UpdateReviwCache()
        {
            try
            {
                ReviewCacheInfo reviewCacheInfo = reviewCacheList.Find(t => t.application_number == applicationInfo.applicationNumber);
                if (reviewCacheInfo != null)
                {
                    reviewCacheInfo.toc_version = applicationInfo.tocVersion;
                }
                else
                {
                    reviewCacheInfo = new ReviewCacheInfo();
                    reviewCacheInfo.toc_version = applicationInfo.tocVersion;
                    reviewCacheInfo.application_number = applicationInfo.applicationNumber;
                    reviewCacheInfo.asType = applicationInfo.applicationType;
                    reviewCacheList.Add(reviewCacheInfo);
                }
                SaveReviewXml();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "UpdateReviwCache error", ex.ToString());
            }
        }
        /// <summary>
        /// In channel mode documents are shown by relative path, since the local full path points
        /// into the cache.
        /// </summary>
        public static string GetShowFileLocation(INFO_document document)
        {
            if (IsShowRiviewer())
            {
                return document.GetRelativePath;
            }
            else return document.GetFullPath;
        }
        #region Checksum 内容
        /// <summary>
        /// Asks the server to create a checksum task. HttpApi's "ERROR" reply and empty replies are
        /// ignored. The JSON status "finished" or "processing" enables the report; any other status
        /// leaves the flag unchanged, and a reply without "status" throws and is logged.
        /// </summary>
        public static void CreateChecksumTask()
        {

            try
            {
                string checkUrl = applicationInfo.createChecksumUrl;
                string result = HttpApi.HttpGet(checkUrl);
                if (!string.IsNullOrEmpty(result) && !result.Equals("ERROR"))
                {

                    JObject jsonObject = JObject.Parse(result);

                    // 访问嵌套对象中的属性
                    string status = jsonObject["status"].ToString();
                    if (status=="finished"|| status == "processing")
                    {
                        showChecksumReport = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateChecksumTask error", ex.ToString());

            }
        }
        /// <summary>
        /// Returns the task's JSON status, or the string "ERROR" on an empty, error or unparsable
        /// reply.
        /// </summary>
        public static string GetChecksumStatus()
        {
            try
            {
                string checkUrl = applicationInfo.getChecksumStatusUrl;
                string result = HttpApi.HttpGet(checkUrl);
                if (!string.IsNullOrEmpty(result) && !result.Equals("ERROR"))
                {

                    JObject jsonObject = JObject.Parse(result);

                    // 访问嵌套对象中的属性
                    string status = jsonObject["status"].ToString();
                    return status;

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GaetChecksumStatus error", ex.ToString());
            }
            return "ERROR";
        }
        /// <summary>
        /// Loads the checksum results, a JSON array, into RiViewerInfo.dic_checksum. Each server
        /// path is mapped to the matching file under the local extract folder. Entries without a
        /// path are skipped, and for repeated paths the first one is kept.
        /// </summary>
        public static void GetChecksumResult()
        {

            try
            {

                string result2 = HttpApi.HttpGet(applicationInfo.getChecksumResultUrl);
                if (!string.IsNullOrEmpty(result2) && !result2.Equals("ERROR"))
                {
                    dynamic list_root = JsonConvert.DeserializeObject<List<object>>(result2);

                    foreach (var item in list_root)
                    {
                        string result_path = item.path;
                        if (!string.IsNullOrEmpty(result_path))
                        {
                            INFO_RiviewerChecksum item_checkSum = new INFO_RiviewerChecksum();
                            // The server path is made relative to ectdPath and then re-rooted at
                            // extractPath, so the keys match the paths of the files opened from
                            // the cache.
                            string relPath = GetRelativePath(applicationInfo.ectdPath, result_path);
                            item_checkSum.path = CommonApi.GetCombineFullPath(applicationInfo.extractPath, relPath);

                            if (!RiViewerInfo.dic_checksum.ContainsKey(item_checkSum.path))
                            {
                                // Missing JSON fields come back as null through dynamic access and
                                // are stored as empty strings.
                                item_checkSum.calculatedChecksum = item.calculatedChecksum ?? "";
                                item_checkSum.checksum = item.checksum ?? "";
                                item_checkSum.title = item.title ?? "";
                                item_checkSum.isBackboneFile = item.isBackboneFile ?? "";
                                item_checkSum.checksumStatus = item.checksumStatus ?? "";

                                RiViewerInfo.dic_checksum.Add(item_checkSum.path, item_checkSum);
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GaetChecksumStatus error", ex.ToString());
            }
        }
        #endregion
        #region Cross Document
        /// <summary>
        /// 按20个拆分查询
        /// </summary>
        /// <param name="list_reused"></param>
        public static void GetCrossDocument(List<string> list_reused)
        {
            try
            {
                List<string> list_Str = new List<string>();
                int chunkSize = 20;

                // 循环处理每个子列表
                for (int i = 0; i < list_reused.Count; i += chunkSize)
                {
                    // 取出当前子列表
                    List<string> currentChunk = list_reused.Skip(i).Take(chunkSize).ToList();

                    // 以逗号分隔的字符串
                    string separatedString = string.Join(",", currentChunk);
                    list_Str.Add(separatedString);
                }
                //拆分成多个20个的拆分
                foreach (string item in list_Str)
                {
                    // The batch goes into placeholder {1} of the reuse URL template, with {0} left
                    // empty.
                    string getDocumentReusedUrl=string.Format(applicationInfo.getDocumentReusedUrl, "", item);
                    string result = HttpApi.HttpGet(getDocumentReusedUrl);

                    if (!string.IsNullOrEmpty(result) && !result.Equals("ERROR"))
                    {
                        dynamic list_root = JsonConvert.DeserializeObject<List<object>>(result);

                        foreach (var obj in list_root)
                        {
                            // Each JSON field maps to a document property; ?. leaves the property
                            // null when the field is absent.
                            INFO_document document = new INFO_document
                            {
                                document_id = obj.documentRootId?.ToString(),
                                integrityCheck = obj.integrityCheck?.ToString(),
                                integrityCheckAlgorithm = obj.integrityCheckAlgorithm?.ToString(),
                                reference = obj.referencePath?.ToString(),
                                sequenceNumber = obj.submissionUnit?.ToString(),
                                serverDocPath = obj.documentPath?.ToString(),
                                serverAppPath = obj.applicationPath?.ToString()
                            };
                            document.docType = CommonApi.GetExtensionToLower(document.reference);
                            string tempCopy = Path.GetFileName(document.serverAppPath);
                            // Reused documents are placed under the cache, in the last segment of
                            // their server application path plus their sequence, for example
                            // "C:\eCTDCache\APP2\0004".
                            string path = cachePath + @"\" + tempCopy;
                            if (!string.IsNullOrEmpty(document.sequenceNumber))
                            {
                                path = path + @"\" + document.sequenceNumber;
                            }
                            document.path = path;
                            document.document_title = obj.title?.ToString();
                            document.language = obj.language?.ToString();
                            document.updateMode_language = obj.languageUpdateMode?.ToString();
                            document.updateMode =obj.titleUpdateMode?.ToString();

                            // 检查 'extensionAttrs' 是否存在且不为 null
                            if (obj.extensionAttrs != null)
                            {
                                document.mediaType = obj.extensionAttrs.text_mediaType?.ToString();
                                document.charset = obj.extensionAttrs.text_charset?.ToString();
                                document.thumbnail = obj.extensionAttrs.text_thumbnail_value?.ToString();
                                document.description =  obj.extensionAttrs.text_description_value?.ToString() ;
                            }

                            DocumentReuseApi.AddFindDocument(document);
                            // Keyed by full local path; a duplicate keeps the first document
                            // registered.
                            if (!all_crossDocument.ContainsKey(document.GetFullPath))
                            {
                                all_crossDocument.Add(document.GetFullPath, document);
                            }
                        }
                    }
                }
                // Runs after every batch is registered, so the analysis sees all reused documents
                // at once.
                AnalyzeXML.AnalyzeCross();

                if (DocumentReuseApi.all_findDcoumnet.Count > 0)
                {
                    Main.RefreshTreeViewContent(true);
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetCrossDocument error", ex.ToString());
            }
        }
        public static void AddCrossDocument(INFO_document document)
        {
            try
            {
                // Only in channel mode, and only for references containing "../../", which point
                // outside the current application folder; the first document registered for a full
                // path is kept.
                if (IsShowRiviewer()&&document.reference.Contains("../../"))
                {
                    if (!all_crossDocument.ContainsKey(document.GetFullPath))
                    {
                        all_crossDocument.Add(document.GetFullPath, document);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCrossDocument error", ex.ToString());
            }
        }
        #endregion
    }
}
