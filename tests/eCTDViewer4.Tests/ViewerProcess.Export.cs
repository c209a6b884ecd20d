using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eCTDViewer4.DBForms;
using eCTDViewer4.HomePage;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// Clicks as a user does and answers the dialogs that follow at once: a save or folder dialog
    /// takes the next path given, a message box of the viewer its No (else its OK), and any other
    /// dialog runs the steps given, its list is read and it is closed.
    /// </summary>
    public sealed partial class ViewerProcess
    {
        private const BindingFlags Deep = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly Queue<string> savePaths = new Queue<string>();
        private readonly List<string> notices = new List<string>();
        private readonly HashSet<Form> replied = new HashSet<Form>();
        private string[] dialogSteps = new string[0];
        private string dialogList;
        private string[] dialogRows;
        private Timer replier;

        /// <summary>The texts of the viewer's message boxes shown so far, in order.</summary>
        public string[] Notices
        {
            get { lock (notices) return notices.ToArray(); }
        }

        /// <summary>
        /// Clicks the item named by a field of the main window, or of Home after "Home." (a ribbon
        /// button, a tool strip item, a button), or runs the click handler of that name (a node,
        /// tab or menu item click); file dialogs it opens get the given paths in order.
        /// </summary>
        public void Perform(string item, params string[] paths)
        {
            On(() =>
            {
                foreach (string path in paths)
                {
                    savePaths.Enqueue(path);
                }
                if (replier == null)
                {
                    replier = new Timer { Interval = 100 };
                    replier.Tick += (s, e) => Reply();
                    replier.Start();
                }
                object target = item.StartsWith("Home.") ? (object)Home.homePage : Main.mainForm;
                item = item.Substring(item.IndexOf('.') + 1);
                FieldInfo field = target.GetType().GetField(item, Deep);
                if (field == null)
                {
                    target.GetType().GetMethod(item, Deep).Invoke(target, new object[] { null, EventArgs.Empty });
                    return;
                }
                object o = field.GetValue(target);
                PropertyInfo host = o.GetType().GetProperty("Host", Deep);
                if (host != null)
                {
                    o = host.GetValue(o);
                }
                if (o is ToolStripItem tool)
                {
                    tool.PerformClick();
                }
                else
                {
                    ((Button)o).PerformClick();
                }
            });
        }

        /// <summary>
        /// Clicks the item as Perform does; the dialog it shows runs the steps (a field path from
        /// the form: a check box is toggled, a radio button checked, a button clicked; "path=text"
        /// sets a text; a method name is called) and then gives the rows of its list view named
        /// list, sub-items joined by '|', before it is closed.
        /// </summary>
        public string[] Dialog(string item, string list, params string[] steps)
        {
            dialogSteps = steps;
            dialogList = list;
            dialogRows = null;
            Perform(item);
            return dialogRows;
        }

        /// <summary>
        /// Shows the tab of the named tree as a click on it does and selects the node whose text
        /// starts with text (none when text is null).
        /// </summary>
        public void Mark(string tree, string text)
        {
            On(() =>
            {
                Control view = Main.mainForm.GetTreeViewByName(tree);
                TreeNode node = Flat(Shown(view).Nodes).FirstOrDefault(n => text != null && n.Text.StartsWith(text));
                if (node != null)
                {
                    ((LidorSystems.IntegralUI.Lists.TreeView)view).SelectedNode = (LidorSystems.IntegralUI.Lists.TreeNode)node.Tag;
                }
            });
        }

        /// <summary>
        /// The value at a path of fields and properties, from the main window or from a type of
        /// the viewer named first ("ECTDSettings.configPath").
        /// </summary>
        public string Peek(string path)
        {
            return On(() =>
            {
                string[] names = path.Split('.');
                Type type = typeof(Main).Assembly.GetTypes().FirstOrDefault(t => t.Name == names[0]);
                object o = type == null ? Main.mainForm : null;
                foreach (string name in names.Skip(type == null ? 0 : 1))
                {
                    o = MemberOf(o, type ?? o.GetType(), name);
                    type = null;
                }
                return o?.ToString();
            });
        }

        private static IEnumerable<TreeNode> Flat(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flat(n.Nodes)));

        private static object MemberOf(object o, Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, Deep);
                if (f != null)
                {
                    return f.GetValue(o);
                }
                PropertyInfo p = type.GetProperty(name, Deep);
                if (p != null)
                {
                    return p.GetValue(o);
                }
            }
            throw new MissingMemberException(name);
        }

        private void Reply()
        {
            Form[] forms;
            try
            {
                forms = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return; // the viewer opened or closed a form meanwhile
            }
            foreach (Form f in forms.Where(f => f.Modal && f.Visible && !f.InvokeRequired && !replied.Contains(f)).ToArray())
            {
                replied.Add(f);
                f.BeginInvoke(new Action(() => Reply(f)));
            }
        }

        private void Reply(Form f)
        {
            List<Control> controls = Inside(f).ToList();
            if (f is DBMessageBox)
            {
                lock (notices) notices.Add(controls.First(c => c.Name == "lab_msg").Text);
                Control no = controls.First(c => c.Name == "btn_No");
                ((Button)(no.Visible ? no : controls.First(c => c.Name == "btn_OK"))).PerformClick();
            }
            else if (f.GetType().Namespace == "System.Windows.Forms" && controls.Any(c => c.GetType().Name.Contains("FileView") || c.GetType().Name.Contains("FolderBrowser")))
            {
                string path = savePaths.Dequeue();
                Control tree = controls.FirstOrDefault(c => c.GetType().Name.Contains("FolderBrowserTreeView"));
                if (tree != null)
                {
                    // Mono's folder dialog: the folder is picked in its tree and handed to the dialog.
                    tree.GetType().GetProperty("SelectedPath", Deep).SetValue(tree, path);
                    object dialog = MemberOf(tree, tree.GetType(), "parentDialog");
                    dialog.GetType().GetField("selectedPath", Deep).SetValue(dialog, path);
                    controls.OfType<Button>().First(b => b.Text.Contains("OK")).PerformClick();
                }
                else
                {
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.Parent == f).Text = path;
                    controls.OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
                }
            }
            else
            {
                string[] todo = dialogSteps;
                dialogSteps = new string[0];
                foreach (string step in todo)
                {
                    string[] parts = step.Split('=');
                    object o = f;
                    foreach (string name in parts[0].Split('.'))
                    {
                        MethodInfo m = o.GetType().GetMethod(name, Deep);
                        o = m != null ? m.Invoke(o, new object[] { null, EventArgs.Empty }) : MemberOf(o, o.GetType(), name);
                    }
                    if (parts.Length > 1)
                    {
                        ((Control)o).Text = parts[1];
                    }
                    else if (o is CheckBox box)
                    {
                        box.Checked = !box.Checked;
                    }
                    else if (o is RadioButton radio)
                    {
                        radio.Checked = true;
                    }
                    else if (o is Button button)
                    {
                        button.PerformClick();
                    }
                }
                if (dialogList != null)
                {
                    dialogRows = ((ListView)MemberOf(f, f.GetType(), dialogList)).Items.Cast<ListViewItem>()
                        .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                }
                if (f.Visible)
                {
                    f.Close();
                }
            }
        }

        private static IEnumerable<Control> Inside(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Inside(x)));
    }
}
