/*
 * Gathers the viewer's static helpers. Settings are saved to and loaded from an XML file through
 * XmlSerializer. When no settings file exists, ReadConfig first copies the newest older AppData
 * folder across, then either creates defaults or loads the copied file. Message boxes all go
 * through DBMessageBox and return its result, while the file, PDF and folder openers check
 * existence first and route missing files to OpenFileNotFound. ExportExtractBackbone mirrors a
 * dossier's XML files into another tree and reports progress only at the top level. Most helpers
 * catch their own exceptions and log them or return a neutral value such as null, "", -1 or 0, so
 * callers learn of failure only through these values.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBForms;
using static eCTDViewer4.DBForms.Main;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Image = System.Drawing.Image;

namespace eCTDViewer4.DBCommon
{
    /// <summary>
    /// Holds only static members, so callers use it as CommonApi.Member. State shared between calls
    /// lives in ECTDSettings (configParam, recentOpen, paths) and in the static showXmlErrorLog
    /// switch.
    /// </summary>
    static class CommonApi
    {
        /// <summary>
        /// Fallback layouts for GetDateByStr, tried only after a culture-based DateTime.TryParse
        /// fails. TryParseExact takes the first layout in this array that matches, so order decides
        /// between layouts that accept the same text.
        /// </summary>
        private static readonly string[] DateFormats = {
            "yyyyMMdd",
            "yyyyMMddHHmmss",
            "yyyyMMddHHmm",
            "yyyyMMddHH",
            "yyyy-MM-dd",
            "yyyy/MM/dd",
            "dd/MM/yyyy",
            "MM/dd/yyyy",
            "yyyy-MM-dd HH:mm:ss",
            "yyyy/MM/dd HH:mm:ss",
            "yyyy-MM-ddTHH:mm:ss",
            "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd HH"
        };

        #region Error

        /// <summary>
        /// Text fragments that CheckOCX searches for, case-insensitively, in PDF viewer error
        /// messages. A match leads to the repair prompt and RunBatRegister instead of a plain log
        /// entry.
        /// </summary>
        const String COM_ERROR_MSG = "HRESULT:0x80040154";
        const String COM_ERROR_MSG_2 = "HRESULT:0x8007007E";

        /// <summary>
        /// Win32 import used by MouseClick to inject button events at the current pointer position.
        /// dx and dy are ignored there because no move flag is passed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll",
        CharSet = System.Runtime.InteropServices.CharSet.Auto,
        CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
        /// <summary>
        /// Values passed as dwFlags to mouse_event; MouseClick sends LEFTDOWN then LEFTUP to form
        /// one complete click.
        /// </summary>
        static int MOUSEEVENTF_LEFTDOWN = 0x2;
        static int MOUSEEVENTF_LEFTUP = 0x4;
        #endregion

        static Point viewerLocation = new Point(0, 0);
        static Size viewerSize = new Size();
        static FormWindowState viewerWindowState = FormWindowState.Maximized;
        /// <summary>
        /// Read by GetXmlDocument and GetXDocumentRoot before they log a load failure.
        /// SetXmlformatLog changes it for every later load in the process until it is set again.
        /// </summary>
        static bool showXmlErrorLog = true;
        static object oMissing = System.Reflection.Missing.Value;


        /// <summary>
        /// 如果文件所在的文件夹不存在，则创建
        /// </summary>
        /// <param name="path"></param>
        public static void CreateDirectoryNotExistByFile(string path)
        {
            try
            {
                // For a root path GetDirectoryName returns null, and CreateDirectory(null) then
                // throws. That exception and any access or path errors are swallowed, so callers
                // cannot assume the folder exists afterwards.
                string dir_str = Path.GetDirectoryName(path);
                if (!Directory.Exists(dir_str))
                {
                    Directory.CreateDirectory(dir_str);
                }
            }
            catch (Exception err)
            {

            }
        }
        /// <summary>
        /// 如果文件夹不存在，则创建
        /// </summary>
        /// <param name="dir"></param>
        public static void CreateDirectoryNotExistByDir(string dir)
        {
            try
            {
                // Unlike the file variant, dir is used as given. An empty or invalid dir makes
                // CreateDirectory throw, and the catch below discards that exception.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception err)
            {

            }
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        public static void SaveConfig()
        {
            // Writes the main settings first, then lets CompatibilityViewApi save its own
            // settings. A failure in the first write is logged inside Serialize_to_xml and does
            // not stop the second.
            Serialize_to_xml(ECTDSettings.configPath, ECTDSettings.configParam);
            CompatibilityViewApi.SaveConfig();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        public static void FormClosing()
        {
            // Open documents are recorded before anything else, while the main form is still
            // intact.
            SaveOpendDocApi.SaveOpenDocument();

            // Copies UI state from mainForm into configParam so that the SaveConfig call below
            // persists it; moving these lines after SaveConfig would lose them.
            ECTDSettings.configParam.ShowSearchPanel = mainForm.show_SRList;
            ECTDSettings.configParam.RibbonMinimized = mainForm.GetRibbonMinimized();
            ECTDSettings.configParam.isLeftFold = mainForm.isLeftFold;
            
            SaveConfig();
            CompatibilityViewApi.SendWinClose();
            SPLApi.DelSPLTemp();
            // Ends the process at once, so every save and cleanup step must stay above this line;
            // nothing after it would run.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 写成XML
        /// </summary>
        /// <param name="path"></param>
        /// <param name="obj"></param>
        public static void Serialize_to_xml(string path, object obj)
        {
            try
            {
                // The serializer is built from the runtime type of obj, so a derived settings
                // object is written with all its members. A null obj throws here and is only
                // logged.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                string xmlstr = string.Empty;
                // The object is serialized to memory first. A serialization error therefore throws
                // before the StreamWriter below opens and truncates the target file, which leaves
                // the old file intact.
                using (StringWriter writer = new StringWriter())
                {
                    serializer.Serialize(writer, obj);
                    xmlstr = writer.ToString();
                }
                // StreamWriter creates or overwrites path, but the target folder must already
                // exist; a missing folder ends in the logged catch.
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.Write(xmlstr);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "serialize to xml  error", e.ToString());
            }
        }
        /// <summary>
        /// 序列化xml
        /// </summary>
        /// <param name="path"></param>
        /// <param name="object_type"></param>
        /// <returns></returns>
        public static Object Deserialize_from_xml(string path, Type object_type)
        {
            // Stays null when the file is missing, unreadable or does not match object_type.
            // Callers receive null rather than an exception and must check for it.
            Object result = null;
            try
            {
                XmlSerializer bb = new XmlSerializer(object_type);

                using (StreamReader sr = new StreamReader(path))
                {
                    result = bb.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "deserialize from xml  error", e.ToString());
            }
            return result;
        }

        /// <summary>
        /// 匹配数字的正则表达式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsOnlyNumber(string value)
        {
            // Matches one or more ASCII digits only. "" gives false because of the +, and a null
            // value makes Match throw ArgumentNullException.
            Regex rx = new Regex("^[0-9]+$");
            return rx.Match(value).Success;
        }

        /// <summary>
        /// 匹配数字的正则表达式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsFourNumber(string value)
        {
            // \d also accepts non-ASCII Unicode digits in .NET, and $ also matches before a
            // trailing newline, so "1234\n" passes. A null value throws.
            return Regex.IsMatch(value, @"^\d{4}$");
        }

        /// <summary>
        /// 颜色配置参数转换
        /// </summary>
        public static void SetShowColor()
        {
            // Turns the three colour strings stored in configParam into Color values used for
            // display. It must run after configParam has been loaded, which ReadConfig does.
            ECTDSettings.ColorSequence = GetColorByNameOrHex(ECTDSettings.configParam.ColorSequenceText);
            ECTDSettings.ColorRepeatSects = GetColorByNameOrHex(ECTDSettings.configParam.ColorRepeatSectsText);
            ECTDSettings.ColorSubmissionType = GetColorByNameOrHex(ECTDSettings.configParam.ColorSubmissionTypeText);
        }

        /// <summary>
        /// 根据文字或HEX获取颜色
        /// </summary>
        /// <param name="colorValue"></param>
        /// <returns></returns>
        public static Color GetColorByNameOrHex(string colorValue)
        {
            Color color;
            try
            {
                // A "#" anywhere selects hex parsing. For example, "Custom#FF0000" becomes
                // "#FF0000" through GetReplaceColorHex, and FromHtml gives red.
                if (colorValue.Contains("#"))
                {
                    color = ColorTranslator.FromHtml(GetReplaceColorHex(colorValue));
                }
                else
                {
                    // FromName does not throw on an unknown name. It returns a colour whose ARGB
                    // value is 0 rather than falling to the Black default below.
                    color = Color.FromName(colorValue);
                }
            }
            catch
            {
                // Reached for a null colorValue (Contains throws) or for hex text that FromHtml
                // rejects.
                color = Color.Black;
            }
            return color;
        }

        /// <summary>
        /// Color转HEX
        /// </summary>
        /// <returns>"#RRGGBB"</returns>
        public static string GetColorrHex(Color color)
        {
            // ToArgb packs the colour as AARRGGBB, "X8" pads it to eight hex digits, and
            // Substring(2) drops the alpha pair. For Color.Red, 0xFFFF0000 gives "FFFF0000" and
            // then "#FF0000".
            string st = "#" + color.ToArgb().ToString("X8").Substring(2);
            return st;
        }

        /// <summary>
        /// 将名称为Custom替换
        /// </summary>
        /// <param name="colorHex"></param>
        /// <returns></returns>
        public static string GetReplaceColorHex(string colorHex)
        {
            // Removes every occurrence of "Custom" so that text such as "Custom#RRGGBB" reaches
            // FromHtml as "#RRGGBB".
            return colorHex.Replace("Custom", "");
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        public static void ReadConfig()
        {
            try
            {
                if (File.Exists(ECTDSettings.configPath))
                {
                    // configParam.GetType() is evaluated before the load, so configParam must
                    // already hold an instance. A failed load stores null through this cast.
                    ECTDSettings.configParam = (ConfigParam)Deserialize_from_xml(ECTDSettings.configPath, ECTDSettings.configParam.GetType());
                }
                else
                {
                    // === AppData 目录迁移开始 ===
                    string baseDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TalraVio\\";
                    // Older installations are looked up as sibling folders under the TalraVio
                    // AppData folder whose names start with dateFloderName followed by "7".
                    string oldDirPrefix = ECTDSettings.dateFloderName + "7";
                    // Returns null when the base folder is missing or nothing matches; migration
                    // is then skipped and defaults are created below.
                    string latestOldDir = FindLatestVersionFolder(baseDir, oldDirPrefix);

                    if (!string.IsNullOrEmpty(latestOldDir))
                    {
                        // Copies the whole older folder except any "logs" subfolders into the
                        // current appDataPath. Existing files are overwritten, and a copy failure
                        // escapes to the outer catch, skipping the steps below.
                        CopyLatestVersionFolder(latestOldDir, ECTDSettings.appDataPath, "logs");
                        DBLog.WriteLog(DBLog.LogLevel.INFO, "AppData migration successful", latestOldDir);

                    }
                    // === AppData 目录迁移结束 ===

                    if (!File.Exists(ECTDSettings.configPath))
                    {
                        LicenseApi.InitLicenseReminder();
                        BookmarksApi.InitBookMarksTag();
                        if (Program.IsRiviewer())
                        {
                            // In the Riviewer build, closed documents are not saved by default.
                            // This applies only to a newly created configuration.
                            ECTDSettings.configParam.SaveCloseDoc = false;
                        }
                        SaveConfig();
                    }
                    else
                    {
                        ECTDSettings.configParam = (ConfigParam)Deserialize_from_xml(ECTDSettings.configPath, ECTDSettings.configParam.GetType());
                    }
                }
                //颜色赋值
                SetShowColor();
                CompatibilityViewApi.ReadConfig(true);

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read xml Config error", e.ToString());
            }
        }

        /// <summary>
        /// 查找最新版本的目录
        /// </summary>
        /// <param name="basePath">基础路径</param>
        /// <param name="folderPrefix">目录前缀</param>
        /// <returns>最新版本的目录完整路径，如果没有找到则返回null</returns>
        private static string FindLatestVersionFolder(string basePath, string folderPrefix)
        {
            try
            {
                // 获取所有匹配前缀的目录
                return Directory.GetDirectories(basePath, folderPrefix + "*")
                    .Where(folder => folder != ECTDSettings.appDataPath) // 排除当前版本目录
                    .OrderByDescending(folder => Path.GetFileName(folder)) // 按目录名降序排序
                    .First(); // 取最大的目录名，即最新版本
            }
            catch (Exception)
            {
                // Returning null instead of throwing lets ReadConfig continue to create defaults.
                return null;
            }
        }

        /// <summary>
        /// 复制最新版本目录下的所有内容到目标目录
        /// </summary>
        /// <param name="sourceDir">源目录（最新版本目录）</param>
        /// <param name="destDir">目标目录</param>
        /// <param name="excludeDirName">要排除的目录名称（默认为 logs）</param>
        public static void CopyLatestVersionFolder(string sourceDir, string destDir, string excludeDirName = "logs")
        {
            // 创建目录信息对象，用于管理源目录
            DirectoryInfo dir = new DirectoryInfo(sourceDir);

            // 如果目标目录不存在，则创建它
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }

            // 获取源目录中的所有文件
            FileInfo[] files = dir.GetFiles();
            // Only files directly in sourceDir are copied here; subfolders are handled by the
            // recursion below. Each copy overwrites an existing file of the same name.
            foreach (FileInfo file in files)
            {
                // 组合目标文件路径
                string targetFilePath = Path.Combine(destDir, file.Name);
                // 复制文件，如果目标文件已存在则覆盖
                file.CopyTo(targetFilePath, true);
            }

            // 获取源目录中的所有子目录
            DirectoryInfo[] subDirs = dir.GetDirectories();
            foreach (DirectoryInfo subDir in subDirs)
            {
                // 如果当前子目录是要排除的目录（如 logs），则跳过不复制
                if (subDir.Name.Equals(excludeDirName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // 组合目标子目录路径
                string targetSubDirPath = Path.Combine(destDir, subDir.Name);
                // 递归调用自身，复制子目录
                CopyLatestVersionFolder(subDir.FullName, targetSubDirPath, excludeDirName);
            }
        }

        /// <summary>
        /// 鼠标左键点击
        /// </summary>
        public static void MouseClick()
        {
            try
            {
                // Assigns the cursor its own current position, so the pointer does not move; the
                // following down and up events click wherever it already is.
                Cursor.Position = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 1, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 1, 0);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 信息框
        /// </summary>
        /// <param name="info"></param>
        /// <param name="icon"></param>
        public static DialogResult ShowMessage(string info, MBIcon icon)
        {
            // Every overload follows the same order: build the box with its buttons, apply any
            // options, call Show, then read result.
            DBMessageBox dBMessageBox = new DBMessageBox(MessageBoxButtons.OK);
            dBMessageBox.Show(info, icon);
            return dBMessageBox.result;
        }
        public static DialogResult ShowMessage(string info, MBIcon icon, Boolean centerFlag)
        {
            DBMessageBox dBMessageBox = new DBMessageBox(MessageBoxButtons.OK);
            // The centre option must be applied before Show for it to affect the box.
            dBMessageBox.SetCenterFlag(centerFlag);
            dBMessageBox.Show(info, icon);
            return dBMessageBox.result;
        }
        /// <summary>
        /// 信息框
        /// </summary>
        /// <param name="info"></param>
        /// <param name="icon"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult ShowMessage(string info, MBIcon icon, MessageBoxButtons buttons)
        {
            DBMessageBox dBMessageBox = new DBMessageBox(buttons);
            dBMessageBox.Show(info, icon);
            return dBMessageBox.result;
        }

        /// <summary>
        /// 信息框根据xml配置语言
        /// </summary>
        /// <param name="languageKey"></param>
        /// <param name="icon"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult ShowMessageByLangauage(string languageKey, MBIcon icon, MessageBoxButtons buttons)
        {
            DBMessageBox dBMessageBox = new DBMessageBox(buttons);
            // languageKey is resolved to display text through ECTDLanguages before the box is
            // shown.
            dBMessageBox.Show(ECTDLanguages.GetShowInfo(languageKey), icon);
            return dBMessageBox.result;
        }

        /// <summary>
        /// 信息框设置按钮显示文字
        /// </summary>
        /// <param name="info"></param>
        /// <param name="icon"></param>
        /// <param name="buttons"></param>
        /// <param name="dic_btnText"></param>
        /// <returns></returns>
        public static DialogResult ShowMessageAndSetBtnText(string info, MBIcon icon, MessageBoxButtons buttons, Dictionary<MBButton, string> dic_btnText)
        {
            DBMessageBox dBMessageBox = new DBMessageBox(buttons);
            // Button captions are replaced before Show, keyed by MBButton; buttons not in the
            // dictionary are left to DBMessageBox.
            dBMessageBox.SetBtnText(dic_btnText);
            dBMessageBox.Show(info, icon);
            return dBMessageBox.result;
        }

        /// <summary>
        /// 获取保存对话框
        /// </summary>
        /// <returns></returns>
        public static SaveFileDialog GetSaveDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The title comes from the language resources. RestoreDirectory puts the process's
            // current directory back after the dialog closes, so relative paths used elsewhere
            // keep their meaning. The caller sets the filter and file name and disposes the
            // dialog.
            saveFileDialog.Title = ECTDLanguages.GetShowInfo("msg.mainunit.mi.save");
            saveFileDialog.RestoreDirectory = true;
            return saveFileDialog;
        }

        /// <summary>
        /// 询问是否打开导出的文件
        /// </summary>
        /// <param name="filePath"></param>
        public static void IsOpenFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                string showMsg = ECTDLanguages.GetShowInfo("msg.open.exported.file");
                DialogResult result = ShowMessage(showMsg, MBIcon.Question, MessageBoxButtons.YesNo);
                // The file is launched only when the box returns OK. A missing file is only logged
                // and the user sees nothing.
                if (result == DialogResult.OK)
                {
                    // Process.Start with a bare file path uses the shell, so the program
                    // registered for the extension opens it.
                    Process.Start(filePath);
                }
            }
            else
            {
                DBLog.WriteLog(DBLog.LogLevel.WARNING, "File not exists", filePath);
            }
        }

        /// <summary>
        /// 询问是否打开路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="showMsg"></param>
        /// <param name="isFolder"></param>
        public static void IsOpenPath(string path, string showMsg, bool isFolder)
        {
            if (isFolder)
            {
                // A missing folder is only logged, while a missing file below goes to
                // OpenFileNotFound and is shown to the user.
                if (Directory.Exists(path))
                {
                    DialogResult result = ShowMessage(showMsg, MBIcon.Question, MessageBoxButtons.YesNo);
                    if (result == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start("Explorer.exe", path);
                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, "Directory not exists", path);
                }
            }
            else
            {
                if (File.Exists(path))
                {
                    DialogResult result = ShowMessage(showMsg, MBIcon.Question, MessageBoxButtons.YesNo);
                    if (result == DialogResult.OK)
                    {
                        // "/select," makes Explorer open the parent folder with the file
                        // highlighted, instead of opening the file itself.
                        System.Diagnostics.Process.Start("Explorer.exe", "/select," + path);
                    }
                }
                else
                {
                    OpenFileNotFound(path);
                }
            }
        }


        /// <summary>
        /// Gives the control a new font and disposes the one it had, unless the control kept it
        /// (on .NET, Control.Font keeps the old font when the new one is equal) or it is keep, a
        /// font that other controls share.
        /// </summary>
        public static void ReplaceFont(Control control, Font font, Font keep = null)
        {
            Font old = control.Font;
            control.Font = font;
            if (control.Font != old && old != keep)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 调整大小为实际屏幕工作区域大小
        /// </summary>
        /// <param name="control"></param>
        public static void SetAutoSize(Control control)
        {
            // Uses the working area of the screen holding the control, which excludes the taskbar.
            // Sizes only shrink. For example, a height of 1200 on a 1040-pixel working area
            // becomes 1040, and smaller sizes stay unchanged.
            Rectangle workingArea = Screen.GetWorkingArea(control);
            control.Height = control.Height > workingArea.Height ? workingArea.Height : control.Height;
            control.Width = control.Width > workingArea.Width ? workingArea.Width : control.Width;
        }

        /// <summary>
        /// 置顶显示
        /// </summary>
        /// <param name="form"></param>
        public static async void ShowHiddenForms(Form form)
        {
            // async void: the caller regains control at the first await, after Show, and cannot
            // catch exceptions thrown later.
            if (form == null) return;
            // TopMost is raised first so the form comes in front of other windows when shown. It
            // is cleared after the delay so the form does not stay above them.
            form.TopMost = true;
            // Thread.Sleep blocks the calling UI thread for 50 ms, unlike the Task.Delay below,
            // which yields.
            System.Threading.Thread.Sleep(50);
            // Moves the form to the mouse's screen before Show, so it appears there rather than on
            // its previous monitor.
            SetFormPositionAndMaximize(form);
            form.Show();
            await Task.Delay(200);
            form.TopMost = false;
        }

        /// <summary>
        /// 置顶显示
        /// </summary>
        /// <param name="form"></param>
        public static async void ShowFormTopMost(Form form)
        {
            // Same pulse as ShowHiddenForms without moving or showing the form; a null form throws
            // here.
            form.TopMost = true;
            System.Threading.Thread.Sleep(10);
            await Task.Delay(200);
            form.TopMost = false;
        }


        /// <summary>
        /// 设置阅读器大小
        /// </summary>
        /// <param name="form"></param>
        public static void SetViewerSize(Form form)
        {
            // Home and Main are shown in turn, so the hidden one follows the one shown; a
            // minimized or maximized size is not handed on.
            Form viewer = GetOtherViewer(form);
            if (viewer != null && form.WindowState == FormWindowState.Normal)
            {
                viewer.Size = form.Size;
            }
        }
        /// <summary>
        /// 设置阅读器位置
        /// </summary>
        /// <param name="form"></param>
        public static void SetViewerLocation(Form form)
        {
            Form viewer = GetOtherViewer(form);
            if (viewer != null && form.WindowState == FormWindowState.Normal)
            {
                viewer.Location = form.Location;
            }
        }

        /// <summary>
        /// Main for Home and Home for Main; null when the viewer was started without Home.
        /// </summary>
        private static Form GetOtherViewer(Form form)
        {
            return form == mainForm ? (Form)HomePage.Home.homePage : mainForm;
        }


        /// <summary>
        /// 设置窗体位置并最大化
        /// </summary>
        /// <param name="form"></param>
        public static void SetFormPositionAndMaximize(Form form)
        {
            Screen mouseScreen = Screen.FromPoint(Cursor.Position);
            // The two Screen objects are compared by DeviceName and not by reference, since each
            // FromPoint and FromControl call returns a new Screen instance.
            Screen formScreen = Screen.FromControl(form);

            // 检测鼠标位置的屏幕和窗体当前位置的屏幕是否不同
            if (formScreen != null && mouseScreen != null && formScreen.DeviceName != mouseScreen.DeviceName)
            {
                // 首先设置为普通状态 调整位置后再最大化
                form.WindowState = FormWindowState.Normal;
                // The 10-pixel offset puts the form's corner inside the target screen's working
                // area, so the form belongs to that screen when it is maximized.
                form.Location = new Point(
                    mouseScreen.WorkingArea.Location.X + 10,
                    mouseScreen.WorkingArea.Location.Y + 10);

                // 然后最大化窗口
                form.WindowState = FormWindowState.Maximized;
            }

            // 如果窗口已经最小化，将其恢复到最大化状态
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// 设置打开文件窗体，按esc关闭
        /// </summary>
        public static void FormEscKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Meant to be attached as a KeyUp handler. If sender is not a Form, the
                    // as-cast gives null, Close throws, and the catch swallows it.
                    Form form = sender as Form;
                    form.Close();
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// 检测程序错误
        /// </summary>
        public static void CheckOCX(string message)
        {

            // Either fragment may appear anywhere in the message, in any case. A null or empty
            // message fails both checks and is logged.
            if (ContainsString(message, COM_ERROR_MSG) || ContainsString(message, COM_ERROR_MSG_2))
            {
                ShowMessage(ECTDLanguages.GetShowInfo("str.fix.pdf"), MBIcon.Exclamation);
                // The prompt is shown first, so the batch file starts only after the user
                // dismisses the message.
                RunBatRegister();
            }
            else
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "PDFView error ", message);
            }
        }

        /// <summary>
        /// 重新注册OCX
        /// </summary>
        public static void RunBatRegister()
        {
            try
            {
                // This local named Path hides System.IO.Path inside the method. The batch file is
                // expected beside the executable.
                string Path = System.Windows.Forms.Application.StartupPath + "\\RegisterOCX.bat";

                ProcessStartInfo processStartInfo = new ProcessStartInfo
                {
                    FileName = Path,
                    UseShellExecute = true,
                    Verb = "runas",          
                };
                Process.Start(processStartInfo);

            }
            catch (Exception er)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "RunBatRegister error ", er.Message);
            }
        }

        /// <summary>
        /// 设置xml错误信息
        /// </summary>
        public static void SetXmlformatLog(bool isShow)
        {
            // The flag is static, so turning it off silences XML load errors for every caller
            // until it is turned on again.
            showXmlErrorLog = isShow;
        }

        /// <summary>
        ///  获取XmlDocument
        /// </summary>
        public static XmlDocument GetXmlDocument(string xmlPath)
        {
            try
            {
                XmlDocument LoadXml = new XmlDocument();
                LoadXml.Load(xmlPath);
                // Returns null on any load failure; callers must test for null before use.
                return LoadXml;
            }
            catch (Exception e)
            {
                if (showXmlErrorLog)
                {
                    DBLog.WriteLog(DBLog.LogLevel.ERROR, "XML format error [" + xmlPath + "]", e.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// 获取Xml Root
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public static XElement GetXDocumentRoot(string xmlPath)
        {
            try
            {
                XDocument xdoc = XDocument.Load(xmlPath);
                if (xdoc != null)
                {
                    // Only the root element is handed back; on a missing or malformed file the
                    // method returns null, as GetXmlDocument does.
                    return xdoc.Root;
                }
            }
            catch (Exception e)
            {
                if (showXmlErrorLog)
                {
                    DBLog.WriteLog(DBLog.LogLevel.ERROR, "XML document format error [" + xmlPath + "]", e.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// 测试gene190209 - 临时用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool GetEqualIDToTest(string id)
        {
            // Case-sensitive ordinal comparison with one fixed identifier; a null id throws.
            return id.Equals("46f6641a-21a5-4d51-b31b-478830f2f8ae");
        }

        /// <summary>
        /// 第一个字母大写
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetFirstCapitalize(string msg)
        {
            if (string.IsNullOrEmpty(msg) || msg.Length < 1)
            {
                return msg;
            }
            else
            {
                // Text starting with "eCTD" in any case is returned untouched, so that prefix
                // keeps its lowercase e. For example, "ectd sequence" stays as it is.
                if (msg.Length >= 4 && msg.Substring(0, 4).Equals("eCTD", StringComparison.OrdinalIgnoreCase))
                {
                    return msg;
                }
                else
                {
                    if (Char.IsLower(msg[0]))
                    {
                        // Only the first character changes. For example, "sequence list" becomes
                        // "Sequence list"; text that already starts with a capital, a digit or a
                        // symbol is returned as is.
                        return Char.ToUpper(msg[0]) + msg.Substring(1);
                    }
                    else
                    {
                        return msg;
                    }
                }


            }
        }

        /// <summary>
        /// 判断路径相等
        /// </summary>
        /// <param name="pathA"></param>
        /// <param name="pathB"></param>
        /// <returns></returns>
        public static bool GetPathEuqals(string pathA, string pathB)
        {
            if (!string.IsNullOrEmpty(pathA) && !string.IsNullOrEmpty(pathB))
            {
                // GetFullPath resolves "." and ".." and turns "/" into "\", so "C:\x\..\y" equals
                // "C:/y". The comparison is ordinal and case-sensitive, so "C:\A" and "c:\a"
                // differ. Invalid path characters make GetFullPath throw, and nothing here catches
                // it.
                return Path.GetFullPath(pathA).Equals(Path.GetFullPath(pathB));
            }
            return false;
        }

        /// <summary>
        /// 路径拼接转绝对路径
        /// </summary>
        /// <param name="path1">相对路径</param>
        /// <param name="path2">绝对路径</param>
        /// <returns>绝对路径</returns>
        public static string GetCombineFullPath(string path1, string path2)
        {
            try
            {
                // path1 is the base and path2 is appended. "C:\app\0001" with "..\0000\a.pdf"
                // gives "C:\app\0000\a.pdf". If path2 is rooted, Combine returns path2 alone.
                return Path.GetFullPath(Path.Combine(path1, path2));
            }
            catch
            {
            }
            // Reached when Combine or GetFullPath throws, for example on a null argument or an
            // invalid character; path2 is then returned unchanged.
            return path2;
        }

        /// <summary>
        /// int.Parse
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetIntParse(string value)
        {
            int tempint;
            // TryParse leaves 0 on failure, so "12a", null and "2147483648" (overflow) all return
            // 0 and cannot be told apart from a real "0".
            int.TryParse(value, out tempint);
            return tempint;
        }

        /// <summary>
        /// 替换保存文件夹特殊字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ChangeSpecialStr(string str)
        {
            // Replaces each of the nine characters Windows forbids in file and folder names with
            // "-". For example, "AB/12:3" becomes "AB-12-3". A null str throws.
            str = str.Replace("/", "-");
            str = str.Replace("\\", "-");
            str = str.Replace(":", "-");
            str = str.Replace("*", "-");
            str = str.Replace("\"", "-");
            str = str.Replace("<", "-");
            str = str.Replace(">", "-");
            str = str.Replace("|", "-");
            str = str.Replace("?", "-");
            return str;
        }
        /// <summary>
        /// 获取不含有特殊符号的提交号
        /// </summary>
        /// <returns></returns>
        public static string GetChangeApplicationNumber()
        {
            // Gives ECTDSettings.applicationText in a form usable as a folder or file name.
            return ChangeSpecialStr(ECTDSettings.applicationText);
        }

        /// <summary>
        /// 字符串解码 %E5%8E%9F%E6%8F%92%E5%85%A5%E6%AE%B5.docx
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string UrlDecode(string str)
        {
            // Decodes %XX sequences as UTF-8 bytes and also turns "+" into a space.
            return HttpUtility.UrlDecode(str, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 百分比进度条起始位置
        /// </summary>
        /// <param name="value">当前值</param>
        /// <param name="max">最大值</param>
        /// <param name="start">起始位置</param>
        /// <param name="end">终止位置</param>
        /// <returns></returns>
        public static int GetPercentage(float value, float max, int start, int end)
        {
            int result = start;
            // Maps value/max onto the span from start to end. For value 3, max 10, start 0 and end
            // 90, p is 27 and the result is 27.
            float p = value / max * (end - start);
            // A scaled step of 1 or less leaves the result at start, so value 0 always returns
            // start.
            if (p > 1)
            {
                result = start + (int)p;
            }
            return result;
        }

        /// <summary>
        /// 判断数字是否为奇数或偶数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool IsOdd(int num)
        {
            // Tests the lowest bit. Under two's complement this is also set for negative odd
            // numbers, so IsOdd(-3) is true.
            return (num & 1) == 1;
        }

        /// <summary>
        /// 复制toc文件
        /// </summary>
        /// <param name="soureFile"></param>
        /// <param name="destinationFile"></param>
        public static void CopyTocFile(string soureFile, string destinationFile)
        {
            try
            {
                // A missing source is skipped without any log entry. Otherwise the destination
                // folder is created and an existing destination file is overwritten.
                if (File.Exists(soureFile))
                {
                    CreateDirectoryNotExistByFile(destinationFile);
                    File.Copy(soureFile, destinationFile, true);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export toc  copy file  error", e.ToString());

            }
        }
        /// <summary>
        /// 导出xml
        /// </summary>
        /// <param name="appPath"></param>
        /// <param name="destPath"></param>
        /// <param name="showLoading">是否显示进度</param>
        public static void ExportExtractBackbone(string appPath, string destPath, bool showLoading)
        {
            try
            {
                // CreateDirectory does nothing if destPath already exists, so re-exporting over an
                // earlier export is allowed.
                Directory.CreateDirectory(destPath);

                string[] fileName = Directory.GetFiles(appPath);
                foreach (string file in fileName)
                {
                    if (ContainsString(file, "submissionunit.xml"))//应首先添加
                    {
                        FileInfo fi = new FileInfo(file);
                        string destFilePath = Path.Combine(destPath, fi.Name);
                        File.Copy(file, destFilePath, true);  // 存在时执行覆盖
                        continue;

                    }
                    // The match is a case-insensitive substring test on the full path, not only on
                    // the extension. Matching files are copied flat into destPath under their own
                    // names, overwriting older copies.
                    if (ContainsString(file, ".xml"))
                    {
                        FileInfo fi = new FileInfo(file);
                        string destFilePath = Path.Combine(destPath, fi.Name);
                        File.Copy(file, destFilePath, true);  // 存在时执行覆盖  
                    }
                }

                string[] dirs = Directory.GetDirectories(appPath);
                int k = 0;
                foreach (string dir in dirs)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(dir);
                    string destDir = Path.Combine(destPath, dirInfo.Name);
                    // Recursion rebuilds each subfolder under destPath. Progress is disabled for
                    // nested calls, so only the top level reports it. An exception in a subfolder
                    // is caught and logged at that level, and its siblings are still exported.
                    ExportExtractBackbone(dir, destDir, false);  // 开始递归
                    if (showLoading)
                    {
                        // k++ passes the count before incrementing. With 10 subfolders the bar
                        // shows 0, 9, 18 and so on up to 81, and then jumps to 100 below.
                        ShowLoadingApi.SetLoadingValueNoMaxNum(GetPercentage(k++, dirs.Length, 0, 90));
                    }
                }

                if (showLoading)
                {
                    ShowLoadingApi.SetLoadingValueNoMaxNum(100);
                }


            }
            catch (Exception e) //捕捉异常
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ExportExtractBackbone  error ", e.ToString());
            }

        }

        /// <summary>
        /// 按字典value排列字典，可修改配置为降序、升序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static Dictionary<string, string> DictionarySort(Dictionary<string, string> dic)
        {
            // Sorting works on the result of dic.Copy(). If sorting throws, that copy is returned
            // unsorted.
            var dicNew = dic.Copy();
            try
            {
                // The direction comes from configParam.OrderOfKeyword: Ascending sorts by value
                // from low to high, and any other setting sorts from high to low.
                if (ECTDSettings.configParam.OrderOfKeyword == OrderByType.Ascending)
                {
                    //字典的value排序  升序
                    dicNew = dicNew.OrderBy(d => d.Value).ToDictionary(k => k.Key, v => v.Value); ;
                }
                else
                {
                    //字典的value排序  降序
                    dicNew = dicNew.OrderByDescending(d => d.Value).ToDictionary(k => k.Key, v => v.Value); ;
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "dictionary sort  error ", e.ToString());
            }
            return dicNew;
        }

        /// <summary>
        /// 获取listView选中行
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        public static int GetListViewSelectIndex(ListView listView)
        {
            int tableIndex = -1;
            if (listView.SelectedItems.Count > 0)
            {
                // Reads the first entry of SelectedItems, so with several rows selected only one
                // index is returned. -1 means nothing is selected.
                tableIndex = listView.SelectedItems[0].Index;
            }
            return tableIndex;
        }
        /// <summary>
        /// 获取listView选中行
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        public static string GetListViewSelectKey(ListView listView)
        {
            string tableKey = string.Empty;
            try
            {
                if (listView.SelectedItems.Count > 0)
                {
                    // An item's Name is its key; "" comes back when nothing is selected or the
                    // name is missing.
                    if (listView.SelectedItems[0].Name != null)
                    {
                        tableKey = listView.SelectedItems[0].Name;
                    }
                }
            }
            catch
            {
            }
            return tableKey;
        }
        /// <summary>
        /// 根据linkdata、获取pdf位置
        /// </summary>
        /// <param name="linkdata"></param>
        /// <param name="currentPath"></param>
        /// <returns></returns>
        public static string GetPathByLinkdata(string linkdata, string currentPath)
        {
            string path = "";
            if (!string.IsNullOrEmpty(linkdata) && linkdata.Length > 2)
            {
                // The last two characters of linkdata are dropped. For example, "a\b.pdfXY"
                // becomes "a\b.pdf".
                path = linkdata.Substring(0, linkdata.Length - 2);
            }
            // A path without ":" has no drive letter and is treated as relative to currentPath.
            // "a\b.pdf" with currentPath "C:\d" gives "C:\d\a\b.pdf". A null or short linkdata
            // leaves path empty and returns currentPath followed by "\".
            if (!path.Contains(":"))
            {
                path = currentPath + "\\" + path;
            }
            return path;
        }
        /// <summary>
        /// 新窗口打开pdf全屏
        /// </summary>
        /// <param name="path"></param>
        public static void OpenPDFNewWindow(string path, int pageIndex)
        {
            try
            {
                // GetDocument is called with the path before the existence check, as OpenFile also
                // does.
                RiViewerApi.GetDocument(path);
                if (File.Exists(path))
                {
                    string extension = GetExtensionToLower(path);
                    // Only ".pdf", compared case-insensitively through GetExtensionToLower, opens
                    // in a PDFForm at pageIndex; any other extension goes to the shell through
                    // OpenFile.
                    if (extension == ".pdf")
                    {
                        PDFForm pdfForm = new PDFForm(path, pageIndex);
                        pdfForm.Show();
                    }
                    else
                    {
                        OpenFile(path);
                    }

                }
                else
                {
                    OpenFileNotFound(path);
                }

            }
            catch (Exception er)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "open pdf in new window  error [" + path + "]", er.ToString());
            }
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="path"></param>
        public static void OpenFile(string path)
        {
            RiViewerApi.GetDocument(path);
            if (File.Exists(path))
            {
                // Launches the file with the program registered for its extension.
                Process.Start(path);
            }
            else
            {
                OpenFileNotFound(path);
            }

        }

        /// <summary>
        /// 当文件不存在时，根据Riviewer显示截然不同的信息
        /// </summary>
        /// <param name="path"></param>
        public static void OpenFileNotFound(string path)
        {
            // Riviewer mode gets a message box with text built by RiViewerApi; otherwise the modal
            // FileNotExist dialog is shown for the path.
            if (RiViewerApi.IsShowRiviewer())
            {
                string fileNotFound = RiViewerApi.GetFileNotFoundStr(path);
                ShowMessage(fileNotFound, MBIcon.Exclamation, false);
            }
            else
            {
                FileNotExist fileNotExist = new FileNotExist(path);
                fileNotExist.ShowDialog();
            }
        }
        /// <summary>
        /// 根据序列号获取提交类型
        /// </summary>
        /// <param name="sequenceNumber">序列号</param>
        /// <returns>提交类型</returns>
        public static string GetSubmissionType(string sequenceNumber)
        {
            string submissionType = "";
            foreach (var submission in ECTDInfo.all_submission)
            {
                // Dictionary enumeration order decides which entry wins, and only
                // primary-application entries count. sequenceNumber is compared exactly, so "0001"
                // does not match "1". Without a match the result is "".
                if (submission.Value.sequenceNumber == sequenceNumber && submission.Value.isPrimaryApplication)
                {
                    submissionType = submission.Value.submission_code;
                    break;
                }
            }

            return submissionType;
        }

        /// <summary>
        /// 根据序列号获取提交单元类型
        /// </summary>
        /// <param name="sequenceNumber">序列号</param>
        /// <returns></returns>
        public static string GetSubmissionUnitType(string sequenceNumber)
        {
            string submissionType = "";
            foreach (var submission in ECTDInfo.all_submission)
            {
                // Same lookup as GetSubmissionType, but it returns the unit code instead of the
                // submission code.
                if (submission.Value.sequenceNumber == sequenceNumber && submission.Value.isPrimaryApplication)
                {
                    submissionType = submission.Value.submissionUnit_code;
                    break;
                }
            }

            return submissionType;
        }

        /// <summary>
        /// 根据序列号获取SubmissionUnit列表，包括多个子类型
        /// </summary>
        /// <param name="sequenceNumber"></param>
        /// <returns></returns>
        public static List<string> GetSubmissionUnitTypeList(string sequenceNumber)
        {
            List<string> result = new List<string>();
            foreach (var submission in ECTDInfo.all_submission)
            {
                // Unlike the two lookups above, there is no primary-application filter. The first
                // matching entry supplies its unit code followed by its sequence types, and no
                // match gives an empty list.
                if (submission.Value.sequenceNumber == sequenceNumber)
                {
                    result.Add(submission.Value.submissionUnit_code);
                    if (submission.Value.list_sequenceType.Count > 0)
                    {
                        result.AddRange(submission.Value.list_sequenceType);
                    }
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// 字符串包含，忽略大小写
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public static bool ContainsString(this string strA, string strB)
        {
            bool contain = false;
            // Empty strB returns false here, although IndexOf("") on its own would report a match
            // at 0.
            if (!string.IsNullOrEmpty(strA) && !string.IsNullOrEmpty(strB))
            {
                contain = strA.IndexOf(strB, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            return contain;
        }
        /// <summary>
        /// 字符串是否相同，忽略大小写
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public static bool EqualIgnoreCase(this string strA, string strB)
        {
            bool contain = false;
            if (!string.IsNullOrEmpty(strA) && !string.IsNullOrEmpty(strB))
            {
                // With equal lengths, a case-insensitive containment can only be a full match, so
                // "ABC" and "abc" give true. Two empty or null strings give false.
                if (strA.Length == strB.Length)
                {
                    contain = strA.IndexOf(strB, StringComparison.OrdinalIgnoreCase) >= 0;//忽略大小写比较
                }
            }

            return contain;
        }
        /// <summary>
        /// 字符串包含index，忽略大小写
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public static int ContainsStringIndex(string strA, string strB)
        {
            // Returns -1 both for "not found" and when either string is null or empty.
            int contain = -1;
            if (!string.IsNullOrEmpty(strA) && !string.IsNullOrEmpty(strB))
            {
                contain = strA.IndexOf(strB, StringComparison.OrdinalIgnoreCase);
            }

            return contain;
        }

        /// <summary>
        /// 获取文件页数
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFilePages(string path)
        {
            string pages = "";
            try
            {
                if (File.Exists(path))
                {
                    // Only PDF files are counted; any other extension, a missing file, or a PDF
                    // that iTextSharp cannot read returns "".
                    switch (CommonApi.GetExtensionToLower(path))
                    {
                        case ".pdf":
                            iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(path);
                            pages = pdfReader.NumberOfPages.ToString();
                            pdfReader.Close();
                            break;
                    }
                }
            }
            catch
            {
            }
            return pages;
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileSize(string path)
        {
            string pages = "";
            try
            {
                if (File.Exists(path))
                {
                    FileInfo fileInfo = new FileInfo(path);
                    int index = 0;
                    double res = fileInfo.Length;
                    // Divides by 1024 while the value is strictly above 1024. For example,
                    // 1,536,000 bytes becomes 1500, then about 1.46, so index 2 gives "1.46MB".
                    // Exactly 1024 bytes stays "1024.00B".
                    while (res > 1024)
                    {
                        index++;
                        res = (double)(res / 1024);
                    }
                    pages = ConvertDiskSpace(res, index);
                }
            }
            catch
            {
            }
            return pages;
        }

        /// <summary>
        /// 判断文件是否为空
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool GetEmptyFile(string path)
        {
            long filesize = 0;
            if (File.Exists(path))
            {
                FileInfo fileInfo = new FileInfo(path);
                filesize = fileInfo.Length;
            }

            // A missing file also counts as empty, because the size stays 0.
            return filesize == 0;
        }

        /// <summary>
        /// 转换文件大小
        /// </summary>
        /// <param name="res"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string ConvertDiskSpace(double res, int index)
        {
            string size = "";
            // Index 0 to 4 maps to B through TB; any other index returns "". The decimal separator
            // follows the current culture.
            switch (index)
            {
                case 0: size = string.Format("{0:0.00}B", res); break;
                case 1: size = string.Format("{0:0.00}KB", res); break;
                case 2: size = string.Format("{0:0.00}MB", res); break;
                case 3: size = string.Format("{0:0.00}GB", res); break;
                case 4: size = string.Format("{0:0.00}TB", res); break;
            }
            return size;
        }
        /// <summary>
        /// 添加最近访问
        /// </summary>
        /// <param name="path"></param>
        public static void AddRecent(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // An existing entry is removed and added again at the end, so the list runs
                    // from oldest to newest. Contains is case-sensitive.
                    if (ECTDSettings.recentOpen.Contains(path))
                    {
                        ECTDSettings.recentOpen.Remove(path);
                    }
                    ECTDSettings.recentOpen.Add(path);
                    // Keeps at most nine entries by dropping index 0, the oldest. Each call adds
                    // one path and removes at most one.
                    if (ECTDSettings.recentOpen.Count > 9)
                    {
                        ECTDSettings.recentOpen.RemoveAt(0);
                    }
                    // The list is saved to recentXml before the jump list is rebuilt, so both show
                    // the same entries.
                    XmlSerialize.WriteDataToFile(ECTDSettings.recentXml, ECTDSettings.recentOpen);
                    JumpListApi.SetJumList();
                }
                else
                {
                    // A missing folder leaves the list unchanged and only tells the user.
                    ShowMessage(string.Format(ECTDLanguages.GetShowInfo("str.path.not.found"), path), MBIcon.Exclamation);
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add recent  error", e.ToString());
            }
        }
        /// <summary>
        /// 读取最近查看
        /// </summary>
        public static void ReadRecent()
        {
            try
            {
                if (File.Exists(ECTDSettings.recentXml))
                {
                    // If the file is missing, the current recentOpen is kept. The as-cast stores
                    // null if the loaded data is not a List<string>.
                    ECTDSettings.recentOpen = XmlSerialize.ReadDataFromFile(ECTDSettings.recentXml, typeof(List<string>)) as List<String>;
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "read recent xml error", e.ToString());
            }
        }

        /// <summary>
        /// 转换/格式为\格式，为了display xml正确
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ChangePathFormat(string path)
        {
            // Only slashes are changed. No full-path resolution or case folding happens, unlike
            // GetPathEuqals; a null path throws.
            return path.Replace("/", "\\");
        }
        /// <summary>
        /// 判断路径格式是否相同
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static bool CheckPathFormat(string path1, string path2)
        {
            // The comparison is case-sensitive, so "A/b" and "a\b" differ.
            return ChangePathFormat(path1).Equals(ChangePathFormat(path2));
        }

        /// <summary>
        /// 新窗口打开
        /// </summary>
        public static void OpenInNewWindow(AppInfo appInfo)
        {
            try
            {
                if (Directory.Exists(appInfo.appPath))
                {
                    // Dossiers flagged isFcApp go to the compatibility viewer when one is
                    // installed. The arguments are "1", the quoted dossier path and the quoted
                    // window title.
                    if (CompatibilityViewApi.HasCompatibilityView && appInfo.isFcApp)
                    {
                        string args = "1 " + "\"" + appInfo.appPath + "\"" + " \"" + ECTDSettings.showViewerTitle + "\"";
                        System.Diagnostics.Process.Start(CompatibilityViewApi.compatibilityViewPath, args);
                    }
                    else
                    {
                        string args = "\"" + appInfo.appPath + "\"";
                        // Otherwise a second copy of this executable starts with the quoted
                        // dossier path as its only argument. A missing folder does nothing, and
                        // start failures are swallowed.
                        System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath, args);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 获取文件后缀转换小写
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetExtensionToLower(this string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // Includes the dot. For example, "A.PDF" gives ".pdf", and a name without an
                // extension gives "".
                return Path.GetExtension(path).ToLower();
            }
            return string.Empty;
        }

        /// <summary>
        /// 打开定位
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isFolder"></param>
        public static void LocalPath(string path, bool isFolder)
        {
            if (isFolder)
            {
                // Folders are opened without checking that they exist, while files below are
                // checked and routed to OpenFileNotFound.
                System.Diagnostics.Process.Start("Explorer.exe", path);
            }
            else
            {
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start("Explorer.exe", "/select," + path);
                }
                else
                {
                    OpenFileNotFound(path);
                }
            }
        }
        public static void DelteFolder(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    // Deletes the folder and everything inside it. Failures such as locked files
                    // are ignored, so part of the tree may remain.
                    Directory.Delete(path, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  两个路径皆有时，才可获取相对路径
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static string GetRelativePath(string path1, string path2)
        {
            try
            {
                Uri u1 = new Uri(path1);
                Uri u2 = new Uri(path2);
                // Both arguments must be absolute paths, and the result is path1 relative to
                // path2's folder. "C:\a\b\c.pdf" against "C:\a\x.xml" gives "b/c.pdf" with forward
                // slashes. UnescapeDataString turns "%20" back into a space.
                return Uri.UnescapeDataString(u2.MakeRelativeUri(u1).ToString());
            }
            catch
            { }

            // Reached when either path is not an absolute URI; path1 is then returned unchanged.
            return path1;
        }

        /// <summary>
        /// 字符串转日期类型
        /// </summary>
        /// <param name="dateString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool GetDateByStr(string dateString, out DateTime result)
        {

            // 尝试不同格式
            if (DateTime.TryParse(dateString, out result))
            {
                return true;
            }
            // Exact parsing uses the invariant culture, so the layouts behave the same on every
            // machine. On failure, result is DateTime.MinValue and false is returned.
            if (DateTime.TryParseExact(
             dateString,
             DateFormats,
             System.Globalization.CultureInfo.InvariantCulture,
             System.Globalization.DateTimeStyles.None,
             out result))
            {
                return true;
            }

            // 解析失败
            return false;
        }
    }
}
