/*
 * Which confirmation DBMessageCheck shows: opening a PDF with a path too long for the viewer, or
 * opening a file that no context of use references.
 */
namespace eCTDViewer4.DBForms
{
    public enum CheckFormType
    {
        LongPath,
        OpenOrphanedFile,
    }
}
