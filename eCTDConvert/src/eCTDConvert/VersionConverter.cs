/*
 * Inspects a submission folder and its subfolders, decides from which XML backbone files are
 * present whether there is anything to convert, and passes the collected paths to
 * ForwardCompatibleApi or ConvertV3Api. Both converters follow the same order: check the root
 * folder's own files, sort the subfolders by the first number in their names, scan each
 * subfolder's files, and call the converter only when a match was found. Any exception is logged
 * through DBLog and becomes code 2, which is also returned for a path that does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using eCTDConvert.DBCommon;
using eCTDConvert.DBBusiness;
using System.Text.RegularExpressions;

namespace eCTDConvert

{
    /// <summary>
    /// Class that makes version convert.
    /// </summary>
    /// 
    public class VersionConverter
    {
        /// <summary>
        /// Converts eCTD v3.2.2 to v4.0
        /// </summary>
        /// 
        /// <param name="path">
        /// Path to eCTD.
        /// </param>
        public static int ConvertToV4(string path)
        {
            try
            {
                DirectoryInfo info;
                DirectoryInfo[] infos;
                FileInfo[] fileInfos;
                List<string> indexpath = new List<string>();

                // A missing folder skips this whole block and falls through to the final return 2,
                // so the caller gets the same code as for an exception.
                if (Directory.Exists(path))
                {
                    info = new DirectoryInfo(path); //获取文件夹信息
                    fileInfos = info.GetFiles();//获取文件信息
                    if (fileInfos.Length > 0)
                    {
                        for (int i = 0; i < fileInfos.Length; i++)
                        {
                            // Either backbone file directly in the root folder returns 4 before
                            // any subfolder is examined.
                            if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "submissionunit.xml")
                                || CommonApi.EqualIgnoreCase(fileInfos[i].Name, "index.xml"))
                            {
                                return 4;
                            }
                        }
                    }
                    infos = info.GetDirectories();//获取文件夹
                    // Orders subfolders by the first run of digits in each name, so "10" comes
                    // after "2", where an ordinal name sort would put it first. Index paths are
                    // therefore gathered in sequence order.
                    Array.Sort(infos, delegate (DirectoryInfo x1, DirectoryInfo x2)
                    {
                        return CommonApi.GetIntParse(Regex.Match(x1.Name, @"\d+").Value).CompareTo(CommonApi.GetIntParse(Regex.Match(x2.Name, @"\d+").Value));
                    });
                    for (var k = 0; k < infos.Length; k++)
                    {
                        // Only subfolders accepted by CommonApi.IsOnlyNumber are examined; any
                        // other folder is ignored.
                        if (CommonApi.IsOnlyNumber(infos[k].Name))
                        {
                            fileInfos = infos[k].GetFiles();
                            if (fileInfos.Length > 0)
                            {
                                for (int i = 0; i < fileInfos.Length; i++)
                                {
                                    // A submissionunit.xml in any numbered folder returns 1 at
                                    // once, with no converter call and no later folders scanned.
                                    if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "submissionunit.xml"))
                                    {
                                        return 1;
                                    }
                                    if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "index.xml"))
                                    {
                                        indexpath.Add(fileInfos[i].FullName);
                                        // Stops scanning this folder, so each folder adds at most
                                        // one path, and a submissionunit.xml listed after
                                        // index.xml in the same folder is never seen.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (indexpath.Count > 0)
                    {
                        // ReadRule is called before every cache check, which receives the root
                        // path and the ordered list of full index.xml file paths.
                        ForwardCompatibleInfo.ReadRule();
                        ForwardCompatibleApi.CheckAppCache(path, indexpath, false);
                        return 1;
                    }
                    else
                    {
                        // No numbered folder held an index.xml.
                        return 3;
                    }
                }

            }
            catch (System.Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ConvertToV4 error", e.ToString());
            }
            // Reached only after a caught exception or when the path does not exist.
            return 2;
        }

        /// <summary>
        /// Converts eCTD v4.0 to v3.2.2
        /// </summary>
        /// 
        /// <param name="path">
        /// Path to folder with 2 eCTD.
        /// </param>
        public static int ConvertToV3(string path)
        {
            try
            {
                // submitpath collects full file paths, while indexpath collects folder paths
                // rather than file paths, unlike in ConvertToV4.
                List<string> indexpath = new List<string>();
                List<string> submitpath = new List<string>();
                DirectoryInfo info;
                DirectoryInfo[] infos;
                FileInfo[] fileInfos;
                if (Directory.Exists(path))
                {
                    info = new DirectoryInfo(path);//获取文件夹信息
                    fileInfos = info.GetFiles();//获取文件信息
                    if (fileInfos.Length > 0)
                    {
                        for (int i = 0; i < fileInfos.Length; i++)
                        {
                            // Root files are scanned first, so root entries come before subfolder
                            // entries in both lists. Unlike ConvertToV4, a match here does not end
                            // the method.
                            if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "submissionunit.xml"))
                            {
                                submitpath.Add(fileInfos[i].FullName);
                            }
                            else if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "index.xml"))
                            {
                                indexpath.Add(path);
                            }
                        }
                    }
                    infos = info.GetDirectories();//获取文件夹
                    Array.Sort(infos, delegate (DirectoryInfo x1, DirectoryInfo x2)
                    {
                        return CommonApi.GetIntParse(Regex.Match(x1.Name, @"\d+").Value).CompareTo(CommonApi.GetIntParse(Regex.Match(x2.Name, @"\d+").Value));
                    });

                    // Every subfolder is scanned, whether or not its name is numeric, and there is
                    // no break, so one folder can add to both lists.
                    for (var k = 0; k < infos.Length; k++)
                    {
                        fileInfos = infos[k].GetFiles();
                        if (fileInfos.Length > 0)
                        {
                            for (int i = 0; i < fileInfos.Length; i++)
                            {
                                if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "submissionunit.xml"))
                                {
                                    submitpath.Add(fileInfos[i].FullName);
                                }
                                else if (CommonApi.EqualIgnoreCase(fileInfos[i].Name, "index.xml"))
                                {
                                    indexpath.Add(infos[k].FullName);
                                }
                            }
                        }
                    }
                    // Conversion needs at least one submissionunit.xml; folders that hold only
                    // index.xml files give 3.
                    if (submitpath.Count > 0)
                    {
                        ConvertV3Api.VersionConvert(path, submitpath, indexpath);
                        return 1;
                    }
                    else
                    {
                        return 3;
                    }
                }
            }
            catch (System.Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ConvertToV3 error", e.ToString());
            }
            return 2;
        }

        /// <summary>
        /// Returns its argument unchanged and touches no files.
        /// </summary>
        public static int ConvertTest(int number)
        {
            return number;
        }
    }
}
