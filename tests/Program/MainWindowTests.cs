using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.App;
using EldaRen.Data;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// The program started through EntryPoint.Main, as from the command line.
    /// </summary>
    [Collection("Program")]
    public class MainWindowTests
    {
        /// <summary>
        /// Runs Main with the arguments on a UI thread of its own, calls inspect on that thread
        /// once the main window is shown and its project is set, then closes the window.
        /// </summary>
        private static void RunProgram(string[] args, Action<DockForm> inspect)
        {
            Exception failure = null;
            Thread ui = new Thread(delegate ()
            {
                // The thread must not take on the test runner's synchronization context: the
                // program's background workers report back through the UI thread's own.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                DateTime deadline = DateTime.Now.AddSeconds(60);
                timer.Tick += delegate
                {
                    DockForm form = DockForm.Instance;
                    // Ready once the window is shown with its project and no dialog (such as the
                    // progress of the element-set requests) is open over it.
                    bool ready = form != null && form.Visible && Application.OpenForms.Count == 1 && ApplicationContext.CurrentProject != null
                        && (args.Length == 0 || ApplicationContext.CurrentProject.ProjectFilePath == args[0]);
                    if (!ready && DateTime.Now < deadline)
                        return;
                    timer.Stop();
                    try
                    {
                        Assert.True(ready, "the main window did not open its project in time");
                        inspect(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    ApplicationContext.IsProjectModified = false;
                    form.Close();
                };
                timer.Start();
                typeof(EntryPoint).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(120)), "the program did not end");
            if (failure != null)
                throw failure;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Main runs once in the test process (the program keeps its state in statics), so one
        /// start checks both the window and the project given on the command line.
        /// </summary>
        [Fact]
        public void MainWindowStartsWithItsCommandsAndToolWindowsAndOpensTheProjectArgument()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = System.IO.Path.Combine(folder.Path, "Sample.rmproj");
                new Project("Sample", folder.Path, null, "http://127.0.0.1:8087/", 1).Save(path);

                RunProgram(new[] { path }, form =>
                {
                    MenuStrip menu = AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
                    Assert.Equal(new[] { "File", "Edit", "View", "Tools", "Window", "Help" },
                        menu.Items.Cast<ToolStripItem>().Select(item => item.Text.Replace("&", "")).ToArray());
                    Assert.Contains(AllControls(form).OfType<ToolStrip>(), strip => !(strip is MenuStrip) && strip.Visible && strip.Items.Count > 0);
                    List<string> toolWindows = AllControls(form).OfType<ToolWindow>().Where(window => window.Active).Select(window => window.Text).ToList();
                    Assert.Subset(new HashSet<string>(toolWindows), new HashSet<string> { "Project Explorer", "Compliance", "General", "Elements" });
                    Assert.DoesNotContain("FTP Explorer", toolWindows);

                    Assert.Equal("Sample", ApplicationContext.CurrentProject.Name);
                    Assert.Equal(folder.Path, ApplicationContext.CurrentProject.Path);
                    Assert.StartsWith("EldaRen - Sample", form.Text);
                });
            }
        }
    }
}
