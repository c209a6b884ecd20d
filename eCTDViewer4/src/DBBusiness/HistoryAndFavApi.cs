/*
 * Keeps two in-memory lists of opened submissions, recent views and favourites, each saved to its
 * own XML file in the user data folder. Opening a submission goes through AddViewHistory, which
 * stamps the time, updates or adds the entry, saves, refreshes the home page and also refreshes
 * the time of a matching favourite. Every save rewrites the whole list, updates the Windows jump
 * list and shows the guide on the home page once both lists are empty. Most entry points do
 * nothing when no home page exists, and every failure is logged instead of thrown.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using eCTDViewer4.DBCommon;
using eCTDViewer4.HomePage;

namespace eCTDViewer4.DBBusiness
{
    class HistoryAndFavApi
    {
        public static List<AppInfo> viewHistoryList = new List<AppInfo>();
        /// <summary>
        /// Built once from ECTDSettings.userDataPath when the class is first used, so a later
        /// change to that setting does not move these files.
        /// </summary>
        public static string viewHistoryXml = ECTDSettings.userDataPath + "\\viewHistory.xml";
        public static List<AppInfo> favoritesList = new List<AppInfo>();
        public static string favoritesXml = ECTDSettings.userDataPath + "\\favorites.xml";

        public static void AddViewHistory(AppInfo info)
        {
            try
            {
                if (!Home.HasHome())
                {
                    return;
                }
                // The first view recorded in normal mode turns the guide form off for good by
                // saving the setting, then hides the guide.
                if (ECTDSettings.configParam.ShowGuideForm && Program.IsNormal())
                {
                    ECTDSettings.configParam.ShowGuideForm = false;
                    CommonApi.SaveConfig();
                    Home.homePage.HideGuid();
                }
                // Timestamps use a fixed-width format with the most significant field first, so
                // sorting the strings in descending order lists the newest entry first.
                info.modifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Entries are unique by appPath. Reopening a known submission only refreshes the
                // stored entry's time, and the other fields of info are not copied over.
                var temInfo = viewHistoryList.Find(t => t.appPath == info.appPath);
                if (temInfo != null)
                {
                    temInfo.modifyTime = info.modifyTime;
                }
                else
                {
                    viewHistoryList.Add(info);
                }
                viewHistoryList = viewHistoryList.OrderByDescending(o => o.modifyTime).ToList();
                SaveViewHistory();
                Home.homePage.ShowRecent();
                UpdateFavorites(info.appPath);
                JumpListApi.SetJumList();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add view history error", ex.ToString());
            }
        }
        public static void SaveViewHistory()
        {
            try
            {
                // The folder is created when it does not exist yet, so the first save can write
                // its file.
                if (!Directory.Exists(ECTDSettings.userDataPath))
                {
                    Directory.CreateDirectory(ECTDSettings.userDataPath);
                }
                XmlSerialize.WriteDataToFile(viewHistoryXml, viewHistoryList);
                JumpListApi.SetJumList();
                SetShowGuide();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save view history error", ex.ToString());
            }
        }
        private static void SetShowGuide()
        {
            // The guide reappears only when both lists are empty, for example after clearing the
            // last one.
            if (viewHistoryList.Count == 0 && favoritesList.Count == 0 && Home.HasHome())
            {
                Home.homePage.ShowGuide();
            }
        }

        public static void ReadViewHistory()
        {
            try
            {
                // Replaces the whole list with what is read from the file. If reading throws, the
                // previous list is kept.
                viewHistoryList = DiscoverApi.ReadListInfo(viewHistoryXml);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read view history error", ex.ToString());
            }
        }
        private static bool GetVaildData
        {
            get
            {
                if (viewHistoryList.Count > 0 || favoritesList.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// True only when both lists are empty.
        /// </summary>
        public static bool GetNoVaildData
        {
            get
            {
                if (viewHistoryList.Count == 0 && favoritesList.Count == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public static void ClearViewHistory()
        {
            try
            {
                viewHistoryList.Clear();
                SaveViewHistory();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "clear view history error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds at the front, so the newest favourite is listed first, and refuses a second entry
        /// for the same appPath with a message. The item is focused on the home page whether it was
        /// added, was already present or had no appInfo.
        /// </summary>
        public static void AddFavorites(DBListItem item)
        {
            try
            {
                if (!Home.HasHome())
                {
                    return;
                }
                if (item.appInfo != null)
                {
                    var temp = favoritesList.FindAll(t => t.appPath == item.appInfo.appPath);
                    if (temp.Count > 0)
                    {
                        CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.favorites.exists"), DBForms.MBIcon.Exclamation);
                    }
                    else
                    {
                        favoritesList.Insert(0, item.appInfo);
                        SaveFavorites();
                        Home.homePage.ShowPinInfo();
                    }
                }
                Home.homePage.FocusFavoritesItem(item);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add favorites error", ex.ToString());
            }
        }
        /// <summary>
        /// Only a favourite whose appPath matches exactly is touched. With no match there is no
        /// save and no refresh.
        /// </summary>
        public static void UpdateFavorites(string path)
        {
            try
            {
                if (!Home.HasHome())
                {
                    return;
                }
                var info = favoritesList.Find(t => t.appPath == path);
                if (info != null)
                {
                    info.modifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    SaveFavorites();
                    Home.homePage.ShowPinInfo();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add favorites error", ex.ToString());
            }
        }
        public static void SaveFavorites()
        {
            try
            {
                if (!Directory.Exists(ECTDSettings.userDataPath))
                {
                    Directory.CreateDirectory(ECTDSettings.userDataPath);
                }
                XmlSerialize.WriteDataToFile(favoritesXml, favoritesList);
                JumpListApi.SetJumList();
                SetShowGuide();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save favorites error", ex.ToString());
            }
        }
        public static void ReadFavorites()
        {
            try
            {
                favoritesList = DiscoverApi.ReadListInfo(favoritesXml);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read favorites error", ex.ToString());
            }
        }
        /// <summary>
        /// Saving the emptied list overwrites the file, and if the history is empty too the guide
        /// is shown.
        /// </summary>
        public static void ClearFavorites()
        {
            try
            {
                favoritesList.Clear();
                SaveFavorites();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "clear favorites error", ex.ToString());
            }
        }

     
    }
}
