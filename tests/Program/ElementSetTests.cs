/*
 * Drives the running program through its element-set features, then checks the project, the cache
 * files, the settings and the General window log. Each test runs its UI steps on the program's
 * thread through _program.Run, or answers dialogs with handlers queued by Expect before the step
 * that opens them. Afterwards it calls Restore, so the next test starts on the default server and
 * the Dublin Core set. The SingleSetServer class fixture starts a second metadata server through
 * shell scripts and adds it to the program's server list. It rewrites that server's data file so a
 * test can make it offer version 1, version 2 or no set at all. Tests that change settings save
 * the old values first and put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Bar;
using DevExpress.XtraGrid.Views.Grid;
using EldaRen.App;
using EldaRen.BGWorker;
using EldaRen.Components.CollaborationServer;
using EldaRen.Controls;
using EldaRen.Controls.OptionsPages.CollaborationServer;
using EldaRen.Crypto;
using metalib;
using metalib.MetadataServer;
using Xunit;
using static EldaRen.Tests.ProgramFixture;

namespace EldaRen.Tests
{
	/// <summary>
	/// Element sets from the collaboration server (toolbar, automatic update, Options page) and the
	/// Elements panel, against the fixture's stand-in server and a second one started here that
	/// serves one set ("Single", ID 7) from a data file the tests rewrite.
	/// </summary>
	[Collection("Program")]
	public class ElementSetTests : IClassFixture<ElementSetTests.SingleSetServer>
	{
		/// <summary>
		/// The server the program lists from its start; Restore and the Options test select it by
		/// this exact name.
		/// </summary>
		private const string DefaultServer = "Public Metadata Standards Server";
		private readonly ProgramFixture _program;
		private readonly SingleSetServer _server;

		/// <summary>
		/// xUnit hands in the program shared by the "Program" collection and one SingleSetServer
		/// created for all tests of this class.
		/// </summary>
		public ElementSetTests(ProgramFixture program, SingleSetServer server)
		{
			_program = program;
			_server = server;
		}

		#region Toolbar

		[Fact]
		public void ServerComboListsTheServersSetsAndSetComboPutsTheChosenSetOnTheProject()
		{
			// CreateDirectory does nothing if the folder already exists, and it makes sure the
			// cache files can be written and read back below.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			try
			{
				_program.Run(form =>
				{
					ChooseServer(form, SingleSetServer.Name);
					// The set combo is refilled from the chosen server, which offers only
					// "Single", so the list holds exactly that one entry.
					BarComboBoxItemCollection sets = Combo(form, "ElementSet.ElementSet").Items;
					Assert.Equal(1, sets.Count);
					Assert.Equal(0, sets.IndexOf("Single"));

					ChooseElementSet(form, "Single");
					// The project's set name is the server's name with the language name in
					// brackets: "Single" and "English" give "Single [English]".
					Assert.Equal("Single [English]", ApplicationContext.CurrentProject.ElementSet.Name);
					// 7 is the ID that SingleSetServer.Set and its data file give the set.
					Assert.Equal(7, ApplicationContext.CurrentProject.ServerMetadataElementSetID);
					Assert.Equal(_server.Url, ApplicationContext.CurrentProject.CollaborationServerUrl);
					Assert.EndsWith("Sample - Single [English]", form.Text);
				});
				// Runs after the UI step has returned: each of the three cache files in the
				// application data folder must mention the set, so choosing it wrote all of them.
				foreach (string cache in new[] { "ServerMES.xml", "MES.xml", "ServerMESList.xml" })
					Assert.Contains("Single", File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + cache));
			}
			finally
			{
				// In finally, so a failed assert does not leave the single-set server chosen for
				// the tests that follow.
				Restore();
			}
		}

		[Fact]
		public void ServerWithOneSetGivesTheProjectThatSetWhenNoneIsCached()
		{
			try
			{
				_program.Run(form =>
				{
					// As on a first start: no element set cached from an earlier run.
					ApplicationContext.ElementSetSelection = null;
					// With nothing cached, choosing the server alone must pick its only set,
					// without a choice in the set combo.
					ChooseServer(form, SingleSetServer.Name);
					Assert.Equal("Single [English]", ApplicationContext.CurrentProject.ElementSet.Name);
				});
			}
			finally
			{
				Restore();
			}
		}

		[Fact]
		public void ServerWithNoSetLeavesTheProjectsSetWhenNoneIsCached()
		{
			try
			{
				// The data file now lists no set; the finally writes version 1 back so later tests
				// find "Single" again.
				_server.WriteNoSet();
				_program.Run(form =>
				{
					// Kept to check by reference that the project's set object is not replaced
					// when the server offers nothing.
					MetadataElementSet set = ApplicationContext.CurrentProject.ElementSet;
					// As the start fills the toolbar on a first start against this server.
					ApplicationContext.ElementSetSelection = null;
					ApplicationContext.CollabServerSelection = _server.Info;
					// Refills the combos directly rather than through the Server combo, the way
					// the start does.
					form.UpdateElementSetComboBoxes();
					Assert.Equal(0, Combo(form, "ElementSet.ElementSet").Items.Count);
					Assert.Same(set, ApplicationContext.CurrentProject.ElementSet);
				});
			}
			finally
			{
				_server.WriteData(1);
				Restore();
			}
		}

		[Fact]
		public void CancelOnTheProgressDialogLeavesTheProjectsSet()
		{
			// Both are captured by the timer handler and read after the blocking choice below
			// returns.
			string before = null;
			bool cancelled = false;
			_program.Run(form =>
			{
				// Starts from a known set so that the name compared at the end is fixed.
				ChooseElementSet(form, "Dublin Core");
				before = ApplicationContext.CurrentProject.ElementSet.Name;
				// A WinForms timer ticks on the UI thread, even while the progress dialog's modal
				// loop runs, so every 100 ms it can look for that dialog and cancel it.
				Timer timer = new Timer { Interval = 100 };
				timer.Tick += delegate
				{
					ProcessingDialog dialog = Application.OpenForms.OfType<ProcessingDialog>().FirstOrDefault(d => d.Visible);
					// The flag makes sure Cancel is pressed only once, even if the dialog stays
					// visible over several ticks.
					if (dialog != null && !cancelled)
					{
						cancelled = true;
						ProgramFixture.AllControls(dialog).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
					}
				};
				timer.Start();
				// Blocks in the progress dialog until the timer presses Cancel.
				ChooseElementSet(form, "HTML Basic");
				// Disposing stops the timer so that it cannot tick into later tests.
				timer.Dispose();
				Assert.True(cancelled);
				Assert.Equal(before, ApplicationContext.CurrentProject.ElementSet.Name);
			});
			Restore();
		}

		#endregion

		#region Automatic update

		[Fact]
		public void TimerFetchesANewerSetFromTheServerWithoutDialogs()
		{
			// Tick forces CheckUpdateElementsSet on, so the stored value is saved here and put
			// back in finally.
			bool check = Properties.Settings.Default.CheckUpdateElementsSet;
			try
			{
				_program.Run(form =>
				{
					ChooseServer(form, SingleSetServer.Name);
					ChooseElementSet(form, "Single");
				});
				// Nothing newer: the set stays, and the next check waits a full interval.
				Tick();
				// Tick moved LastCheckedDate sixty days back. A check that found nothing newer
				// sets it to now, so a date under a minute old proves the check ran. WaitUntil
				// covers the check finishing after the tick returns.
				Assert.True(_program.WaitUntil(() => DateTime.Now - ApplicationContext.CurrentProject.LastCheckedDate < TimeSpan.FromMinutes(1)));
				_program.Run(form => Assert.Equal(1, ApplicationContext.CurrentProject.ElementSet.ServerTimestamp));
				// Version 2 adds a "generator" element, so the next tick should find a newer
				// timestamp and load it.
				_server.WriteData(2);
				Tick();
				Assert.True(_program.WaitUntil(() => ApplicationContext.CurrentProject.ElementSet.ServerTimestamp == 2));
				_program.Run(form => Assert.Contains(ApplicationContext.CurrentProject.ElementSet.Elements, e => e.Name == "generator"));
			}
			finally
			{
				Properties.Settings.Default.CheckUpdateElementsSet = check;
				// Back to version 1 so that Restore and the other tests see the original set.
				_server.WriteData(1);
				Restore();
			}
		}

		[Fact]
		public void UpdateCheckFetchesOnlyANewerSetAndLogsFailuresWithoutUi()
		{
			MetadataElementSet newSet;
			// The caller already holds timestamp 1, so the server's version 1 is not newer: the
			// call returns false and gives no set.
			Assert.False(MetadataElementSetSelector.TryUpdateMetadataElementSet(_server.Info.ServerID, 7, 1, out newSet, false));
			Assert.Null(newSet);
			// From timestamp 0, version 1 is newer, so the set comes back with the server's
			// version as ServerTimestamp and the server's ID as ServerID.
			Assert.True(MetadataElementSetSelector.TryUpdateMetadataElementSet(_server.Info.ServerID, 7, 0, out newSet, false));
			Assert.Equal(1, newSet.ServerTimestamp);
			Assert.Equal(_server.Info.ServerID, newSet.ServerID);

			// A set the server does not know, and a server not in the list: no dialog, a line in the General window.
			int before = Logged();
			Assert.False(MetadataElementSetSelector.TryUpdateMetadataElementSet(_server.Info.ServerID, 99, 0, out newSet, false));
			Assert.False(MetadataElementSetSelector.TryUpdateMetadataElementSet(Guid.NewGuid(), 7, 0, out newSet, false));
			Assert.Null(newSet);
			// Two failed calls must add exactly two lines; WaitUntil because the lines may arrive
			// after the calls have returned.
			Assert.True(_program.WaitUntil(() => Logged() == before + 2));
		}

		#endregion

		#region Options

		[Fact]
		public void OptionsPageAddsTestsChangesAndDeletesServersAndKeepsThemInTheSettings()
		{
			// The in-memory list and the stored settings are both changed through the page, so
			// both are saved here for the finally block.
			CollaborationServersSettings servers = ApplicationContext.CollaborationServers;
			string stored = Properties.Settings.Default.CollaborationServersList;
			bool check = Properties.Settings.Default.CheckUpdateElementsSet;
			long interval = Properties.Settings.Default.UpdateElementsSetInteval;
			List<string> messages = new List<string>();
			CollaborationServerOptions page = null;
			CollaborationServerInfo added = null;
			// Filled inside the dialog handlers and asserted only after the Options form has
			// closed. The starting values are the opposite of what is expected, so a handler that
			// never ran makes its assert fail.
			string shownPassword = null, doubleClicked = null;
			bool publicDeletable = true, localDeletable = false, changeCommitted = true;
			string[] left = null;
			try
			{
				// The handlers below form one chain: Add, fill in and test, OK, select and Change,
				// rename and OK, double-click, Cancel, then Delete, interval and OK. A handler
				// returns false to leave a form to a later handler.
				_program.Expect(form =>
				{
					if (!(form is OptionsForm))
						return false;
					((OptionsForm)form).SelectedCategory = "Collaboration Servers";
					page = ProgramFixture.AllControls(form).OfType<CollaborationServerOptions>().Single();
					// Later only queues the click, so this handler returns before the details
					// dialog opens modally.
					return Later(page, "A&dd...");
				});
				_program.Expect(form =>
				{
					if (!(form is CollaborationServerDetails))
						return false;
					// The password is typed in plain text; the asserts below expect the stored
					// copy to be encrypted.
					Fill(form, "Local", _server.Url, "guest", "GUEST_PASSWORD");
					return Later(form, "Test Connection");
				});
				// The Test Connection result box is answered OK, and its text is kept in messages.
				_program.ExpectMessage(DialogResult.OK, messages);
				_program.Expect(form => form is CollaborationServerDetails && Later(form, "OK"));
				_program.Expect(form =>
				{
					// Add commits at once: what the next start reads back.
					if (!(form is OptionsForm) || !ApplicationContext.CollaborationServers.Servers.Any(s => s.Name == "Local"))
						return false;
					// Read from the stored settings string rather than from memory, which proves
					// Add has already written them.
					added = CollaborationServersSettings.Load(Properties.Settings.Default.CollaborationServersList).Servers.Single(s => s.Name == "Local");
					Select(page, "Local");
					return Later(page, "C&hange");
				});
				_program.Expect(form =>
				{
					if (!(form is CollaborationServerDetails))
						return false;
					// The dialog must show the password decrypted again, as it was typed.
					shownPassword = Field<TextBox>(form, "textBoxPassword").Text;
					Field<TextBox>(form, "textBoxName").Text = "Local 2";
					return Later(form, "OK");
				});
				// A double-click on a server opens its details too.
				_program.Expect(form =>
				{
					if (!(form is OptionsForm) || !Field<ListBox>(page, "listBoxServers").Items.Cast<CollaborationServerInfo>().Any(s => s.Name == "Local 2"))
						return false;
					Select(page, "Local 2");
					// The double-click handler is private. BeginInvoke makes it run after this
					// handler returns, the same way Later defers a click.
					page.BeginInvoke((MethodInvoker)(() => page.GetType().GetMethod("listBoxServers_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null })));
					return true;
				});
				_program.Expect(form =>
				{
					if (!(form is CollaborationServerDetails))
						return false;
					doubleClicked = Field<TextBox>(form, "textBoxName").Text;
					return Later(form, "Cancel");
				});
				_program.Expect(form =>
				{
					if (!(form is OptionsForm) || !Field<ListBox>(page, "listBoxServers").Items.Cast<CollaborationServerInfo>().Any(s => s.Name == "Local 2"))
						return false;
					// Change commits only with the page.
					changeCommitted = ApplicationContext.CollaborationServers.Servers.Any(s => s.Name == "Local 2");
					Select(page, DefaultServer);
					// The default server's Delete button must be disabled; a server the user added
					// must be deletable.
					publicDeletable = Field<Button>(page, "buttonDelete").Enabled;
					Select(page, "Local 2");
					localDeletable = Field<Button>(page, "buttonDelete").Enabled;
					Field<Button>(page, "buttonDelete").PerformClick();
					// Read right after Delete and before OK, so the deletion itself must already
					// have updated ApplicationContext.
					left = ApplicationContext.CollaborationServers.Servers.Select(s => s.Name).ToArray();
					Field<CheckBox>(page, "_chbCheckUpdate").Checked = true;
					// Index 5 of the interval combo; the assert below expects it to store 60 * 24
					// * 30 = 43200.
					Field<ComboBox>(page, "_cbCheckUpdateElementSet").SelectedIndex = 5;
					return Later(form, "OK");
				});
				// Opens Options through the form's private menu handler, and the queued handlers
				// drive the dialogs until OK closes it.
				_program.Run(form => typeof(DockForm).GetMethod("Handle_ToolsOptions_Action", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));

				Assert.Contains("succeeded", messages.Single());
				Assert.Equal(_server.Url, added.Url);
				// The stored password differs from the typed one, yet PasswordCrypto decrypts it
				// back to the same text.
				Assert.NotEqual("GUEST_PASSWORD", added.Password);
				Assert.Equal("GUEST_PASSWORD", PasswordCrypto.DecryptStringAES(added.Password));
				Assert.Equal("GUEST_PASSWORD", shownPassword);
				Assert.Equal("Local 2", doubleClicked);
				Assert.False(changeCommitted);
				Assert.False(publicDeletable);
				Assert.True(localDeletable);
				Assert.Contains(DefaultServer, left);
				Assert.DoesNotContain(left, name => name.StartsWith("Local"));
				Assert.True(Properties.Settings.Default.CheckUpdateElementsSet);
				Assert.Equal(60 * 24 * 30, Properties.Settings.Default.UpdateElementsSetInteval);
			}
			finally
			{
				// Restores both the in-memory list and the stored settings, since the page changed
				// them and the deletion removed "Local" entries.
				ApplicationContext.CollaborationServers = servers;
				Properties.Settings.Default.CollaborationServersList = stored;
				Properties.Settings.Default.CheckUpdateElementsSet = check;
				Properties.Settings.Default.UpdateElementsSetInteval = interval;
			}
		}

		#endregion

		#region Elements panel

		[Fact]
		public void ElementsPanelAddsSelectedAllAndDoubleClickedElementsToTheActiveDocument()
		{
			MetadataElementSet set = null;
			using (TempFolder folder = new TempFolder())
			{
				// The page already carries a keywords meta element, so adding Keywords from the
				// set conflicts with it.
				string page = folder.File("page.html", "<html><head><title>t</title><meta name=\"keywords\" content=\"old\"></head><body></body></html>");
				_program.Run(form =>
				{
					set = ApplicationContext.CurrentProject.ElementSet;
					// Version 1 of the single-set server's set holds three elements: keywords,
					// description and author.
					ApplicationContext.CurrentProject.ElementSet = MetadataElementSet.FromServerElementSet(_server.Set(1), _server.Info.ServerID);
					form.OpenDocument(page);
				});
				try
				{
					// The conflict dialog is answered No with apply-to-all checked, so it comes up
					// once for the whole AddAll. The counts below show that No keeps both
					// elements.
					_program.Expect<ConflictResolutionForm>(DialogResult.No, conflict => Field<CheckBox>(conflict, "checkBoxApplyToAll").Checked = true);
					_program.Run(form =>
					{
						AvailableElementsList panel = Field<AvailableElementsList>(form, "availableElementsList");
						GridView rows = Field<GridView>(panel, "availableElementsGridView");
						Assert.Equal(3, rows.RowCount);
						// A panel created now must list the same three elements, so a new panel
						// reads the current project set.
						using (AvailableElementsList late = new AvailableElementsList())
							Assert.Equal(3, Field<GridView>(late, "availableElementsGridView").RowCount);
						// Rows 1 and 2 are Summary and Author. Add takes the focused row, and the
						// double-click handler adds the other.
						rows.FocusedRowHandle = 1;
						Click(panel, "Element.Add");
						rows.FocusedRowHandle = 2;
						panel.GetType().GetMethod("availableElementsGrid_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
						// The grid shows labels (the page's "keywords" too), and saves names.
						Assert.Equal(new[] { "Keywords", "Summary", "Author" }, Names(form));
						// Keep both, for all: each element again, one dialog only.
						Click(panel, "Element.AddAll");
						// AddAll adds every element again next to the existing ones: 3 + 3 gives 6
						// rows, but still 3 distinct names.
						Assert.Equal(6, Names(form).Length);
						Assert.Equal(3, Names(form).Distinct().Count());
						Assert.True(((IDocumentWindow)Field<ActiproSoftware.UIStudio.Dock.DockManager>(form, "dockManager").SelectedDocument).SaveDocument());
					});
					string saved = File.ReadAllText(page);
					Assert.Contains("name=\"description\"", saved);
					// The saved file uses the element name "description", not the label "Summary".
					Assert.DoesNotContain("Summary", saved);
				}
				finally
				{
					_program.Run(form =>
					{
						// IgnoreModifiedDocumentClose is set around Close so the modified page
						// closes without a save prompt, then cleared for later tests.
						typeof(DockForm).GetProperty("IgnoreModifiedDocumentClose", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
						Field<ActiproSoftware.UIStudio.Dock.DockManager>(form, "dockManager").SelectedDocument.Close();
						typeof(DockForm).GetProperty("IgnoreModifiedDocumentClose", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
						// Puts back the set the project had before this test.
						ApplicationContext.CurrentProject.ElementSet = set;
					});
				}
			}
		}

		#endregion

		#region Helpers

		/// <summary>Back to the default server and its first set, as after the start.</summary>
		private void Restore()
		{
			_program.Run(form =>
			{
				ChooseServer(form, DefaultServer);
				ChooseElementSet(form, "Dublin Core");
				// Choosing "Single" set this ID to 7, so it is reset too.
				ApplicationContext.CurrentProject.ServerMetadataElementSetID = 1;
			});
		}

		/// <summary>The lines in the General window.</summary>
		private int Logged()
		{
			// Reads controls, so it runs through Invoke on the UI thread. It finds the text box of
			// the only General window and counts its failure lines.
			return (int)_program.Form.Invoke((Func<int>)(() => ProgramFixture.AllControls(ProgramFixture.AllControls(_program.Form).OfType<GeneralReportingWindow>().Single())
				.OfType<TextBox>().Single().Lines.Count(line => line.StartsWith("Element set update check failed"))));
		}

		private static BarComboBoxCommand Combo(DockForm form, string key)
		{
			// The bar manager's commands are keyed by full name, such as "ElementSet.Server".
			return (BarComboBoxCommand)Field<BarManager>(form, "barManager").Commands[key];
		}

		/// <summary>A choice in the Server combo, as the toolbar reports it.</summary>
		private static void ChooseServer(DockForm form, string name)
		{
			// Sets the combo's value, then calls the same handler that the toolbar's action runs.
			Combo(form, "ElementSet.Server").ControlValue = name;
			form.Handle_ElementSet_Server_Action();
		}

		private static void ChooseElementSet(DockForm form, string name)
		{
			Combo(form, "ElementSet.ElementSet").ControlValue = name;
			form.Handle_ElementSet_ElementSet_Action();
		}

		/// <summary>A tick of the main window's update timer, the last check long ago.</summary>
		private void Tick()
		{
			_program.Run(form =>
			{
				Properties.Settings.Default.CheckUpdateElementsSet = true;
				// Sixty days back puts the last check far enough in the past for a check to be
				// due.
				ApplicationContext.CurrentProject.LastCheckedDate = DateTime.Now.AddDays(-60);
				// Invokes the private timer handler directly instead of waiting for the timer to
				// fire.
				typeof(DockForm).GetMethod("_metadataElementSetUpdateTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			});
		}

		/// <summary>The name cells of the active document's grid.</summary>
		private static string[] Names(DockForm form)
		{
			Control window = (Control)Field<ActiproSoftware.UIStudio.Dock.DockManager>(form, "dockManager").SelectedDocument;
			// Reads the grid's private DataTable; its "name" column holds element names, not the
			// labels the panel shows.
			DataTable data = Field<DataTable>(ProgramFixture.AllControls(window).OfType<ctlMetadataGrid>().Single(), "data");
			return data.Rows.Cast<DataRow>().Select(row => (string)row["name"]).ToArray();
		}

		/// <summary>Clicks the toolbar button of a command in a control's own toolbar.</summary>
		private static void Click(Control root, string command)
		{
			ProgramFixture.AllControls(root).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
				.Single(item => item.Tag is BarCommandLink && ((BarCommandLink)item.Tag).CommandCore.FullName == command).PerformClick();
		}

		/// <summary>Clicks a button once the current dialog handler has returned.</summary>
		private static bool Later(Control root, string text)
		{
			Button button = ProgramFixture.AllControls(root).OfType<Button>().Single(b => b.Text == text);
			// BeginInvoke queues the click on the message loop. Later returns true at once, so the
			// dialog handler can return before the click opens the next modal dialog.
			root.BeginInvoke((MethodInvoker)button.PerformClick);
			return true;
		}

		private static void Select(CollaborationServerOptions page, string name)
		{
			ListBox list = Field<ListBox>(page, "listBoxServers");
			// Single throws if the name is missing or listed twice, so an unexpected list fails
			// the test here.
			list.SelectedItem = list.Items.Cast<CollaborationServerInfo>().Single(s => s.Name == name);
		}

		private static void Fill(Form details, string name, string url, string user, string password)
		{
			Field<TextBox>(details, "textBoxName").Text = name;
			Field<TextBox>(details, "textBoxUrl").Text = url;
			Field<TextBox>(details, "textBoxUsername").Text = user;
			Field<TextBox>(details, "textBoxPassword").Text = password;
		}

		#endregion

		/// <summary>
		/// A second stand-in server on a free port, serving the one set of its own data file, and
		/// listed among the program's servers while the tests run.
		/// </summary>
		public sealed class SingleSetServer : IDisposable
		{
			public const string Name = "Single Set Server";
			private readonly TempFolder _folder = new TempFolder();
			private readonly string _data;
			private readonly string _port;
			private readonly string _scripts;

			public SingleSetServer()
			{
				// Port 0 lets the system pick a free loopback port. The listener is stopped at
				// once so the server script can bind that port itself.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				_port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
				probe.Stop();
				_data = Path.Combine(_folder.Path, "ElementSets.xml");
				WriteData(1);
				// Walks up from the test output folder to the folder holding EldaRen.sln, under
				// which the server scripts lie.
				string directory = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(directory, "EldaRen.sln")))
					directory = Path.GetDirectoryName(directory);
				_scripts = Path.Combine(directory, "stubs", "MetadataServer");
				// WriteData ran first, so the data file exists before the start script receives
				// its path and the port through the environment.
				Script("start");
				Url = "http://127.0.0.1:" + _port + "/";
				Info = new CollaborationServerInfo { Name = Name, Url = Url, Username = "guest", Password = PasswordCrypto.EncryptStringAES("GUEST_PASSWORD") };
				// The server is added to the program's shared list and the combos are refilled on
				// the UI thread; Dispose undoes both.
				ApplicationContext.CollaborationServers.Servers.Add(Info);
				DockForm.Instance.Invoke((MethodInvoker)DockForm.Instance.UpdateServerComboBoxes);
			}

			public string Url { get; private set; }

			public CollaborationServerInfo Info { get; private set; }

			/// <summary>The set as the server sends it; version 2 has one element more.</summary>
			public ServerMetadataElementSet Set(long version)
			{
				// Labels differ from names, so the tests can tell which one the grid shows and
				// which one the page saves.
				List<ServerMetadataElement> elements = new List<ServerMetadataElement> { Element("keywords", "Keywords"), Element("description", "Summary"), Element("author", "Author") };
				if (version > 1)
					elements.Add(Element("generator", "Generator"));
				return new ServerMetadataElementSet
				{
					ID = 7, Name = "Single", Version = version, Elements = elements.ToArray(),
					Language = new metalib.MetadataServer.Language { ID = 1, Name = "English", ISO639Code = "en" },
				};
			}

			public void WriteData(long version)
			{
				ServerMetadataElementSet set = Set(version);
				// Builds the XML from Set, so the objects the tests make locally match what the
				// server sends.
				string elements = string.Concat(set.Elements.Select(e => string.Format(
					"<ServerMetadataElement><Name>{0}</Name><Label>{1}</Label><ElementType><DisplayName>HTML</DisplayName></ElementType></ServerMetadataElement>", e.Name, e.Label)));
				// The users entry carries the same user name and password as Info.
				File.WriteAllText(_data, string.Format(
					"<MetadataServerData xmlns=\"http://eldaren.net/\"><Users><User Name=\"guest\" Password=\"GUEST_PASSWORD\" /></Users><ElementSets><ServerMetadataElementSet>"
					+ "<ID>7</ID><Name>Single</Name><Version>{0}</Version><Language><ID>1</ID><Name>English</Name><ISO639Code>en</ISO639Code></Language>"
					+ "<Elements>{1}</Elements></ServerMetadataElementSet></ElementSets></MetadataServerData>", version, elements));
			}

			/// <summary>The server then lists no set.</summary>
			public void WriteNoSet()
			{
				File.WriteAllText(_data, "<MetadataServerData xmlns=\"http://eldaren.net/\"><Users><User Name=\"guest\" Password=\"GUEST_PASSWORD\" /></Users><ElementSets /></MetadataServerData>");
			}

			private static ServerMetadataElement Element(string name, string label)
			{
				return new ServerMetadataElement { Name = name, Label = label, ElementType = new ServerElementType { DisplayName = "HTML" } };
			}

			private void Script(string name)
			{
				// Runs the script with bash and waits for it, so the start or stop has completed
				// before this returns.
				ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(_scripts, name)) { UseShellExecute = false };
				start.EnvironmentVariables["METADATA_SERVER_PORT"] = _port;
				start.EnvironmentVariables["METADATA_SERVER_DATA"] = _data;
				using (Process process = Process.Start(start))
					process.WaitForExit();
			}

			public void Dispose()
			{
				// Runs on the UI thread because refilling the combos touches controls.
				DockForm.Instance.Invoke((MethodInvoker)delegate
				{
					ApplicationContext.CollaborationServers.Servers.Remove(Info);
					DockForm.Instance.UpdateServerComboBoxes();
				});
				// Stops the server before the folder holding its data file is deleted.
				Script("stop");
				_folder.Dispose();
			}
		}
	}
}
