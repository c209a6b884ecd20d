// Stand-in for the outside LidorSystems IntegralUI library (not served here), written from the viewer's
// calls: the tree node and its child collection. Each node keeps the model the viewer reads and writes
// and mirrors itself into one System.Windows.Forms.TreeNode, which TreeView shows.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LidorSystems.IntegralUI.Lists.Collections;

namespace LidorSystems.IntegralUI.Lists
{
    public class TreeNode
    {
        private static readonly Regex tag = new Regex("<[^>]*>");
        private static readonly Regex fontColor = new Regex("color=\"(#[0-9A-Fa-f]{6})\"");
        private static readonly Regex image = new Regex("<img index=\"(\\d+)\"");

        /// <summary>The WinForms node that shows this one; attached to its parent's view only while Visible.</summary>
        internal readonly System.Windows.Forms.TreeNode view = new System.Windows.Forms.TreeNode();
        /// <summary>The parent node; for a top-level node, the tree's RootNode.</summary>
        internal TreeNode parent;
        /// <summary>Set on a tree's RootNode only.</summary>
        internal TreeView tree;
        internal bool expanded;
        private string content;
        private int imageIndex = -1;
        private int selectedImageIndex = -1;
        private bool isChecked;
        private bool visible = true;

        public TreeNode()
        {
            view.Tag = this;
            Nodes = new TreeNodeCollection(this);
        }

        public string Key { get; set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public bool WordWrap { get; set; }

        public TreeNodeCollection Nodes { get; }

        public string ToolTip
        {
            get { return view.ToolTipText; }
            set { view.ToolTipText = value; }
        }

        /// <summary>
        /// Markup such as &lt;img index="12"&gt;&lt;font color="#000000"&gt;text&lt;/font&gt;: shown as its plain
        /// text, in the first font colour, with the first image of the tree's ImageList.
        /// </summary>
        public string Content
        {
            get { return content; }
            set
            {
                content = value;
                Show();
            }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                Show();
            }
        }

        public int SelectedImageIndex
        {
            get { return selectedImageIndex; }
            set
            {
                selectedImageIndex = value;
                Show();
            }
        }

        internal string Text => view.Text;

        public TreeNode Parent => parent != null && parent.tree == null ? parent : null;

        /// <summary>The tree this node is in, at any depth; null while it is detached.</summary>
        public TreeView TreeView
        {
            get
            {
                TreeNode top = this;
                while (top.parent != null)
                {
                    top = top.parent;
                }
                return top.tree;
            }
        }

        public int Index => parent == null ? -1 : parent.Nodes.IndexOf(this);

        public TreeNode NextNode => Sibling(1);

        public TreeNode PrevNode => Sibling(-1);

        public bool IsExpanded => expanded;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                view.Checked = value;
                TreeView?.OnAfterCheck(this);
            }
        }

        /// <summary>A hidden node and its subtree stay in the model but are not shown.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (parent == null)
                {
                    return;
                }
                if (value)
                {
                    parent.Nodes.Attach(this);
                }
                else
                {
                    view.Remove();
                }
            }
        }

        public bool Selected
        {
            get { return TreeView?.SelectedNode == this; }
            set
            {
                TreeView tv = TreeView;
                if (tv != null && value != Selected)
                {
                    tv.SelectedNode = value ? this : null;
                }
            }
        }

        /// <summary>The node's row, in content coordinates (row number times the row height).</summary>
        public Rectangle Bounds
        {
            get
            {
                TreeView tv = TreeView;
                int row = tv == null ? -1 : tv.RowOf(this);
                return row < 0 ? Rectangle.Empty : new Rectangle(view.Bounds.X, row * tv.ItemHeight, view.Bounds.Width, tv.ItemHeight);
            }
        }

        public void Expand()
        {
            SetExpanded(true);
        }

        public void Collapse()
        {
            SetExpanded(false);
        }

        public void ExpandAll()
        {
            Expand();
            foreach (TreeNode node in Nodes)
            {
                node.ExpandAll();
            }
        }

        public void CollapseAll()
        {
            foreach (TreeNode node in Nodes)
            {
                node.CollapseAll();
            }
            Collapse();
        }

        /// <summary>Opens every closed ancestor, from the top down, and scrolls the node into view.</summary>
        public void EnsureVisible()
        {
            Stack<TreeNode> ancestors = new Stack<TreeNode>();
            for (TreeNode node = Parent; node != null; node = node.Parent)
            {
                ancestors.Push(node);
            }
            foreach (TreeNode node in ancestors)
            {
                node.Expand();
            }
            if (view.TreeView != null)
            {
                view.EnsureVisible();
            }
        }

        public void Remove()
        {
            parent?.Nodes.Remove(this);
        }

        /// <summary>A detached deep copy: the node's values (Tag by reference) and copies of all its children.</summary>
        public object Clone()
        {
            TreeNode copy = new TreeNode
            {
                Key = Key,
                Name = Name,
                Tag = Tag,
                WordWrap = WordWrap,
                ToolTip = ToolTip,
                imageIndex = imageIndex,
                selectedImageIndex = selectedImageIndex,
                Content = content,
                Checked = isChecked,
                Visible = visible
            };
            foreach (TreeNode node in Nodes)
            {
                copy.Nodes.Add((TreeNode)node.Clone());
            }
            return copy;
        }

        /// <summary>
        /// Changes the open state and raises AfterExpand or AfterCollapse; a node without children
        /// does not open. Also called when the user opens or closes the WinForms node.
        /// </summary>
        internal void SetExpanded(bool value)
        {
            if (expanded == value || (value && Nodes.Count == 0))
            {
                return;
            }
            expanded = value;
            if (value)
            {
                view.Expand();
            }
            else
            {
                view.Collapse(true);
            }
            TreeView?.OnExpandChanged(this, value);
        }

        private TreeNode Sibling(int step)
        {
            int index = Index + step;
            return parent != null && index >= 0 && index < parent.Nodes.Count ? parent.Nodes[index] : null;
        }

        private void Show()
        {
            string markup = content ?? string.Empty;
            view.Text = WebUtility.HtmlDecode(tag.Replace(markup, string.Empty)).Trim();
            Match color = fontColor.Match(markup);
            view.ForeColor = color.Success ? ColorTranslator.FromHtml(color.Groups[1].Value) : Color.Empty;
            Match img = image.Match(markup);
            view.ImageIndex = img.Success ? int.Parse(img.Groups[1].Value) : imageIndex;
            view.SelectedImageIndex = img.Success ? view.ImageIndex : selectedImageIndex;
        }
    }
}

