/*
 * Prepares the local H2 database at start-up. On first run, when the configured database file is
 * absent, it copies the installed version file, unpacks the bundled zip into the user data db
 * folder and sends each line of a SQL template to the H2 Shell. On later runs it reads both
 * version files and compares version_number.build_number. If the installed version is newer, it
 * backs up the database and version file and runs every .sql file in each upgrade folder between
 * the two versions, in order. It then copies the new version file so the next start sees equal
 * versions. Every statement runs in its own java.exe process, and file and folder names come from
 * ConfigManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PublisherDesktop
{
    /// <summary>
    /// Created lazily as a single shared instance; every method keeps its state in locals and
    /// parameters, so the instance only groups the steps.
    /// </summary>
    public class DbConfigInitializer
    {
        private static readonly object _lock = new object();
        private static DbConfigInitializer _instance;

        private DbConfigInitializer() { }

        public static DbConfigInitializer Instance
        {
            get
            {
                // Checked twice: the outer test skips the lock once the instance exists, and the
                // inner test stops two threads that both passed the outer one from each building
                // an instance.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new DbConfigInitializer();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns false only when an exception reaches the catch below. The helpers it calls log
        /// and swallow most of their own failures, so true does not mean every file was copied. A
        /// failed upgrade script is rethrown by UpgradeDatabase and ends up here as false.
        /// </summary>
        public bool Initialize(string userDataFolder, string homeFolder)
        {
            try
            {
                Logger.Instance.Info("Starting database configuration initialization...");

                string jreHome = Path.GetFullPath(Path.Combine(homeFolder, "app", "jre"));
                string jarFile = Path.GetFullPath(Path.Combine(homeFolder, "app", "jar", "h2-2.2.220.jar"));
                string javaExePath = Path.GetFullPath(Path.Combine(jreHome, "bin", "java.exe"));
                // H2 adds its own file extension to this base name. dbPath below is read
                // separately from configuration, so the existence check and this URL agree only if
                // app_db_file names this same database.
                string dbFile = Path.GetFullPath(Path.Combine(userDataFolder, "db", "ectd"));
                string dbUrl = "jdbc:h2:" + dbFile;
                string dbUser = "ectd";
                string dbPassword = "ectd";

                string targetDbFile = ConfigManager.Instance.GetValue("appdata", "app_db_file", "");
                // An empty app_db_file makes dbPath the user data folder itself, which File.Exists
                // reports as missing, so the first-run branch is taken.
                string dbPath = Path.GetFullPath(Path.Combine(userDataFolder, targetDbFile));

                if (!File.Exists(dbPath))
                {
                    // The version file is copied before the database so a later run has something
                    // to compare against; it is copied even if unpacking the database then fails.
                    CopyVersion(userDataFolder, homeFolder);
                    Logger.Instance.Info("Target database file does not exist. Copying database...");
                    CopyDatabase(userDataFolder, homeFolder, targetDbFile);

                    Logger.Instance.Info("Running template script...");
                    string sqlTplPath = Path.GetFullPath(Path.Combine(homeFolder, "config", "template", "dbCfg.tpl"));

                    if (File.Exists(sqlTplPath))
                    {
                        // Each non-blank template line runs as its own statement; failed lines are
                        // only logged, and the first run still returns true.
                        ExecuteSqlTemplate(sqlTplPath, userDataFolder, javaExePath, jarFile, dbUrl, dbUser, dbPassword);
                    }
                    else
                    {
                        Logger.Instance.Warn("SQL template file not found: " + sqlTplPath);
                    }
                    return true;
                }
                else
                {
                    Logger.Instance.Info("Target database file exists.");
                    // UpgradeDatabase rethrows on failure, and the catch below turns that into a
                    // false result.
                    UpgradeDatabase(userDataFolder, homeFolder, javaExePath, jarFile, dbUrl, dbUser, dbPassword);
                }

                Logger.Instance.Info("Database configuration initialization completed.");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Database configuration initialization failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Empties the backup folder, then copies the current database file and version file into
        /// it under the configured bk_ names, overwriting. Leftover entries that cannot be deleted
        /// are ignored, and any other failure is logged, not thrown, so an upgrade goes on even
        /// when no backup was made.
        /// </summary>
        private void BackupFiles(string userDataFolder, string homeFolder)
        {
            try
            {
                string backupFolder = Path.GetFullPath(Path.Combine(userDataFolder, "backup"));
                if (Directory.Exists(backupFolder))
                {
                    var dirInfo = new DirectoryInfo(backupFolder);
                    foreach (var file in dirInfo.GetFiles())
                    {
                        try { file.Delete(); } catch { }
                    }
                    foreach (var dir in dirInfo.GetDirectories())
                    {
                        try { dir.Delete(true); } catch { }
                    }
                }
                else
                {
                    Directory.CreateDirectory(backupFolder);
                }

                string bkDbFile = ConfigManager.Instance.GetValue("appdata", "bk_db_file", "");
                string appDbFile = ConfigManager.Instance.GetValue("appdata", "app_db_file", "");
                string sourceDbPath = Path.GetFullPath(Path.Combine(userDataFolder, appDbFile));

                if (File.Exists(sourceDbPath))
                {
                    // bk_db_file may name a subfolder, so its directory is created before the
                    // copy.
                    string bkDbPath = Path.GetFullPath(Path.Combine(userDataFolder, bkDbFile));
                    string bkDbDir = Path.GetDirectoryName(bkDbPath);
                    if (!Directory.Exists(bkDbDir))
                    {
                        Directory.CreateDirectory(bkDbDir);
                    }
                    File.Copy(sourceDbPath, bkDbPath, true);
                    Logger.Instance.Info("Backed up database file to: " + bkDbPath);
                }
                else
                {
                    Logger.Instance.Warn("Source database file not found for backup: " + sourceDbPath);
                }

                string bkVersionFile = ConfigManager.Instance.GetValue("appdata", "bk_version_file", "");
                string appVersionFile = ConfigManager.Instance.GetValue("appdata", "app_version_file", "");
                string versionPropsFile = Path.GetFullPath(Path.Combine(userDataFolder, appVersionFile));

                if (File.Exists(versionPropsFile))
                {
                    string bkVersionPath = Path.GetFullPath(Path.Combine(userDataFolder, bkVersionFile));
                    File.Copy(versionPropsFile, bkVersionPath, true);
                    Logger.Instance.Info("Backed up version properties to: " + bkVersionPath);
                }
                else
                {
                    Logger.Instance.Warn("version.properties not found: " + versionPropsFile);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to backup files", ex);
            }
        }

        /// <summary>
        /// Overwrites the user-data version file with the installed one. A missing source or a copy
        /// error is only logged, so callers cannot tell whether the copy happened.
        /// </summary>
        private void CopyVersion(string userDataFolder, string homeFolder)
        {
            try
            {
                string dstFileName = ConfigManager.Instance.GetValue("appdata", "app_version_file", "");
                string srcRelativePath = ConfigManager.Instance.GetValue("client", "version_file", "");

                string srcFilePath = Path.GetFullPath(Path.Combine(homeFolder, srcRelativePath));
                string dstFilePath = Path.GetFullPath(Path.Combine(userDataFolder, dstFileName));

                if (!File.Exists(srcFilePath))
                {
                    Logger.Instance.Error("Source version file not found: " + srcFilePath + ". Skipping version file copy.");
                    return;
                }

                Logger.Instance.Info("Copying version.properties from " + srcFilePath + " to " + dstFilePath);
                File.Copy(srcFilePath, dstFilePath, true);
                Logger.Instance.Info("Version file copy successful.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to copy version file", ex);
            }
        }

        /// <summary>
        /// Copies the configured zip from the install folder into user data, unpacks it into the db
        /// subfolder and deletes the copied zip only after a successful unpack. A missing setting
        /// or source zip only logs, leaving no database file, so the next start takes the first-run
        /// path again.
        /// </summary>
        private void CopyDatabase(string userDataFolder, string homeFolder, string targetDbPath)
        {
            try
            {
                string dbZipFile = ConfigManager.Instance.GetValue("database", "db_zip_file", "");
                if (string.IsNullOrEmpty(dbZipFile))
                {
                    Logger.Instance.Warn("Database zip file not configured in config.ini");
                    return;
                }

                string targetZipFileName = ConfigManager.Instance.GetValue("appdata", "app_db_zip_file", "");
                string targetDbDir = Path.GetFullPath(Path.Combine(userDataFolder, "db"));
                string targetZipPath = Path.GetFullPath(Path.Combine(userDataFolder, targetZipFileName));

                string sourceZipPath = Path.GetFullPath(Path.Combine(homeFolder, dbZipFile));

                if (!File.Exists(sourceZipPath))
                {
                    Logger.Instance.Warn("Source database zip file not found: " + sourceZipPath);
                    return;
                }

                if (!Directory.Exists(targetDbDir))
                {
                    Directory.CreateDirectory(targetDbDir);
                }

                Logger.Instance.Info("Copying database zip from " + sourceZipPath + " to " + targetZipPath);
                File.Copy(sourceZipPath, targetZipPath, true);

                if (DecompressDatabase(targetZipPath, targetDbDir))
                {
                    Logger.Instance.Info("Database decompressed successfully.");
                    try { File.Delete(targetZipPath); } catch { }
                }
                else
                {
                    Logger.Instance.Error("Failed to decompress database.");
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to copy/decompress database file", ex);
            }
        }

        /// <summary>
        /// Extracts every entry and overwrites existing files. Each entry path is resolved against
        /// outputDir and skipped unless the resolved full path begins with outputDir, so entries
        /// such as ../x are not written. Entries with an empty Name are folder entries and only
        /// create the folder.
        /// </summary>
        private bool DecompressDatabase(string zipPath, string outputDir)
        {
            try
            {
                Logger.Instance.Info("Extracting " + zipPath + " to " + outputDir + "...");
                using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // For example, outputDir C:\data\db and entry a/b.txt resolve to
                        // C:\data\db\a\b.txt.
                        string entryPath = Path.GetFullPath(Path.Combine(outputDir, entry.FullName));
                        if (entryPath.StartsWith(outputDir, StringComparison.OrdinalIgnoreCase))
                        {
                            if (string.IsNullOrEmpty(entry.Name))
                            {
                                Directory.CreateDirectory(entryPath);
                            }
                            else
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                                entry.ExtractToFile(entryPath, true);
                            }
                        }
                    }
                }
                // Returns true even when entries were skipped by the path check.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Exception during decompression", ex);
                return false;
            }
        }

        /// <summary>
        /// Works only on an existing database. A missing version file or missing keys stop with a
        /// logged error; a newer user-data version shows a warning and stops; equal versions do
        /// nothing. Otherwise it backs up, runs the scripts and copies the installed version file
        /// last. A failed script therefore leaves the old version recorded, and the upgrade is
        /// tried again on the next start.
        /// </summary>
        private void UpgradeDatabase(string userDataFolder, string homeFolder, string javaExePath, string jarFile, string dbUrl, string dbUser, string dbPassword)
        {
            try
            {
                Logger.Instance.Info("Check whether the version in AppData is consistent with the application version.");

                string appVersionFile = ConfigManager.Instance.GetValue("appdata", "app_version_file", "");
                string srcRelativePath = ConfigManager.Instance.GetValue("client", "version_file", "");

                string appDataVersionPath = Path.GetFullPath(Path.Combine(userDataFolder, appVersionFile));
                string appVersionPath = Path.GetFullPath(Path.Combine(homeFolder, srcRelativePath));

                if (!File.Exists(appVersionPath))
                {
                    Logger.Instance.Error("Upgrade failed: The version file does not exist in the application directory.");
                    return;
                }

                if (!File.Exists(appDataVersionPath))
                {
                    Logger.Instance.Error("Upgrade failed. The version file does not exist in the AppData directory.");
                    return;
                }

                var appVersionProps = ReadVersionProperties(appVersionPath);
                var appDataVersionProps = ReadVersionProperties(appDataVersionPath);

                if (!appDataVersionProps.ContainsKey("version_number") || !appDataVersionProps.ContainsKey("build_number"))
                {
                    Logger.Instance.Error("Upgrade failed. The version number or build number in the version file under the AppData directory does not exist or is invalid.");
                    return;
                }

                if (!appVersionProps.ContainsKey("version_number") || !appVersionProps.ContainsKey("build_number"))
                {
                    Logger.Instance.Error("Upgrade failed. The version number or build number in the version file under the application directory does not exist or is invalid.");
                    return;
                }

                string appdataVersion = appDataVersionProps["version_number"] + "." + appDataVersionProps["build_number"];
                string appVersion = appVersionProps["version_number"] + "." + appVersionProps["build_number"];

                // Positive means the user data is newer than the install, zero means equal, and
                // negative means an upgrade is due.
                int versionCompare = CompareVersion(appdataVersion, appVersion);

                if (versionCompare > 0)
                {
                    // The dialog blocks start-up until it is dismissed, and Initialize still
                    // returns true afterwards.
                    MessageBox.Show("The application version is lower than the version used in Application Data. Please use a matching version or upgrade to the latest version.", "Version Mismatch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Instance.Warn("Version mismatch: AppData version (" + appdataVersion + ") is greater than application version (" + appVersion + ")");
                    return;
                }
                else if (versionCompare == 0)
                {
                    Logger.Instance.Info("Version information is consistent, no upgrade needed.");
                    return;
                }
                else
                {
                    Logger.Instance.Info("AppData version (" + appdataVersion + ") is less than application version (" + appVersion + "). Starting database upgrade.");
                }

                Logger.Instance.Info("Start upgrading the database.");
                // Backup failures are only logged, so the scripts run even without a backup.
                BackupFiles(userDataFolder, homeFolder);

                string upgradeSqlPath = ConfigManager.Instance.GetValue("database", "db_sql_dir", "");
                string upgradeScriptPath = Path.GetFullPath(Path.Combine(homeFolder, upgradeSqlPath));

                if (!Directory.Exists(upgradeScriptPath))
                {
                    Logger.Instance.Warn("Upgrade script path does not exist: " + upgradeScriptPath);
                    // Returning here skips CopyVersion, so the old version stays recorded.
                    return;
                }

                // Folders come back in ascending version order, covering versions above the stored
                // one up to and including the installed one.
                List<string> versionList = GetVersionFoldersBetween(upgradeScriptPath, appdataVersion, appVersion);

                foreach (string currentVersion in versionList)
                {
                    string versionPath = Path.GetFullPath(Path.Combine(upgradeScriptPath, currentVersion));

                    if (!Directory.Exists(versionPath))
                    {
                        Logger.Instance.Warn("Version folder does not exist: " + versionPath);
                        continue;
                    }

                    // Within a folder, scripts are sorted by full path with the default string
                    // comparer, so their file names set the run order.
                    string[] sqlFiles = Directory.GetFiles(versionPath, "*.sql").OrderBy(f => f).ToArray();

                    foreach (string sqlFile in sqlFiles)
                    {
                        Logger.Instance.Info("Executing upgrade script: " + Path.GetFileName(sqlFile) + " in version " + currentVersion);

                        // RUNSCRIPT makes H2 read the file itself. Backslashes become forward
                        // slashes and single quotes are doubled to keep the path inside the SQL
                        // literal; for example, C:\a\it's.sql becomes RUNSCRIPT FROM
                        // 'C:/a/it''s.sql'.
                        string runScriptSql = "RUNSCRIPT FROM '" + sqlFile.Replace("\\", "/").Replace("'", "''") + "'";

                        if (!ExecuteH2Sql(javaExePath, jarFile, dbUrl, dbUser, dbPassword, runScriptSql))
                        {
                            Logger.Instance.Error("Failed to execute upgrade script: " + sqlFile);
                            // Throwing stops all later scripts and skips CopyVersion; scripts that
                            // already ran stay applied.
                            throw new Exception("Failed to execute upgrade script: " + sqlFile);
                        }
                    }
                }

                CopyVersion(userDataFolder, homeFolder);
                Logger.Instance.Info("Database upgrade completed.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error during database upgrade", ex);
                throw;
            }
        }

        private int CompareVersion(string version1, string version2)
        {
            try
            {
                int lastDot1 = version1.LastIndexOf('.');
                int lastDot2 = version2.LastIndexOf('.');

                if (lastDot1 < 0 || lastDot2 < 0)
                {
                    Logger.Instance.Warn("Invalid version format: " + version1 + " or " + version2);
                    return 0;
                }

                string baseVersion1 = version1.Substring(0, lastDot1);
                string buildStr1 = version1.Substring(lastDot1 + 1);
                string baseVersion2 = version2.Substring(0, lastDot2);
                string buildStr2 = version2.Substring(lastDot2 + 1);

                // Callers use only the sign of the result, not its size.
                int baseVersionCompare = CompareBaseVersion(baseVersion1, baseVersion2);
                if (baseVersionCompare != 0)
                {
                    return baseVersionCompare;
                }

                int build1, build2;
                if (int.TryParse(buildStr1, out build1) && int.TryParse(buildStr2, out build2))
                {
                    return build1.CompareTo(build2);
                }
                else
                {
                    Logger.Instance.Warn("Invalid build_number format: " + buildStr1 + " or " + buildStr2);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to compare versions: " + version1 + " vs " + version2, ex);
                return 0;
            }
        }

        private static int CompareBaseVersion(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Min(pa.Length, pb.Length); i++)
            {
                int na, nb;
                int c = int.TryParse(pa[i], out na) && int.TryParse(pb[i], out nb) ? na.CompareTo(nb) : string.Compare(pa[i], pb[i], StringComparison.Ordinal);
                if (c != 0) return c;
            }
            return pa.Length.CompareTo(pb.Length);
        }

        private List<string> GetVersionFoldersBetween(string upgradeDir, string fromVersion, string toVersion)
        {
            var result = new List<string>();

            try
            {
                if (!Directory.Exists(upgradeDir))
                {
                    return result;
                }

                var allVersionFolders = Directory.GetDirectories(upgradeDir)
                    .Select(d => Path.GetFileName(d))
                    .Where(f => IsValidVersionFolder(f))
                    .Select(v => new { Version = v, Parsed = ParseVersion(v) })
                    .Where(x => x.Parsed != null)
                    .OrderBy(x => x.Parsed.VersionNumber, Comparer<string>.Create(CompareBaseVersion))
                    .ThenBy(x => x.Parsed.BuildNumber)
                    .ToList();

                // fromVer and toVer only reject malformed input; the range test itself uses
                // CompareVersion on the raw strings.
                var fromVer = ParseVersion(fromVersion);
                var toVer = ParseVersion(toVersion);

                if (fromVer == null || toVer == null)
                {
                    Logger.Instance.Warn("Invalid version format: fromVersion=" + fromVersion + ", toVersion=" + toVersion);
                    return result;
                }

                foreach (var item in allVersionFolders)
                {
                    if (item.Parsed != null &&
                        CompareVersion(item.Version, fromVersion) > 0 &&
                        CompareVersion(item.Version, toVersion) <= 0)
                    {
                        result.Add(item.Version);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to get version folders between " + fromVersion + " and " + toVersion, ex);
            }

            return result;
        }

        private bool IsValidVersionFolder(string folderName)
        {
            if (string.IsNullOrEmpty(folderName)) return false;

            string[] parts = folderName.Split('.');
            if (parts.Length != 4) return false;

            int part;
            if (!int.TryParse(parts[0], out part)) return false;
            if (!int.TryParse(parts[1], out part)) return false;
            if (!int.TryParse(parts[2], out part)) return false;
            if (!int.TryParse(parts[3], out part)) return false;

            return true;
        }

        /// <summary>
        /// Holds the first three parts rebuilt as text and the fourth as a number; folder sorting
        /// orders by the first three parts numerically, then by the number.
        /// </summary>
        private class VersionInfo
        {
            public string VersionNumber { get; set; }
            public int BuildNumber { get; set; }
        }

        private VersionInfo ParseVersion(string version)
        {
            try
            {
                string[] parts = version.Split('.');
                if (parts.Length < 4) return null;

                int major, minor, patch, build;
                if (int.TryParse(parts[0], out major) &&
                    int.TryParse(parts[1], out minor) &&
                    int.TryParse(parts[2], out patch) &&
                    int.TryParse(parts[3], out build))
                {
                    return new VersionInfo
                    {
                        VersionNumber = major + "." + minor + "." + patch,
                        BuildNumber = build
                    };
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Parses key=value lines and skips blank lines and lines starting with #. Only the first =
        /// splits a line, so a=b=c gives key a and value b=c, and a later duplicate key overwrites
        /// an earlier one. A read failure is logged and returns an empty dictionary.
        /// </summary>
        public Dictionary<string, string> ReadVersionProperties(string filePath)
        {
            var props = new Dictionary<string, string>();

            try
            {
                string[] lines = File.ReadAllLines(filePath);
                foreach (string line in lines)
                {
                    if (!string.IsNullOrWhiteSpace(line) && !line.StartsWith("#"))
                    {
                        string[] parts = line.Split(new char[] { '=' }, 2);
                        if (parts.Length == 2)
                        {
                            string key = parts[0].Trim();
                            string value = parts[1].Trim();
                            props[key] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to read version properties", ex);
            }

            return props;
        }

        /// <summary>
        /// Reads the whole template first, so a missing or unreadable file throws to Initialize.
        /// Each non-blank line is one statement, with [APP_DATA_DIR] replaced by the user data
        /// folder minus any trailing backslash; for example, C:\data\ becomes C:\data. A failed
        /// line is logged and the remaining lines still run.
        /// </summary>
        private void ExecuteSqlTemplate(string sqlTplPath, string userDataFolder, string javaExePath, string jarFile, string dbUrl, string dbUser, string dbPassword)
        {
            string[] lines = File.ReadAllLines(sqlTplPath);
            foreach (string line in lines)
            {
                if (string.IsNullOrWhiteSpace(line)) continue;

                string sql = line.Replace("[APP_DATA_DIR]", userDataFolder.TrimEnd('\\'));
                Logger.Instance.Info("Executing SQL: " + sql);

                if (!ExecuteH2Sql(javaExePath, jarFile, dbUrl, dbUser, dbPassword, sql))
                {
                    Logger.Instance.Warn("Failed to execute SQL: " + sql);
                }
            }
        }

        /// <summary>
        /// Starts java.exe with the H2 Shell class on the classpath and a single SQL statement, so
        /// each call opens and closes the database on its own. Standard output and error are both
        /// read to the end and logged. Success means exit code 0; a start failure or any other
        /// exception returns false.
        /// </summary>
        private bool ExecuteH2Sql(string javaExePath, string jarFile, string dbUrl, string dbUser, string dbPassword, string sql)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = javaExePath,
                    Arguments = "-cp " + QuoteArgument(jarFile) + " org.h2.tools.Shell -url " + QuoteArgument(dbUrl) + " -user " + QuoteArgument(dbUser) + " -password " + QuoteArgument(dbPassword) + " -sql " + QuoteArgument(sql),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                using (Process process = new Process())
                {
                    process.StartInfo = psi;
                    process.Start();

                    var errorTask = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    string error = errorTask.Result;

                    // Both streams have already been read to the end. The wait of up to 30 seconds
                    // lets the process finish; if it has not exited, reading ExitCode throws and
                    // the catch returns false.
                    process.WaitForExit(30000);

                    if (!string.IsNullOrEmpty(output))
                    {
                        Logger.Instance.Info("H2 Shell output: " + output);
                    }
                    if (!string.IsNullOrEmpty(error))
                    {
                        Logger.Instance.Error("H2 Shell error: " + error);
                    }

                    return process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Failed to execute H2 SQL: " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps a value in double quotes following the Windows command-line argument rules.
        /// Backslashes are counted and doubled only when they come before a quote or the closing
        /// quote, and each inner quote is escaped. For example, a\"b becomes "a\\\"b" and C:\dir\
        /// becomes "C:\dir\\". Null gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // A quote after n backslashes needs 2n+1 of them: 2n keep the backslashes
                    // literal and one escapes the quote.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so they do not escape the closing quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
