/*
 * Slides a control open or shut by changing its width in a few steps; it ends at exactly the
 * requested width.
 */
using System.Threading;
using System.Windows.Forms;

namespace eCTDViewer4.DBCommon
{
    class DynamicChangeApi
    {
        private const int STEPS = 5;

        public static void TransformSize(Control control, int width)
        {
            int step = (width - control.Width) / STEPS;
            for (int i = 1; i < STEPS && step != 0; i++)
            {
                control.Width += step;
                control.Refresh();
                Thread.Sleep(10);
            }
            control.Width = width;
        }
    }
}
