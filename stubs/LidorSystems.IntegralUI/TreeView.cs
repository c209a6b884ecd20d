// Stand-in for the outside LidorSystems IntegralUI library (not served here), written from the viewer's
// calls: the tree control. It keeps the viewer's node model (TreeNode) and shows it in a
// System.Windows.Forms.TreeView inside its ContentPanel; the user's clicks, expands, collapses and checks
// there come back as this control's events, with this control as the sender.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Controls;
using LidorSystems.IntegralUI.Controls.Style;
using LidorSystems.IntegralUI.Lists.Style;
using LidorSystems.IntegralUI.Style;
using TreeNodeCollection = LidorSystems.IntegralUI.Lists.Collections.TreeNodeCollection;

namespace LidorSystems.IntegralUI.Lists
{
    public class TreeView : Control, ISupportInitialize
    {
        private readonly TreeNode root = new TreeNode();
        private TreeNode selected;
        private TreeViewFormatStyle formatStyle;
        private ListItemFormatStyle nodeFormatStyle;

        public TreeView()
        {
            root.tree = this;
            BackColor = SystemColors.Window;
            View.Dock = DockStyle.Fill;
            View.HideSelection = false;
            View.BeforeExpand += (sender, e) => e.Cancel = View.DoubleClicking && !Node(e.Node).expanded;
            View.BeforeCollapse += (sender, e) => e.Cancel = View.DoubleClicking && Node(e.Node).expanded;
            View.AfterExpand += (sender, e) => Node(e.Node).SetExpanded(true);
            View.AfterCollapse += (sender, e) => Node(e.Node).SetExpanded(false);
            View.AfterCheck += (sender, e) => Node(e.Node).Checked = e.Node.Checked;
            View.AfterSelect += (sender, e) => selected = e.Node == null ? null : Node(e.Node);
            // Any button selects the node under the mouse before Click, DoubleClick and the context menu.
            View.MouseDown += (sender, e) =>
            {
                System.Windows.Forms.TreeNode hit = View.GetNodeAt(e.Location);
                if (hit != null)
                {
                    View.SelectedNode = hit;
                }
            };
            View.Click += (sender, e) => OnClick(e);
            View.DoubleClick += (sender, e) => OnDoubleClick(e);
            View.MouseClick += (sender, e) => OnMouseClick(e);
            ContentPanel = new ContentPanel { Dock = DockStyle.Fill, Visible = false };
            ContentPanel.Controls.Add(View);
            Controls.Add(ContentPanel);
        }

        public event ObjectEventHandler AfterCheck;

        public event ObjectEventHandler AfterCollapse;

        public event ObjectEventHandler AfterExpand;

        /// <summary>Holds the rows; hidden while the tree has no nodes, so the tree's own Paint shows.</summary>
        public ContentPanel ContentPanel { get; }

        public TreeNodeCollection Nodes => root.Nodes;

        /// <summary>A node above the top-level nodes, whose Nodes are the tree's Nodes.</summary>
        public TreeNode RootNode => root;

        public TreeNode SelectedNode
        {
            get { return selected != null && selected.TreeView == this ? selected : null; }
            set
            {
                View.SelectedNode = value != null && value.view.TreeView == View ? value.view : null;
                selected = value;
            }
        }

        public TreeNodeCollection SelectedNodes => new TreeNodeCollection(SelectedNode == null ? new TreeNode[0] : new[] { SelectedNode });

        public bool CheckBoxes
        {
            get { return View.CheckBoxes; }
            set { View.CheckBoxes = value; }
        }

        public ImageList ImageList
        {
            get { return View.ImageList; }
            set { View.ImageList = value; }
        }

        public bool ShowToolTips
        {
            get { return View.ShowNodeToolTips; }
            set { View.ShowNodeToolTips = value; }
        }

        public TreeViewFormatStyle FormatStyle
        {
            get { return formatStyle; }
            set
            {
                formatStyle = value;
                if (value?.Font != null)
                {
                    Font = value.Font;
                }
            }
        }

        public ListItemFormatStyle NodeFormatStyle
        {
            get { return nodeFormatStyle; }
            set
            {
                nodeFormatStyle = value;
                if (value?.Font != null)
                {
                    View.Font = value.Font;
                }
            }
        }

        public ImageList StateImageList { get; set; }

        public ListItemColorStyle DisabledNodeStyle { get; set; }

        public ToolTipStyle ToolTipStyle { get; set; }

        public WheelSpeed MouseWheelSpeed { get; set; }

        public bool ApplyFocusStyle { get; set; }

