/*
 * Holds the settings of config\config.ini, an INI file of [section] key=value lines, behind a
 * shared instance. Load reads the file once at start-up; GetValue returns the default for a
 * section or key the file does not hold, and for every key before a successful Load.
 */
using System;
using System.Text;
using IniParser;
using IniParser.Model;

namespace PublisherDesktop
{
    public class ConfigManager
    {
        private static readonly object _lock = new object();
        private static ConfigManager _instance;
        private IniData _data = new IniData();

        private ConfigManager() { }

        public static ConfigManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new ConfigManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns false, logged, when the file is missing or not valid INI.
        /// </summary>
        public bool Load(string configPath)
        {
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                _data = parser.ReadFile(configPath, Encoding.UTF8);
                Logger.Instance.Info("Configuration loaded: " + configPath);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to load configuration: " + configPath, ex);
                return false;
            }
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            return _data[section]?[key] ?? defaultValue;
        }
    }
}
