using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The main window's ribbon buttons, document tab drags and menus, and its size and place.
    /// </summary>
    public sealed partial class ViewerProcess
    {
        /// <summary>Clicks a ribbon button of the main window, as Begin runs a handler.</summary>
        public void Ribbon(string button) => Act(() => ((ToolStripItem)Get(Get(Main.mainForm, button), "Host")).PerformClick());

        /// <summary>The text a control of an open form shows, followed by the items of a combo box or list view.</summary>
        public string[] Texts(string form, string field) => On(() =>
        {
            object c = ControlOf(form, field);
            var items = (c as ComboBox)?.Items.Cast<object>().Select(i => i.ToString()) ?? (c as ListView)?.Items.Cast<ListViewItem>().Select(i => i.Text);
            return new[] { ((Control)c).Text }.Concat(items ?? new string[0]).ToArray();
        });

        /// <summary>
        /// Drags the document tab at index from onto the tab at index to: a left press on the tab
        /// (which selects it, as the tab control does), then the drag of what the press marked,
        /// passed over and dropped on the middle of the other tab. Gives the effect the drag over
        /// allowed.
        /// </summary>
        public string DragTab(int from, int to)
        {
            string effect = null;
            Act(() =>
            {
                TabControl tabs = DocumentTabs;
                tabs.SelectedIndex = from;
                Rectangle start = tabs.GetTabRect(from), target = tabs.GetTabRect(to);
                Call(Main.mainForm, "tab_docVIew_MouseDown", tabs, new MouseEventArgs(MouseButtons.Left, 1, start.X + 5, start.Y + start.Height / 2, 0));
                object marked = typeof(Main).Assembly.GetType("eCTDViewer4.DBCommon.TabControlApi").GetField("movePage", AllMembers).GetValue(null);
                Point drop = tabs.PointToScreen(new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
                var over = new DragEventArgs(new DataObject(marked), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.None);
                Call(Main.mainForm, "tab_docVIew_DragOver", tabs, over);
                effect = over.Effect.ToString();
                Call(Main.mainForm, "tab_docVIew_DragDrop", tabs, new DragEventArgs(new DataObject(marked), 0, drop.X, drop.Y, DragDropEffects.Move, over.Effect));
                Call(Main.mainForm, "tab_docVIew_MouseUp", tabs, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
            return effect;
        }

        /// <summary>
        /// Clicks a button of the main window and gives the menu it opened, then closes it: its
        /// place against the button's bottom right corner on the screen ("0,0" right under it),
        /// and its items' texts; null when no menu is shown.
        /// </summary>
        public string[] OpenMenu(string button, string menu)
        {
            Act(() => ((Button)Get(Main.mainForm, button)).PerformClick());
            return On(() =>
            {
                var strip = (ContextMenuStrip)Get(Main.mainForm, menu);
                var owner = (Control)Get(Main.mainForm, button);
                Point corner = owner.PointToScreen(new Point(owner.Width, owner.Height));
                string[] shown = strip.Visible ? new[] { (strip.Bounds.Right - corner.X) + "," + (strip.Bounds.Top - corner.Y) }.Concat(strip.Items.Cast<ToolStripItem>().Select(i => i.Text)).ToArray() : null;
                strip.Close();
                return shown;
            });
        }

        /// <summary>
        /// Right-clicks the selected document tab, as a user does, and gives the names of the
        /// items the menu it opens shows; then closes the menu and clicks the named item, if any.
        /// </summary>
        public string[] TabMenu(string item = null)
        {
            Act(() =>
            {
                TabControl tabs = DocumentTabs;
                Rectangle tab = tabs.GetTabRect(tabs.SelectedIndex);
                Call(Main.mainForm, "tab_docVIew_MouseDown", tabs, new MouseEventArgs(MouseButtons.Right, 1, tab.X + 5, tab.Y + tab.Height / 2, 0));
            });
            var strip = (ContextMenuStrip)On(() => Get(Main.mainForm, "cms_tools"));
            string[] shown = On(() => strip.Visible ? strip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Name).ToArray() : null);
            Act(() =>
            {
                strip.Close();
                if (item != null)
                {
                    strip.Items[item].PerformClick();
                }
            });
            return shown;
        }

        /// <summary>Gives the main window a normal state and then the bounds given, as a user's move and resize do.</summary>
        public void PlaceMain(int x, int y, int width, int height) => On(() =>
        {
            Main.mainForm.WindowState = FormWindowState.Normal;
            Main.mainForm.Bounds = new Rectangle(x, y, width, height);
        });
    }
}
