using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EldaRen.App;
using EldaRen.Data;
using metalib;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// The program, started once for all program tests through EntryPoint.Main with a project
    /// argument, against the local stand-in of the metadata server; the program keeps its state in
    /// statics, so Main runs once per test process. Tests work on the main window's UI thread
    /// through Run, and answer the dialogs they expect through Expect; any other dialog left open
    /// is closed and reported as a failure of the running test.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        private readonly Thread _ui;
        private readonly ManualResetEvent _ready = new ManualResetEvent(false);
        private readonly Queue<Func<Form, bool>> _handlers = new Queue<Func<Form, bool>>();
        private readonly List<string> _unexpected = new List<string>();
        private readonly Dictionary<Form, DateTime> _seen = new Dictionary<Form, DateTime>();
        private Exception _startFailure;
        private bool _closing;

        public TempFolder Folder { get; private set; }
        public string ProjectPath { get; private set; }
        /// <summary>The main window's title once the start was done.</summary>
        public string StartTitle { get; private set; }
        public DockForm Form { get { return DockForm.Instance; } }

        public ProgramFixture()
        {
            // Under Mono the test host loses its configuration file once the program's settings
            // load; the document types of the metalib section are read (and kept) before that.
            metalib.Documents.BaseDocument.DocumentTypePlugins.ToString();
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "EldaRen.sln")))
            {
                directory = Path.GetDirectoryName(directory);
            }
            string port = Environment.GetEnvironmentVariable("METADATA_SERVER_PORT") ?? "8087";
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(directory, "stubs", "MetadataServer", "start"));
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
            }
            // Each run starts from the default settings: under Mono, what the test host saved in
            // an earlier run can come back blank. Mono resets only the values already read.
            Assert.NotNull(EldaRen.Properties.Settings.Default["SettingsUpgraded"]);
            EldaRen.Properties.Settings.Default.Reset();
            // The program's app.config points the default server at the stand-in; under Mono the
            // test host does not read application settings from it, so the same value is set here,
            // and marked upgraded so that Main's settings upgrade does not reload the defaults.
            EldaRen.Properties.Settings.Default["DefaultCollaborationServerUrl"] = "http://127.0.0.1:" + port + "/";
            EldaRen.Properties.Settings.Default.SettingsUpgraded = true;
            _root = directory;
            Server("UpdateCheckServer/start");
            Server("ErrorReportServer/start");
            EldaRen.Properties.Settings.Default["EldaRen_UpdateCheck_UpdateCheck"] = "http://127.0.0.1:" + Port("UPDATE_CHECK_SERVER_PORT", "8088") + "/UpdateCheck.asmx";
            EldaRen.Properties.Settings.Default["EldaRen_ErrorReporting_ETTService"] = "http://127.0.0.1:" + Port("ERROR_REPORT_SERVER_PORT", "8089") + "/ETTService.asmx";


            Folder = new TempFolder();
            ProjectPath = Path.Combine(Folder.Path, "Sample.rmproj");
            // The project holds the stand-in server's set 2 (the toolbar starts on set 1), as a project
            // saved by the program does.
            metalib.MetadataServer.MetadataService service = new metalib.MetadataServer.MetadataService { Url = "http://127.0.0.1:" + port + "/MetadataService.asmx" };
            MetadataElementSet set = MetadataElementSet.FromServerElementSet(service.GetElementSetByID("guest", "GUEST_PASSWORD", 2), new Guid("{4B1090EC-889C-46B8-AF91-B8091CA340A2}"));
            new Project("Sample", Folder.Path, set, "http://127.0.0.1:" + port + "/", 2).Save(ProjectPath);

            _ui = new Thread(RunMain);
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            if (!_ready.WaitOne(TimeSpan.FromSeconds(90)) || _startFailure != null)
                throw new InvalidOperationException("the main window did not open its project in time", _startFailure);
        }

        private readonly string _root;

        /// <summary>The port of a stand-in server: its environment variable, or the default.</summary>
        public static string Port(string variable, string fallback)
        {
            return Environment.GetEnvironmentVariable(variable) ?? fallback;
        }

        /// <summary>Runs a stand-in server's script ("UpdateCheckServer/start") with extra "NAME=value" variables.</summary>
        public void Server(string script, params string[] environment)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(_root, "stubs", script));
            start.UseShellExecute = false;
            foreach (string variable in environment)
                start.EnvironmentVariables[variable.Substring(0, variable.IndexOf('='))] = variable.Substring(variable.IndexOf('=') + 1);
            using (Process process = Process.Start(start))
                process.WaitForExit();
        }

        private void RunMain()
        {
            // The thread must not take on the test runner's synchronization context: the
            // program's background workers report back through the UI thread's own.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += delegate { Watch(); };
            timer.Start();
            try
            {
                typeof(EntryPoint).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { ProjectPath } });
            }
            catch (Exception ex)
            {
                _startFailure = ex;
                _ready.Set();
            }
        }

        /// <summary>
        /// On the UI thread: marks the start done once the window shows its project with no
        /// dialog (such as the progress of the element-set requests) over it, and answers dialogs.
        /// </summary>
        private void Watch()
        {
            DockForm form = DockForm.Instance;
            if (form == null || !form.Visible)
                return;
            List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && f.Modal).ToList();
            if (StartTitle == null && dialogs.Count == 0 && ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ProjectFilePath == ProjectPath)
            {
                StartTitle = form.Text;
                _ready.Set();
            }
            foreach (Form dialog in dialogs)
            {
                if (dialog is EldaRen.BGWorker.ProcessingDialog)
                    continue;
                if (_closing)
                {
                    // Save prompts at exit: nothing is saved.
                    dialog.DialogResult = DialogResult.No;
                    dialog.Close();
                    continue;
                }
                Func<Form, bool> handler = null;
                lock (_handlers)
                {
                    if (_handlers.Count > 0)
                        handler = _handlers.Peek();
                }
                if (handler != null)
                {
                    if (handler(dialog))
                        lock (_handlers)
                            _handlers.Dequeue();
                    continue;
                }
                if (!_seen.ContainsKey(dialog))
                    _seen[dialog] = DateTime.Now;
                else if (DateTime.Now - _seen[dialog] > TimeSpan.FromSeconds(3))
                {
                    lock (_unexpected)
                        _unexpected.Add(dialog.GetType().Name + ": " + TextOf(dialog));
                    _seen.Remove(dialog);
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                }
            }
        }

        /// <summary>
        /// Queues an answer for the next dialog that opens: the handler gets each open dialog in
        /// turn (on the UI thread) until it returns true.
        /// </summary>
        public void Expect(Func<Form, bool> handler)
        {
            lock (_handlers)
                _handlers.Enqueue(handler);
        }

        /// <summary>
        /// Queues an answer for the next dialog of type T: act fills it, then it closes with result.
        /// </summary>
        public void Expect<T>(DialogResult result, Action<T> act = null) where T : Form
        {
            Expect(form =>
            {
                if (!(form is T))
                    return false;
                if (act != null)
                    act((T)form);
                form.DialogResult = result;
                form.Close();
                return true;
            });
        }

        /// <summary>
        /// Queues an answer for the next message box; its text (caption and message) goes to texts.
        /// </summary>
        public void ExpectMessage(DialogResult result, List<string> texts = null)
        {
            Expect(form =>
            {
                if (form.GetType().Name != "MessageBoxForm")
                    return false;
                if (texts != null)
                    texts.Add(TextOf(form));
                form.DialogResult = result;
                form.Close();
                return true;
            });
        }

        /// <summary>The caption of a dialog, and the message of a message box.</summary>
        public static string TextOf(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return form.Text + (message != null ? ": " + message.GetValue(form) : "");
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it, the dialogs it opens included;
        /// fails on its exception, on a dialog that no Expect answered, or on an Expect left over.
        /// </summary>
        public void Run(Action<DockForm> action)
        {
            Exception failure = null;
            IAsyncResult done = Form.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    action(Form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            Assert.True(done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)), "the action did not end");
            Form.EndInvoke(done);
            List<string> unexpected;
            lock (_unexpected)
            {
                unexpected = _unexpected.ToList();
                _unexpected.Clear();
            }
            int left;
            lock (_handlers)
            {
                left = _handlers.Count;
                _handlers.Clear();
            }
            if (failure != null)
                throw new TargetInvocationException(failure);
            Assert.True(unexpected.Count == 0, "unexpected dialogs: " + string.Join("; ", unexpected));
            Assert.True(left == 0, left + " expected dialog(s) did not open");
        }

        /// <summary>Waits (off the UI thread) until the condition, checked on the UI thread, holds.</summary>
        public bool WaitUntil(Func<bool> condition, int seconds = 30)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < deadline)
            {
                if ((bool)Form.Invoke(condition))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>A non-public field of the target or of one of its base classes.</summary>
        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static ActiproSoftware.UIStudio.Dock.DockManager Docks(DockForm form)
        {
            return Field<ActiproSoftware.UIStudio.Dock.DockManager>(form, "dockManager");
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Closes the program without saving anything left changed.</summary>
        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                Form.BeginInvoke((MethodInvoker)delegate
                {
                    _closing = true;
                    ApplicationContext.IsProjectModified = false;
                    Form.Close();
                });
            }
            _ui.Join(TimeSpan.FromSeconds(60));
            Folder.Dispose();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
