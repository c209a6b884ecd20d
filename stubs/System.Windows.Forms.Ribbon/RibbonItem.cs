/*
 * Stand-in for an outside library (a ribbon control for Windows Forms) that is not served here,
 * written from the viewer's calls only. Each ribbon item keeps its settings and is shown through a
 * ToolStrip item made the first time the ribbon lays it out; later changes are passed on to it.
 * Click and MouseDown are raised with the ribbon item as sender.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonArrowDirection
    {
        Left
    }

    public enum RibbonButtonStyle
    {
        Normal,
        DropDown,
        SplitDropDown
    }

    public enum RibbonElementSizeMode
    {
        None,
        Medium
    }

    public abstract class RibbonItem : Component
    {
        public enum RibbonItemTextAlignment
        {
            Center,
            Right
        }

        private ToolStripItem host;
        private string text;
        private string toolTip;
        private Image image;
        private bool enabled = true;
        private bool visible = true;

        #region ----Properties ----
        /// <summary>
        /// AltKey is only stored; this stub shows no key tips, which the real library draws from it
        /// when Alt is pressed.
        /// </summary>
        public string AltKey { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Value { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; }
        public RibbonElementSizeMode MinSizeMode { get; set; }
        /// <summary>
        /// Only RibbonButton's Sync reads MaxSizeMode here; MinSizeMode and TextAlignment are only
        /// stored, while the real library uses them when it sizes and draws items.
        /// </summary>
        public RibbonItemTextAlignment TextAlignment { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; SyncHost(); }
        }
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; SyncHost(); }
        }
        public Image Image
        {
            get { return image; }
            set { image = value; SyncHost(); }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; SyncHost(); }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; SyncHost(); }
        }

        /// <summary>
        /// The item's rectangle in the ribbon's coordinates; empty while it is not laid out.
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                if (host == null || host.Owner == null)
                {
                    return Rectangle.Empty;
                }
                Rectangle bounds = host.Bounds;
                bounds.Offset(host.Owner.Location);
                return bounds;
            }
        }
        #endregion

        public event EventHandler Click;
        public event MouseEventHandler MouseDown;

        internal bool InDropDown { get; set; }

        internal ToolStripItem Host
        {
            get
            {
                if (host == null)
                {
                    host = CreateHost();
                    ToolStripSplitButton split = host as ToolStripSplitButton;
                    if (split != null)
                    {
                        split.ButtonClick += (sender, e) => Click?.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        host.Click += (sender, e) => Click?.Invoke(this, EventArgs.Empty);
                    }
                    host.MouseDown += (sender, e) => MouseDown?.Invoke(this, e);
                    SyncHost();
                }
                return host;
            }
        }

        protected abstract ToolStripItem CreateHost();

        protected virtual void Sync(ToolStripItem item)
        {
            item.Name = Name;
            item.Text = text;
            item.ToolTipText = toolTip;
            item.Image = image;
            item.Enabled = enabled;
            item.Visible = visible;
        }

        protected void SyncHost()
        {
            if (host != null)
            {
                Sync(host);
            }
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        protected override ToolStripItem CreateHost()
        {
            return new ToolStripSeparator();
        }
    }

    public class RibbonButton : RibbonItem
    {
        private Image smallImage;
        private Image largeImage;
        private bool buttonChecked;

        public RibbonButton()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(item => item.InDropDown = true);
        }

        #region ----Properties ----
        public RibbonCollection<RibbonItem> DropDownItems { get; }
        public RibbonButtonStyle Style { get; set; }
        /// <summary>
        /// DropDownArrowDirection and MinimumSize are only stored in this stub; the real button
        /// points its drop-down arrow by the first and keeps at least the second when laid out.
        /// </summary>
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public Size MinimumSize { get; set; }

        public Image SmallImage
        {
            get { return smallImage; }
            set { smallImage = value; SyncHost(); }
        }
        public Image LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; SyncHost(); }
        }
        public bool ButtonChecked
        {
            get { return buttonChecked; }
            set { buttonChecked = value; SyncHost(); }
        }
        #endregion

        /// <summary>
        /// A button with drop-down items becomes a split or drop-down button by its Style; inside
        /// a drop-down it is a menu item.
        /// </summary>
        protected override ToolStripItem CreateHost()
        {
            if (InDropDown)
            {
                return new ToolStripMenuItem();
            }
            if (DropDownItems.Count == 0)
            {
                return new ToolStripButton();
            }
            ToolStripDropDownItem item = Style == RibbonButtonStyle.SplitDropDown
                ? new ToolStripSplitButton()
                : (ToolStripDropDownItem)new ToolStripDropDownButton();
            foreach (RibbonItem subitem in DropDownItems)
            {
                item.DropDownItems.Add(subitem.Host);
            }
            return item;
        }

        /// <summary>
        /// Panel buttons show the large image above the text, medium ones and menu items the small
        /// image before it.
        /// </summary>
        protected override void Sync(ToolStripItem item)
        {
            base.Sync(item);
            bool small = InDropDown || MaxSizeMode == RibbonElementSizeMode.Medium;
            item.Image = (small ? smallImage : largeImage) ?? Image;
            item.TextImageRelation = small ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
            item.ImageScaling = small ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            ToolStripButton button = item as ToolStripButton;
            if (button != null)
            {
                button.Checked = buttonChecked;
            }
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = buttonChecked;
            }
        }
    }

    public class RibbonDescriptionMenuItem : RibbonButton
    {
        public Rectangle DescriptionBounds { get; set; }
    }
}
