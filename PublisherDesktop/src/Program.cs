/*
 * Entry point: PublisherDesktop.exe HOME_DIR USER_DATA_DIR. Runs the start-up steps in order:
 * logging under the user data folder, config\config.ini from the home folder, the local database,
 * then the embedded server's application context. It stops at the first step that fails and
 * exits with 1.
 */
using System;
using System.IO;

namespace PublisherDesktop
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: PublisherDesktop.exe HOME_DIR USER_DATA_DIR");
                return 2;
            }
            string homeFolder = Path.GetFullPath(args[0]);
            string userDataFolder = Path.GetFullPath(args[1]);

            Logger.Instance.Initialize(userDataFolder);
            bool started = ConfigManager.Instance.Load(Path.Combine(homeFolder, "config", "config.ini"))
                && DbConfigInitializer.Instance.Initialize(userDataFolder, homeFolder)
                && AppContextInitializer.Instance.Initialize(userDataFolder, homeFolder);

            NLog.LogManager.Shutdown();
            return started ? 0 : 1;
        }
    }
}
