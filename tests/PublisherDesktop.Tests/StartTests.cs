using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PublisherDesktop.Tests
{
    /// <summary>
    /// Each test starts PublisherDesktop.exe through start.sh on a fresh home folder, laid out by
    /// that script with Debian's java and H2, and a fresh user data folder.
    /// </summary>
    public class StartTests : IDisposable
    {
        private static readonly string Part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../PublisherDesktop"));
        private readonly string root = Path.Combine(Path.GetTempPath(), "pd-" + Guid.NewGuid().ToString("N"));
        private readonly string home, ud;

        public StartTests()
        {
            home = Path.Combine(root, "home");
            ud = Path.Combine(root, "ud");
            Directory.CreateDirectory(ud);
        }

        public void Dispose() => Directory.Delete(root, true);

        private static string Run(string file, string args, out int exitCode)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                exitCode = p.ExitCode;
                return output;
            }
        }

        private int Start()
        {
            Run("sh", $"\"{Part}/start.sh\" \"{home}\" \"{ud}\"", out int exitCode);
            return exitCode;
        }

        private string Sql(string sql) =>
            Run($"{home}/app/jre/bin/java.exe", $"-cp \"{home}/app/jar/h2-2.2.220.jar\" org.h2.tools.Shell -url \"jdbc:h2:{ud}/db/ectd\" -user ectd -password ectd -sql \"{sql}\"", out _);

        private string Text(string path) => File.ReadAllText(Path.Combine(root, path));

        /// <summary>Writes each "folder/file.sql|statement" under the home's db/upgrade.</summary>
        private void WriteUpgradeScripts(params string[] scripts)
        {
            string upgrade = Path.Combine(home, "db", "upgrade");
            foreach (var script in scripts)
            {
                string[] parts = script.Split('|');
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(upgrade, parts[0])));
                File.WriteAllText(Path.Combine(upgrade, parts[0]), parts[1]);
            }
        }

        [Fact]
        public void FirstStartCopiesVersionUnpacksDatabaseAndRunsTemplate()
        {
            Assert.Equal(0, Start());

            Assert.Equal(Text("home/version.properties"), Text("ud/version.properties"));
            Assert.False(File.Exists(Path.Combine(ud, "ectd.zip")));
            // APP_CONFIG comes from the zip; the template's line fills it.
            Assert.Contains("\n" + ud + "\n", Sql("SELECT VAL FROM APP_CONFIG WHERE NAME = 'app_data_dir'"));
            Assert.Contains("Logger initialized successfully with NLog.", Text("ud/logs/main.log"));
        }

        [Fact]
        public void NewerInstallBacksUpAndRunsUpgradeScriptsInRangeInOrder()
        {
            Assert.Equal(0, Start());
            File.WriteAllText(Path.Combine(home, "version.properties"), "version_number=1.0.0\nbuild_number=3\n");
            WriteUpgradeScripts("1.0.0.2/001_a.sql|CREATE TABLE STEP(V INT);", "1.0.0.2/002_b.sql|INSERT INTO STEP VALUES(2);",
                                "1.0.0.3/001_a.sql|INSERT INTO STEP VALUES(3);", "1.0.0.4/001_a.sql|INSERT INTO STEP VALUES(4);");

            Assert.Equal(0, Start());

            Assert.Contains("\n2,3\n", Sql("SELECT LISTAGG(V, ',') FROM STEP"));
            Assert.True(File.Exists(Path.Combine(ud, "backup", "db", "ectd.mv.db")));
            Assert.Contains("build_number=1", Text("ud/backup/version.properties"));
            Assert.Contains("build_number=3", Text("ud/version.properties"));
        }

        [Fact]
        public void UpgradeFoldersAreComparedByVersionNumberNotByText()
        {
            Assert.Equal(0, Start());
            File.WriteAllText(Path.Combine(home, "version.properties"), "version_number=1.10.0\nbuild_number=1\n");
            WriteUpgradeScripts("1.9.0.1/001_a.sql|CREATE TABLE STEP(V INT);", "1.10.0.1/001_a.sql|INSERT INTO STEP VALUES(10);");

            Assert.Equal(0, Start());

            Assert.Contains("\n10\n", Sql("SELECT LISTAGG(V, ',') FROM STEP"));
        }

        [Fact]
        public void SameVersionChangesNothing()
        {
            Assert.Equal(0, Start());
            byte[] db = File.ReadAllBytes(Path.Combine(ud, "db", "ectd.mv.db"));

            Assert.Equal(0, Start());

            Assert.Equal(db, File.ReadAllBytes(Path.Combine(ud, "db", "ectd.mv.db")));
            Assert.False(Directory.Exists(Path.Combine(ud, "backup")));
            Assert.Contains("Version information is consistent", Text("ud/logs/main.log"));
        }

        [Fact]
        public void AppContextIsWrittenWithFoldersAndPort()
        {
            Assert.Equal(0, Start());

            string yml = Text("home/app/jar/config/application-prod.yml");
            Assert.Contains("port: 18080", yml);
            Assert.Contains($"home-dir: \"{home}\"", yml);
            Assert.Contains($"data-dir: \"{ud}\"", yml);
            Assert.False(File.Exists(Path.Combine(home, "config", "template", "appCtx.tpl.out")));
        }

        [Fact]
        public void MissingAppContextTemplateFailsTheStartAndWritesNothing()
        {
            Assert.Equal(0, Start());
            File.Delete(Path.Combine(home, "config", "template", "appCtx.tpl"));
            Directory.Delete(Path.Combine(home, "app", "jar", "config"), true);

            Run("mono", $"\"{Part}/bin/Release/net48/PublisherDesktop.exe\" \"{home}\" \"{ud}\"", out int exitCode);

            Assert.Equal(1, exitCode);
            Assert.False(Directory.Exists(Path.Combine(home, "app", "jar", "config")));
            Assert.Contains("Template file not found", Text("ud/logs/main.log"));
        }
    }
}
