/*
 * Button with a drop-down arrow at its right edge. A left press on the arrow area opens
 * SplitMenuStrip just below the button and swallows the click that would follow, so the button's
 * own Click handler runs only for presses on the main area. Without a SplitMenuStrip it behaves as
 * a plain Button. ECTDLanguages.UpdateDisplay matches the type name "SplitButton".
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class SplitButton : Button
    {
        /// <summary>
        /// Width of the arrow area at the right edge, in pixels.
        /// </summary>
        private const int SplitWidth = 14;
        /// <summary>
        /// Set by a press on the arrow area and cleared by the next OnClick, which it suppresses.
        /// </summary>
        private bool splitPressed = false;

        /// <summary>
        /// Menu opened by the arrow. The main window also assigns the same strip to
        /// ContextMenuStrip, so a right click opens it too.
        /// </summary>
        public ContextMenuStrip SplitMenuStrip { get; set; }

        private bool IsOnSplit(Point location)
        {
            return SplitMenuStrip != null && location.X >= this.Width - SplitWidth;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsOnSplit(e.Location))
            {
                splitPressed = true;
                SplitMenuStrip.Show(this, 0, this.Height);
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (splitPressed)
            {
                splitPressed = false;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (SplitMenuStrip != null)
            {
                // A small downward triangle centred in the arrow area: for a button 50 wide and 34
                // high it spans x 39 to 46 and y 16 to 20.
                int x = this.Width - SplitWidth + 3;
                int y = this.Height / 2 - 1;
                Point[] arrow = { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) };
                pevent.Graphics.FillPolygon(this.Enabled ? Brushes.Black : SystemBrushes.GrayText, arrow);
            }
        }
    }
}
