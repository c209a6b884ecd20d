/*
 * Display data for one document row: image indexes, page and scroll position, and offsets for the
 * back and forward images.
 */
using System.Drawing;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// 显示文档控件的绑定数据
    /// </summary>
    public class INFO_ShowDoc
    {
        public string cou_id = "";
        public string fullPath = "";
        public string title = "";
        public string reference = "";
        public string size;
        public LifecycleStatus status = LifecycleStatus.Current;
        public int fileImageIndex = -1;
        public int stateImageIndex = -1;
        public int pageIndex = 0;
        public int scrollX = 0;
        public int scrollY = 0;
        public int imageLength = 0;

        public int showBackX = 0;
        public int showForwardX = 0;
        public int imageWidth = 0;
        public bool AlertOrphan;
        public string fileExtension;
        /// <summary>
        /// Zero offsets hide both images until they are set again; the width is what GetRectangle
        /// uses.
        /// </summary>
        public void InitLength(int Width)
        {
            showBackX = showForwardX = 0;
            imageWidth = Width;
        }

        public bool ShowBackImage => showBackX > 0;
        public bool ShowForwardImage => showForwardX > 0;
        /// <summary>
        /// Places the image from the right edge: rect X 10, width 200 and imageX 40 give X 170 with
        /// width imageWidth.
        /// </summary>
        public Rectangle GetRectangle(Rectangle rect, int imageX)
        {
            Rectangle result = rect.Copy();
            result.X = rect.Right - imageX;
            result.Width = imageWidth;
            return result;
        }
    }
}
