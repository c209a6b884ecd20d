/*
 * Handles product activation. It reads and writes an INI license file, checks the format of a key
 * and the expiry date encoded in it, and derives region permissions from bit masks in the key's
 * groups. It activates either online against a list of activation hosts or offline from an
 * imported result file. ReadLicenseDat is the startup path: it loads the host list, reads a
 * license file (a copy beside the executable wins over the one in the roaming AppData folder),
 * decrypts each field, and calls SetLicenseRegion to fill licenseDat's region and language lists.
 * Online and OfflineActvie both finish in SaveLicenseDat, which fills licenseDat, rewrites the
 * file and recomputes regions, so everything works on one static licenseDat per process.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using eCTDViewer4.DBForms;
using IniParser;
using IniParser.Model;
using Application = System.Windows.Forms.Application;

namespace eCTDViewer4.DBBusiness
{
    public class LicenseApi
    {
        #region param

        public const string KeyExample = "XXXX-XXXX-XXXX-XXXX-XXXX";
        public const string KeyExample2 = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";

        /// <summary>
        /// 24 = five groups of four characters plus four dashes; 29 = six groups plus five dashes.
        /// </summary>
        public const int KeyLength = 24;
        public const int KeyLength2 = 29;
        /// <summary>
        /// The dot matches any character, so these patterns check only the group layout, not which
        /// characters are used.
        /// </summary>
        public const string KeyPattern = @"^.{4}-.{4}-.{4}-.{4}-.{4}$";
        public const string KeyPattern2 = @"^.{4}-.{4}-.{4}-.{4}-.{4}-.{4}$";
        /// <summary>
        /// Set as soon as a key passes the format check, even if it has expired; ShowLicense shows
        /// nothing until it is true.
        /// </summary>
        public static bool CorrectLicense = false;
        /// <summary>
        /// Whole days left before expiry, as computed by the most recent VerifyKeyDate call.
        /// </summary>
        public static int liceseDays = 0;

        /// <summary>
        /// Filled by ReadActivationHost without duplicates; Online tries the hosts in this order.
        /// </summary>
        public static List<string> list_OnlineAddress = new List<string>();
        public static string ActivationHostFolder = Application.StartupPath + @"\System";

        public static string ActivationHostPath = ActivationHostFolder + @"\ActivationHost.xml";
        /// <summary>
        /// Number of bytes GetPCStr reads back from the pointer returned by a native call.
        /// </summary>
        const int byteLength = 1000;
        public static LicenseDatInfo licenseDat = new LicenseDatInfo();
        public static string LicenseDatFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TalraVio\Rosetta";
        public static string LicenseDatPath = LicenseDatFolder + @"\ROSETTA Phoenix License.dat";

        /// <summary>
        /// Checked before LicenseDatPath when reading, but WriteLicenseDat never writes to this
        /// path.
        /// </summary>
        public static string PreActivationDatPath = Application.StartupPath + @"\ROSETTA Phoenix License.dat";
        /// <summary>
        /// Key values passed to the native cipher functions in GetPCStr.
        /// </summary>
        const string PCKry = "PC_CIPHER_KEY_PLACEHOLDER";

        const string pKey = "RSA_P_KEY_PLACEHOLDER";
        const string qKey = "RSA_Q_KEY_PLACEHOLDER";
        public static OfflineLicenseResult offlineResult = new OfflineLicenseResult();

        const string SECTION_ROSETTA = "ROSETTA";
        const string SECTION_Phoenix = "Phoenix";

        /// <summary>
        /// Each native function returns a pointer to its output text, which GetPCStr turns into a
        /// string.
        /// </summary>
        [DllImport(@"DBRSA.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern IntPtr GetPCDecryptStr(string EncryptStr, string PCherKey);

        [DllImport(@"DBRSA.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern IntPtr GetPCEncryptStr(string OriginalStr, string PCherKey);

        [DllImport(@"DBRSA.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern IntPtr GetRSADecryptStr(string str, string pKey, string qKey);

        /// <summary>
        /// Reflects licenseDat.ValidLicense, which is set by SetLicenseRegion, by SaveLicenseDat,
        /// or directly in reviewer mode.
        /// </summary>
        public static bool GetValidLicense
        {
            get
            {
                return licenseDat.ValidLicense;
            }
        }
        #endregion param

        #region event

        /// <summary>
        /// Active online
        /// </summary>
        public static bool Online(string _liceseKey, string _serialNumber)
        {
            // Sends one GET per host with the URL-encoded key, serial number, version,
            // minute-precision time and local IPv4 address, and stops at the first host whose
            // decrypted result is "1".
            try
            {
                string _liceseKey1 = DESencryption.GetUrlEncode(_liceseKey);
                string _serialNumber1 = DESencryption.GetUrlEncode(_serialNumber);

                string version = ECTDSettings.GetMajorVersion;
                string time = DateTime.Now.ToString("yyyyMMddHHmm"); 

                string tempSign = ""; 
                string tempIp = DESencryption.GetUrlEncode(GetIp());
                string queryStr = "?F1=" + _liceseKey1 + "&F2=" + _serialNumber1 + "&v=" + version + "&t=" + time + "&ts=" + tempSign + "&ip=" + tempIp;
                string resultStr = string.Empty; 
                LicenseResult resultObj = new LicenseResult();
                // Keeps the first host from the list so the failure dialog can name it.
                string activationHost = "";
                for (int i = 0; i < list_OnlineAddress.Count; i++)
                {
                    if (string.IsNullOrEmpty(activationHost))
                        activationHost = list_OnlineAddress[i];
                    string resultXml = HttpApi.HttpGet(list_OnlineAddress[i], queryStr);
                    // An empty body or the literal "ERROR" skips the host without parsing.
                    if (!string.IsNullOrEmpty(resultXml)&&(!resultXml.Equals("ERROR")))
                    {
                        // Surrounding quote characters are stripped before the text is loaded as
                        // XML.
                        resultStr = resultXml.Trim('"');

                        // Parse failures are swallowed, and resultObj is reused across hosts, so
                        // fields from an earlier host's response can remain.
                        try
                        {
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                            doc.LoadXml(resultStr);

                            if (doc != null)
                            {
                                System.Xml.XmlNode activationResult = doc.SelectSingleNode("activation_result");
                                foreach (System.Xml.XmlNode nextNode in activationResult.ChildNodes)
                                {
                                    // Each child's text is decrypted first; child names other than
                                    // the four handled below are ignored.
                                    string value = DESencryption.DecryptOnline(nextNode.InnerText);
                                    switch (nextNode.Name)
                                    {
                                        case "result":
                                            resultObj.result = value;
                                            break;
                                        case "description":
                                            resultObj.description = value;
                                            break;
                                        case "company_name":
                                            resultObj.company_name = value;
                                            break;
                                        case "t":
                                            resultObj.time = value;
                                            break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        if (resultObj.result == "1")
                        {
                            // The key and serial are saved as the user typed them, not in
                            // URL-encoded form.
                            SaveLicenseDat(_liceseKey, _serialNumber, resultObj.company_name);
                            return true;
                        }
                    }
                }
                // True when no host returned a usable body, since resultStr only changes when a
                // non-empty, non-"ERROR" body arrives.
                bool isError = CCWin.SkinControl.GeneralUtil.IsNullOrEmpty(resultStr) || resultStr.Equals("ERROR");
                ActivationFail fail = new ActivationFail(isError, resultObj.result, activationHost, _liceseKey, _serialNumber);
                fail.ShowDialog();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "License Online  error", ex.ToString());
            }
            finally
            {
            }
            // Reached after the failure dialog or after an exception; a successful activation
            // returns inside the loop.
            return false;
        }

        /// <summary>
        /// Do you have a trial period
        /// </summary>
        private static bool GetTrialPeriod(string _liceseKey)
        {
            bool result = false;
            try
            {
                // The character at index 17 is the third character of the fourth group; 'F' there
                // marks a trial key. A key shorter than 18 characters throws, and that counts as
                // not a trial.
                result = _liceseKey[17].ToString() == "F";
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Save active information
        /// </summary>
        public static void SaveLicenseDat(string _liceseKey, string _serialNumber, string _company_name)
        {
            try
            {
                // Trial keys are stored in T1 and full keys in P1, and the other field is cleared,
                // so only one of them holds a key.
                if (GetTrialPeriod(_liceseKey))
                {
                    licenseDat.P1 = string.Empty;
                    licenseDat.T1 = _liceseKey;
                }
                else
                {
                    licenseDat.P1 = _liceseKey;
                    licenseDat.T1 = string.Empty;
                }
                licenseDat.A1 = _serialNumber;
                licenseDat.C1 = _company_name;
                licenseDat.I1 = Application.StartupPath;

                licenseDat.P2 = LicenseDatPath;
                // Today's date in MM-dd-yyyy; VerifyLicenseKey later rejects a key when this
                // stored date is later than the current time.
                licenseDat.L1 = DateTime.Now.ToString("MM-dd-yyyy");
                licenseDat.ValidLicense = true;

                CorrectLicense = true;

                // The file is written first, and SetLicenseRegion then recomputes regions and
                // validity from the licenseDat just filled.
                WriteLicenseDat();
                SetLicenseRegion();
                CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.activate.phoenix.activated"), MBIcon.Information);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetOnlineResult error", ex.ToString());
            }
        }

        /// <summary>
        /// Validate the activation key
        /// </summary>
        public static bool VerifyLicenseKey(string _liceseKey)
        {
            // A key passes when it is well formed, its expiry date (the second group, characters 5
            // to 8) is today or later, and the stored L1 date is not in the future. Any exception
            // gives false.
            bool result = false;
            try
            {
                if (GetValidFormat(_liceseKey))
                {
                    CorrectLicense = true;
                    if (VerifyKeyDate(_liceseKey.Substring(5, 4)))
                    {
                        result = true;
                        if (!string.IsNullOrWhiteSpace(licenseDat.L1))
                        {
                            // The check is skipped when no L1 date has been stored yet.
                            DateTime dateTime = DateTime.ParseExact(licenseDat.L1, "MM-dd-yyyy", CultureInfo.CurrentCulture);
                            result = (DateTime.Now.Subtract(dateTime).Ticks >= 0);
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Validate the activation key expiration date
        /// </summary>
        public static bool VerifyKeyDate(string strDate)
        {
            bool result = false;
            try
            {
                // The expiry date is at midnight and Days drops the fraction. Expiring today with
                // now at 15:00 gives minus 15 hours, so Days is 0 and the key is valid; on the
                // next day Days is -1 and it is not. A code that cannot be read yields the
                // 2000-01-01 fallback and fails.
                liceseDays = GetKeyDate(strDate).Subtract(DateTime.Now).Days;
                result = liceseDays >= 0;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// The date of the end of the activation key
        /// </summary>
        public static DateTime GetKeyDate(string strDate)
        {
            // Falls back to 2000-01-01 when the code is not four characters or cannot be parsed,
            // which makes any key that uses it count as expired.
            DateTime dateTime = new DateTime(2000, 1, 1);
            try
            {
                if (strDate.Length == 4)
                {
                    // The four characters are a two-hex-digit year offset from 2000, one hex digit
                    // for the month and one character for the day. For example "1A3C" gives
                    // 2000+0x1A = 2026, month 3, day 0xC = 12, so 2026-03-12.
                    string strYY = strDate.Substring(0, 2);
                    string strMM = strDate.Substring(2, 1);
                    string strDD = strDate.Substring(3, 1);

                    int YY = 2000 + Convert.ToInt32(strYY, 16);
                    int MM = Convert.ToInt32(strMM, 16);

                    int DD = 1;
                    // Day characters that sort after "F" (case-insensitive) extend the range past
                    // 15: "G" gives 71-70+15 = 16, and "V" gives 31.
                    if (string.Compare(strDD, "F", true) > 0)
                    {
                        DD = Asc(strDD) - Asc("F") + 15;
                    }
                    else
                    {
                        DD = Convert.ToInt32(strDD, 16);
                    }
                    dateTime = new DateTime(YY, MM, DD);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetKeyDate error", ex.ToString());
            }
            return dateTime;
        }

        /// <summary>
        /// ASCII character
        /// </summary>
        public static int Asc(string character)
        {
            // Returns the character's ASCII code, or 0 when the input is not exactly one
            // character; ASCIIEncoding turns non-ASCII characters into '?' (63).
            int asciiCode = 0;
            try
            {
                if (character.Length == 1)
                {
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    int intAsciiCode = (int)asciiEncoding.GetBytes(character)[0];
                    asciiCode = intAsciiCode;
                }
            }
            catch
            {
            }
            return asciiCode;
        }

        /// <summary>
        /// Get IP
        /// </summary>
        public static string GetIp()
        {
            // Returns the last IPv4 address listed for the host, or an empty string if there is
            // none; DNS exceptions reach the caller.
            string ip = string.Empty;  
            IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip2 in ipHostEntry.AddressList)
            {  
                //IPV4 
                if (ip2.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ip = ip2.ToString();
                }
            }
            return ip;
        }

        /// <summary>
        /// Read the URL address of the activation server
        /// </summary>
        public static void ReadActivationHost()
        {
            // Appends hosts to the existing list, so repeated calls add only new addresses. Each
            // child of an "activation-host" root is decrypted.
            try
            {
                if (File.Exists(ActivationHostPath))
                {
                    XElement element = CommonApi.GetXDocumentRoot(ActivationHostPath);
                    if (element != null)
                    {
                        if (element.Name.LocalName == "activation-host")
                        {
                            foreach (XElement nextElement in element.Elements())
                            {
                                string activationHost = DESencryption.DecryptAddr(nextElement.Value);
                                // A trailing slash is removed so that "host/" and "host" count as
                                // the same entry.
                                if (activationHost.EndsWith("/"))
                                {
                                    activationHost = activationHost.Substring(0, activationHost.Length - 1);
                                }
                                if (!list_OnlineAddress.Contains(activationHost))
                                {
                                    list_OnlineAddress.Add(activationHost);
                                }
                            }
                        }
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "ReadActivationHost xml is not exist", "");
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadActivationHost error", ex.ToString());
            }
        }

        /// <summary>
        /// Calculate regional permissions
        /// </summary>
        public static void SetLicenseRegion()
        {
            // A full key sets regions only if it passes VerifyLicenseKey; if it fails,
            // ValidLicense is not changed here. A trial key gets the fixed list of every region,
            // and its own verification decides ValidLicense.
            if (licenseDat.IsValid)
            {
                if (VerifyLicenseKey(licenseDat.P1))
                {
                    // Base regions come from the third key group (characters 10 to 13);
                    // 29-character keys add regions from the sixth group (characters 25 to 28).
                    licenseDat.RegionAuth = GetRegionIndex(licenseDat.P1.Substring(10, 4));
                    if (licenseDat.P1.Length == KeyLength2)
                    {
                        licenseDat.RegionAuth += GetRegionIndex_More(licenseDat.P1.Substring(25, 4));
                    }
                    licenseDat.LanguageAuth = "en,fr,ja,zh-CN,zh-TW,de,ko";
                    licenseDat.ValidLicense = true;
                }
            }
            else if (licenseDat.IsTrial)
            {
                licenseDat.LanguageAuth = "en,fr,ja,zh-CN,zh-TW,de,ko";
                licenseDat.RegionAuth = "us,eu,ca,jp,au,Nees,ch,gcc,jo,th,za,tw,kr,cn,eaeu,ua,tn,sg,wa,who,ba";
                licenseDat.ValidLicense = VerifyLicenseKey(licenseDat.T1);
            }
        }

        /// <summary>
        /// Calculate regional permissions
        /// </summary>
        public static string GetRegionIndex(string AThirdPart)
        {
            // "1F3F" maps to a fixed list. Otherwise, characters 2 and 3 form the first byte and
            // characters 0 and 1 the second, and each bit adds one region; "FF" in either byte
            // means all eight. For example "0305": 0x05 adds us and ca, 0x03 adds cn and ch, and
            // the leading comma is then dropped, giving "us,ca,cn,ch".
            string result = "";
            try
            {
                if (AThirdPart == "1F3F")
                {
                    result = "us,eu,ca,jp,au,Nees,ch,gcc,jo,th,za,tw,cn,kr,ua";
                }
                else
                {
                    string str = AThirdPart.Substring(2, 2);
                    int value;
                    if (str == "FF")
                    {
                        result = "us,eu,ca,jp,au,Nees,za,kr";
                    }
                    else
                    {
                        value = GetToInt16(str);
                        if (GetAndOperation(value, "1"))
                        {
                            result += ",us";
                        }
                        if (GetAndOperation(value, "2"))
                        {
                            result += ",eu";
                        }
                        if (GetAndOperation(value, "4"))
                        {
                            result += ",ca";
                        }
                        if (GetAndOperation(value, "8"))
                        {
                            result += ",jp";
                        }
                        if (GetAndOperation(value, "10"))
                        {
                            result += ",au";
                        }
                        if (GetAndOperation(value, "20"))
                        {
                            result += ",Nees";
                        }
                        if (GetAndOperation(value, "40"))
                        {
                            result += ",za";
                        }
                        if (GetAndOperation(value, "80"))
                        {
                            result += ",kr";
                        }
                    }

                    str = AThirdPart.Substring(0, 2);
                    if (str == "FF")
                    {
                        result += ",cn,ch,gcc,jo,th,eaeu,tw,ua";
                    }
                    else
                    {
                        value = GetToInt16(str);
                        if (GetAndOperation(value, "1"))
                        {
                            result += ",cn";
                        }
                        if (GetAndOperation(value, "2"))
                        {
                            result += ",ch";
                        }
                        if (GetAndOperation(value, "4"))
                        {
                            result += ",gcc";
                        }
                        if (GetAndOperation(value, "8"))
                        {
                            result += ",jo";
                        }
                        if (GetAndOperation(value, "10"))
                        {
                            result += ",th";
                        }
                        if (GetAndOperation(value, "20"))
                        {
                            result += ",eaeu";
                        }
                        if (GetAndOperation(value, "40"))
                        {
                            result += ",tw";
                        }
                        if (GetAndOperation(value, "80"))
                        {
                            result += ",ua";
                        }
                    }

                    if (result.Length > 0 && result[0] == ',')
                    {
                        result = result.Remove(0, 1);
                    }

                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Calculate regional permissions
        /// </summary>
        public static string GetRegionIndex_More(string AThirdPart)
        {
            // Only characters 2 and 3 are used. The result keeps its leading comma because it is
            // appended to an existing list, so "0003" adds ",sg,who", and a zero mask adds
            // nothing.
            string result = "";
            try
            {
                string str = AThirdPart.Substring(2, 2);
                int value = GetToInt16(str);
                if (GetAndOperation(value, "1"))
                {
                    result += ",sg";
                }
                if (GetAndOperation(value, "2"))
                {
                    result += ",who";
                }
                if (GetAndOperation(value, "4"))
                {
                    result += ",wa";
                }
                if (GetAndOperation(value, "8"))
                {
                    result += ",tn";
                }
                if (GetAndOperation(value, "10"))
                {
                    result += ",ba";
                }

            }
            catch
            {
            }

            return result;
        }
        /// <summary>
        /// And operation
        /// </summary>
        public static bool GetAndOperation(int iRegion, string value)
        {
            // The mask is parsed as hex, so "10" means 16. The result is true when every mask bit
            // is set: 0x15 & 0x10 = 0x10, so true.
            bool result = false;
            try
            {
                int par = GetToInt16(value);
                int num = iRegion & par;
                result = (num == par);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Convert to numbers
        /// </summary>
        public static int GetToInt16(string value)
        {
            // Parses hexadecimal text. For two characters whose first is not a hex digit, only the
            // second is used, so "G5" gives 5; other invalid input throws FormatException, which
            // the callers catch.
            if (value.Length == 2)
            {
                char c = value[0];
                if (!Uri.IsHexDigit(c))
                {
                    return Convert.ToInt32("0x" + value[1].ToString(), 16);
                }
            }
            return Convert.ToInt32("0x" + value, 16);
        }
        public static string GetPCStr(PCType type, string str)
        {
            string result = string.Empty;
            try
            {
                // Newlines and tabs are removed before the text reaches the native function.
                str = str.Replace("\n", "").Replace("\t", "");
                IntPtr myIntptr = Marshal.AllocHGlobal(byteLength);

                switch (type)

                {
                    case PCType.Encrypt:
                        // An empty or blank input is not passed to the native encryptor and gets
                        // this fixed marker instead.
                        if (string.IsNullOrWhiteSpace(str)) return "ac";
                        myIntptr = GetPCEncryptStr(str, PCKry);
                        break;
                    case PCType.Decrypt:
                        myIntptr = GetPCDecryptStr(str, PCKry);
                        break;
                    case PCType.OfflineDecrypt:
                        myIntptr = GetRSADecryptStr(str, LicenseApi.pKey, LicenseApi.qKey);
                        break;
                }
                // Reads byteLength bytes from the native output, converts them back to raw bytes
                // with the default code page, decodes those bytes as UTF-16, and cuts the result
                // at the first NUL character.
                string clientPass = Marshal.PtrToStringAnsi(myIntptr, byteLength);
                var scrByte = Encoding.Default.GetBytes(clientPass);
                result = Encoding.Unicode.GetString(scrByte);
                result = result.Substring(0, result.IndexOf('\0'));
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "PCEncrypt error", ex.ToString());
            }

            return result;
        }
        public static string GetStrLicense()
        {
            // Returns the full key if there is one, otherwise the trial key, otherwise an empty
            // string.
            string result = string.Empty;
            if (licenseDat.IsValid)
            {
                result = licenseDat.P1;
            }
            else if (licenseDat.IsTrial)
            {
                result = licenseDat.T1;
            }
            return result;
        }

        /// <summary>
        /// Initialization offline licensing
        /// </summary>
        public static void InitOfflineLicense()
        {
            offlineResult = new OfflineLicenseResult();
        }

        /// <summary>
        /// Read offline licensing data
        /// </summary>
        public static void ReadOfflineDat(string datPath)
        {
            try
            {
                // Reset first so that a missing or unreadable file leaves offlineResult empty and
                // validLicense false.
                InitOfflineLicense();
                if (File.Exists(datPath))
                {
                    XElement element = CommonApi.GetXDocumentRoot(datPath);
                    if (element != null)
                    {
                        if (element.Name.LocalName == "activation_result")
                        {
                            // If an encryptVersion element appears anywhere under the root, every
                            // value is decrypted with AES; otherwise the native RSA decryption is
                            // used.
                            bool aes = element.Descendants("encryptVersion").FirstOrDefault() !=null;
                            foreach (XElement nextElement in element.Elements())
                            {
                                string value;
                                if (aes)
                                    value = AESencryption.Decrypt(nextElement.Value);
                                else
                                    value = GetPCStr(PCType.OfflineDecrypt, nextElement.Value);

                                switch (nextElement.Name.ToString())
                                {
                                    case "result":
                                        offlineResult.result = value;
                                        break;
                                    case "licenseKey":
                                        offlineResult.licenseKey = value;
                                        break;
                                    case "company_name":
                                        offlineResult.company_name = value;
                                        break;
                                    case "email_addr":
                                        offlineResult.email_addr = value;
                                        break;
                                    case "t":
                                        offlineResult.time = value;
                                        break;
                                }
                            }
                            // Marked valid once the file is parsed, then fully reset with a
                            // warning if the included key fails VerifyLicenseKey; OfflineActvie
                            // checks this flag.
                            offlineResult.validLicense = true;
                            if (!VerifyLicenseKey(offlineResult.licenseKey))
                            {
                                InitOfflineLicense();
                                CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.activate.input.valid.key"), MBIcon.Exclamation);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadOfflineDat error", ex.ToString());
            }
        }

        /// <summary>
        /// Show license information
        /// </summary>
        public static string ShowLicense()
        {
            // Returns an empty string unless CorrectLicense is set and the stored key is well
            // formed; otherwise it returns the company name and the key's expiry date in the
            // current culture's short date format.
            string strAbout = string.Empty;
            if (CorrectLicense)
            {
                string _liceseKey = GetStrLicense();

                if (GetValidFormat(_liceseKey))
                {
                    DateTime dateTime = GetKeyDate(_liceseKey.Substring(5, 4));
                    string txtExpiration = dateTime.ToShortDateString();

                    strAbout += ECTDLanguages.GetShowInfo("application.registered") + " " + licenseDat.C1 + Environment.NewLine + ECTDLanguages.GetShowInfo("str.expiration.date") + " " + txtExpiration + "";

                }
            }
            return strAbout;
        }
        public static bool GetValidFormat(string _liceseKey)
        {
            // The length check comes before the regex; either key layout is accepted.
            if (_liceseKey.Length == KeyLength || _liceseKey.Length == KeyLength2)
            {
                if (Regex.IsMatch(_liceseKey, KeyPattern) || Regex.IsMatch(_liceseKey, KeyPattern2))
                {
                    return true;
                }
            }
            return false;
        }

        public static void InitLicenseReminder()
        {
            try
            {
                // A list with any count other than four, including one with no entries, is rebuilt
                // as 30, 15, 5 and 1 days, all enabled and not yet reminded, which discards any
                // earlier reminded flags.
                if (ECTDSettings.configParam.LicenseReminder == null)
                {
                    ECTDSettings.configParam.LicenseReminder = new List<INFO_Day>();
                }
                if (ECTDSettings.configParam.LicenseReminder.Count != 4)
                {
                    ECTDSettings.configParam.LicenseReminder.Clear();
                    string[] Reminder = new string[] { "30", "15", "5", "1" };
                    for (int i = 0; i < Reminder.Length; i++)
                    {
                        INFO_Day infoDay = new INFO_Day();
                        infoDay.enable = "1";
                        infoDay.reminded = "0";
                        infoDay.innerText = Reminder[i];
                        ECTDSettings.configParam.LicenseReminder.Add(infoDay);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reviewer mode allows every region. Otherwise the region must match an entry of
        /// RegionAuth, ignoring case. On a miss, the method returns false at once, while the email
        /// dialog opens later without being awaited.
        /// </summary>
        public static bool VerifyRegional(string region)
        {
            try
            {
                if (Program.IsRiviewer()) return true;
                if (!string.IsNullOrEmpty(region) && !string.IsNullOrEmpty(licenseDat.RegionAuth))
                {
                    string[] regions = licenseDat.RegionAuth.Split(',');
                    for (int i = 0; i < regions.Length; i++)
                    {
                        if (regions[i].EqualIgnoreCase(region))
                        {
                            return true;
                        }
                    }
                }
                ShowLoadingApi.SetLoadingOpenApp(100);
                ShowDialogAsync(region);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Declared async void, so callers cannot await it; the 500 ms delay lets the caller return
        /// and the loading state update before the modal dialog appears.
        /// </summary>
        public static async void ShowDialogAsync(string region)
        {
            await Task.Delay(500);
            try
            {
                using (ShowEmailMsg email = new ShowEmailMsg(region))
                {
                    email.ShowDialog();
                }
            }
            catch { }
        }

        public static bool OnlineActvie(string strKey, string strSerialNumber, bool agreeChecked)
        {
            try
            {
                // Fields are trimmed and then checked in a fixed order (both empty, key, serial
                // number, key validity, agreement), and each failure shows one message.
                strKey = strKey.Trim();
                strSerialNumber = strSerialNumber.Trim();
                if (strKey.Length == 0 && strSerialNumber.Length == 0)
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.enter.or.import"), MBIcon.Exclamation);
                    return false;
                }
                if (strKey.Length == 0)
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.license.key.required"), MBIcon.Exclamation);
                    return false;
                }
                if (strSerialNumber.Length == 0)
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.serial.number.required"), MBIcon.Exclamation);
                    return false;
                }
                if (LicenseApi.VerifyLicenseKey(strKey))
                {
                    if (!agreeChecked)
                    {
                        CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.activate.agree.license"), MBIcon.Exclamation);
                        return false;
                    }

                    return LicenseApi.Online(strKey, strSerialNumber);
                }
                else
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.activate.input.valid.key"), MBIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "OnlineActvie  error ", ex.ToString());
            }
            return false;
        }

        public static bool OfflineActvie(string strEmail, bool agreeChecked)
        {
            try
            {
                // ReadOfflineDat must have run on a valid file first; otherwise only a message is
                // shown.
                if (LicenseApi.offlineResult.validLicense)
                {
                    strEmail = strEmail.Trim();

                    if (LicenseApi.offlineResult.GetValidEmail(strEmail))
                    {
                        if (!agreeChecked)
                        {
                            CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.activate.agree.license"), MBIcon.Exclamation);
                            return false;
                        }

                        // Offline activation stores no serial number.
                        LicenseApi.SaveLicenseDat(LicenseApi.offlineResult.licenseKey, string.Empty, LicenseApi.offlineResult.company_name);
                        return true;
                    }
                    else
                    {
                        CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.email.addr.required"), MBIcon.Exclamation);
                    }
                }
                else
                {
                    CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.select.valid.license.file"), MBIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "OnlineActvie  error ", ex.ToString());
            }

            return false;
        }

        public static string GetLicenseValue(string section, string str)
        {
            // Empty values stay empty. Values under SECTION_ROSETTA are decrypted with AES, and
            // values under any other section go through the native decryptor.
            if (string.IsNullOrEmpty(str))
                return "";
            else if (section == SECTION_ROSETTA)
                return AESencryption.Decrypt(str);
            else
                return GetPCStr(PCType.Decrypt, str);
        }
        public static void ReadLicenseDat()
        {
            bool needWrite = true;
            // Reviewer mode counts as licensed without reading or writing any file.
            if (Program.IsRiviewer())
            {
                licenseDat.ValidLicense = true;
                return;
            }
            try
            {
                ReadActivationHost();
                bool hasPreDat = File.Exists(PreActivationDatPath);
                string datPath = hasPreDat? PreActivationDatPath: LicenseDatPath;
                if (File.Exists(datPath))
                {
                    FileIniDataParser parser = new FileIniDataParser();
                    IniData data = parser.ReadFile(datPath);

                    // SECTION_ROSETTA is used if present; otherwise values are read from
                    // SECTION_Phoenix.
                    string section = data.Sections.ContainsSection(SECTION_ROSETTA) ?
                                     SECTION_ROSETTA : 
                                     SECTION_Phoenix;

                    licenseDat.F1 = GetLicenseValue(section, data[section]["F1"]);
                    licenseDat.I1 = GetLicenseValue(section, data[section]["I1"]);
                    licenseDat.L1 = GetLicenseValue(section, data[section]["L1"]);
                    licenseDat.P1 = GetLicenseValue(section, data[section]["P1"]);
                    licenseDat.T1 = GetLicenseValue(section, data[section]["T1"]);
                    licenseDat.A1 = GetLicenseValue(section, data[section]["A1"]);
                    licenseDat.C1 = GetLicenseValue(section, data[section]["C1"]);
                    licenseDat.P2 = GetLicenseValue(section, data[section]["P2"]);

                    // Regions and validity are computed only for the copy beside the executable or
                    // for a file whose recorded P2 matches this user's LicenseDatPath;
                    // SaveLicenseDat stores that path in P2.
                    if (hasPreDat || licenseDat.P2 == LicenseDatPath)
                    {
                        SetLicenseRegion();
                    }
                    // Rewrites only when a full key is present and the file did not come from
                    // beside the executable; if no file exists, needWrite stays true and a new
                    // file is created.
                    needWrite = !string.IsNullOrEmpty(licenseDat.P1) && !hasPreDat;
                }
                else 
                {
                    licenseDat.F1 = DateTime.Now.ToString("MM-dd-yyyy");
                    licenseDat.I1 = Application.StartupPath;
                }
                // L1 becomes today only after SetLicenseRegion has checked the stored value, and
                // it is persisted only when the file is rewritten.
                licenseDat.L1 = DateTime.Now.ToString("MM-dd-yyyy");
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadLicenseDat error", ex.ToString());
                // On any error the file is left unchanged.
                needWrite = false;
            }
            finally
            {
                if (needWrite)
                {
                    WriteLicenseDat();
                }
            }
        }

        public static void WriteLicenseDat()
        {
            try
            {
                var parser = new FileIniDataParser();
                IniData data;
                // Other sections of an existing file are kept; only SECTION_ROSETTA is replaced.
                if (File.Exists(LicenseDatPath))
                {
                    data = parser.ReadFile(LicenseDatPath);
                }
                else
                {
                    data = new IniData();
                    Directory.CreateDirectory(LicenseDatFolder);
                }
                data.Sections.RemoveSection(SECTION_ROSETTA);

                SectionData secData = new SectionData(SECTION_ROSETTA);
                // Every non-blank string property of licenseDat is written AES-encrypted under its
                // property name; ReadLicenseDat reads back only the eight keys F1 to P2.
                var properties = licenseDat.GetType().GetProperties().Where(p => p.PropertyType == typeof(string));
                foreach (var property in properties)
                {
                    object value = property.GetValue(licenseDat);
                    if (value != null)
                    {
                        string strValue = value.ToString();
                        if (!string.IsNullOrWhiteSpace(strValue))
                        {
                            secData.Keys.AddKey(property.Name, AESencryption.Encrypt(strValue));
                        }
                    }
                }
                data.Sections.Add(secData);  
                // Always writes to the user's AppData path, never to the copy beside the
                // executable.
                parser.WriteFile(LicenseDatPath, data, Encoding.ASCII);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "WriteLicenseDat error", ex.ToString());
            }
        }
        #endregion event
    }
    /// <summary>
    /// Holds the decrypted fields of one online activation response; Online treats result "1" as
    /// success.
    /// </summary>
    class LicenseResult
    {
        public string result;
        public string description;
        public string company_name;
        public string time;
    }
}
