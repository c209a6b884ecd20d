/*
 * Stand-in for an outside library (a ribbon control for Windows Forms) that is not served here,
 * written from the viewer's calls only. The ribbon is drawn with two ToolStrips: the tab row, with
 * the orb first, and below it the selected tab's panels, separated from each other, each showing
 * its items. The strips are filled once the control is created, so items set up in designer code
 * take their final style. Minimized leaves only the tab row.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    public enum RibbonOrbStyle
    {
        Office_2013
    }

    public class Ribbon : Control
    {
        private readonly ToolStrip tabStrip = new ToolStrip();
        private readonly ToolStrip panelStrip = new ToolStrip();
        private readonly ToolStripButton orbButton = new ToolStripButton();
        private RibbonTab selectedTab;
        private bool minimized;
        private int expandedHeight;

        public Ribbon()
        {
            Tabs = new RibbonCollection<RibbonTab>(tab => { tab.Owner = this; UpdateTabs(); });
            OrbDropDown = new RibbonOrbDropDown();
            QuickAccessToolbar = new RibbonQuickAccessToolbar();
            Dock = DockStyle.Top;
            tabStrip.GripStyle = panelStrip.GripStyle = ToolStripGripStyle.Hidden;
            panelStrip.Dock = DockStyle.Fill;
            panelStrip.ShowItemToolTips = true;
            // The stub raises OrbClicked but never opens OrbDropDown, which the real Ribbon shows
            // as the orb's menu when the orb is clicked.
            orbButton.Click += (sender, e) =>
            {
                OrbPressed = true;
                OrbClicked?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(panelStrip);
            Controls.Add(tabStrip);
        }

        #region ----Properties ----
        public RibbonCollection<RibbonTab> Tabs { get; }
        public RibbonOrbDropDown OrbDropDown { get; }
        public RibbonQuickAccessToolbar QuickAccessToolbar { get; }
        public string AltKey { get; set; }
        /// <summary>
        /// CaptionBarVisible, PanelCaptionHeight and TabSpacing are only stored in this stub; the
        /// real Ribbon uses them when it draws its caption bar, panel captions and tab row.
        /// </summary>
        public bool CaptionBarVisible { get; set; }
        public int PanelCaptionHeight { get; set; }
        public int TabSpacing { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public bool OrbPressed { get; set; }

        public string OrbText
        {
            get { return orbButton.Text; }
            set { orbButton.Text = value; }
        }
        public bool OrbVisible
        {
            get { return orbButton.Available; }
            set { orbButton.Available = value; }
        }
        public Font RibbonTabFont
        {
            get { return tabStrip.Font; }
            set { tabStrip.Font = value; }
        }

        /// <summary>
        /// Minimizing keeps the current height to return to and shrinks the ribbon to its tab row.
        /// </summary>
        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (minimized == value)
                {
                    return;
                }
                if (value)
                {
                    expandedHeight = Height;
                }
                minimized = value;
                panelStrip.Visible = !value;
                Height = value ? MinimizedHeight : expandedHeight;
            }
        }
        public bool Expanded
        {
            get { return !minimized; }
        }
        public int MinimizedHeight
        {
            get { return tabStrip.Height; }
        }
        #endregion

        public event EventHandler OrbClicked;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateTabs();
        }

        /// <summary>
        /// Refills the tab row with the orb and the visible tabs; a hidden selected tab gives way
        /// to the first visible one.
        /// </summary>
        internal void UpdateTabs()
        {
            if (!Created)
            {
                return;
            }
            tabStrip.Items.Clear();
            tabStrip.Items.Add(orbButton);
            foreach (RibbonTab tab in Tabs.Where(t => t.Visible))
            {
                tabStrip.Items.Add(tab.Header);
            }
            if (selectedTab == null || !selectedTab.Visible)
            {
                selectedTab = Tabs.FirstOrDefault(t => t.Visible);
            }
            UpdatePanels();
        }

        internal void SelectTab(RibbonTab tab)
        {
            selectedTab = tab;
            UpdatePanels();
        }

        internal void RaiseDoubleClick()
        {
            OnDoubleClick(EventArgs.Empty);
        }

        internal void UpdatePanels()
        {
            if (!Created)
            {
                return;
            }
            panelStrip.Items.Clear();
            foreach (RibbonTab tab in Tabs)
            {
                tab.Header.Checked = tab == selectedTab;
            }
            if (selectedTab == null)
            {
                return;
            }
            foreach (RibbonPanel panel in selectedTab.Panels.Where(p => p.Visible))
            {
                if (panelStrip.Items.Count > 0)
                {
                    panelStrip.Items.Add(new ToolStripSeparator());
                }
                foreach (RibbonItem item in panel.Items)
                {
                    panelStrip.Items.Add(item.Host);
                }
            }
        }
    }

    /// <summary>
    /// An ordered list that reports each added element to its owner.
    /// </summary>
    public class RibbonCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal RibbonCollection(Action<T> added)
        {
            this.added = added;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }

    public class RibbonTab : Component
    {
        private bool visible = true;

        internal readonly ToolStripButton Header = new ToolStripButton();

        public RibbonTab()
        {
            Panels = new RibbonCollection<RibbonPanel>(panel => { panel.Tab = this; Owner?.UpdatePanels(); });
            Header.DoubleClickEnabled = true;
            Header.Click += (sender, e) => Owner?.SelectTab(this);
            Header.DoubleClick += (sender, e) => Owner?.RaiseDoubleClick();
        }

        internal Ribbon Owner { get; set; }
        public RibbonCollection<RibbonPanel> Panels { get; }
        public string AltKey { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }
        public bool Enabled
        {
            get { return Header.Enabled; }
            set { Header.Enabled = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Owner?.UpdateTabs();
            }
        }
    }

    public class RibbonPanel : Component
    {
        private bool visible = true;

        public RibbonPanel()
        {
            Items = new RibbonCollection<RibbonItem>(item => Tab?.Owner?.UpdatePanels());
        }

        internal RibbonTab Tab { get; set; }
        public RibbonCollection<RibbonItem> Items { get; }
        /// <summary>
        /// ButtonMoreVisible is only stored here, while the real RibbonPanel shows a small button
        /// in the corner of its caption when it is set.
        /// </summary>
        public bool ButtonMoreVisible { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Text is only stored in this stub and never shown, whereas the real RibbonPanel draws it
        /// as the panel's caption beneath its items.
        /// </summary>
        public string Text { get; set; }
        public object Tag { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Tab?.Owner?.UpdatePanels();
            }
        }
    }

    public class RibbonOrbDropDown : Control
    {
        /// <summary>
        /// BorderRoundness is only stored here; the real drop-down rounds its corners by this
        /// amount.
        /// </summary>
        public int BorderRoundness { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        /// <summary>
        /// Visible is only stored in this stub, which draws no quick access toolbar, unlike the
        /// real Ribbon, which shows one in its caption area when this is set.
        /// </summary>
        public bool Visible { get; set; }
    }
}
