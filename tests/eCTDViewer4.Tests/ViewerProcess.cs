using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using eCTDViewer4.HomePage;

namespace eCTDViewer4.Tests
{
    /// <summary>
    /// One start of the viewer through its entry point, in an application domain of its own so that the
    /// viewer's static state is that of a fresh process. The start runs on a UI thread that stays in
    /// Application.Run, as closing a viewer window ends the process (CommonApi.FormClosing). A timer on
    /// that thread records each modal dialog the viewer shows and, when it still waits for the user after
    /// five seconds, closes it, with its Cancel button where it has one. tests/run.sh runs the runner
    /// from the test folder, which holds the viewer's data: the viewer reads it beside
    /// Application.StartupPath, the runner's folder. Each test class ends the viewers its test started
    /// (EndAll in its Dispose), so no viewer outlives its test.
    /// </summary>
    public sealed partial class ViewerProcess : MarshalByRefObject
    {
        private readonly List<string> dialogs = new List<string>();
        private readonly List<string> errors = new List<string>();
        private static readonly List<ViewerProcess> started = new List<ViewerProcess>();
        private readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        private Form window;
        private Thread ui;

        public static ViewerProcess Start(params string[] args)
        {
            ViewerProcess viewer = Create();
            viewer.Run(args);
            return viewer;
        }

        /// <summary>A viewer in an application domain of its own, not yet started.</summary>
        private static ViewerProcess Create()
        {
            AppDomain domain = AppDomain.CreateDomain("viewer", null, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", null, false);
            var viewer = (ViewerProcess)domain.CreateInstanceAndUnwrap(typeof(ViewerProcess).Assembly.FullName, typeof(ViewerProcess).FullName);
            lock (started) started.Add(viewer);
            return viewer;
        }

        /// <summary>
        /// Ends every viewer started so far (Exit). Their domains stay loaded: an unload would stop
        /// their threads wherever they are, and the viewer also works its controls from pool threads,
        /// where a stop inside a call into X leaves the display locked or the process crashed.
        /// </summary>
        public static void EndAll()
        {
            ViewerProcess[] viewers;
            lock (started)
            {
                viewers = started.ToArray();
                started.Clear();
            }
            foreach (ViewerProcess viewer in viewers)
            {
                viewer.Exit();
            }
        }

        /// <summary>
        /// Ends the viewer's UI thread on that thread: Application.ExitThread disposes its forms
        /// (closing them would end the process) and posts the quit message. Mono posts it to the
        /// loop's main form, whose window may be gone already (it drops the message then, as when
        /// a modal dialog's loop was the one left), so a quit message goes to a control of the
        /// harness too, each second until Application.Run has returned. Then the viewer's other
        /// long-lived parts stop: a progress window still open ends as the viewer ends it, and the
        /// log writer thread and the review link's keep-alive timer are stopped.
        /// </summary>
        public void Exit()
        {
            Control control = On(() =>
            {
                var c = new Control();
                c.CreateControl();
                return c;
            });
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            for (int i = 0; i < 60; i++)
            {
                control.BeginInvoke(new Action(() =>
                {
                    Application.ExitThread();
                    post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero }); // WM_QUIT
                }));
                if (ui.Join(1000))
                {
                    break;
                }
            }
            if (ui.IsAlive)
            {
                throw new TimeoutException("the viewer's UI thread did not end in a minute");
            }
            Type loading = typeof(Main).Assembly.GetType("eCTDViewer4.DBCommon.ShowLoadingApi");
            loading.GetMethod("SetShowLoadingEnd").Invoke(null, null);
            WaitFor(() => (bool)Static(loading, "isShowing") ? null : "");
            ((Thread)Static(typeof(DBLog), "logThread"))?.Abort();
            ((System.Timers.Timer)Static(typeof(Main).Assembly.GetType("eCTDViewer4.DBBusiness.RiViewerApi"), "aliveTimer"))?.Dispose();
        }

        private static object Static(Type type, string field) => type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public override object InitializeLifetimeService() => null;

        public void Run(string[] args)
        {
            ui = new Thread(() =>
            {
                Application.ThreadException += (s, e) => Error(e.Exception.ToString());
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseDialogs();
                timer.Start();
                try
                {
                    typeof(Main).Assembly.EntryPoint.Invoke(null, new object[] { args });
                }
                catch (Exception ex)
                {
                    Error(ex.ToString());
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            window = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f is Home || f is Main) && f.Visible));
            WaitForDialogs();
        }

        /// <summary>Type names of the modal dialogs shown so far, in order.</summary>
        public string[] Dialogs
        {
            get { lock (dialogs) return dialogs.ToArray(); }
        }

