/*
 * The actions DBListItem.ItemOperation performs on a recent, pinned or catalog list entry.
 */
namespace eCTDViewer4.HomePage
{
    public enum OperationType
    {
        Open,
        OpenNew,
        AddFav,
        Delete,
        Locate,
        Shortcut,
    }
}
