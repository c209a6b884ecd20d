/*
 * Section heading strip of the settings pages: a bold title followed by a thin line to the right
 * edge. TitleText is the English text and TitleTag the language key; both go to the lab_title
 * field, which ECTDLanguages.UpdateDisplay finds by reflection and translates through its Tag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4
{
    public class UCL_TableTitle : UserControl
    {
        /// <summary>
        /// Must stay a field named lab_title: ECTDLanguages reads it by name.
        /// </summary>
        public Label lab_title;

        public UCL_TableTitle()
        {
            lab_title = new Label();
            lab_title.AutoSize = true;
            lab_title.Location = new Point(8, 6);
            lab_title.Name = "lab_title";
            lab_title.Font = new Font(this.Font, FontStyle.Bold);
            // The line is drawn again whenever the title's width changes with its text.
            lab_title.SizeChanged += (s, e) => this.Invalidate();
            this.Controls.Add(lab_title);
        }

        [DefaultValue("")]
        public string TitleText
        {
            get { return lab_title.Text; }
            set { lab_title.Text = value; }
        }

        [DefaultValue(null)]
        public string TitleTag
        {
            get { return lab_title.Tag as string; }
            set { lab_title.Tag = value; }
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            lab_title.Font = new Font(this.Font, FontStyle.Bold);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line runs from 8 pixels after the title to 8 pixels before the right edge, at
            // the title's vertical middle.
            int y = lab_title.Top + lab_title.Height / 2;
            e.Graphics.DrawLine(Pens.LightGray, lab_title.Right + 8, y, this.Width - 8, y);
        }
    }
}
