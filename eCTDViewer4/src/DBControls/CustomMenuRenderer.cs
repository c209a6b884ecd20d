/*
 * Renderer of the bookmark-tag filter menu. Its items carry both a tag image and a check state, and
 * the image would hide the check mark, so a checked item shows the check mark in place of its
 * image; everything else is drawn as the professional renderer draws it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBControls
{
    public class CustomMenuRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            ToolStripMenuItem item = e.Item as ToolStripMenuItem;
            if (item != null && item.Checked)
            {
                Rectangle rect = e.ImageRectangle;
                ControlPaint.DrawMenuGlyph(e.Graphics, rect.X, rect.Y, rect.Width, rect.Height, MenuGlyph.Checkmark, item.ForeColor, Color.Transparent);
                return;
            }
            base.OnRenderItemImage(e);
        }
    }
}
