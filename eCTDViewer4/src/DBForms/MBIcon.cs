/*
 * The icon shown by DBMessageBox.Show.
 */
namespace eCTDViewer4.DBForms
{
    public enum MBIcon
    {
        Information,
        Question,
        Exclamation,
        Warning,
    }
}
