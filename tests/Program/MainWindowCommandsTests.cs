/*
 * Exercises the main window's commands the way a user starts them: Click searches the visible main
 * menu, item by item and sub-menu by sub-menu, for the command link in each item's Tag. Dialogs
 * are answered by handlers queued on the fixture before the click that opens them. Several tests
 * point settings at local servers, or at an address where nothing answers, and restore them in
 * finally blocks. Pump keeps the message loop running until an asynchronous result arrives.
 * Reflection reaches the private handlers, shortcut lookup and layout loading that menus and
 * closing would otherwise run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.App;
using EldaRen.Forms;
using EldaRen.Properties;
using metalib;
using Xunit;
using static EldaRen.Tests.ProgramFixture;

namespace EldaRen.Tests
{
	/// <summary>
	/// The main window's own jobs: Options, About, Help, the update check, error reports, and the
	/// window and layout commands, each started from its menu.
	/// </summary>
	[Collection("Program")]
	public class MainWindowCommandsTests
	{
		private readonly ProgramFixture _program;

		public MainWindowCommandsTests(ProgramFixture program)
		{
			_program = program;
		}

		#region Helpers

		/// <summary>
		/// Finds only non-public instance methods, and the result of the invoked method is passed
		/// back as an object.
		/// </summary>
		private static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		}

		/// <summary>Clicks the main menu's item of the command, opening the sub-menus on the way.</summary>
		private static void Click(DockForm form, string command)
		{
			// The first visible MenuStrip is taken as the main menu.
			MenuStrip menu = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
			ToolStripMenuItem item = Find(menu.Items, command);
			// The failure message names the command when it is missing or disabled.
			Assert.True(item != null && item.Enabled, command + " is not an enabled menu item");
			item.PerformClick();
		}

		private static ToolStripMenuItem Find(ToolStripItemCollection items, string command)
		{
			// Depth-first: each item is checked for the command before its own sub-menu is
			// searched.
			foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
			{
				BarCommandLink link = item.Tag as BarCommandLink;
				if (link != null && link.CommandCore.FullName == command)
					return item;
				// A popup link, or an item with children, is opened before its items are searched
				// and closed again before returning, whether or not the command was found there.
				if (link is BarPopupButtonLink || item.DropDownItems.Count > 0)
				{
					item.ShowDropDown();
					ToolStripMenuItem found = Find(item.DropDownItems, command);
					item.HideDropDown();
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>Runs the message loop until the condition holds (dialogs are answered meanwhile).</summary>
		private static void Pump(Func<bool> condition)
		{
			// Waits at most 30 seconds; the final check after the loop turns a timeout into a
			// failed assert.
			DateTime deadline = DateTime.Now.AddSeconds(30);
			while (!condition() && DateTime.Now < deadline)
			{
				// DoEvents lets queued dialogs and callbacks run on this same thread while the
				// test waits.
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(condition(), "timed out");
		}

		private static T Named<T>(Control parent, string name) where T : Control
		{
			return ProgramFixture.AllControls(parent).OfType<T>().Single(control => control.Name == name);
		}

		/// <summary>Answers the next file dialog with the path.</summary>
		private void ExpectFile(string path)
		{
			_program.Expect(dialog =>
			{
				// Identifies a file dialog by a plain ComboBox in DropDown style as a direct child
				// for the name, and by an Open or Save button with its mnemonic ampersand removed.
				ComboBox name = ProgramFixture.AllControls(dialog).OfType<ComboBox>().FirstOrDefault(box => box.Parent == dialog && box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown);
				Button ok = ProgramFixture.AllControls(dialog).OfType<Button>().FirstOrDefault(button => button.Text.Replace("&", "") == "Open" || button.Text.Replace("&", "") == "Save");
				// Returning false leaves a form that is not a file dialog to other handlers.
				if (name == null || ok == null)
					return false;
				name.Text = path;
				ok.PerformClick();
				return true;
			});
		}

		/// <summary>
		/// An error that nothing caught on the UI thread (WinForms hands it to ThreadException), as
		/// from a failing command; the exception box is answered Submit, the report form filled.
		/// </summary>
		private void FailAndSubmit(string message, string comments, List<string> failure)
		{
			bool submitted = false;
			// Takes any box other than the report form and presses Submit on it; Press returns
			// false if there is no Submit button, so the handler keeps waiting.
			_program.Expect(box => !(box is SubmitExceptionForm) && Press(box, "Submit"));
			_program.Expect<SubmitExceptionForm>(DialogResult.OK, report =>
			{
				Named<TextBox>(report, "textBoxEmail").Text = "tester@example.org";
				Named<TextBox>(report, "textBoxComments").Text = comments;
				Named<Button>(report, "buttonSubmit").PerformClick();
				submitted = true;
			});
			// With a failure list, the message shown when sending fails is expected as well, and
			// its text is collected.
			if (failure != null)
				_program.ExpectMessage(DialogResult.OK, failure);
			_program.Run(form =>
			{
				// OnThreadException raises the ThreadException event. The queued handlers answer
				// the dialogs during this call, so submitted is already true when it returns.
				Application.OnThreadException(new InvalidOperationException(message));
				Assert.True(submitted);
				// Waits for the failure message only when one is expected; without a list the
				// condition holds at once.
				Pump(() => failure == null || failure.Count > 0);
			});
		}

		private static bool Press(Form dialog, string text)
		{
			Button button = ProgramFixture.AllControls(dialog).OfType<Button>().FirstOrDefault(b => b.Text == text);
			if (button != null)
				button.PerformClick();
			return button != null;
		}

		/// <summary>Runs the action with the update check pointed at a server that offers 3.1.</summary>
		private void OfferingANewerVersion(Action<DockForm> action)
		{
			using (TempFolder folder = new TempFolder())
			{
				// The update server's usual port plus 100, so this server gets a port of its own:
				// 8088 gives 8188.
				string port = (int.Parse(ProgramFixture.Port("UPDATE_CHECK_SERVER_PORT", "8088")) + 100).ToString();
				// Only http and https addresses go to the browser: this one is not opened.
				string data = Path.Combine(folder.Path, "Updates.xml");
				File.WriteAllText(data, "<Update><LatestVersion>3.1.0.0</LatestVersion><DownloadUrl>ftp://127.0.0.1/EldaRen-3.1.zip</DownloadUrl></Update>");
				_program.Server("UpdateCheckServer/start", "UPDATE_CHECK_SERVER_PORT=" + port, "UPDATE_CHECK_DATA=" + data);
				string service = Settings.Default.EldaRen_UpdateCheck_UpdateCheck;
				try
				{
					// Points the update-check service at the local server only for the duration of
					// the action.
					Settings.Default["EldaRen_UpdateCheck_UpdateCheck"] = "http://127.0.0.1:" + port + "/UpdateCheck.asmx";
					_program.Run(action);
				}
				finally
				{
					Settings.Default["EldaRen_UpdateCheck_UpdateCheck"] = service;
					// Stops the server on the same port it was started on, after the setting has
					// been put back.
					_program.Server("UpdateCheckServer/stop", "UPDATE_CHECK_SERVER_PORT=" + port);
				}
			}
		}

		#endregion

		[Fact]
		public void OptionsOkSavesEveryPageAndCancelKeepsTheSettings()
		{
			Settings settings = Settings.Default;
			// The four settings the dialog changes, saved so the finally block can restore them.
			string view = settings.DefaultModeForSingleDocumentWindow, language = settings.InterfaceLanguage;
			bool ignore = settings.IgnoreUnknownElementNames, dontAsk = settings.DontAskForRecursivelyApplyTemplate;
			try
			{
				bool warned = false;
				List<string> pages = null;
				_program.Expect(dialog =>
				{
					OptionsForm options = dialog as OptionsForm;
					if (options == null)
						return false;
					pages = Named<TreeView>(options, "treeViewOptionsGroup").Nodes.Cast<TreeNode>().Select(node => node.Text).ToList();
					// Picks a view that differs from the stored one, so the assert can see that OK
					// saved it.
					Named<ComboBox>(options, "comboBoxDefaultViewForHTML").SelectedItem = view == "Code" ? "Split" : "Code";
					ComboBox languages = Named<ComboBox>(options, "comboBoxInterfaceLanguage");
					languages.SelectedValue = "fr-CA";
					// Choosing another interface language must show the restart warning.
					warned = Named<Label>(options, "labelInterfaceLanguageRestartWarning").Visible;
					options.SelectedCategory = "Confirmations";
					CheckBox ask = Named<CheckBox>(options, "checkBoxAskToResursivelyOpenFolder");
					ask.Checked = !ask.Checked;
					options.SelectedCategory = "Grid Editor";
					CheckBox unknown = Named<CheckBox>(options, "checkBoxIgnoreUnknownElementNames");
					unknown.Checked = !unknown.Checked;
					options.SelectedCategory = "Collaboration Servers";
					// Pressed from inside the handler after every page has been changed, so one OK
					// must save the values of all the pages.
					Named<Button>(options, "buttonOk").PerformClick();
					return true;
				});
				_program.Run(form => Click(form, "Tools.Options"));
				// Only the top-level nodes of the category tree are compared.
				Assert.Equal(new[] { "General", "Grid Editor", "Collaboration Servers" }, pages);
				Assert.NotEqual(view, settings.DefaultModeForSingleDocumentWindow);
				Assert.Equal("fr-CA", settings.InterfaceLanguage);
				Assert.True(warned);
				Assert.NotEqual(ignore, settings.IgnoreUnknownElementNames);
				Assert.NotEqual(dontAsk, settings.DontAskForRecursivelyApplyTemplate);

				// A stored language the page does not offer: the page shows the first one.
				settings.InterfaceLanguage = "de-DE";
				string saved = settings.DefaultModeForSingleDocumentWindow;
				object shown = null;
				_program.Expect<OptionsForm>(DialogResult.Cancel, options =>
				{
					shown = Named<ComboBox>(options, "comboBoxInterfaceLanguage").SelectedValue;
					// The view is changed before the dialog is cancelled, so the stored value must
					// stay as it was.
					Named<ComboBox>(options, "comboBoxDefaultViewForHTML").SelectedItem = "Full" == saved ? "Preview" : "Full";
				});
				_program.Run(form => Click(form, "Tools.Options"));
				// The first language the page offers, shown in place of "de-DE".
				Assert.Equal("en-CA", shown);
				Assert.Equal(saved, settings.DefaultModeForSingleDocumentWindow);
				Assert.Equal("de-DE", settings.InterfaceLanguage);
			}
			finally
			{
				settings.DefaultModeForSingleDocumentWindow = view;
				settings.InterfaceLanguage = language;
				settings.IgnoreUnknownElementNames = ignore;
				settings.DontAskForRecursivelyApplyTemplate = dontAsk;
			}
		}

		[Fact]
		public void AboutShowsTheVersionAndTheLicenceState()
		{
			List<string> texts = null;
			// Collects the text of every label in the box.
			_program.Expect<AboutBox>(DialogResult.OK, box => texts = ProgramFixture.AllControls(box).OfType<Label>().Select(label => label.Text).ToList());
			_program.Run(form => Click(form, "Help.About"));
			// The version label as the program shows it.
			Assert.Contains("v3.0.40", texts);
			Assert.Contains(Resources.Resource.ActivationTrialExpired, texts);
		}

		[Fact]
		public void HelpGivesTheHelpAddressToTheHelpViewer()
		{
			using (TempFolder folder = new TempFolder())
			{
				// Mono hands the help address to the program MONO_HELP_VIEWER names: one that writes it down.
				string seen = Path.Combine(folder.Path, "seen"), viewer = Path.Combine(folder.Path, "viewer");
				// The script writes its first argument into the "seen" file.
				File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > '" + seen + "'\n");
				// chmod makes the script executable, so it can be run as the viewer.
				System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
				string before = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
				try
				{
					_program.Run(form => Click(form, "Help.Help"));
					// The viewer runs in its own process, so the test polls for up to 10 seconds
					// until the file has content.
					Assert.True(SpinWait.SpinUntil(() => File.Exists(seen) && File.ReadAllText(seen).Length > 0, 10000));
					Assert.Equal("http://docs.vendor.example", File.ReadAllText(seen).Trim());
				}
				finally
				{
					Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", before);
				}
			}
		}

		[Fact]
		public void CheckForUpdatesSaysTheProgramIsUpToDate()
		{
			List<string> texts = new List<string>();
			_program.ExpectMessage(DialogResult.OK, texts);
			_program.Run(form =>
			{
				Click(form, "Help.CheckforUpdates");
				Pump(() => texts.Count > 0);
			});
			// The message names the program's full version number.
			Assert.Contains("EldaRen v3.0.40.0 is up to date.", texts[0]);
		}

		[Fact]
		public void CheckForUpdatesOffersANewerVersionForDownload()
		{
			DateTime downloaded = Settings.Default.NewVersionDownloadTime;
			try
			{
				List<string> texts = new List<string>();
				// The offer is answered Yes, which should record the download time.
				_program.ExpectMessage(DialogResult.Yes, texts);
				OfferingANewerVersion(form =>
				{
					Click(form, "Help.CheckforUpdates");
					Pump(() => texts.Count > 0);
				});
				Assert.Contains("New version of EldaRen is available.", texts[0]);
				// Yes must store a download time later than the one saved before the test.
				Assert.True(Settings.Default.NewVersionDownloadTime > downloaded);
			}
			finally
			{
				Settings.Default.NewVersionDownloadTime = downloaded;
			}
		}

		[Fact]
		public void ProgressDialogClosesWhenItsRequestEndsUnderTheUpdateOffer()
		{
			// As at a start: the offer opens over the progress dialog of the element-set request and
			// is answered only after that request has ended.
			DateTime opened = DateTime.MaxValue;
			// For its first 4 seconds this handler returns false and leaves the offer open while
			// the element-set request below runs.
			_program.Expect(box =>
			{
				if (box.GetType().Name != "MessageBoxForm")
					return false;
				// The first sight of the box records the time; later calls keep that first value.
				opened = opened == DateTime.MaxValue ? DateTime.Now : opened;
				if (DateTime.Now - opened < TimeSpan.FromSeconds(4))
					return false;
				box.DialogResult = DialogResult.No;
				box.Close();
				return true;
			});
			OfferingANewerVersion(form =>
			{
				Click(form, "Help.CheckforUpdates");
				// Runs the element-set names request while the offer is still open over its
				// progress dialog. The test passes when this returns, meaning the progress dialog
				// closed once its request ended.
				new EldaRen.BGWorker.BGW().GetElementSetsNames();
			});
		}

		[Fact]
		public void UnhandledErrorIsSubmittedToTheErrorReportService()
		{
			string mark = Guid.NewGuid().ToString();
			// The error-report server writes its reports to a file under /tmp named after its
			// port.
			string reports = "/tmp/eldaren-error-report-server-" + ProgramFixture.Port("ERROR_REPORT_SERVER_PORT", "8089") + "/Reports.xml";
			string email = Settings.Default.LastEmail;
			try
			{
				FailAndSubmit("Broken " + mark, "Clicked " + mark, null);
				Func<string> received = () =>
				{
					// OpenOrCreate with ReadWrite sharing lets the test read before the file
					// exists and while the server keeps it open.
					using (StreamReader reader = new StreamReader(new FileStream(reports, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)))
						return reader.ReadToEnd();
				};
				Assert.True(SpinWait.SpinUntil(() => received().Contains(mark), 15000));
				// The file holds report elements with no root, so they are wrapped in one; Last is
				// the newest report.
				XElement report = XElement.Parse("<Reports>" + received() + "</Reports>").Elements().Last();
				Assert.Equal("Broken " + mark, (string)report.Element("Message"));
				Assert.Equal("EldaRen", (string)report.Element("ProductName"));
				Assert.StartsWith("Clicked " + mark, (string)report.Element("UserComments"));
				// The e-mail address is added to the user comments.
				Assert.Contains("tester@example.org", (string)report.Element("UserComments"));
				Assert.Equal("tester@example.org", Settings.Default.LastEmail);
			}
			finally
			{
				Settings.Default.LastEmail = email;
			}
		}

		[Fact]
		public void AReportThatCannotBeSentIsShownAndTheGeneralWindowModeOnlyLogsTheError()
		{
			string service = Settings.Default.EldaRen_ErrorReporting_ETTService, email = Settings.Default.LastEmail;
			try
			{
				// An address where no service answers, so sending fails and the failure message is
				// shown.
				Settings.Default["EldaRen_ErrorReporting_ETTService"] = "http://127.0.0.1:1/ETTService.asmx";
				List<string> failure = new List<string>();
				FailAndSubmit("Unsent", "", failure);
				// The message must carry more than the bare separator, which means a reason was
				// given.
				Assert.NotEqual(": ", failure[0]);

				// In this mode the error only goes to the General window log, with no dialog, so
				// no handlers are queued.
				Settings.Default["ShowExceptionMode"] = ShowExceptionMode.InGeneralWindow;
				_program.Run(form =>
				{
					TextBox log = Named<TextBox>(form, "_txtLog");
					Application.OnThreadException(new InvalidOperationException("Logged only"));
					Pump(() => log.Text.Contains("An error occurred during the operation: Logged only"));
				});
			}
			finally
			{
				Settings.Default["EldaRen_ErrorReporting_ETTService"] = service;
				Settings.Default["ShowExceptionMode"] = ShowExceptionMode.InExceptionWindow;
				Settings.Default.LastEmail = email;
			}
		}

		[Fact]
		public void ViewCommandsAndTheirKeysShowTheToolWindowsAndTheWindowMenuClosesAndRestoresThemAll()
		{
			_program.Run(form =>
			{
				ToolWindowCollection windows = Docks(form).ToolWindows;
				// Tool-window keys in the same order as the View commands and the Ctrl+1 to Ctrl+4
				// shortcuts.
				string[] keys = { "General", "Project Explorer", "Compliance", "Elements" };
				Click(form, "Window.CloseAllPanels");
				Assert.DoesNotContain(keys, key => windows[key].Active);
				string[] commands = { "View.General", "View.DocumentExplorer", "View.Compliance", "View.Elements" };
				for (int i = 0; i < keys.Length; i++)
				{
					Click(form, commands[i]);
					Assert.True(windows[keys[i]].Active, keys[i]);
				}
				// Ctrl+1…4 run the same commands.
				BarManager bars = Field<BarManager>(form, "barManager");
				Click(form, "Window.CloseAllPanels");
				for (int i = 0; i < keys.Length; i++)
				{
					// Keys.D1 + i gives D1 to D4. FindShortcut looks up the binding for Ctrl plus
					// that key, and RunShortcut runs it.
					Call(bars, "RunShortcut", Call(bars, "FindShortcut", Keys.Control | (Keys.D1 + i)));
					Assert.True(windows[keys[i]].Active, keys[i]);
				}
				Click(form, "Window.CloseAllPanels");
				Click(form, "Window.RestoreAllPanels");
				Assert.All(keys, key => Assert.True(windows[key].Active, key));
				// Restore brings back only these four; the other explorer windows stay closed.
				Assert.False(windows["FTP Explorer"].Active || windows["SharePoint Explorer"].Active);
			});
		}

		[Fact]
		public void WindowStateCommandsAndTheTabMenuChangeTheFocusedToolWindow()
		{
			_program.Run(form =>
			{
				DockManager docks = Docks(form);
				ToolWindow general = docks.ToolWindows["General"];
				// General gets the focus, so the Window state commands act on it.
				general.Activate(true);
				Assert.Same(general, docks.FocusedToolWindow);
				Click(form, "Window.Floating");
				Assert.Equal(ToolWindowState.Floating, general.State);
				Click(form, "Window.Dockable");
				Assert.Equal(ToolWindowState.DockableInsideHost, general.State);
				Click(form, "Window.Auto-Hide");
				Assert.Equal(ToolWindowState.AutoHide, general.State);
				Click(form, "Window.Dockable");
				Assert.Equal(ToolWindowState.DockableInsideHost, general.State);

				// Opens the tool window's tab menu over the given rectangle, as a right-click on
				// its tab would.
				Call(docks, "ShowWindowContextMenu", general, new System.Drawing.Rectangle(10, 10, 50, 20));
				ContextMenuStrip menu = Field<ContextMenuStrip>(Field<BarManager>(form, "barManager").PopupMenus["ToolWindowContextMenu"], "_menu");
				Assert.True(menu.Visible);
				menu.Items.Cast<ToolStripItem>().First(item => item.Text.Replace("&", "") == "Floating").PerformClick();
				// The menu is closed explicitly after the click.
				menu.Close();
				Assert.Equal(ToolWindowState.Floating, general.State);
				Click(form, "Window.Dockable");
				Click(form, "Window.Hide");
				Assert.False(general.Active);
				Click(form, "View.General");
				// View.General brings the hidden window back, docked inside the host.
				Assert.Equal(ToolWindowState.DockableInsideHost, general.State);
			});
		}

		[Fact]
		public void WindowListActivatesTheChosenDocument()
		{
			using (TempFolder folder = new TempFolder())
			{
				string first = Path.Combine(folder.Path, "first.htm"), second = Path.Combine(folder.Path, "second.htm");
				File.WriteAllText(first, "<html><head><title>First</title></head><body></body></html>");
				File.WriteAllText(second, "<html><head><title>Second</title></head><body></body></html>");
				_program.Run(form =>
				{
					DockManager docks = Docks(form);
					form.OpenDocument(first);
					form.OpenDocument(second);
					try
					{
						// The key is the document's path; the one opened last is selected.
						Assert.Equal(second, docks.SelectedDocument.Key);
						MenuStrip menu = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
						ToolStripMenuItem window = menu.Items.OfType<ToolStripMenuItem>().First(item => item.Text.Replace("&", "") == "Window");
						// The drop-down is opened to find the entry, then closed before the entry
						// is clicked.
						window.ShowDropDown();
						ToolStripMenuItem entry = window.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == "first.htm");
						window.HideDropDown();
						entry.PerformClick();
						Assert.Equal(first, docks.SelectedDocument.Key);
					}
					finally
					{
						// Closes both documents even when an assert has failed.
						docks.CloseAllActiveDocuments(false);
					}
				});
			}
		}

		[Fact]
		public void WorkspaceLayoutIsSavedToAFileAndLoadedBack()
		{
			using (TempFolder folder = new TempFolder())
			{
				string file = Path.Combine(folder.Path, "layout.xml");
				// Queued before the click; it answers the Save dialog with the layout path.
				ExpectFile(file);
				_program.Run(form =>
				{
					// Mono's file dialogs otherwise start in the Desktop folder, which may not exist.
					Field<SaveFileDialog>(form, "saveFileDialog").InitialDirectory = Field<OpenFileDialog>(form, "openFileDialog").InitialDirectory = folder.Path;
					Click(form, "File.SaveWorkspace");
				});
				// The saved layout must mention the Compliance tool window.
				Assert.Contains("Compliance", File.ReadAllText(file));
				ExpectFile(file);
				_program.Run(form =>
				{
					ToolWindow compliance = Docks(form).ToolWindows["Compliance"];
					// Closed so that loading the layout has to reopen it.
					compliance.Close();
					Click(form, "File.LoadWorkspace");
					Assert.True(compliance.Active);
				});
			}
		}

		[Fact]
		public void CustomizeHidesAToolbarAndClosingSavesTheBarLayoutRecentDocumentsAndWindowState()
		{
			using (TempFolder folder = new TempFolder())
			{
				string page = Path.Combine(folder.Path, "recent.htm");
				File.WriteAllText(page, "<html><head><title>Recent</title></head><body></body></html>");
				_program.Run(form =>
				{
					BarManager bars = Field<BarManager>(form, "barManager");
					// The Edit toolbar's ToolStrip carries its DockableToolBar in Tag.
					DockableToolBar edit = (DockableToolBar)ProgramFixture.AllControls(form).OfType<ToolStrip>().Single(strip => strip.Tag is DockableToolBar && strip.Text == "Edit").Tag;
					try
					{
						Click(form, "Edit.Customize");
						// Customize opens the bar manager's toolbar menu, and clicking "Edit"
						// there hides that toolbar.
						ContextMenuStrip menu = Field<ContextMenuStrip>(bars, "_toolBarMenu");
						Assert.True(menu.Visible);
						menu.Items.Cast<ToolStripItem>().First(item => item.Text == "Edit").PerformClick();
						menu.Close();
						Assert.False(edit.Active);
						// Opened and closed again so that it enters the recent documents list.
						form.OpenDocument(page);
						Docks(form).CloseAllActiveDocuments(false);
						// Cleared, so the assert below proves that closing writes the window
						// state.
						Settings.Default.MainWindowState = "";

						// Calls the FormClosed handler directly rather than closing the window,
						// which the other tests still use.
						Call(form, "DockForm_FormClosed", form, new FormClosedEventArgs(CloseReason.UserClosing));
						Assert.Contains(page, Settings.Default.MRUDocuments);
						Assert.Equal(form.WindowState.ToString(), Settings.Default.MainWindowState);

						// Turned back on, so the load must turn it off again from the saved
						// layout.
						edit.Active = true;
						Call(form, "LoadToolbarsLayout");
						Assert.False(edit.Active);

						// The tool-window layout saved at exit comes back too.
						Docks(form).ToolWindows["General"].Close();
						// Saves again, now with General closed.
						Call(form, "DockForm_FormClosed", form, new FormClosedEventArgs(CloseReason.UserClosing));
						Docks(form).ToolWindows["General"].Activate();
						Call(form, "LoadToolWindowsLayout");
						Assert.False(Docks(form).ToolWindows["General"].Active);
					}
					finally
					{
						// Shows the toolbar and General again for the tests that follow.
						edit.Active = true;
						Docks(form).ToolWindows["General"].Activate();
					}
				});
			}
		}
	}
}
