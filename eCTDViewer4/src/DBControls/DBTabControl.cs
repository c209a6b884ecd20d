/*
 * TabControl used for the main window's view tabs and search-result tabs. It paints
 * double-buffered; everything else is the plain TabControl.
 */
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class DBTabControl : TabControl
    {
        public DBTabControl()
        {
            this.DoubleBuffered = true;
        }
    }
}
