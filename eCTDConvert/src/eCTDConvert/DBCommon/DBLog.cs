/*
 * Log of the conversion library. WriteLog only queues a line in memory; the thread started by
 * InitLogThread appends the queued lines to log/eCTDConvert.log beside the assembly, and whatever
 * is still queued is written when the process exits or the AppDomain unloads.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;

namespace eCTDConvert.DBCommon
{
    static class DBLog
    {
        public enum LogLevel
        {
            ERROR,
            WARNING,
            INFO,
        }

        static ConcurrentQueue<string> queue = new ConcurrentQueue<string>();
        static Thread logThread;

        public static void WriteLog(LogLevel level, string title, string detail)
        {
            queue.Enqueue(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + title + " " + detail);
        }

        public static void InitLogThread()
        {
            lock (queue)
            {
                if (logThread != null) return;
                logThread = new Thread(() => { while (true) { Flush(); Thread.Sleep(1000); } });
                logThread.IsBackground = true;
                logThread.Start();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush();
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Flush();
            }
        }

        static void Flush()
        {
            try
            {
                lock (logThread)
                {
                    if (queue.IsEmpty) return;
                    string logPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log", "eCTDConvert.log");
                    Directory.CreateDirectory(Path.GetDirectoryName(logPath));
                    using (StreamWriter sw = File.AppendText(logPath))
                    {
                        string line;
                        while (queue.TryDequeue(out line))
                        {
                            sw.WriteLine(line);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
