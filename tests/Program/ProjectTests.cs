/*
 * Drives the running main window through its project menus, dialogs and Project Explorer, then
 * checks the shared ApplicationContext, the window title and the project files written to disk.
 * Every test runs its steps inside _program.Run, which hands over the main DockForm. Dialogs the
 * program will open are answered in advance: ExpectFile, ExpectClick or the fixture's
 * Expect/ExpectMessage are queued before ClickMenu or a toolbar click opens them. The constructor
 * snapshots the program-wide state and Dispose puts it back, because every test in the "Program"
 * collection shares one running program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.App;
using EldaRen.Controls;
using EldaRen.Data;
using EldaRen.Forms;
using LogicNP.FolderViewControl;
using metalib.MetadataServer;
using Microsoft.Win32;
using Xunit;
using static EldaRen.Tests.ProgramFixture;

namespace EldaRen.Tests
{
	/// <summary>
	/// Project jobs of the main window: new, open, save, close, recent, properties, Project
	/// Explorer and Dreamweaver import, each on project files and folders the test makes.
	/// </summary>
	[Collection("Program")]
	public class ProjectTests : IDisposable
	{
		/// <summary>
		/// The fixture holding the one running main window that Run passes to each test's steps.
		/// </summary>
		private readonly ProgramFixture _program;
		/// <summary>
		/// Holds every project file and page the test makes; it is deleted in Dispose only after
		/// the document windows have been closed.
		/// </summary>
		private readonly TempFolder _folder = new TempFolder();
		/// <summary>
		/// Project current before the test; NewProjectFile also copies its element set, server URL
		/// and set ID into new project files.
		/// </summary>
		private readonly Project _project;
		private readonly bool _modified;
		private readonly ServerMetadataElementSet _setSelection;
		private readonly ServerMetadataElementSetName[] _setNames;
		private readonly metalib.MetadataElementSet _elementSet;
		/// <summary>
		/// Set by tests that pick another element set, so that Dispose also saves the old selection
		/// back and refreshes the toolbar combo boxes.
		/// </summary>
		private bool _selectionChanged;

		public ProjectTests(ProgramFixture program)
		{
			_program = program;
			_project = ApplicationContext.CurrentProject;
			_modified = ApplicationContext.IsProjectModified;
			_setSelection = ApplicationContext.ElementSetSelection;
			_setNames = ApplicationContext.ElementSetNameSelection;
			_elementSet = ApplicationContext.MetadataElementSet;
		}

		/// <summary>Puts back the program's project and element set selection.</summary>
		public void Dispose()
		{
			_program.Run(form =>
			{
				// Windows returns a list copy, so closing windows here does not change the
				// collection being looped over.
				foreach (DocumentWindow window in Windows(form))
					window.Close();
				ApplicationContext.ElementSetSelection = _setSelection;
				ApplicationContext.ElementSetNameSelection = _setNames;
				ApplicationContext.MetadataElementSet = _elementSet;
				ApplicationContext.CurrentProject = _project;
				ApplicationContext.IsProjectModified = _modified;
				// Only when a test changed the selection: the saved server set, and the element
				// set if there was one, are written back before the combo boxes are rebuilt from
				// them.
				if (_selectionChanged)
				{
					metalib.MetadataElementSet.SaveServerMES(_setSelection);
					if (_elementSet != null)
						metalib.MetadataElementSet.SaveMES(_elementSet);
					form.UpdateServerComboBoxes();
					form.UpdateElementSetComboBoxes();
				}
			});
			_folder.Dispose();
		}

		#region Helpers

		/// <summary>Clicks a main-menu item, opening each menu on the way as the user does.</summary>
		private static void ClickMenu(DockForm form, params string[] path)
		{
			// Menu texts are compared with '&' removed and trailing dots trimmed, so "Save Project
			// &As..." matches the path step "Save Project As".
			ToolStripItemCollection items = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible).Items;
			ToolStripMenuItem item = null;
			foreach (string text in path)
			{
				item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "").TrimEnd('.') == text);
				// Every step before the last opens its drop-down, so the next step's item is
				// looked up among that item's children.
				if (text != path.Last())
					item.ShowDropDown();
				items = item.DropDownItems;
			}
			item.PerformClick();
			// Closes every top-level drop-down, so the next ClickMenu starts with all menus shut.
			foreach (ToolStripMenuItem top in ProgramFixture.AllControls(form).OfType<MenuStrip>().SelectMany(strip => strip.Items.OfType<ToolStripMenuItem>()))
				top.HideDropDown();
		}

		/// <summary>Answers the next open or save file dialog with the path.</summary>
		private void ExpectFile(string path)
		{
			_program.Expect(dialog =>
			{
				// Returns false for any form not named DialogForm and true once the name and
				// folder are filled in.
				if (dialog.GetType().Name != "DialogForm")
					return false;
				// The exact-type check skips ComboBox subclasses; the file-name box is the plain
				// ComboBox with DropDown style.
				ComboBox name = ProgramFixture.AllControls(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown && box.GetType() == typeof(ComboBox));
				Button ok = ProgramFixture.AllControls(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == "Open" || button.Text.Replace("&", "") == "Save");
				// Mono's dialog wants its current folder to exist: it is moved to the file's first.
				Control view = ProgramFixture.AllControls(dialog).First(control => control.GetType().Name == "MWFFileView");
				// ChangeDirectory is called through reflection with a null sender, and the folder
				// is set before the file name.
				view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
				name.Text = Path.GetFileName(path);
				// BeginInvoke posts the click to the dialog's message loop, so the dialog closes
				// only after this predicate has returned true.
				dialog.BeginInvoke((MethodInvoker)ok.PerformClick);
				return true;
			});
		}

		/// <summary>Answers the next dialog of type T: act fills it, then its button is clicked.</summary>
		private void ExpectClick<T>(Action<T> act, string button) where T : Form
		{
			_program.Expect(dialog =>
			{
				if (!(dialog is T))
					return false;
				act((T)dialog);
				// The button is looked up by its field name in T, e.g. "buttonOk", and its click
				// is posted after act has filled the form.
				dialog.BeginInvoke((MethodInvoker)Field<Button>(dialog, button).PerformClick);
				return true;
			});
		}

		/// <summary>A project file in the test's folder, rooted there, with the program's element set.</summary>
		private string NewProjectFile(string name)
		{
			string path = Path.Combine(_folder.Path, name);
			// The project is named after the file without its extension and rooted in the test
			// folder, e.g. "Other.RMPROJ" gives the name "Other".
			new Project(Path.GetFileNameWithoutExtension(name), _folder.Path, _project.ElementSet, _project.CollaborationServerUrl, _project.ServerMetadataElementSetID).Save(path);
			return path;
		}

		#endregion

		[Fact]
		public void NewProjectWizardAsksNameFolderServerAndElementSetAndMakesTheCurrentProject()
		{
			// Picking a new element set in the wizard changes the shared selection, which Dispose
			// must save back.
			_selectionChanged = true;
			string root = Directory.CreateDirectory(Path.Combine(_folder.Path, "Site")).FullName;
			List<string> messages = new List<string>();
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				// The first wizard gets a one-space name and clicks Next; the message box this
				// raises is answered OK and its text is recorded.
				ExpectClick<ProjectWizard>(wizard => Field<TextBox>(wizard, "textBoxName").Text = " ", "buttonNext");
				_program.ExpectMessage(DialogResult.OK, messages);
				ExpectClick<ProjectWizard>(wizard =>
				{
					Field<TextBox>(wizard, "textBoxName").Text = "Fresh";
					Field<TextBox>(wizard, "textBoxLocation").Text = root;
					// Next moves the wizard past the name page before the element set is picked;
					// the second dialog then closes with OK.
					Field<Button>(wizard, "buttonNext").PerformClick();
					Field<ComboBox>(wizard, "comboBoxElementSet").SelectedItem = "HTML Basic";
				}, "buttonOk");
				ClickMenu(form, "File", "New", "Project");

				Project project = ApplicationContext.CurrentProject;
				Assert.Equal("Fresh", project.Name);
				Assert.Equal(root, project.Path);
				// The project's element set name is the set's name followed by its language in
				// brackets.
				Assert.Equal("HTML Basic [English]", project.ElementSet.Name);
				Assert.Equal(2L, project.ServerMetadataElementSetID);
				Assert.Equal(ApplicationContext.CollabServerSelection.Url, project.CollaborationServerUrl);
				Assert.True(ApplicationContext.IsProjectModified);
				Assert.Equal("EldaRen - Fresh - HTML Basic [English]", form.Text);
				Assert.True(Field<ToolWindow>(form, "projectexplorerToolWindow").Active);
			});
			// Only one message was shown: the one for the blank name.
			Assert.Contains("Please enter valid name of the project.", messages.Single());
		}

		[Fact]
		public void OpenDocumentOnAProjectFileOpensItUnmodifiedAndClosingAsksNothing()
		{
			// The upper-case extension checks that Open Document treats the file as a project
			// regardless of case.
			string path = NewProjectFile("Other.RMPROJ");
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				ExpectFile(path);
				ClickMenu(form, "File", "Open", "Open Document");

				Assert.Equal(path, ApplicationContext.CurrentProject.ProjectFilePath);
				Assert.Equal("Other", ApplicationContext.CurrentProject.Name);
				Assert.False(ApplicationContext.IsProjectModified);
				Assert.StartsWith("EldaRen - Other", form.Text);
				// Opening a project this way opens no document windows.
				Assert.Empty(Windows(form));
				// The toolbar's refresh brings the same version of the project's set: no change.
				form.UpdateElementSetComboBoxes();
				Assert.False(ApplicationContext.IsProjectModified);

				ClickMenu(form, "File", "Close Project");
				Assert.Null(ApplicationContext.CurrentProject);
				// With no project, the title is just the program name.
				Assert.Equal("EldaRen", form.Text);
			});
		}

		[Fact]
		public void OpenProjectThenRecentProjectsReopensIt()
		{
			string first = NewProjectFile("First.rmproj");
			string second = NewProjectFile("Second.rmproj");
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				ExpectFile(first);
				ClickMenu(form, "File", "Open", "Project");
				ExpectFile(second);
				ClickMenu(form, "File", "Open", "Project");
				Assert.Equal(second, ApplicationContext.CurrentProject.ProjectFilePath);

				// After First and then Second are opened, Second is the first recent entry and
				// First the second, so the item reads "2 First".
				ClickMenu(form, "File", "Recent Projects", "2 First");
				Assert.Equal(first, ApplicationContext.CurrentProject.ProjectFilePath);
				Assert.Equal("First", ApplicationContext.CurrentProject.Name);
			});
		}

		[Fact]
		public void SaveProjectAsRenamesTheProjectAndSaveProjectWritesItsFile()
		{
			string path = NewProjectFile("Draft.rmproj");
			string renamed = Path.Combine(_folder.Path, "Renamed.rmproj");
			string other = Directory.CreateDirectory(Path.Combine(_folder.Path, "other")).FullName;
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				ExpectFile(path);
				ClickMenu(form, "File", "Open", "Project");

				ExpectFile(renamed);
				ClickMenu(form, "File", "Save Project As");
				Assert.Equal("Renamed", ApplicationContext.CurrentProject.Name);
				Assert.Equal(renamed, ApplicationContext.CurrentProject.ProjectFilePath);
				Assert.StartsWith("EldaRen - Renamed", form.Text);
				// Save As writes a new file under the new name and leaves the old file with its
				// old name.
				Assert.Equal("Renamed", Project.Load(renamed).Name);
				Assert.Equal("Draft", Project.Load(path).Name);

				ApplicationContext.CurrentProject.Path = other;
				ApplicationContext.IsProjectModified = true;
				ClickMenu(form, "File", "Save Project");
				Assert.False(ApplicationContext.IsProjectModified);
				// Save Project writes to the path chosen by Save As and clears the modified flag.
				Assert.Equal(other, Project.Load(renamed).Path);
			});
		}

		[Fact]
		public void CloseProjectAsksToSaveAChangedProject()
		{
			string path = NewProjectFile("Changed.rmproj");
			File.WriteAllText(Path.Combine(_folder.Path, "page.htm"), "<html><head><title>P</title></head></html>");
			List<string> messages = new List<string>();
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				ExpectFile(path);
				ClickMenu(form, "File", "Open", "Project");
				ApplicationContext.CurrentProject.Name = "Changed again";
				ApplicationContext.IsProjectModified = true;
				// A document opened from the Project Explorer closes with the project.
				ctlProjectExplorer explorer = Field<ctlProjectExplorer>(form, "ctlExplorer");
				// Ticks page.htm in the explorer tree; the Open button then opens the ticked file
				// in a document window.
				Check(NodesOf(Field<FolderView>(explorer, "folderView")).First(n => Path.GetFileName(n.Path) == "page.htm"), true);
				ProgramFixture.AllControls(explorer).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Open").PerformClick();
				Assert.Single(Windows(form));

				// Cancel on the save question still closes the document windows, but the project
				// stays open.
				_program.ExpectMessage(DialogResult.Cancel, messages);
				ClickMenu(form, "File", "Close Project");
				Assert.Empty(Windows(form));
				Assert.Equal(path, ApplicationContext.CurrentProject.ProjectFilePath);

				// Yes saves the changed name to the project file, then closes the project.
				_program.ExpectMessage(DialogResult.Yes, messages);
				ClickMenu(form, "File", "Close Project");
				Assert.Null(ApplicationContext.CurrentProject);
			});
			// Both Close Project clicks asked the same save question.
			Assert.Equal(2, messages.Count);
			Assert.Equal("Save Project: Save changes to Changed again?", messages[0]);
			Assert.Equal("Changed again", Project.Load(path).Name);
		}

		[Fact]
		public void ProjectPropertiesEditNameFolderAndElementSetOfTheCurrentProject()
		{
			// The element set is changed through Project Properties, so Dispose must save the old
			// selection back.
			_selectionChanged = true;
			string path = NewProjectFile("Props.rmproj");
			string folder = Directory.CreateDirectory(Path.Combine(_folder.Path, "moved")).FullName;
			File.WriteAllText(Path.Combine(folder, "page.htm"), "<html><head><title>t</title></head></html>");
			_program.Run(form =>
			{
				ApplicationContext.IsProjectModified = false;
				ExpectFile(path);
				ClickMenu(form, "File", "Open", "Project");
				// Any server element-set name whose ID differs from the current project's, so the
				// change can be seen.
				ServerMetadataElementSetName chosen = ApplicationContext.ElementSetNameSelection.First(name => name.ID != ApplicationContext.CurrentProject.ServerMetadataElementSetID);
				// The trimmed name is what the combo box lists, and it starts the new element
				// set's name, e.g. "HTML Basic" in "HTML Basic [English]".
				string other = chosen.Name.Trim();

				ExpectClick<ProjectPropertiesForm>(properties =>
				{
					Field<TextBox>(properties, "textBoxName").Text = "Moved";
					Field<TextBox>(properties, "textBoxPath").Text = folder;
					Field<ComboBox>(properties, "comboBoxElementSet").SelectedItem = other;
				}, "buttonOk");
				ClickMenu(form, "Tools", "Project Properties");

				Project project = ApplicationContext.CurrentProject;
				Assert.Equal("Moved", project.Name);
				Assert.Equal(folder, project.Path);
				Assert.StartsWith(other + " [", project.ElementSet.Name);
				Assert.Equal(chosen.ID, project.ServerMetadataElementSetID);
				Assert.Equal("EldaRen - Moved - " + project.ElementSet.Name, form.Text);
				Assert.True(ApplicationContext.IsProjectModified);
				// The explorer's tree is moved to the new project folder.
				Assert.Equal(folder, Field<FolderView>(Field<ctlProjectExplorer>(form, "ctlExplorer"), "folderView").RootFolder);
			});
		}

		[Fact]
		public void ProjectExplorerListsShownKindsAndOpensCheckedFilesAndFolders()
		{
			File.WriteAllText(Path.Combine(_folder.Path, "a.htm"), "<html><head><title>A</title></head><body></body></html>");
			File.WriteAllText(Path.Combine(_folder.Path, "notes.txt"), "not shown");
			string deeper = Directory.CreateDirectory(Path.Combine(_folder.Path, "sub", "deeper")).FullName;
			File.WriteAllText(Path.Combine(deeper, "c.htm"), "<html><head><title>C</title></head><body></body></html>");
			// Settings.Default is shared by the whole process, so the three values changed here
			// are kept and put back in finally.
			bool recursive = EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate;
			bool dontAsk = EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate;
			string extensions = EldaRen.Properties.Settings.Default.ExtensionsToDisplayInProjectExplorer;
			try
			{
				_program.Run(form =>
				{
					// Space-separated extensions: only .htm and .html files are listed, so
					// notes.txt gets no node.
					EldaRen.Properties.Settings.Default.ExtensionsToDisplayInProjectExplorer = "htm html";
					ApplicationContext.CurrentProject = new Project("Explorer", _folder.Path, _project.ElementSet, _project.CollaborationServerUrl, _project.ServerMetadataElementSetID);
					ctlProjectExplorer explorer = Field<ctlProjectExplorer>(form, "ctlExplorer");
					FolderView tree = Field<FolderView>(explorer, "folderView");
					// Each call walks the tree again from its first node; it returns null when no
					// node has that file name.
					Func<string, FOVTreeNode> node = name => NodesOf(tree).FirstOrDefault(n => Path.GetFileName(n.Path) == name);
					Func<string, ToolStripItem> button = text => ProgramFixture.AllControls(explorer).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
					Assert.NotNull(node("a.htm"));
					Assert.Null(node("notes.txt"));

					// A file made after the tree was filled appears only once Refresh has been
					// clicked.
					File.WriteAllText(Path.Combine(_folder.Path, "b.html"), "<html><head></head></html>");
					button("Refresh").PerformClick();
					Assert.NotNull(node("b.html"));

					Check(node("a.htm"), true);
					button("Open").PerformClick();
					Assert.Equal(new[] { "a.htm" }, Windows(form).Select(w => Path.GetFileName(w.Text)).ToArray());
					Check(node("a.htm"), false);

					// A folder asks whether to go into its subfolders: Yes opens and validates c.htm
					// two levels down.
					EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate = false;
					// With the question allowed, ticking "sub" and opening raises the dialog; Yes
					// is stored in RecursivelyApplyTemplate and the walk reaches sub/deeper/c.htm.
					_program.Expect<RecursivelyApplyTemplateDialog>(DialogResult.Yes);
					Check(node("sub"), true);
					button("Open and Validate").PerformClick();
					Assert.Contains("c.htm", Windows(form).Select(w => Path.GetFileName(w.Text)));
					// The validation list holds c.htm's URL, so Open and Validate also ran
					// validation on it.
					Assert.Contains(Field<ValidationResultsList>(form, "validationResultsList").ValidationResults.ValidatedDocumentsUrls, url => url.ToString().EndsWith("/c.htm"));
					Assert.True(EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate);

					// Not asked again: the stored No takes only the folder's own files (none).
					foreach (DocumentWindow window in Windows(form))
						window.Close();
					EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate = true;
					EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate = false;
					// "sub" is still ticked; with recursion off only files directly in it would
					// open, and it has none.
					button("Open").PerformClick();
					Assert.Empty(Windows(form));

					// The button opens Project Properties, which is cancelled and so changes
					// nothing.
					_program.Expect<ProjectPropertiesForm>(DialogResult.Cancel);
					button("Change Project Folder").PerformClick();
				});
			}
			finally
			{
				EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate = recursive;
				EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate = dontAsk;
				EldaRen.Properties.Settings.Default.ExtensionsToDisplayInProjectExplorer = extensions;
			}
		}

		[Fact]
		public void ProjectExplorerShowsAFolderItCannotReadAsAMessage()
		{
			// Folders nested past the system's longest path: the deepest cannot be listed.
			string deep = Directory.CreateDirectory(Path.Combine(_folder.Path, "deep")).FullName;
			// bash builds 22 nested folders, each named with 200 'd' characters, so every level
			// adds 201 characters and the deepest path is over 4,400 characters long.
			Shell("cd '" + deep + "' && for i in $(seq 22); do n=$(printf 'd%.0s' $(seq 200)); mkdir $n && cd $n; done");
			bool recursive = EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate;
			bool dontAsk = EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate;
			List<string> messages = new List<string>();
			try
			{
				_program.Run(form =>
				{
					ApplicationContext.CurrentProject = new Project("Loop", _folder.Path, _project.ElementSet, _project.CollaborationServerUrl, _project.ServerMetadataElementSetID);
					ctlProjectExplorer explorer = Field<ctlProjectExplorer>(form, "ctlExplorer");
					// Both settings are stored as true, so no dialog asks and the open walks down
					// into every level.
					EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate = true;
					EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate = true;
					Check(NodesOf(Field<FolderView>(explorer, "folderView")).First(n => Path.GetFileName(n.Path) == "deep"), true);
					_program.ExpectMessage(DialogResult.OK, messages);
					ProgramFixture.AllControls(explorer).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Open").PerformClick();
				});
			}
			finally
			{
				EldaRen.Properties.Settings.Default.RecursivelyApplyTemplate = recursive;
				EldaRen.Properties.Settings.Default.DontAskForRecursivelyApplyTemplate = dontAsk;
				// The nested folders are removed through the shell before TempFolder deletes its
				// own folder.
				Shell("rm -rf '" + deep + "'");
			}
			// Exactly one message, giving the denied folder's path under "deep".
			Assert.StartsWith("Access denied: ", messages.Single());
			Assert.Contains(deep, messages.Single());
		}

		[Fact]
		public void ImportDreamweaverSiteAsksAboutTheOpenProjectAndOpensTheNewestVersionsSite()
		{
			string site = Directory.CreateDirectory(Path.Combine(_folder.Path, "dwsite")).FullName;
			// A random tag keeps the registry keys and site names apart from any real sites and
			// from other runs.
			string tag = Guid.NewGuid().ToString("N");
			// The same site tag is written under two version keys, "2004" and "8"; only the site
			// under "8" is expected in the list.
			string[] keys = { @"Software\Macromedia\Common\2004\Sites\" + tag, @"Software\Macromedia\Common\8\Sites\" + tag };
			using (RegistryKey old = Registry.CurrentUser.CreateSubKey(keys[0]))
			{
				old.SetValue("Site Name", "Old site " + tag);
				old.SetValue("Local Directory", _folder.Path);
			}
			using (RegistryKey current = Registry.CurrentUser.CreateSubKey(keys[1]))
			{
				current.SetValue("Site Name", "Site " + tag);
				current.SetValue("Local Directory", site);
			}
			List<string> sites = new List<string>();
			try
			{
				_program.Run(form =>
				{
					// No closes the changed project without saving or asking again.
					ApplicationContext.IsProjectModified = true;
					// The modified project raises a save question first; No closes it without
					// saving.
					_program.ExpectMessage(DialogResult.No);
					ExpectClick<ImportProject>(import =>
					{
						ListBox list = Field<ListBox>(import, "listBoxSites");
						// Copies the listed site names out before one is selected, for the asserts
						// after Run.
						sites.AddRange(list.Items.Cast<object>().Select(item => item.ToString()));
						list.SelectedItem = "Site " + tag;
					}, "buttonOk");
					ClickMenu(form, "File", "Import", "Dreamweaver Site");

					Assert.Equal("Site " + tag, ApplicationContext.CurrentProject.Name);
					Assert.Equal(site, ApplicationContext.CurrentProject.Path);
				});
			}
			finally
			{
				// The test's registry keys are removed even when a step fails.
				foreach (string key in keys)
					Registry.CurrentUser.DeleteSubKeyTree(key);
			}
			Assert.Contains("Site " + tag, sites);
			Assert.DoesNotContain("Old site " + tag, sites);
		}

		private static List<DocumentWindow> Windows(DockForm form)
		{
			// A list copy of the dock manager's document windows, so callers may close windows
			// while looping.
			return Field<DockManager>(form, "dockManager").DocumentWindows.Cast<DocumentWindow>().ToList();
		}

		private static void Shell(string command)
		{
			// Runs the command with bash -c and blocks until it exits; its exit code is not
			// checked.
			using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("bash", "-c \"" + command + "\""))
				process.WaitForExit();
		}

		/// <summary>Ticks or clears the node's check box in the tree.</summary>
		private static void Check(FOVTreeNode node, bool value)
		{
			((TreeNode)typeof(FOVTreeNode).GetProperty("TreeNode", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(node)).Checked = value;
		}

		/// <summary>
		/// FolderView walks its nodes with a cursor: GetFirstNode restarts it and GetNextNode
		/// returns null at the end, so each enumeration starts from the top.
		/// </summary>
		private static IEnumerable<FOVTreeNode> NodesOf(FolderView tree)
		{
			for (FOVTreeNode node = tree.GetFirstNode(); node != null; node = tree.GetNextNode())
				yield return node;
		}
	}
}