        public bool ScrollBarUseTheme { get; set; }

        public VisualStyle ScrollBarVisualStyle { get; set; }

        public bool WordWrap { get; set; }

        public ComparerObjectType ComparerObjectType { get; set; }

        public IComparer ListItemSorter { get; set; }

        public SortOrder Sorting { get; set; }

        internal NodeView View { get; } = new NodeView();

        internal int ItemHeight => View.ItemHeight;

        /// <summary>The vendor's licence registration; the stand-in has nothing to register.</summary>
        public static void License(string license)
        {
        }

        public void SuspendUpdate()
        {
            View.BeginUpdate();
        }

        public void ResumeUpdate()
        {
            View.EndUpdate();
        }

        public void ExpandAll()
        {
            foreach (TreeNode node in Nodes)
            {
                node.ExpandAll();
            }
        }

        public TreeNode FindNode(string key)
        {
            return FindNode(key, ListSearchCriteria.Key);
        }

        /// <summary>The first node, depth first over all nodes (hidden and closed ones too), that matches.</summary>
        public TreeNode FindNode(string value, ListSearchCriteria criteria)
        {
            return Find(Nodes, value, criteria);
        }

        /// <summary>Sorts every level by Sorting, with ListItemSorter when set and by shown text otherwise.</summary>
        public void Sort()
        {
            if (Sorting == SortOrder.None)
            {
                return;
            }
            TreeNode keep = SelectedNode;
            View.BeginUpdate();
            Nodes.Sort(Comparer<TreeNode>.Create(Compare));
            View.EndUpdate();
            SelectedNode = keep;
        }

        /// <summary>Scrolls so that the row at the given content position is the top row.</summary>
        public void SetScrollPos(Point position)
        {
            TreeNode top = Rows().Skip(position.Y / ItemHeight).FirstOrDefault();
            if (top != null)
            {
                View.TopNode = top.view;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal void OnExpandChanged(TreeNode node, bool expanded)
        {
            (expanded ? AfterExpand : AfterCollapse)?.Invoke(this, new ObjectEventArgs(node));
        }

        internal void OnAfterCheck(TreeNode node)
        {
            AfterCheck?.Invoke(this, new ObjectEventArgs(node));
        }

        internal void OnNodesChanged()
        {
            ContentPanel.Visible = Nodes.Count > 0;
        }

        internal int RowOf(TreeNode node)
        {
            int row = 0;
            foreach (TreeNode shown in Rows())
            {
                if (shown == node)
                {
                    return row;
                }
                row++;
            }
            return -1;
        }

        private static TreeNode Node(System.Windows.Forms.TreeNode view)
        {
            return (TreeNode)view.Tag;
        }

        private static TreeNode Find(TreeNodeCollection nodes, string value, ListSearchCriteria criteria)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNode node = nodes[i];
                if (node.Key == value || (criteria != ListSearchCriteria.Key && node.Text == value))
                {
                    return node;
                }
                TreeNode found = Find(node.Nodes, value, criteria);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The shown rows in order: visible nodes whose ancestors are all visible and open.</summary>
        private IEnumerable<TreeNode> Rows(TreeNode parent = null)
        {
            TreeNodeCollection nodes = (parent ?? root).Nodes;
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNode node = nodes[i];
                if (!node.Visible)
                {
                    continue;
                }
                yield return node;
                if (node.expanded)
                {
                    foreach (TreeNode child in Rows(node))
                    {
                        yield return child;
                    }
                }
            }
        }

        private int Compare(TreeNode x, TreeNode y)
        {
            int result = ListItemSorter == null ? string.Compare(x.Text, y.Text)
                : ComparerObjectType == ComparerObjectType.Key ? ListItemSorter.Compare(x.Key, y.Key)
                : ListItemSorter.Compare(x, y);
            return Sorting == SortOrder.Descending ? -result : result;
        }

        /// <summary>
        /// The WinForms tree that shows the nodes. A double click is left to the viewer's DoubleClick
        /// handler, so the tree's own open-or-close on a double click is cancelled.
        /// </summary>
        internal sealed class NodeView : System.Windows.Forms.TreeView
        {
            private const int WM_LBUTTONDBLCLK = 0x203;

            internal bool DoubleClicking { get; private set; }

            protected override void WndProc(ref Message m)
            {
                DoubleClicking = m.Msg == WM_LBUTTONDBLCLK;
                try
                {
                    base.WndProc(ref m);
                }
                finally
                {
                    DoubleClicking = false;
                }
            }
        }
    }
}
