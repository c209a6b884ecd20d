using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// A user's steps on the main window and the forms it opens: clicks that may open a modal
    /// dialog (each step returns once its work is done or a new dialog waits for the user),
    /// entries in those dialogs and the rows their lists and trees show. A form is named by its
    /// type name ("Main" for the main window), a control by its field name.
    /// </summary>
    public sealed partial class ViewerProcess
    {
        /// <summary>What rows gives once it gives something (the viewer fills a list on a thread of its own), within ten seconds.</summary>
        public static string[] Until(Func<string[]> rows)
        {
            for (int i = 0; i < 100 && rows().Length == 0; i++)
            {
                Thread.Sleep(100);
            }
            return rows();
        }

        /// <summary>
        /// Runs the named event handler of an open form (of the main window when form is omitted) as
        /// its control does: a mouse handler gets a left click.
        /// </summary>
        public void Begin(string handler, string form = "Main") => Act(() =>
        {
            object o = ControlOf(form, null);
            MethodInfo method = o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            object e = method.GetParameters()[1].ParameterType == typeof(MouseEventArgs) ? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) : EventArgs.Empty;
            method.Invoke(o, new[] { o, e });
        });

        /// <summary>Clicks a button of an open form.</summary>
        public void Push(string form, string button) => Act(() => ((Button)ControlOf(form, button)).PerformClick());

        /// <summary>
        /// Opens a context menu of the main window on one of its controls, as a right click does,
        /// and clicks its item of the given name.
        /// </summary>
        public void Menu(string menu, string control, string item) => Act(() =>
        {
            var strip = (ContextMenuStrip)ControlOf("Main", menu);
            var source = (Control)ControlOf("Main", control);
            // What Mono's right click does: the menu learns its source control, then shows.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip, new object[] { source });
            strip.Show(source, Point.Empty);
            ToolStripItem chosen = Below<ToolStripItem>(strip.Items, i => (IEnumerable)(i as ToolStripDropDownItem)?.DropDownItems ?? new ToolStripItem[0]).First(i => i.Name == item);
            strip.Close();
            chosen.PerformClick();
        });

        /// <summary>Selects the node of the TOC that shows the given text.</summary>
        public void Pick(string text) => On(() =>
        {
            Control toc = (Control)ControlOf("Main", "tv_TOC");
            TreeNode shown = Below<TreeNode>(Shown(toc).Nodes, n => n.Nodes).First(n => n.Text == text);
            toc.GetType().GetProperty("SelectedNode").SetValue(toc, shown.Tag);
        });

        /// <summary>
        /// Sets a control of an open form: a check box to "True" or "False", in a checked list the
        /// item named before '=' to the state after it, in a list view the row that holds the value
        /// selected, a text box's or combo box's text.
        /// </summary>
        public void Enter(string form, string field, string value) => On(() =>
        {
            object c = ControlOf(form, field);
            if (c is CheckBox box)
            {
                box.Checked = bool.Parse(value);
            }
            else if (c is CheckedListBox list)
            {
                string[] item = value.Split('=');
                list.SetItemChecked(list.Items.IndexOf(item[0]), bool.Parse(item[1]));
            }
            else if (c is ListView rows)
            {
                rows.SelectedItems.Clear();
                rows.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == value)).Selected = true;
            }
            else
            {
                ((Control)c).Text = value;
            }
        });

        /// <summary>
        /// The rows a list view of an open form shows (its sub-items after the first, joined by
        /// " | "), the texts of a menu's items or a tab control's pages, or the texts its tree shows, depth first;
        /// a selected row, page or node marked with " *".
        /// </summary>
        public string[] Rows(string form, string field) => On(() =>
        {
            object c = ControlOf(form, field);
            if (c is ListView list)
            {
                return list.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)) + (i.Selected ? " *" : "")).ToArray();
            }
            if (c is ToolStrip strip)
            {
                return strip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
            }
            if (c is TabControl tabs)
            {
                return tabs.TabPages.Cast<TabPage>().Select(t => t.Text + (t == tabs.SelectedTab ? " *" : "")).ToArray();
            }
            object selected = c.GetType().GetProperty("SelectedNode").GetValue(c);
            return Below<TreeNode>(Shown((Control)c).Nodes, n => n.Nodes).Select(n => n.Text + (n.Tag == selected ? " *" : "")).ToArray();
        });

        /// <summary>
        /// In the save dialog that is open, saves as path, and answers the viewer's question
        /// whether to open the file with No.
        /// </summary>
        public void SaveAs(string path)
        {
            Act(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().Last(f => f.Modal && f.Visible);
                Control[] all = Below<Control>(dialog.Controls, c => c.Controls).ToArray();
                all.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            });
            Push("DBMessageBox", "btn_No");
        }

        /// <summary>
        /// A control of the open form of that type name (the last one shown), or of the main
        /// window ("Main"), reached through the fields or control names of a dotted path; the form
        /// itself when the path is null.
        /// </summary>
        private static object ControlOf(string form, string field)
        {
            object o = form == "Main" ? Main.mainForm : Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == form && f.Visible);
            foreach (string name in field?.Split('.') ?? new string[0])
            {
                o = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o) ?? ((Control)o).Controls.Find(name, true)[0];
            }
            return o;
        }

        private static IEnumerable<T> Below<T>(IEnumerable items, Func<T, IEnumerable> children) =>
            items.Cast<T>().SelectMany(c => new[] { c }.Concat(Below(children(c), children)));

        /// <summary>
        /// Runs a step on the UI thread and returns once a modal dialog opened that was not open
        /// before, or once the step returned and the handler it returned to (that of a dialog's
        /// opener, when the step closed the dialog) has finished.
        /// </summary>
        private void Act(Action step)
        {
            WaitForLoading();
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
            var done = new ManualResetEvent(false);
            window.BeginInvoke((Action)(() =>
            {
                try
                {
                    step();
                }
                catch (Exception ex)
                {
                    Error(ex.ToString());
                }
                done.Set();
            }));
            WaitFor(() => done.WaitOne(0) || Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible && !open.Contains(f)) ? "" : null);
            if (done.WaitOne(0))
            {
                On(() => { });
            }
        }
    }
}