namespace LidorSystems.IntegralUI.Lists.Collections
{
    /// <summary>
    /// The ordered children of a node. Adding a node takes it out of the collection it was in. The
    /// enumerator walks a copy, so the loop may move or remove the nodes it visits.
    /// </summary>
    public class TreeNodeCollection : CollectionBase
    {
        private readonly TreeNode owner;

        internal TreeNodeCollection(TreeNode owner)
        {
            this.owner = owner;
        }

        /// <summary>A list that does not own its nodes (TreeView.SelectedNodes).</summary>
        internal TreeNodeCollection(IEnumerable<TreeNode> nodes)
        {
            InnerList.AddRange(nodes.ToArray());
        }

        public TreeNode this[int index] => (TreeNode)InnerList[index];

        /// <summary>The WinForms collection that shows these nodes.</summary>
        private System.Windows.Forms.TreeNodeCollection Shown => owner.tree != null ? owner.tree.View.Nodes : owner.view.Nodes;

        public int Add(TreeNode node)
        {
            Insert(Count, node);
            return Count - 1;
        }

        public void Insert(int index, TreeNode node)
        {
            if (node.parent == owner && node.Index < index)
            {
                index--;
            }
            node.Remove();
            InnerList.Insert(index, node);
            node.parent = owner;
            if (node.Visible)
            {
                Attach(node);
            }
            if (owner.expanded)
            {
                owner.view.Expand();
            }
            owner.tree?.OnNodesChanged();
        }

        public new IEnumerator GetEnumerator()
        {
            return InnerList.ToArray().GetEnumerator();
        }

        internal int IndexOf(TreeNode node)
        {
            return InnerList.IndexOf(node);
        }

        internal void Remove(TreeNode node)
        {
            InnerList.Remove(node);
            if (node.Visible)
            {
                node.view.Remove();
            }
            node.parent = null;
            owner.tree?.OnNodesChanged();
        }

        /// <summary>Shows a visible node at its place among its visible siblings.</summary>
        internal void Attach(TreeNode node)
        {
            int position = 0;
            foreach (TreeNode sibling in InnerList)
            {
                if (sibling == node)
                {
                    break;
                }
                if (sibling.Visible)
                {
                    position++;
                }
            }
            Shown.Insert(position, node.view);
        }

        /// <summary>Stable sort of these nodes and, recursively, of all below them.</summary>
        internal void Sort(IComparer<TreeNode> comparer)
        {
            TreeNode[] sorted = InnerList.Cast<TreeNode>().OrderBy(node => node, comparer).ToArray();
            InnerList.Clear();
            InnerList.AddRange(sorted);
            Shown.Clear();
            foreach (TreeNode node in sorted)
            {
                if (node.Visible)
                {
                    Shown.Add(node.view);
                }
                node.Nodes.Sort(comparer);
            }
        }

        protected override void OnClear()
        {
            foreach (TreeNode node in InnerList)
            {
                node.parent = null;
            }
            Shown.Clear();
        }

        protected override void OnClearComplete()
        {
            owner.tree?.OnNodesChanged();
        }
    }
}
