/*
 * Owner-drawn colour list for the display settings: a few named colours and a last item
 * "Custom", each drawn with a swatch in front of its name. Colours travel as text: SetColorName
 * takes a stored value (a colour name, "#RRGGBB", or "Custom#RRGGBB" for a picked colour) and
 * selects the matching item, and GetColorHex gives the value to store back. Choosing "Custom"
 * lets the settings page open a colour dialog and hand the result to SetCustomColorHex.
 */
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBControls
{
    public class ColorComboBox : ComboBox
    {
        /// <summary>
        /// Item text of the custom entry; DBTabPage_Display compares Text with the same literal.
        /// </summary>
        private const string CustomName = "Custom";
        private static readonly string[] ColorNames = { "Black", "Blue", "Red", "Green", "Orange", "Purple", "Brown", "Gray" };
        /// <summary>
        /// Colour shown for the "Custom" item.
        /// </summary>
        private Color customColor = Color.Black;

        /// <summary>
        /// 设置颜色项
        /// </summary>
        public void SetColorItem()
        {
            this.Items.Clear();
            this.Items.AddRange(ColorNames);
            this.Items.Add(CustomName);
        }

        /// <summary>
        /// Selects the item for a stored value. "Custom…" values always select the custom item;
        /// other values select the named item of the same colour, or the custom item when none
        /// matches. For example "#FF0000" selects "Red", and "#123456" selects "Custom".
        /// </summary>
        public void SetColorName(string colorValue)
        {
            Color color = CommonApi.GetColorByNameOrHex(colorValue);
            int index = -1;
            if (colorValue == null || !colorValue.StartsWith(CustomName))
            {
                index = System.Array.FindIndex(ColorNames, n => Color.FromName(n).ToArgb() == color.ToArgb());
            }
            if (index < 0)
            {
                customColor = color;
                index = this.Items.IndexOf(CustomName);
            }
            this.SelectedIndex = index;
        }

        /// <summary>
        /// The selected colour as "#RRGGBB"; the custom item keeps its "Custom" prefix.
        /// </summary>
        public string GetColorHex()
        {
            string hex = CommonApi.GetColorrHex(SelectColor);
            return this.Text == CustomName ? CustomName + hex : hex;
        }

        public void SetCustomColorHex(string colorHex)
        {
            customColor = CommonApi.GetColorByNameOrHex(colorHex);
            this.Invalidate();
        }

        public Color SelectColor
        {
            get
            {
                if (this.SelectedIndex < 0)
                {
                    return Color.Black;
                }
                return this.Text == CustomName ? customColor : Color.FromName(this.Text);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = this.Items[e.Index].ToString();
                Color color = name == CustomName ? customColor : Color.FromName(name);
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 18, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(swatch.Right + 4, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
