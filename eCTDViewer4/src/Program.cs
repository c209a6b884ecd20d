/*
 * Chooses the first window from the command line. With no arguments the home page runs. Otherwise
 * the first argument is stored in startPath and treated either as a custom link or as a plain
 * external path, and both of those open the main viewer. The start mode stays in static fields for
 * the whole run, and the Is helpers let other code ask which mode is active.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using eCTDViewer4.DBForms;

namespace eCTDViewer4
{
    internal static class Program
    {
        public static string startPath;
        public static StartType startType;
        public const string FLAG_SHORTCUT = "Shortcut";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)

        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0)
            {
                startPath = args[0];
                if (startPath.Contains("ectd4://") || startPath.Contains("ectdx://") || startPath.Contains("ectd4:url=") || startPath.Contains("ectdx:url="))
                {
                    startType = StartType.Riviewer;
                }
                else
                    startType = StartType.External;
            }
            switch ((StartType)startType)
            {
                case StartType.External:
                case StartType.Riviewer:
                    Application.Run(new DBForms.Main());
                    break;
                default:
                    Application.Run(new HomePage.Home());
                    break;
            }
        }

        public static bool IsExternal()
        {
            return startType == StartType.External;
        }

        public static bool IsRiviewer()
        {
            return startType == StartType.Riviewer;
        }

        public static bool IsNormal()
        {
            return startType == StartType.Normal;
        }

        public static bool IsNotRiviewer()
        {
            return startType != StartType.Riviewer;
        }
    }
}
