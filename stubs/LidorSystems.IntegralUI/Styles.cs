// Stand-in for the outside LidorSystems IntegralUI library (not served here), written from the viewer's
// calls: the panel, event and style types and the enums the viewer names. The style classes only hold
// the values the designers set; TreeView applies their fonts.
using System;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Controls;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI
{
    /// <summary>
    /// The panel that holds a tree's rows (TreeView.ContentPanel); the designers also create one on its own.
    /// </summary>
    public class ContentPanel : Panel
    {
        public RectangleF TextBounds { get; set; }

        public SizeF TextSize { get; set; }
    }

    /// <summary>
    /// Carries the node an AfterExpand, AfterCollapse or AfterCheck event is about.
    /// </summary>
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object obj)
        {
            Object = obj;
        }

        public object Object { get; }
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}

namespace LidorSystems.IntegralUI.Style
{
    public enum FillStyle { Default, Flat, Solid }

    public enum VisualStyle { System, Custom, Custom1, Lilac }
}

namespace LidorSystems.IntegralUI.Controls
{
    public enum ToolTipDisplayPosition { Below, Bottom }

    public enum WheelSpeed { None, Slow, High }
}

namespace LidorSystems.IntegralUI.Controls.Style
{
    public class ToolTipStyle
    {
        public ToolTipDisplayPosition DisplayPosition { get; set; }

        public FillStyle FillStyle { get; set; }

        public Font Font { get; set; }

        public Point PositionShift { get; set; }
    }
}

namespace LidorSystems.IntegralUI.Lists
{
    /// <summary>
    /// What TreeView.Sort hands to ListItemSorter: the two nodes (Custom) or their keys (Key).
    /// </summary>
    public enum ComparerObjectType { Custom, Key }

    /// <summary>
    /// How TreeView.FindNode matches: Key compares node keys only; TextExact and Equals accept a node
    /// whose key or whose shown text equals the value.
    /// </summary>
    public enum ListSearchCriteria { Key, TextExact, Equals }
}

namespace LidorSystems.IntegralUI.Lists.Style
{
    public class ListItemColorStyle
    {
        public FillStyle FillStyle { get; set; }
    }

    public class ListItemFormatStyle
    {
        public Font Font { get; set; }
    }

    public class TreeViewFormatStyle
    {
        public Font Font { get; set; }
    }
}
