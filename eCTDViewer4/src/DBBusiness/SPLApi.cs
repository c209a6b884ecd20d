/*
 * Finds US product label XML documents that point at the spl.xsl stylesheet and prepares copies of
 * them that the viewer can display. CheckSplDoc runs for each context of use, marks matching
 * documents and collects their paths and referenced files into three static lists. SetSqlXml later
 * uses list_splXml to decide whether an opened file needs a rewritten copy in the temp folder.
 * InitSPLInfo clears the lists and deletes that folder, which resets this state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    class SPLApi
    {
        private const string splStylesheet = @"http://www.accessdata.fda.gov/spl/stylesheet/spl.xsl";
        private const string splSection = "us_1.14"; //spl method format. spl
        /// <summary>
        /// Fixed when the class is first used; every rewritten copy goes here under its source file
        /// name.
        /// </summary>
        private static string splTempFolder = ECTDSettings.appDataPath + "\\splTemp";

        public static List<string> list_splSection = new List<string>();
        public static List<string> list_splXml = new List<string>();
        public static List<string> list_splRefDoc = new List<string>();

        /// <summary>
        /// True when href fails CommonApi.CheckPathFormat against the fixed stylesheet location;
        /// SetSqlXml then replaces the href.
        /// </summary>
        public static bool CheckSplStylesheet(string herf)
        {
            return !CommonApi.CheckPathFormat(herf, splStylesheet);
        }

        public static string GetSplStylesheet()
        {
            return splStylesheet;
        }

        /// <summary>
        /// Check local file path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool CheckLocalPath(string path)
        {
            // Relative and UNC paths count as not local, and rooted paths are judged by drive
            // type. Example: C:\sub\a.xml on a fixed disk gives true, while a mapped network drive
            // or \\server\share\a.xml gives false.
            if (Path.IsPathRooted(path) && !path.StartsWith(@"\\"))
            {
                DriveInfo dInfo = new DriveInfo(path);
                return dInfo.DriveType != DriveType.Network;
            }

            return false;
        }

        /// <summary>
        /// Convert network path to uppercase full path format
        /// </summary>
        /// <param name="path"></param>
        public static string ReplaceHostnameWithUppercase(string path)
        {
            Uri uri;
            // Only absolute URIs with a host change. A UNC path such as \\server\share\a.xml has
            // the host server and becomes \\SERVER\share\a.xml, while a drive path has an empty
            // host and comes back as given.
            if (Uri.TryCreate(path, UriKind.Absolute, out uri))
            {
                string host = uri.Host;
                if (!string.IsNullOrEmpty(host))
                {
                    return path.Replace(host, host.ToUpperInvariant());
                }
            }
            return path;
        }

        /// <summary>
        /// Modify stylesheet path and reference path
        /// </summary>
        /// <param name="currentPath"></param>
        /// <param name="tempSPLXmlPath"></param>
        /// <returns></returns>
        public static string SetSqlXml(string currentPath, out string tempSPLXmlPath)
        {
            // Always set, so callers get an empty string when no copy is written.
            tempSPLXmlPath = string.Empty;
            try
            {
                // Only files recorded by CheckSplDoc are touched; every other path comes back
                // unchanged.
                if (list_splXml.Contains(currentPath))
                {
                    string xmlDir = Path.GetDirectoryName(currentPath);
                    XmlDocument xdoc = CommonApi.GetXmlDocument(currentPath);
                    if (xdoc == null)
                    {
                        return currentPath;
                    }

                    bool changeFlag = false;
                    // Files not on a local drive are always copied and rewritten, even when the
                    // stylesheet reference is already correct.
                    if (!CheckLocalPath(currentPath))
                    {
                        changeFlag = true;
                    }

                    // The stylesheet link is a processing instruction, so its href is read and
                    // replaced as text rather than as an attribute.
                    XmlNodeList nodeList = xdoc.SelectNodes("//processing-instruction('xml-stylesheet')");
                    foreach (XmlNode node in nodeList)
                    {
                        XmlProcessingInstruction item = (XmlProcessingInstruction)node;
                        string href = GetAttributeValue(item.Value, "href");
                        if (CheckSplStylesheet(href))
                        {
                            item.Value = SetAttributeValue(item.Value, "href", GetSplStylesheet());
                            changeFlag = true;
                        }
                    }

                    // Reference values are made absolute only in the rewritten copy. The copy is
                    // saved in another folder, where relative references would no longer resolve.
                    if (changeFlag)
                    {
                        XmlNodeList xmlNodeList = xdoc.GetElementsByTagName("reference");
                        foreach (XmlNode node in xmlNodeList)
                        {
                            XmlAttribute attr = node.Attributes["value"];
                            if (attr != null)
                            {
                                string attrValue = attr.Value;
                                string extension = Path.GetExtension(attrValue);
                                // Values without an extension are left as they are. Example:
                                // xmlDir Z:\seq\m1 and value img1.jpg give Z:\seq\m1\img1.jpg.
                                if (!string.IsNullOrEmpty(extension))
                                {
                                    string file = xmlDir + "\\" + attrValue;
                                    attr.Value = file;
                                }
                            }
                        }

                        if (!Directory.Exists(splTempFolder))
                        {
                            Directory.CreateDirectory(splTempFolder);
                        }

                        // The copy keeps the source file name, and the caller gets the temp path
                        // both as the return value and through tempSPLXmlPath.
                        tempSPLXmlPath = splTempFolder + "\\" + Path.GetFileName(currentPath);
                        xdoc.Save(tempSPLXmlPath);

                        currentPath = tempSPLXmlPath;
                        return currentPath;
                    }
                }
            }
            catch
            {
            }

            // Reached when the file is not listed, needs no change, cannot be loaded, or an
            // exception occurs.
            return currentPath;
        }

        /// <summary>
        /// Reads a double-quoted pseudo-attribute from processing instruction text. Example: for
        /// type="text/xsl" href="a.xsl", the start is just past href=" and the result is a.xsl.
        /// </summary>
        private static string GetAttributeValue(string targetString, string attributeName)
        {
            int stratIndex = targetString.IndexOf(attributeName + "=\"") + attributeName.Length + 2;
            int endIndex = targetString.IndexOf("\"", stratIndex);
            return targetString.Substring(stratIndex, endIndex - stratIndex);
        }

        /// <summary>
        /// Keeps the text up to and including the opening quote and from the closing quote on, and
        /// puts the new value between them, so href="a.xsl" becomes href="new.xsl" and the rest is
        /// unchanged.
        /// </summary>
        private static string SetAttributeValue(string targetString, string attributeName, string attributeValue)
        {
            int stratIndex = targetString.IndexOf(attributeName + "=\"") + attributeName.Length + 2;
            int endIndex = targetString.IndexOf("\"", stratIndex);
            return targetString.Substring(0, stratIndex) + attributeValue + targetString.Substring(endIndex);
        }

        public static void DelSPLTemp()
        {
            CommonApi.DelteFolder(splTempFolder);
        }

        /// <summary>
        /// Acts only in the US region, for cou codes containing splSection and XML documents whose
        /// text contains spl.xsl. RiViewerApi.GetDocument is called before the existence check, and
        /// again for each JPEG image reference. Exceptions are swallowed, and because the lists are
        /// updated before LoadXml, a label that fails to parse is still recorded.
        /// </summary>
        public static void CheckSplDoc(INFO_contextOfUse cou)
        {
            try
            {
                if (RegionType.IsUS())
                {
                    if (cou.code.Contains(splSection))
                    {
                        INFO_document doc = TreeViewApi.GetCouDocument(cou);
                        if (doc != null && doc.docType.Equals(".xml"))
                        {
                            RiViewerApi.GetDocument(doc.GetFullPath);
                            if (File.Exists(doc.GetFullPath))
                            {
                                string content = File.ReadAllText(doc.GetFullPath);
                                if (content.Contains("spl.xsl"))
                                {
                                    cou.isSPLXml = true;
                                    if (!list_splSection.Contains(cou.code))
                                    {
                                        list_splSection.Add(cou.code);
                                    }

                                    if (!list_splXml.Contains(doc.GetFullPath))
                                    {
                                        list_splXml.Add(doc.GetFullPath);
                                    }

                                    XmlDocument xdoc = new XmlDocument();
                                    xdoc.LoadXml(content);

                                    string xmlDir = Path.GetDirectoryName(doc.GetFullPath);
                                    XmlNodeList xmlNodeList = xdoc.GetElementsByTagName("reference");
                                    foreach (XmlNode node in xmlNodeList)
                                    {
                                        if (node.Attributes?["value"] != null)
                                        {
                                            string attrValue = node.Attributes["value"].Value;
                                            // Path.Combine keeps a rooted value as it is and
                                            // otherwise joins it to the label's folder.
                                            // GetFullPath resolves parts such as ..\ so each file
                                            // is listed only once.
                                            string file = Path.GetFullPath(Path.Combine(xmlDir, attrValue));
                                            if (!list_splRefDoc.Contains(file))
                                            {
                                                list_splRefDoc.Add(file);
                                            }

                                            string extension = Path.GetExtension(file);
                                            if (!string.IsNullOrEmpty(extension))
                                            {
                                                XmlNode parentNode = node.ParentNode;
                                                // Only references inside a value element with
                                                // mediaType image/jpeg are fetched; other referenced
                                                // files are only recorded.
                                                if (parentNode.Name == "value" && parentNode.Attributes["mediaType"] != null && parentNode.Attributes["mediaType"].Value == "image/jpeg")
                                                {
                                                    RiViewerApi.GetDocument(file);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True once any label section has been recorded since the last InitSPLInfo.
        /// </summary>
        public static bool HasSPL
        {
            get { return list_splSection.Count > 0; }
        }
        /// <summary>
        /// Clears all three lists and deletes the temp folder of rewritten copies, so earlier paths
        /// no longer trigger SetSqlXml.
        /// </summary>
        public static void InitSPLInfo()
        {
            list_splSection.Clear();
            list_splXml.Clear();
            list_splRefDoc.Clear();
            DelSPLTemp();
        }

        public static bool CanShowSPLComponents = true; // control whether show 'Prepared By SPL" node
    }
}
