/*
 * Floating pane of the main window. When the left side is folded, Main moves pl_View into it and
 * lays it over panel_Back beside the title strip; DynamicChangeApi slides its width open and shut.
 * It paints double-buffered and draws a one-pixel border so it stands apart from the documents
 * underneath.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class NavigationPane : Panel
    {
        public NavigationPane()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.Padding = new Padding(1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
