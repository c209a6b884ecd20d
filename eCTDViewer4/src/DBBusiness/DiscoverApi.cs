/*
 * Keeps the list of scanned folders in memory in the static catalogList and saves it to
 * AppCatalog.xml in the AppList folder. Each folder's found applications go in a separate XML file
 * named after that folder's generated save name. CreateAutoDiscover and DelAutoList change the
 * list and rewrite the catalog at once, and ReadCatalogsList loads it. AutoRefresh runs
 * RefreshCheck on a background thread, which hands each page's refresh to the UI thread and then
 * saves the catalog. All state is static and shared, and pages are looked up by folder name.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.HomePage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace eCTDViewer4.DBBusiness
{
    class DiscoverApi
    {
        public const string AutoAppFlag = "Auto_";

        /// <summary>
        /// Static initializers run once, so this path and catalogXml keep the appDataPath value
        /// from when the class was first used.
        /// </summary>
        public static string appListPath = ECTDSettings.appDataPath+ @"\AppList";
        static string catalogXml= appListPath+@"\AppCatalog.xml";
        public static List<AutoDiscover> catalogList = new List<AutoDiscover>();
        static readonly object catalogLock = new object();
        public static List<AutoDiscover> refreshList = new List<AutoDiscover>();
        /// <summary>
        /// Keyed by AutoDiscover.name. RefreshCheck refreshes only catalogs that have a page here.
        /// </summary>
        public static Dictionary<string, CatalogPage> dic_catalogsPage = new Dictionary<string, CatalogPage>();
        public static List<string> nameListView= new List<string>();
        public static List<string> delCatalogList = new List<string>();
        public static List<string> refreshName = new List<string>();
        /// <summary>
        /// Holds the most recently created folder until ClearNewInfo resets it. isNewAdd compares
        /// names against it.
        /// </summary>
        public static string addNewName = "";
        public static string addNewPath = "";
        public static bool isNewAdd(string name)
        {
            return name == addNewName;
        }
        public static void ClearNewInfo()
        {
            addNewName = "";
            addNewPath = "";
        }


        /// <summary>
        /// An empty or null name writes nothing. Write errors are logged, not thrown. DelAutoList
        /// deletes appListPath\&lt;saveName&gt;.xml, so a list must be saved under its folder's
        /// save name to be removed with it.
        /// </summary>
        public static void SaveOneXml(string xmlName, List<AppInfo> list)
        {
            try
            {
                if (string.IsNullOrEmpty(xmlName))
                {
                    return;
                }
                if (!Directory.Exists(appListPath))
                {
                    Directory.CreateDirectory(appListPath);
                }
                XmlSerialize.WriteDataToFile(appListPath + @"\" + xmlName + ".xml", list);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, @"save " + xmlName + ".xml error", ex.ToString());
            }
        }
        /// <summary>
        /// If the file is missing or the read fails, the existing catalogList is kept and the
        /// failure is only logged.
        /// </summary>
        public static void ReadCatalogsList()
        {
            try
            {
                if (File.Exists(catalogXml))
                {
                    catalogList = XmlSerialize.ReadDataFromFile(catalogXml, typeof(List<AutoDiscover>)) as List<AutoDiscover>;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, @"read application list error", ex.ToString());
            }
        }
        /// <summary>
        /// Returns an empty list when the file is missing, cannot be read or holds no application
        /// list, so callers always get a list instead of an exception or null.
        /// </summary>
        public static List<AppInfo> ReadListInfo(String path)
        {
            List<AppInfo> ret = new List<AppInfo>();
            try
            {
                if (File.Exists(path))
                {
                    ret = XmlSerialize.ReadDataFromFile(path, typeof(List<AppInfo>)) as List<AppInfo> ?? ret;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, @"read [" + path+ "] list error", ex.ToString());
            }
            return ret;
        }

        public static void AutoRefresh()
        {
            Thread thread = new Thread(RefreshCheck);
            // As a background thread, it doesn't keep the process alive when the app closes.
            thread.IsBackground = true;
            thread.Start();
        }
        public static void RefreshCheck()
        {
            try
            {
                List<AutoDiscover> catalogs;
                lock (catalogLock)
                {
                    catalogs = new List<AutoDiscover>(catalogList);
                }
                if (catalogs.Count > 0)
                {
                    for (int i = 0; i < catalogs.Count; i++)
                    {
                        AutoDiscover catalog = catalogs[i];
                        // A folder is refreshed when the global setting is on or when it was
                        // queued in refreshList. Contains matches by reference, because
                        // AutoDiscover doesn't override Equals.
                        if (ECTDSettings.configParam.DiscoverAutoRefresh || refreshList.Contains(catalog))
                        {
                            if (dic_catalogsPage.ContainsKey(catalog.name))
                            {
                                // Invoke runs RefreshInfo on the control's UI thread and waits for
                                // it. Pages therefore refresh one at a time, and the save below
                                // runs after all of them.
                                dic_catalogsPage[catalog.name].catalog_list.Invoke(
                                    new EventHandler(
                                         delegate
                                         {
                                             dic_catalogsPage[catalog.name].catalog_list.RefreshInfo();
                                         }
                                    )
                                );
                            }
                        }
                    }
                }
                // Runs even when no folder was refreshed.
                SaveAutoAppList();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, @"catalog auto refresh error", ex.ToString());
            }
        }
        /// <summary>
        /// Has no try/catch, so write errors reach the caller. RefreshCheck logs them, but other
        /// callers' own handlers must catch them.
        /// </summary>
        public static void SaveAutoAppList()
        {
            lock (catalogLock)
            {
                XmlSerialize.WriteDataToFile(catalogXml, catalogList);
            }
        }

        public static void DelAutoList(AutoDiscover discover)
        {
            try
            {
                // The name is recorded and the catalog removed and saved before the file delete,
                // so a delete that throws leaves only the list file behind. The catch logs that
                // error.
                delCatalogList.Add(discover.name);
                lock (catalogLock)
                {
                    catalogList.Remove(discover);
                }
                SaveAutoAppList();
                // If saveName was empty, GetSaveName creates a new GUID here, so no matching file
                // exists and nothing is deleted.
                string delPath = CommonApi.ChangePathFormat(appListPath + @"\" + discover.GetSaveName() + ".xml");
                if (File.Exists(delPath))
                {
                    File.Delete(delPath);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, @"delete catalog [" + discover.name + "] error", ex.ToString());
            }
        }
        public static void CreateAutoDiscover(string name, string path, bool isRefresh, bool findEAEU, bool findDeep, bool findReuse)
        {
            try
            {
                // Without a home page, nothing is created or saved.
                if (!Home.HasHome())
                {
                    return;
                }
                AutoDiscover _auto = new AutoDiscover();
                _auto.name = name;
                _auto.path = path;
                _auto.EndTime();
                // Called only to assign the GUID, so the save name exists before the catalog is
                // written and stays fixed once saved.
                _auto.GetSaveName();
                lock (catalogLock)
                {
                    catalogList.Add(_auto);
                }
                _auto.refresh = isRefresh;
                _auto.findReuse = findReuse;
                _auto.findEAEU = findEAEU;
                _auto.findDeep = findDeep;
                addNewName = _auto.name;
                addNewPath = _auto.path;
                // If this throws, the folder stays in catalogList but the catalog file is not
                // rewritten.
                Home.homePage.AddDiscoverList(_auto);
                SaveAutoAppList();
            }
            catch { }
        }
    }

    #region Model
    /// <summary>
    /// One application found in a folder, saved as an element of that folder's list file.
    /// </summary>
    public class AppInfo
    {
        public string ID;
        public string unitDescription;
        public string region;
        public string appPath;
        public string modifyTime;
        public string drugName;
        public string type = "";
        public string typeKey = "";
        public bool isFcApp = false;
        public List<GroupInfo> Groups = new List<GroupInfo>();
    }
    public class AutoDiscover
    {
        public string saveName;
        public string name;
        public DateTime refreshTime;
        public string path = "";
        public bool refresh = false;
        public bool findEAEU = false;
        public bool findDeep = false;
        public bool findReuse = false;
        public void EndTime()
        {
            refreshTime = DateTime.Now;
        }
        void CreateUid()
        {
            saveName = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Creates the GUID on first use and returns the same value after that.
        /// </summary>
        public string GetSaveName()
        {
            if (string.IsNullOrEmpty(saveName))
            {
                CreateUid();
            }
            return saveName;
        }
    }
    public class GroupInfo
    {
        public string applicationID;
        public string sequenceNumber;
        public string reference;
    }
    #endregion

}
