/*
 * A button of DBMessageBox, used as the key of DBMessageBox.SetBtnText.
 */
namespace eCTDViewer4.DBForms
{
    public enum MBButton
    {
        OK,
        No,
    }
}
