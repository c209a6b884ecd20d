/*
 * Builds the embedded server's production configuration from a template. In each template line,
 * [HOME_DIR] and [APP_DATA_DIR] are replaced by the two folders minus any trailing backslash, and
 * [SERVER_PORT] by the configured listener port. The result is written next to the template as a
 * temporary file, then moved to app\jar\config\application-prod.yml, replacing any earlier copy.
 * Any failure is logged and returns false.
 */
using System;
using System.IO;
using System.Text;

namespace PublisherDesktop
{
    public class AppContextInitializer
    {
        private static readonly object _lock = new object();
        private static AppContextInitializer _instance;

        private AppContextInitializer() { }

        public static AppContextInitializer Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new AppContextInitializer();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns false when the template is missing, and nothing is written in that case. The
        /// output is rebuilt on every call, so edits made to it are lost.
        /// </summary>
        public bool Initialize(string userDataFolder, string homeFolder)
        {
            try
            {
                Logger.Instance.Info("Initializing application context configuration...");

                string serverPort = ConfigManager.Instance.GetValue("listener", "port", "");

                string templatePath = Path.GetFullPath(Path.Combine(homeFolder, "config", "template", "appCtx.tpl"));
                string outputPath = Path.GetFullPath(Path.Combine(homeFolder, "config", "template", "appCtx.tpl.out"));

                if (!File.Exists(templatePath))
                {
                    Logger.Instance.Error("Template file not found: " + templatePath);
                    return false;
                }

                if (File.Exists(outputPath))
                {
                    Logger.Instance.Debug("Removing old output file: " + outputPath);
                    File.Delete(outputPath);
                }

                StringBuilder outputContent = new StringBuilder();
                string[] lines = File.ReadAllLines(templatePath);

                foreach (string line in lines)
                {
                    string processedLine = line;

                    processedLine = processedLine.Replace("[HOME_DIR]", homeFolder.TrimEnd('\\'));
                    processedLine = processedLine.Replace("[APP_DATA_DIR]", userDataFolder.TrimEnd('\\'));

                    // With no port configured, the [SERVER_PORT] placeholder stays in the output
                    // as literal text.
                    if (!string.IsNullOrEmpty(serverPort))
                    {
                        processedLine = processedLine.Replace("[SERVER_PORT]", serverPort);
                    }

                    outputContent.AppendLine(processedLine);
                }

                // Encoding.UTF8 makes File.WriteAllText write a byte order mark at the start of
                // the file.
                File.WriteAllText(outputPath, outputContent.ToString(), Encoding.UTF8);

                string jarConfigDir = Path.GetFullPath(Path.Combine(homeFolder, "app", "jar", "config"));
                if (!Directory.Exists(jarConfigDir))
                {
                    Directory.CreateDirectory(jarConfigDir);
                    Logger.Instance.Debug("Created directory: " + jarConfigDir);
                }

                string finalOutputPath = Path.GetFullPath(Path.Combine(jarConfigDir, "application-prod.yml"));

                // File.Move throws when the target already exists, so the old file is deleted
                // first.
                if (File.Exists(finalOutputPath))
                {
                    File.Delete(finalOutputPath);
                }

                File.Move(outputPath, finalOutputPath);

                Logger.Instance.Info("Application context configuration generated: " + finalOutputPath);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Application context initialization failed: " + ex.Message, ex);
                return false;
            }
        }
    }
}
