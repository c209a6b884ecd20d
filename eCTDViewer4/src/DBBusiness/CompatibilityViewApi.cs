/*
 * Links the viewer to the compatibility viewer, a separate program (not part of this repository)
 * that shows v3 dossiers whose region has no forward-compatible rule. Its location is kept in
 * CompatibilityView.xml in the application-data folder; without that file, or when the program is
 * not at the path it names, HasCompatibilityView is false and nothing is sent to it. The two
 * programs share Config.xml and tell each other through private window messages, on Windows only,
 * when to show, close or read the settings again; the other program sends its window handle
 * first (Home.WndProc stores it in targetHandle).
 * The rest reads such dossiers for the viewer's own lists: the region of a regional root element,
 * the application found in an index-only or EAEU dossier, and the drug name built from the names a
 * dossier gives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBBusiness
{
    public class CompatibilityViewApi
    {
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The message numbers Home.WndProc handles, which the other program handles as well.
        /// </summary>
        private const int WM_CUSTOM_EXIT = 0x4001;
        private const int WM_CUSTOM_SHOW = 0x4003;
        private const int WM_CUSTOM_READCONFIG = 0x4005;

        private const string EAEU_ROOT = "doc:DrugRegistrationDocDossierContentDetails";

        /// <summary>
        /// The depth below the opened folder to which CheckEAEUFolder looks, as the folder scans do.
        /// </summary>
        private const int EAEU_FOLDER_DEPTH = 3;

        private static string configPath => ECTDSettings.appDataPath + "\\CompatibilityView.xml";
        public static string compatibilityViewPath = "";
        public static bool HasCompatibilityView = false;
        public static IntPtr targetHandle = IntPtr.Zero;

        /// <summary>
        /// Set when the open application went to the compatibility viewer, cleared at every new
        /// open.
        /// </summary>
        private static bool isOpenForwardCompatibleApp = false;

        /// <summary>
        /// Reads the compatibility viewer's location. isStart is false when the other program has
        /// asked for it, after it saved the shared settings, so Config.xml is read again as well.
        /// </summary>
        public static void ReadConfig(bool isStart)
        {
            try
            {
                if (!isStart)
                {
                    // CommonApi.ReadConfig comes back here with isStart true.
                    CommonApi.ReadConfig();
                    return;
                }
                if (File.Exists(configPath))
                {
                    compatibilityViewPath = (string)CommonApi.Deserialize_from_xml(configPath, typeof(string)) ?? "";
                }
                HasCompatibilityView = !string.IsNullOrEmpty(compatibilityViewPath) && File.Exists(compatibilityViewPath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CompatibilityView read config error", ex.ToString());
            }
        }

        public static void SaveConfig()
        {
            CommonApi.Serialize_to_xml(configPath, compatibilityViewPath ?? "");
        }

        /// <summary>
        /// Tells the other program that the shared settings were saved.
        /// </summary>
        public static void SetConfigSendClose()
        {
            SendMessage(WM_CUSTOM_READCONFIG);
        }

        public static void SendWinClose()
        {
            SendMessage(WM_CUSTOM_EXIT);
        }

        public static void SendWinShow()
        {
            SendMessage(WM_CUSTOM_SHOW);
        }

        private static void SendMessage(int msg)
        {
            try
            {
                if (targetHandle != IntPtr.Zero && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    PostMessage(targetHandle, msg, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.WARNING, "CompatibilityView send message error", ex.ToString());
            }
        }

        public static void InitForwardCompatibleApp()
        {
            isOpenForwardCompatibleApp = false;
        }

        /// <summary>
        /// True when the open application is shown by the compatibility viewer and that program has
        /// given its window, so Home shows it instead of the main form.
        /// </summary>
        public static bool OpenForwardCompatibleApp()
        {
            return isOpenForwardCompatibleApp && targetHandle != IntPtr.Zero;
        }

        /// <summary>
        /// Starts the compatibility viewer on the dossier, with the arguments CommonApi.OpenInNewWindow
        /// gives it. Without it, only a warning is logged.
        /// </summary>
        public static void OpenNoForwardCompatibleECtd(string path)
        {
            try
            {
                if (!HasCompatibilityView)
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "compatibility viewer not found", compatibilityViewPath);
                    return;
                }
                string args = "1 " + "\"" + path + "\"" + " \"" + ECTDSettings.showViewerTitle + "\"";
                Process.Start(compatibilityViewPath, args);
                isOpenForwardCompatibleApp = true;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open compatibility viewer error", ex.ToString());
            }
        }

        /// <summary>
        /// The region of the forward-compatible rule whose root is this element name; N when no
        /// rule has it.
        /// </summary>
        public static string GetRegionByElementName(string rootName)
        {
            if (ForwardCompatibleInfo.dic_regionRule.ContainsKey(rootName))
            {
                return ForwardCompatibleInfo.dic_regionRule[rootName].region;
            }
            return RegionType.Default;
        }

        /// <summary>
        /// The namespace the document's root binds to the prefix, else defaultUri.
        /// </summary>
        public static string GetXmlNamespaceValueByName(XmlDocument xml, string prefix, string defaultUri)
        {
            string uri = xml.DocumentElement.GetNamespaceOfPrefix(prefix);
            return string.IsNullOrEmpty(uri) ? defaultUri : uri;
        }

        /// <summary>
        /// The first EAEU dossier file found in path or below it, down to EAEU_FOLDER_DEPTH levels
        /// (depth is that of path); the file is added to indexList. Null when there is none.
        /// </summary>
        public static XmlDocument CheckEAEUFolder(string path, List<string> indexList, int depth)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    return null;
                }
                foreach (string file in Directory.GetFiles(path, "*.xml"))
                {
                    if (GetRootElementName(file) == EAEU_ROOT)
                    {
                        XmlDocument xml = CommonApi.GetXmlDocument(file);
                        if (xml != null)
                        {
                            indexList.Add(file);
                            return xml;
                        }
                    }
                }
                if (depth < EAEU_FOLDER_DEPTH)
                {
                    foreach (string dir in Directory.GetDirectories(path))
                    {
                        XmlDocument xml = CheckEAEUFolder(dir, indexList, depth + 1);
                        if (xml != null)
                        {
                            return xml;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CheckEAEUFolder error", ex.ToString());
            }
            return null;
        }

        private static string GetRootElementName(string file)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(file, settings))
                {
                    reader.MoveToContent();
                    return reader.Name;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The application of a regional or EAEU document whose region has no forward-compatible
        /// rule, read with the appInfo paths of that region's rule. Null when no such rule names
        /// the document's root.
        /// </summary>
        public static AppInfo GetNoFCApplicationInfo(XmlDocument xml, string path, bool single)
        {
            try
            {
                string rootName = ForwardCompatibleApi.GetRootName(xml.DocumentElement.Name, ForwardCompatibleApi.lastBackBone.path_region ?? "");
                NoForwardCompatible_Region rule;
                string region;
                if (rootName == EAEU_ROOT)
                {
                    rule = ForwardCompatibleInfo.EAEU_region;
                    region = RegionType.EAEU;
                }
                else if (ForwardCompatibleInfo.dic_NoForwardCompatibleRegion.ContainsKey(rootName))
                {
                    rule = ForwardCompatibleInfo.dic_NoForwardCompatibleRegion[rootName];
                    region = GetRegionByElementName(rootName);
                }
                else
                {
                    return null;
                }

                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xml.NameTable);
                if (!string.IsNullOrEmpty(rule.regional_namespace_flag))
                {
                    nsMgr.AddNamespace(rule.regional_namespace_flag, GetXmlNamespaceValueByName(xml, rule.regional_namespace_flag, rule.regional_namespace_value));
                }
                XmlNode root = xml.DocumentElement;

                AppInfo appInfo = new AppInfo();
                appInfo.appPath = path;
                appInfo.region = region;
                appInfo.isFcApp = true;
                appInfo.ID = GetFirstValue(root, nsMgr, rule.application_id, rule.application_id_2);
                appInfo.typeKey = GetFirstValue(root, nsMgr, rule.application_type, rule.application_type_2);
                appInfo.type = rule.dic_types.ContainsKey(appInfo.typeKey) ? rule.dic_types[appInfo.typeKey] : appInfo.typeKey;

                List<List<string>> fieldList = new List<List<string>>();
                foreach (string name in new string[] { rule.application_inn, rule.application_invented_name, rule.application_brand_name, rule.application_general_name, rule.application_aan })
                {
                    fieldList.Add(XmlXPathApi.GetAttributeList(root, nsMgr, name));
                }
                appInfo.drugName = GetShowDragName(XmlXPathApi.GetAttribute(root, nsMgr, rule.application_product), fieldList);
                if (single)
                {
                    appInfo.unitDescription = XmlXPathApi.GetAttribute(root, nsMgr, rule.application_description);
                }
                return appInfo;
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetNoFCApplicationInfo error", ex.ToString());
            }
            return null;
        }

        private static string GetFirstValue(XmlNode root, XmlNamespaceManager nsMgr, string value, string value_2)
        {
            string result = XmlXPathApi.GetAttribute(root, nsMgr, value);
            return string.IsNullOrEmpty(result) ? XmlXPathApi.GetAttribute(root, nsMgr, value_2) : result;
        }

        /// <summary>
        /// Adds the values the metadata holds under key, if any, as one more name list.
        /// </summary>
        public static void AddMetadataList(string key, Dictionary<string, List<string>> dic_metadata, List<List<string>> fieldList)
        {
            if (dic_metadata != null && dic_metadata.ContainsKey(key))
            {
                fieldList.Add(dic_metadata[key]);
            }
        }

        /// <summary>
        /// The drug name followed by every other name in the lists, each once, separated by ", ";
        /// the name alone when the lists hold nothing new.
        /// </summary>
        public static string GetShowDragName(string drugName, List<List<string>> fieldList)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrWhiteSpace(drugName))
            {
                names.Add(drugName);
            }
            foreach (List<string> list in fieldList)
            {
                foreach (string name in list)
                {
                    if (!string.IsNullOrWhiteSpace(name) && !names.Contains(name))
                    {
                        names.Add(name);
                    }
                }
            }
            return names.Count > 0 ? string.Join(", ", names) : drugName;
        }
    }
}
