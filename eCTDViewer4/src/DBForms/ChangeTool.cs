/*
 * What ChangeToolTip shows, passed to it as an int.
 */
namespace eCTDViewer4.DBForms
{
    public enum ChangeTool
    {
        ShowActiveDegree,
    }
}
