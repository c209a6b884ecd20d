/*
 * Drives the Loading form. The Show methods reset openProValue to 0 and open one Loading form on a
 * thread of its own, so it keeps drawing while the caller's thread does the work; the Set methods
 * only move openProValue, which the form polls, and the form closes itself once the value reaches
 * 100. SetShowLoadingEnd forces that end. Folder progress stops at 99, because the folder walk
 * reports 100 before its tree is built and the caller's own end step closes the form.
 */
using System.Threading;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.DBCommon
{
    class ShowLoadingApi
    {
        public static int openProValue = 0;
        public static string showMsg = "";
        public static bool isOpenAppComplete = false;

        /// <summary>
        /// True from the moment a Loading form is requested until its thread ends, so a second
        /// request while one is open only resets the value.
        /// </summary>
        private static bool isShowing = false;

        public static void ShowLoadingForm()
        {
            ShowLoadingForm(true);
        }

        public static void ShowLoadingForm(bool canShow)
        {
            if (canShow)
            {
                ShowForm();
            }
        }

        public static void ShowLoadingFormNoMaxNum()
        {
            ShowForm();
        }

        public static void ShowLoadingFormByFolder()
        {
            ShowForm();
        }

        public static void ShowOpenPro()
        {
            ShowForm();
        }

        public static void SetLoadingValue(int value)
        {
            openProValue = value;
        }

        public static void SetLoadingValue(int value, bool canShow)
        {
            if (canShow)
            {
                openProValue = value;
            }
        }

        public static void SetLoadingValueNoMaxNum(int value)
        {
            openProValue = value;
        }

        public static void SetLoadingValueByFolder(double value)
        {
            openProValue = value >= 100 ? 99 : (int)value;
        }

        public static void SetLoadingOpenApp(int value)
        {
            openProValue = value;
        }

        public static void SetShowLoadingEnd()
        {
            openProValue = 100;
        }

        public static void SetDefaultMsg()
        {
            showMsg = ECTDLanguages.GetShowInfo(LanguageKey.STR_LOADING_PLEASE);
        }

        private static void ShowForm()
        {
            openProValue = 0;
            lock (typeof(ShowLoadingApi))
            {
                if (isShowing)
                {
                    return;
                }
                isShowing = true;
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Mono's X11 driver can throw out of this thread's message loop while the UI
                    // thread draws; the loop is entered again until the form has closed itself.
                    Loading form = new Loading();
                    do
                    {
                        try
                        {
                            Application.Run(form);
                        }
                        catch
                        {
                        }
                    }
                    while (!form.IsDisposed);
                }
                catch
                {
                }
                finally
                {
                    isShowing = false;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
