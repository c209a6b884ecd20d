/*
 * Called whenever the recent or favourite lists change, to rebuild the taskbar jump list of the
 * program. The jump list is a Windows shell feature that no package available here provides, so
 * this does nothing: the lists themselves are saved and shown by their own code.
 */
namespace eCTDViewer4.DBCommon
{
    class JumpListApi
    {
        public static void SetJumList()
        {
        }
    }
}
