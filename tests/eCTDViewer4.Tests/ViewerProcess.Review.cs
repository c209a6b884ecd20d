using System.Windows.Forms;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.Tests
{
    /// <summary>Menu items of the main window clicked as a user clicks them.</summary>
    public sealed partial class ViewerProcess
    {
        /// <summary>Clicks the named menu item of the main window, as Do runs a handler.</summary>
        public string[][] Click(string menuItem, params string[] answers)
        {
            return Watch(() => ((ToolStripItem)Get(Main.mainForm, menuItem)).PerformClick(), answers);
        }
    }
}
