/*
 * Wraps one NLog logger named PublisherDesktop behind a shared instance with a method per level.
 * Before Initialize runs, the logger follows whatever NLog configuration is active. Initialize
 * replaces the whole configuration so that Debug through Fatal go to a debugger target and to
 * logs\main.log under the user data folder. That file is archived daily, or when it grows past
 * 10485760 bytes, into logs\archive, with at most 30 archives kept.
 */
using System;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;

namespace PublisherDesktop
{
    public class Logger
    {
        private static readonly object _lock = new object();
        private static Logger _instance;
        private NLog.Logger _nlog;

        /// <summary>
        /// Fetched here so the level methods can be called before Initialize.
        /// </summary>
        private Logger() { 
            _nlog = NLog.LogManager.GetLogger("PublisherDesktop");
        }

        public static Logger Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new Logger();
                    }
                }
                return _instance;
            }
        }

        public void Initialize(string userDataFolder)
        {
            try
            {
                var config = new LoggingConfiguration();

                string mainLogFileName = Path.Combine(userDataFolder, "logs", "main.log");
                // NLog replaces {#} with the archive number, for example main.1.log.
                string mainArchiveFileName = Path.Combine(userDataFolder, "logs", "archive", "main.{#}.log");

                // KeepFileOpen keeps the file handle open between writes instead of reopening the
                // file for every message.
                var mainLogFile = new FileTarget("logfile")
                {
                    FileName = mainLogFileName,
                    ArchiveFileName = mainArchiveFileName,
                    ArchiveEvery = FileArchivePeriod.Day,
                    MaxArchiveFiles = 30,
                    ArchiveAboveSize = 10485760,
                    KeepFileOpen = true,
                    Layout = "${longdate} [${level:uppercase=true}] ${message} ${exception:format=tostring}",
                    Encoding = System.Text.Encoding.UTF8
                };

                var debugTarget = new DebuggerTarget("logconsole")
                {
                    Layout = "${longdate} [${level:uppercase=true}] ${message} ${exception:format=tostring}",
                };

                config.AddRule(LogLevel.Debug, LogLevel.Fatal, mainLogFile);
                config.AddRule(LogLevel.Debug, LogLevel.Fatal, debugTarget);

                // Assigning Configuration replaces all earlier targets and rules at once.
                LogManager.Configuration = config;

                _nlog = LogManager.GetLogger("PublisherDesktop");

                Info("Logger initialized successfully with NLog.");
            }
            catch (Exception ex)
            {
                // A setup failure is reported through the logger as it stood before; nothing is
                // thrown to the caller.
                if (_nlog != null)
                    _nlog.Error(ex, "Failed to initialize NLog: " + ex.Message);
            }
        }

        /// <summary>
        /// Each level method does nothing while _nlog is null.
        /// </summary>
        public void Info(string message)
        {
            if (_nlog != null)
                _nlog.Info(message);
        }

        public void Warn(string message)
        {
            if (_nlog != null)
                _nlog.Warn(message);
        }

        public void Error(string message)
        {
            if (_nlog != null)
                _nlog.Error(message);
        }

        public void Error(string message, Exception ex)
        {
            if (_nlog != null)
                _nlog.Error(ex, message);
        }

        public void Debug(string message)
        {
            if (_nlog != null)
                _nlog.Debug(message);
        }
    }
}
