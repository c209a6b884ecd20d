/*
 * Flags for what the node title bar shows; Init clears three of them but leaves hasLifeCycle as it
 * was.
 */
using eCTDViewer4.DBCommon;
namespace eCTDViewer4.DBBusiness
{
    ///显示标题栏中需要显示的信息
   public class CMS_NodeTitle_ShowInfo
    {
        public void Init()
        {
            this.Properties = false;
            this.canMerge = false;
            this.isMerge = false;
        }
        public bool Properties = false;
        public bool canMerge = false;
        public bool isMerge = false;
        public bool hasLifeCycle = false;
    }
}
