/*
 * Starts the program as from the command line and checks its main form: the order of the top-level
 * menus, a visible toolbar with items, which tool windows are active, and that the folder passed
 * as argument became the current project with its own element set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.App;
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
        /// Comes from the "Program" collection, so the test classes in it drive the same running
        /// program one at a time.
        /// </summary>
        private readonly ProgramFixture _program;

        public MainWindowTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void MainWindowStartsWithItsCommandsAndToolWindowsAndOpensTheProjectArgument()
        {
            _program.Run(form =>
            {
                MenuStrip menu = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
                // The '&' marks an access key and is stripped before comparing. The six menus must
                // appear in exactly this order.
                Assert.Equal(new[] { "File", "Edit", "View", "Tools", "Window", "Help" },
                    menu.Items.Cast<ToolStripItem>().Select(item => item.Text.Replace("&", "")).ToArray());
                Assert.Contains(ProgramFixture.AllControls(form).OfType<ToolStrip>(), strip => !(strip is MenuStrip) && strip.Visible && strip.Items.Count > 0);
                // The active titles are the superset: all four named windows must be active.
                // Others may be active too, except FTP Explorer, which is checked on its own.
                List<string> toolWindows = ProgramFixture.AllControls(form).OfType<ToolWindow>().Where(window => window.Active).Select(window => window.Text).ToList();
                Assert.Subset(new HashSet<string>(toolWindows), new HashSet<string> { "Project Explorer", "Compliance", "General", "Elements" });
                Assert.DoesNotContain("FTP Explorer", toolWindows);

                Assert.Equal("Sample", ApplicationContext.CurrentProject.Name);
                Assert.Equal(_program.Folder.Path, ApplicationContext.CurrentProject.Path);
                // The project keeps its own element set, not the one the toolbar starts on.
                Assert.Equal("EldaRen - Sample - HTML Basic [English]", _program.StartTitle);
            });
        }
    }
}
