/*
 * ListView used by the owner-drawn lists (catalogs, print list). It paints double-buffered, so
 * the owner drawing in ListViewApi does not flicker. ECTDLanguages.UpdateDisplay treats the type
 * name "DBListView" like "ListView" when it translates the column headers.
 */
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class DBListView : ListView
    {
        public DBListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
