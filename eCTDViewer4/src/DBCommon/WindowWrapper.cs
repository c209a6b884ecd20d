/*
 * Lets a raw window handle be passed to Windows Forms methods that take an IWin32Window, such as
 * an owner window.
 */
using System;
using System.Windows.Forms;

namespace eCTDViewer4.DBCommon
{
    /// <summary>
    /// Helper class to Wrap windows handle
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        /// <summary>
        /// Set only by the constructor and returned unchanged. Nothing here checks the handle or
        /// releases it.
        /// </summary>
        private nint _hwnd;
        /// <summary>
        /// Initializes a new instance of WindowWrapper
        /// </summary>
        /// <param name="handle">Handle to wrap</param>
        public WindowWrapper(nint handle)
        {
            _hwnd = handle;
        }

        #region IWin32Window Members
        /// <summary>
        /// Original ptr
        /// </summary>
        public nint Handle
        {
            get { return _hwnd; }
        }
        #endregion
    }
}
