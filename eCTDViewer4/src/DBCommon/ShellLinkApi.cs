/*
 * Puts a shortcut on the desktop that opens an application in this program. The shortcut is made
 * through the Windows script host; where there is none (not Windows), a warning is logged and
 * nothing is made.
 */
using System;
using System.IO;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBCommon
{
    class ShellLinkApi
    {
        /// <summary>
        /// For the application open in the main form.
        /// </summary>
        public static void CreateDesktopShortcut()
        {
            CreateDesktopShortcut(ECTDInfo.applictionInfo);
        }

        public static void CreateDesktopShortcut(AppInfo appInfo)
        {
            try
            {
                if (appInfo == null || string.IsNullOrEmpty(appInfo.appPath))
                {
                    return;
                }
                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null)
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "desktop shortcut not supported here", appInfo.appPath);
                    return;
                }
                string name = Path.GetFileName(appInfo.appPath.TrimEnd('\\', '/'));
                string linkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), name + ".lnk");
                dynamic shell = Activator.CreateInstance(shellType);
                dynamic link = shell.CreateShortcut(linkPath);
                link.TargetPath = Application.ExecutablePath;
                link.Arguments = "\"" + appInfo.appPath + "\"";
                link.WorkingDirectory = Application.StartupPath;
                link.Save();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "create desktop shortcut error", ex.ToString());
            }
        }
    }
}
