/*
 * Panel used as a container throughout the viewer. It paints double-buffered, so the long lists
 * that scroll inside it (the start page lists, the settings pages) redraw without flicker.
 */
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class DBPanel : Panel
    {
        public DBPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
