/*
 * Button used on the main window's tool strips. It adds nothing to Button; the class name is what
 * ECTDLanguages.UpdateDisplay matches ("MyButton") to translate its text through its Tag.
 */
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class MyButton : Button
    {
    }
}
