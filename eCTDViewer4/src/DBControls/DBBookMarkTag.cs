/*
 * One row of the bookmark settings page: the tag's icon in the 45-pixel "Icon" column and a text
 * box with the name shown for the tag. The page sets Name to the tag name, SetTagInfo fills the
 * box, GetShowText reads it back on save, and ReferenceText reloads the icon and the stored name
 * after a language change. SettingsForm hooks text_bookmark's GotFocus, so the field is public.
 */
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBControls
{
    public class DBBookMarkTag : UserControl
    {
        private PictureBox pic_tag;
        public TextBox text_bookmark;

        public DBBookMarkTag()
        {
            pic_tag = new PictureBox();
            pic_tag.Location = new Point(12, 5);
            pic_tag.Size = new Size(20, 20);
            pic_tag.SizeMode = PictureBoxSizeMode.Zoom;
            pic_tag.Name = "pic_tag";

            text_bookmark = new TextBox();
            text_bookmark.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_bookmark.Location = new Point(47, 3);
            text_bookmark.Size = new Size(200, 24);
            text_bookmark.Name = "text_bookmark";

            this.BackColor = Color.White;
            this.Size = new Size(250, 30);
            this.Controls.Add(pic_tag);
            this.Controls.Add(text_bookmark);
        }

        public void SetTagInfo(string tagShowText)
        {
            pic_tag.Image = BookmarksApi.GetImageByName(this.Name);
            text_bookmark.Text = tagShowText;
        }

        public string GetShowText()
        {
            return text_bookmark.Text.Trim();
        }

        /// <summary>
        /// Shows again what the configuration holds for this tag, so text that depends on the
        /// language follows a language change.
        /// </summary>
        public void ReferenceText()
        {
            INFO_BookMarkTag tag = ECTDSettings.configParam.BookMarkTags.Find(t => t.tagName == this.Name);
            if (tag != null)
            {
                SetTagInfo(tag.tagShowText);
            }
        }
    }
}
