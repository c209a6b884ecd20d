/*
 * Stores on disk, under the app data folder, which sequences belong to each application, a
 * generated folder name and latest modification time for each source folder, and each sequence's
 * submission unit XML, so later sessions can reopen them. Two static lists hold the cached data in
 * memory. ReadCache fills them, and group entries are also pushed into ECTDInfo.application_group
 * for the current view. AddGroupSubmission, GetSaveNmae and SaveSubmissionUnit add to the lists
 * during loading, and SaveCache writes both lists back as XML. ReadSubmissionUnit gathers the
 * cached submissionunit.xml paths for a folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using System.Text.RegularExpressions;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// 前向兼容功能的缓存处理
    /// </summary>
    class ForwardCompatibleCache
    {
        /// <summary>
        /// 缓存根目录
        /// </summary>
        public static string cachePath = ECTDSettings.appDataPath + "\\ForwardCompatible";
        /// <summary>
        /// Static field initializers run in the order they are written, so cachePath is already set
        /// here. Moving these fields above it would build paths without the cache folder.
        /// </summary>
        private static string groupCacheXml = cachePath + "\\GroupSubmission.xml";
        private static string appSourcePathXml = cachePath + "\\AppSourcePath.xml";

        /// <summary>
        /// 缓存的GroupSubmission数据，sequence有重复
        /// </summary>
        private static List<AppInfo> groupSubmissionList = new List<AppInfo>();

        /// <summary>
        /// 缓存的源数据路径
        /// </summary>
        private static List<INFO_AppSourcePath> appSourcePathList = new List<INFO_AppSourcePath>();


        /// <summary>
        /// 保存SubmissionUnit数据
        /// </summary>
        /// <param name="backbone"></param>
        public static void AddGroupSubmission(DATA_backbone backbone)
        {
            try
            {
                // Every application entry is filed under the AppInfo of the backbone's own
                // application number. A group is identified by its sequence together with the
                // entry's application number.
                if (backbone.dic_application.Count > 0)
                {
                    foreach (var applcaition in backbone.dic_application)
                    {
                        //保存GroupSubmission数据
                        AppInfo appmodel = groupSubmissionList.Find(t => t.ID == backbone.applicationNumber);
                        if (appmodel == null)
                        {
                            appmodel = new AppInfo();
                            appmodel.ID = backbone.applicationNumber;
                            appmodel.type = backbone.GetMetadata("SubmissionUnitType");
                            appmodel.appPath = backbone.GetApplicationFolderPath;
                            groupSubmissionList.Add(appmodel);
                        }
                        // A sequence already cached for the same application reuses its group, so
                        // the first stored reference path is kept.
                        GroupInfo group = appmodel.Groups.Find(t => t.sequenceNumber == applcaition.Value.sequenceNumber && t.applicationID == applcaition.Value.applicationNumber);
                        if (group == null)
                        {
                            group = new GroupInfo();
                            group.applicationID = applcaition.Value.applicationNumber;
                            group.sequenceNumber = applcaition.Value.sequenceNumber;
                            // All groups from one backbone point to that backbone's sequence cache
                            // folder, the same folder SaveSubmissionUnit writes into.
                            group.reference = backbone.GetSequenceCachePath(cachePath);
                            appmodel.Groups.Add(group);
                        }

                        //当前页面显示处理
                        AddApplicationGroup(group);
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveGroupSubmission error", e.ToString());
            }
        }

        /// <summary>
        /// 当前页加载的数据
        /// </summary>
        /// <param name="groupInfo"></param>
        private static void AddApplicationGroup(GroupInfo groupInfo)
        {
            try
            {
                // Maps application id to a dictionary of sequence number to cache path; the first
                // path seen for a sequence wins and later ones are ignored.
                if (groupInfo != null)
                {
                    if (!ECTDInfo.application_group.ContainsKey(groupInfo.applicationID))
                    {
                        Dictionary<string, string> groups = new Dictionary<string, string>();//sequence ,pth
                        ECTDInfo.application_group.Add(groupInfo.applicationID, groups);
                    }
                    if (!ECTDInfo.application_group[groupInfo.applicationID].ContainsKey(groupInfo.sequenceNumber))
                    {
                        ECTDInfo.application_group[groupInfo.applicationID].Add(groupInfo.sequenceNumber, groupInfo.reference);
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache AddApplicationGroup error", e.ToString());
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public static void SaveCache()
        {
            // The two files are written independently, and each logs its own failure, so one
            // failing does not stop the other.
            SaveAppSourcePath();
            SaveGroupXml();
        }

        /// <summary>
        /// 保存backbone数据
        /// </summary>
        private static void SaveGroupXml()
        {
            try
            {
                if (!Directory.Exists(cachePath))
                {
                    Directory.CreateDirectory(cachePath);
                }
                // The whole list is serialized to the file, replacing earlier content.
                XmlSerialize.WriteDataToFile(groupCacheXml, groupSubmissionList);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveGroupXml error", e.ToString());
            }
        }
        /// <summary>
        /// 保存源数据路径
        /// </summary>
        private static void SaveAppSourcePath()
        {
            try
            {
                if (!Directory.Exists(cachePath))
                {
                    Directory.CreateDirectory(cachePath);
                }
                XmlSerialize.WriteDataToFile(appSourcePathXml, appSourcePathList);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveAppSourcePath error", e.ToString());
            }
        }

        #region 源数据路径

        /// <summary>
        /// 添加源数据路径
        /// </summary>
        /// <param name="_appPath"></param>
        public static void AddAppSourcePath(string _appPath)
        {
            // Keeps one entry per distinct path, compared as exact strings, and gives each new
            // path a GUID as its folder name; empty paths are ignored.
            if (!string.IsNullOrEmpty(_appPath) && (appSourcePathList.FindAll(t => t.appPath == _appPath).Count == 0))
            {
                //初始化文件夹名称为guid
                appSourcePathList.Add(new INFO_AppSourcePath() { appPath = _appPath, saveName = Guid.NewGuid().ToString() });
            }
        }
        /// <summary>
        /// 设置最后时间
        /// </summary>
        /// <param name="backbone"></param>
        public static void SetAppSourceLastTime(DATA_backbone backbone, string appCachePath)
        {
            if (!string.IsNullOrEmpty(appCachePath))
            {
                // Takes the newer last-write time of the backbone's region and index files. The
                // stored time only ever moves forward; an unknown or empty appCachePath changes
                // nothing.
                INFO_AppSourcePath model = appSourcePathList.Find(t => t.appPath == appCachePath);
                if (model != null)
                {
                    DateTime lastTime = GetFileLastTime(backbone.path_region, new DateTime());
                    lastTime = GetFileLastTime(backbone.path_index, lastTime);
                    if (lastTime > model.latestModifiedTime)
                    {
                        model.latestModifiedTime = lastTime;
                    }
                }
            }
        }

        public static DateTime GetFileLastTime(string path, DateTime latestModifiedTime)
        {
            // Returns the later of the file's last write time and the given time; an empty path
            // returns the given time unchanged. Example: start at DateTime.MinValue, region file
            // at T1, index file at T2 later than T1, result T2.
            if (!string.IsNullOrEmpty(path))
            {
                FileInfo fileinfo = new FileInfo(path);
                if (fileinfo != null && fileinfo.LastWriteTime > latestModifiedTime)
                {
                    return fileinfo.LastWriteTime;
                }
            }
            return latestModifiedTime;
        }
        /// <summary>
        /// 获取lsatime
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DateTime GetAppSourceLastTime(string path)
        {
            INFO_AppSourcePath model = appSourcePathList.Find(t => t.appPath == path);
            if (model != null)
            {
                return model.latestModifiedTime;
            }
            // DateTime.MinValue marks a path with no recorded time.
            return new DateTime();
        }
        #endregion

        #region 读取数据进行展示

        /// <summary>
        /// 读取子序列路径
        /// </summary>
        /// <returns></returns>
        private static void ReadGroupXml()
        {
            try
            {
                // A present file replaces the in-memory list and republishes every stored group. A
                // missing file leaves the list as it was.
                if (File.Exists(groupCacheXml))
                {
                    groupSubmissionList = XmlSerialize.ReadDataFromFile(groupCacheXml, (new List<AppInfo>()).GetType()) as List<AppInfo>;
                    for (int i = 0; i < groupSubmissionList.Count; i++)
                    {
                        for (int j = 0; j < groupSubmissionList[i].Groups.Count; j++)
                        {
                            AddApplicationGroup(groupSubmissionList[i].Groups[j]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache ReadGroupXml error", e.ToString());
            }
        }
        /// <summary>
        /// 读取源数据路径
        /// </summary>
        /// <returns></returns>
        private static void ReadAppSourcePath()
        {
            try
            {
                if (File.Exists(appSourcePathXml))
                {
                    appSourcePathList = XmlSerialize.ReadDataFromFile(appSourcePathXml, (new List<INFO_AppSourcePath>()).GetType()) as List<INFO_AppSourcePath>;
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache ReadAppSourcePath error", e.ToString());
            }
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        public static void ReadCache()
        {
            // Reading replaces both in-memory lists, so entries added before this call are lost.
            ReadAppSourcePath();
            ReadGroupXml();
        }
        #endregion

        /// <summary>
        /// 获取保存的路径名称
        /// </summary>
        /// <param name="appPath"></param>
        /// <returns></returns>
        public static string GetSaveNmae(string appPath)
        {
            // Registers the path first, so a non-empty path always gets a GUID name that stays the
            // same in later sessions once saved. "None" is returned when nothing matches, as for
            // an empty path.
            AddAppSourcePath(appPath);
            INFO_AppSourcePath model = appSourcePathList.Find(t => t.appPath == appPath);
            if (model != null)
            {
                return model.saveName;
            }
            return "None";
        }

        /// <summary>
        /// 保存注入数据
        /// </summary>
        /// <param name="backbone"></param>
        /// <param name="xdoc"></param>
        /// <param name="appCachePath"></param>
        public static void SaveSubmissionUnit(DATA_backbone backbone, XDocument xdoc, string appCachePath)
        {
            try
            {
                if (xdoc != null)
                {
                    // Nothing is recorded or written without a document or for an invalid
                    // backbone. The source time is updated before the file is written.
                    if (backbone.IsValid)
                    {
                        SetAppSourceLastTime(backbone, appCachePath);//设置openSingleSequence最新修改时间

                        //保存
                        string sequenceCachePath = backbone.GetSequenceCachePath(cachePath);
                        CreateDir(sequenceCachePath);//新建路径

                        string enxml = sequenceCachePath + "\\submissionunit.xml";
                        // Saving overwrites any submission unit cached earlier for this sequence.
                        xdoc.Save(enxml);
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveSubmissionUnit error", e.ToString());
            }
        }

        /// <summary>
        /// 新建文件夹
        /// </summary>
        /// <param name="path"></param>
        private static void CreateDir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="unitList"></param>
        /// <param name="openSignleSequence"></param>
        public static void ReadSubmissionUnit(string path, List<string> unitList, bool openSignleSequence)
        {
            try
            {

                DirectoryInfo folder = new DirectoryInfo(path);
                // In single-sequence mode only the folder itself is searched for a
                // submissionunit.xml file, matched without regard to case.
                if (openSignleSequence)
                {
                    FileInfo[] files = folder.GetFiles();
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (CommonApi.EqualIgnoreCase(files[i].Name, "submissionunit.xml"))
                            {
                                unitList.Add(files[i].FullName);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    DirectoryInfo[] directs = folder.GetDirectories();
                    Array.Sort(directs, delegate (DirectoryInfo x1, DirectoryInfo x2)
                    {
                        // Subfolders are ordered by the first run of digits in their name.
                        // Example: "s10", "s2", "s1" sort as 1, 2, 10.
                        return CommonApi.GetIntParse(Regex.Match(x1.Name, @"\d+").Value).CompareTo(CommonApi.GetIntParse(Regex.Match(x2.Name, @"\d+").Value));
                    });
                    // Walking backwards and inserting at the front leaves the found files in
                    // ascending order, ahead of anything already in unitList. Example: 10, then 2,
                    // then 1 are inserted, giving [1, 2, 10].
                    for (int j = directs.Length - 1; j >= 0; j--)
                    {
                        FileInfo[] files = directs[j].GetFiles();
                        if (files.Length > 0)
                        {
                            for (int i = 0; i < files.Length; i++)
                            {
                                if (CommonApi.EqualIgnoreCase(files[i].Name, "submissionunit.xml"))
                                {
                                    unitList.Insert(0, files[i].FullName);
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // A missing folder or unreadable directory is logged, and unitList keeps whatever
                // was added before the failure.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache ReadSubmissionUnit error", e.ToString());
            }
        }
        /// <summary>
        /// 清除缓存文件夹
        /// </summary>
        public static void ClearCacheFolder()
        {
            try
            {
                if (Directory.Exists(cachePath))
                {
                    // Deletes the cache folder with everything in it. The in-memory lists stay as
                    // they are, so the next SaveCache writes them again. The message appears only
                    // when nothing threw; errors are logged.
                    Directory.Delete(cachePath, true);
                }
                CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.clearup.fw"), MBIcon.Information);
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache ClearCacheFolder error", e.ToString());
            }
        }
    }

    /// <summary>
    /// 缓存的源数据
    /// </summary>
    public class INFO_AppSourcePath
    {
        //保存文件夹名称
        public string saveName = "";
        //源文件夹地址
        public string appPath = "";

        /// <summary>
        /// Starts at DateTime.MinValue and is raised only by SetAppSourceLastTime.
        /// </summary>
        public DateTime latestModifiedTime = new DateTime();//openSingleSequence模式下，最新修改时间

    }
}