        /// <summary>Unhandled exceptions and the errors the viewer logged (DBLog).</summary>
        public string[] Errors
        {
            get
            {
                lock (DBLog.LogList)
                {
                    return errors.Concat(DBLog.LogList.Where(l => l.level == DBLog.LogLevel.ERROR).Select(l => l.description + " " + l.content)).ToArray();
                }
            }
        }

        /// <summary>The type name of the first window and whether it is shown now.</summary>
        public string Window => On(() => window.GetType().Name + (window.Visible ? " shown" : " hidden"));

        /// <summary>
        /// The Text of the control reached from the first window through the named fields, or null
        /// when that control is not shown.
        /// </summary>
        public string Text(params string[] fields)
        {
            return On(() =>
            {
                object o = window;
                foreach (string field in fields)
                {
                    o = o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
                }
                return ((Control)o).Visible ? ((Control)o).Text : null;
            });
        }

        /// <summary>
        /// With the licence state given here (valid, for the given comma list of regions), opens path
        /// as the program's Open does, waits for the dialogs the open shows after it, and returns the
        /// texts the TOC tree of the main window shows, depth first, indented two spaces a level.
        /// </summary>
        public string[] Open(string path, string regions)
        {
            LicenseApi.licenseDat.ValidLicense = true;
            LicenseApi.licenseDat.RegionAuth = regions;
            MethodInfo read = typeof(Main).Assembly.GetType("eCTDViewer4.DBBusiness.OpenApplicationApi").GetMethod("ReadSubmissionUnit", new[] { typeof(string) });
            On(() => read.Invoke(null, new object[] { path }));
            Thread.Sleep(1000);
            WaitForDialogs();
            return Toc();
        }

        /// <summary>The texts the TOC tree of the main window shows, as Open returns them.</summary>
        public string[] Toc()
        {
            return On(() =>
            {
                Control tree = (Control)typeof(Main).GetField("tv_TOC", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main.mainForm);
                var lines = new List<string>();
                void walk(TreeNodeCollection nodes, string indent)
                {
                    foreach (TreeNode n in nodes)
                    {
                        lines.Add(indent + n.Text);
                        walk(n.Nodes, indent + "  ");
                    }
                }
                walk(Shown(tree).Nodes, "");
                return lines.ToArray();
            });
        }

        /// <summary>The WinForms tree that shows an IntegralUI tree's nodes.</summary>
        private static TreeView Shown(Control c) => c as TreeView ?? c.Controls.Cast<Control>().Select(Shown).FirstOrDefault(v => v != null);

        private void Error(string text)
        {
            lock (errors) errors.Add(text);
        }

        private void CloseDialogs()
        {
            Form[] forms;
            try
            {
                forms = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return; // another thread of the viewer opened or closed a form meanwhile
            }
            foreach (Form f in forms)
            {
                if (!f.Modal || !f.Visible || f.InvokeRequired)
                {
                    continue;
                }
                if (!seen.ContainsKey(f))
                {
                    seen.Add(f, DateTime.Now.AddSeconds(5));
                    lock (dialogs) dialogs.Add(f.GetType().Name);
                }
                else if (DateTime.Now > seen[f])
                {
                    seen[f] = DateTime.MaxValue;
                    Control cancel = f.Controls.Find("btn_Cancel", true).FirstOrDefault();
                    if (cancel != null && cancel.CanSelect)
                    {
                        ((Button)cancel).PerformClick();
                    }
                    else
                    {
                        f.Close();
                    }
                }
            }
        }

        private static void WaitForDialogs()
        {
            WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible) ? null : "");
        }

        /// <summary>
        /// Waits, as a user does, until the viewer's progress window (Loading) has closed itself.
        /// </summary>
        private static void WaitForLoading()
        {
            WaitFor(() => Application.OpenForms.OfType<Loading>().Any() ? null : "");
        }

        /// <summary>
        /// Runs f on the viewer's UI thread, once no progress window is open, and waits for it. Mono
        /// can leave a UI thread asleep with a posted call still queued (or the caller never told
        /// that the call ended), so the wait is on an event of its own, and every second an empty
        /// call wakes the thread again.
        /// </summary>
        private T On<T>(Func<T> f)
        {
            WaitForLoading();
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEvent(false);
            window.BeginInvoke(new Action(() =>
            {
                try
                {
                    result = f();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            }));
            while (!done.WaitOne(1000))
            {
                window.BeginInvoke(new Action(() => { }));
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        private void On(Action f) => On<object>(() => { f(); return null; });

        private static T WaitFor<T>(Func<T> probe) where T : class
        {
            for (int i = 0; i < 600; i++)
            {
                try
                {
                    T value = probe();
                    if (value != null)
                    {
                        return value;
                    }
                }
                catch (InvalidOperationException)
                {
                    // The viewer changed its list of open forms while the probe read it.
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("the viewer did not get there in a minute");
        }
    }
}
