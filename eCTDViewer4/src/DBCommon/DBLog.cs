/*
 * The viewer's log. WriteLog keeps every WARNING and ERROR entry in LogList, which the LogList form
 * shows and clears, and turns the main form's reminder button red through Main.SetReminBtn. Every
 * entry, whatever its level, is also queued for the log file; the thread started by InitLogThread
 * appends the queue to a dated file in the logs folder under ECTDSettings.appDataPath, and whatever
 * is still queued is written when the process exits.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.DBCommon
{
    public class DBLog
    {
        /// <summary>
        /// Ordered from least to most severe; the LogList form indexes its localized level names by
        /// this value.
        /// </summary>
        public enum LogLevel
        {
            DEBUG,
            INFO,
            WARNING,
            ERROR,
        }

        public class LogInfo
        {
            public LogLevel level;
            public string time;
            public string description;
            public string content;
        }

        public static List<LogInfo> LogList = new List<LogInfo>();

        private static ConcurrentQueue<LogInfo> fileQueue = new ConcurrentQueue<LogInfo>();
        private static Thread logThread;

        private static string logFolder => ECTDSettings.appDataPath + "\\logs\\";

        public static void WriteLog(LogLevel level, string description, string content)
        {
            LogInfo log = new LogInfo();
            log.level = level;
            log.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            log.description = description;
            log.content = content;
            fileQueue.Enqueue(log);
            if (level >= LogLevel.WARNING)
            {
                lock (LogList)
                {
                    LogList.Add(log);
                }
                ShowRemind();
            }
        }

        /// <summary>
        /// Starts the background writer once; later calls do nothing.
        /// </summary>
        public static void InitLogThread()
        {
            lock (fileQueue)
            {
                if (logThread != null)
                {
                    return;
                }
                // Made at once, not at the first write: the settings saved next go to its parent
                // folder (ECTDSettings.appDataPath), which a first start does not have yet.
                Directory.CreateDirectory(logFolder);
                logThread = new Thread(() =>
                {
                    while (true)
                    {
                        WriteFile();
                        Thread.Sleep(1000);
                    }
                });
                logThread.IsBackground = true;
                logThread.Start();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => WriteFile();
            }
        }

        private static void WriteFile()
        {
            try
            {
                lock (logThread)
                {
                    if (fileQueue.IsEmpty)
                    {
                        return;
                    }
                    Directory.CreateDirectory(logFolder);
                    string path = logFolder + "eCTDViewer_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
                    using (StreamWriter sw = File.AppendText(path))
                    {
                        LogInfo log;
                        while (fileQueue.TryDequeue(out log))
                        {
                            sw.WriteLine(log.time + " [" + log.level + "] " + log.description + " " + log.content);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The reminder button belongs to the main form, so the change is posted to its thread;
        /// before the main form has a window there is nothing to change. Once the button is red,
        /// nothing more is posted until the LogList form clears the log, so the warning that a
        /// missing reminder text logs cannot post again.
        /// </summary>
        private static void ShowRemind()
        {
            try
            {
                Main form = Main.mainForm;
                if (!Main.isShowReamin && form != null && form.IsHandleCreated)
                {
                    form.BeginInvoke(new Action(Main.SetReminBtn));
                }
            }
            catch
            {
            }
        }
    }
}
