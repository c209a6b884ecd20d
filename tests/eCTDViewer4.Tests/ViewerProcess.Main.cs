using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// The main window's trees, document tabs and dialogs, reached as a user reaches them: a tab and
    /// a node clicked, a menu item's or button's handler run, a dialog's button pressed.
    /// </summary>
    public sealed partial class ViewerProcess
    {
        private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Shows the tab of the named tree and selects the node the path leads to: each step is the
        /// first shown node below the last one whose text starts with the step, opened on the way.
        /// </summary>
        public void Select(string tree, params string[] path)
        {
            On(() =>
            {
                Control control = (Control)Get(Main.mainForm, tree);
                for (Control c = control; c != null; c = c.Parent)
                {
                    if (c is TabPage page)
                    {
                        ((TabControl)page.Parent).SelectedTab = page;
                    }
                }
                TreeView view = Shown(control);
                TreeNode node = null;
                foreach (string step in path)
                {
                    node?.Expand();
                    node = Descendants(node == null ? view.Nodes : node.Nodes).FirstOrDefault(n => n.Text.StartsWith(step))
                        ?? throw new ArgumentException(step + " is not shown in " + tree);
                }
                view.SelectedNode = node;
            });
        }

        /// <summary>Picks an item of the named combo box of the main window, as a user does.</summary>
        public void Choose(string comboBox, int index)
        {
            On(() => ((ComboBox)Get(Main.mainForm, comboBox)).SelectedIndex = index);
        }

        /// <summary>The texts the named tree shows, as Toc gives them, the selected node marked with "*".</summary>
        public string[] Tree(string tree)
        {
            return On(() =>
            {
                TreeView view = Shown((Control)Get(Main.mainForm, tree));
                return Descendants(view.Nodes).Select(n => new string(' ', 2 * n.Level) + n.Text + (n == view.SelectedNode ? " *" : "")).ToArray();
            });
        }

        /// <summary>
        /// Runs the named handler of the main window as its menu item or button does, answers each
        /// modal dialog it leads to with the next answer (a button's name, or the folder to pick in a
        /// folder dialog; with no answer left the dialog is closed) and, once all is done, returns
        /// those dialogs, each as its type name and caption followed by the texts and list rows it
        /// showed.
        /// </summary>
        public string[][] Do(string handler, params string[] answers)
        {
            MethodInfo method = typeof(Main).GetMethod(handler, AllMembers);
            return Watch(() => method.Invoke(Main.mainForm, new object[] { Main.mainForm, EventArgs.Empty }), answers);
        }

        /// <summary>Presses the named button of the open window of the given type, as Do runs a handler.</summary>
        public string[][] Press(string window, string button, params string[] answers)
        {
            return Watch(() => ((Button)Controls(Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == window)).First(c => c.Name == button)).PerformClick(), answers);
        }

        /// <summary>Clicks the middle of a link on the first page of the PDF the selected document tab shows.</summary>
        public string[][] ClickLink(int index, params string[] answers)
        {
            return Watch(() =>
            {
                Control pdf = Controls(DocumentTabs.SelectedTab).First(c => c.GetType().Name == "AxFoxitPDFSDK");
                object link = ((IList)Call(pdf, "GetLinks", 0))[index];
                Rectangle area = (Rectangle)Call(pdf, "LinkOnScreen", Call(pdf, "PageOnScreen", 0), link);
                Call(pdf, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, area.X + area.Width / 2, area.Y + area.Height / 2, 0));
            }, answers);
        }

        /// <summary>
        /// The open window of the given type as Do gives a dialog (type, caption, texts and list
        /// rows), or null when none is open.
        /// </summary>
        public string[] OpenWindow(string type)
        {
            return On(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == type && f.Visible).Select(Describe).FirstOrDefault());
        }

        /// <summary>The document tabs, the selected one marked with "*", then the items of the documents menu.</summary>
        public string[] Tabs()
        {
            return On(() => DocumentTabs.TabPages.Cast<TabPage>().Select(t => t.Text + (t == DocumentTabs.SelectedTab ? " *" : ""))
                .Concat(((ContextMenuStrip)Get(Main.mainForm, "cms_document")).Items.Cast<ToolStripItem>().Skip(4).Select(i => i.Text)).ToArray());
        }

        /// <summary>
        /// As text, the value reached through the named members from the main window, or from the
        /// viewer's type named first.
        /// </summary>
        public string Value(params string[] members)
        {
            Type type = typeof(Main).Assembly.GetTypes().FirstOrDefault(t => t.Name == members[0]);
            return On(() => "" + members.Skip(type == null ? 0 : 1).Aggregate(type ?? (object)Main.mainForm, Get));
        }

        public string ClipboardText() => On(() => Clipboard.GetText());

        /// <summary>The text of a file in the viewer's user data folder, or null when there is none.</summary>
        public string UserData(string file)
        {
            string path = Path.Combine(Value("ECTDSettings", "userDataPath"), file);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        private string[][] Watch(Action action, string[] answers)
        {
            WaitForLoading();
            var done = new ManualResetEvent(false);
            window.BeginInvoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Error(ex.ToString());
                }
                done.Set();
            }));
            var shown = new List<string[]>();
            var answered = new HashSet<Form>();
            for (int quiet = 0; quiet < 5; quiet++)
            {
                Thread.Sleep(100);
                Form dialog = On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f)));
                if (dialog != null || !done.WaitOne(0))
                {
                    quiet = -1;
                }
                if (dialog != null)
                {
                    answered.Add(dialog);
                    shown.Add(On(() => Describe(dialog)));
                    string answer = answers.Skip(shown.Count - 1).FirstOrDefault();
                    window.BeginInvoke(new Action(() => Respond(dialog, answer)));
                }
            }
            return shown.ToArray();
        }

        private static void Respond(Form dialog, string answer)
        {
            Control tree = Controls(dialog).FirstOrDefault(c => c.GetType().Name == "FolderBrowserTreeView");
            if (tree != null && answer != null)
            {
                // Mono's folder dialog: the folder is picked in its tree, then OK hands it to the dialog.
                tree.GetType().GetProperty("SelectedPath", AllMembers).SetValue(tree, answer);
                Controls(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                object owner = Get(tree, "parentDialog");
                owner.GetType().GetField("selectedPath", AllMembers).SetValue(owner, answer);
            }
            else if (answer != null)
            {
                ((Button)Controls(dialog).First(c => c.Name == answer)).PerformClick();
            }
            else
            {
                dialog.Close();
            }
        }

        private static string[] Describe(Form form)
        {
            var texts = new List<string> { form.GetType().Name, form.Text };
            foreach (Control c in Controls(form).Where(c => c.Visible))
            {
                if (c is ListView list)
                {
                    texts.AddRange(list.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                }
                else if ((c is Label || c is TextBox) && c.Text.Trim().Length > 0)
                {
                    texts.Add(c.Text);
                }
            }
            return texts.ToArray();
        }

        private static TabControl DocumentTabs => (TabControl)Get(Main.mainForm, "tab_docVIew");

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Descendants(n.Nodes)));

        private static object Get(object o, string member)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                object owner = o is Type ? null : o;
                FieldInfo f = t.GetField(member, AllMembers);
                if (f != null)
                {
                    return f.GetValue(owner);
                }
                PropertyInfo p = t.GetProperty(member, AllMembers);
                if (p != null)
                {
                    return p.GetValue(owner);
                }
            }
            throw new MissingMemberException(o.GetType().Name, member);
        }

        private static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethods(AllMembers).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
    }
}
