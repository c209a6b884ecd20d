/*
 * Drives the Loading form. The Show methods reset openProValue to 0 and open one Loading form, on
 * Windows on a thread of its own so that it keeps drawing while the caller's thread does the work
 * (ShowForm says why not elsewhere); the Set methods only move openProValue, which the form polls,
 * and the form closes itself once the value reaches 100. SetShowLoadingEnd forces that end. Folder
 * progress stops at 99, because the folder walk reports 100 before its tree is built and the
 * caller's own end step closes the form.
 */
using System;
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
        /// True from the moment a Loading form is requested until it is gone, so a second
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
            // Off Windows, libgdiplus lays out the text of all threads through one font map, which
            // two threads drawing text at once corrupt. There the form opens on the caller's thread
            // instead, drawn once now and again when that thread is free.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Loading loading = new Loading();
                loading.Disposed += (s, e) => isShowing = false;
                loading.Show();
                loading.Refresh();
                return;
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    Application.Run(new Loading());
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
