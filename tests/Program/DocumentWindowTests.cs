/*
 * Drives the program's main DockForm through its own menu commands in xUnit tests. Each test
 * writes its files into a TempFolder and runs its steps through ProgramFixture.Run. Dialogs that a
 * command raises are answered by handlers queued beforehand with Expect, ExpectFile or
 * ExpectMessage. Click searches the visible MenuStrip, opening each sub-menu to reach the item
 * whose BarCommandLink carries the command name, and returns false for a disabled item instead of
 * failing. Tests in the "Program" collection share one fixture and never run in parallel, so every
 * test closes all its documents before it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Grid;
using EldaRen.App;
using Xunit;
using static EldaRen.Tests.ProgramFixture;

namespace EldaRen.Tests
{
	/// <summary>
	/// The document windows as the main window joins them: commands are clicked in its menus,
	/// file dialogs answered, on files each test makes.
	/// </summary>
	[Collection("Program")]
	public class DocumentWindowTests
	{
		/// <summary>
		/// One description holding one dc:title; the view test expects .rdf windows to offer code
		/// view but no preview.
		/// </summary>
		private const string Rdf = "<?xml version=\"1.0\"?>\n<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">\n  <rdf:Description rdf:about=\"http://example.org/a\">\n    <dc:title>Old title</dc:title>\n  </rdf:Description>\n</rdf:RDF>";
		/// <summary>
		/// CRLF line ends, so the file matches the editor's GetText(CrLf) exactly; the meta
		/// description "Old text" is what the grid's "content" column shows and what tests edit.
		/// </summary>
		private const string Html = "<html>\r\n<head>\r\n<title>Page</title>\r\n<meta name=\"description\" content=\"Old text\">\r\n</head>\r\n<body>Body</body>\r\n</html>\r\n";

		private readonly ProgramFixture _program;

		public DocumentWindowTests(ProgramFixture program)
		{
			_program = program;
		}

		#region Helpers

		/// <summary>
		/// Null when no document is selected or the selected one is not an IDocumentWindow; tests
		/// use this to check that everything is closed.
		/// </summary>
		private static IDocumentWindow Selected(DockForm form)
		{
			return Docks(form).SelectedDocument as IDocumentWindow;
		}

		/// <summary>
		/// Clicks the main menu's item of the command, opening the sub-menus on the way as the user
		/// does; false when the item is disabled.
		/// </summary>
		private static bool Click(DockForm form, string command)
		{
			// First throws if no MenuStrip is visible.
			MenuStrip menu = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
			ToolStripMenuItem item = Find(menu.Items, command);
			Assert.True(item != null, command + " is not in the menu");
			// Returning before PerformClick lets a test assert that a command is unavailable in
			// the current state.
			if (!item.Enabled)
				return false;
			item.PerformClick();
			return true;
		}

		/// <summary>
		/// Depth-first search; it descends into items with no link, popup links, or items that
		/// already have children.
		/// </summary>
		private static ToolStripMenuItem Find(ToolStripItemCollection items, string command)
		{
			foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
			{
				BarCommandLink link = item.Tag as BarCommandLink;
				if (link != null && link.CommandCore.FullName == command)
					return item;
				if (link == null || link is BarPopupButtonLink || item.DropDownItems.Count > 0)
				{
					// The drop-down is shown first so items that appear only on opening are in
					// DropDownItems, then hidden again so the menu ends as it began.
					item.ShowDropDown();
					ToolStripMenuItem found = Find(item.DropDownItems, command);
					item.HideDropDown();
					if (found != null)
						return found;
				}
			}
			// No match in this branch; at the top level Click's assertion then fails with the
			// command name.
			return null;
		}

		/// <summary>
		/// Answers the next file dialog with the path: Mono's dialog takes it through its own
		/// SetFileAndDirectory, then its Open/Save button is clicked.
		/// </summary>
		private void ExpectFile(string path)
		{
			// Returning false tells Expect that this form is not a file dialog; only the internal
			// DialogForm whose private "owner" holds a FileDialog is answered.
			_program.Expect(form =>
			{
				FieldInfo owner = typeof(CommonDialog).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm").GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
				FileDialog dialog = owner.DeclaringType.IsInstanceOfType(form) ? owner.GetValue(form) as FileDialog : null;
				if (dialog == null)
					return false;
				// The path is set as if typed, then the dialog's open/save button accepts it the
				// way a user would.
				typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { path });
				Field<Button>(dialog, "openSaveButton").PerformClick();
				return true;
			});
		}

		/// <summary>Types the value into the cell's editor, which Enter then closes: the row stays focused.</summary>
		private static void SetValue(IDocumentWindow window, string column, string oldValue, string newValue)
		{
			GridView view = window.CurrentGridView;
			// Single throws unless exactly one row holds oldValue, so callers pass the cell's
			// current text, e.g. "Copied" after a first edit.
			view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (view.GetRowCellValue(i, view.Columns[column]) as string) == oldValue);
			view.FocusedColumn = view.Columns[column];
			// ShowEditor creates ActiveEditor; CloseEditor posts the text to the row, which is
			// what makes the window Modified.
			view.ShowEditor();
			view.ActiveEditor.Text = newValue;
			view.CloseEditor();
		}

		private static void Open(DockForm form, string path)
		{
			Assert.NotNull(form.OpenDocument(path));
		}

		private static HtmlDocumentWindow Window(DockForm form)
		{
			// The cast throws unless the selected window is an HtmlDocumentWindow, so this is only
			// used while an .htm page is selected.
			return (HtmlDocumentWindow)Selected(form);
		}

		/// <summary>Closes every document window without saving.</summary>
		private static void CloseAllUnsaved(DockForm form)
		{
			// The non-public flag lets modified windows close without a SaveDocumentsForm prompt;
			// it is reset afterwards so later tests see prompts again.
			PropertyInfo ignore = typeof(DockForm).GetProperty("IgnoreModifiedDocumentClose", BindingFlags.Instance | BindingFlags.NonPublic);
			ignore.SetValue(form, true);
			CloseAll(form);
			ignore.SetValue(form, false);
		}

		private static void CloseAll(DockForm form)
		{
			// ToList takes a snapshot because each Close removes the window from DocumentWindows
			// during the loop.
			foreach (DocumentWindow window in Docks(form).DocumentWindows.Cast<DocumentWindow>().ToList())
				window.Close();
		}

		private static T Control<T>(Control window, string name) where T : Control
		{
			// Searches nested controls too; Single throws if the name is missing or repeated.
			return ProgramFixture.AllControls(window).OfType<T>().Single(control => control.Name == name);
		}

		#endregion

		[Fact]
		public void FileOpenShowsTheMetadataAndSaveWritesAnEditedValue()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				// Queued before Run because File.Open shows the dialog while Click is still
				// running.
				ExpectFile(path);
				_program.Run(form =>
				{
					Assert.True(Click(form, "File.Open"));
					IDocumentWindow window = Selected(form);
					Assert.Equal(path, window.DocumentPath);
					SetValue(window, "content", "Old text", "New text");
					Assert.True(window.Modified);
					Assert.True(Click(form, "File.Save"));
					Assert.False(window.Modified);
					// The edit reaches the file as a rewritten content attribute.
					Assert.Contains("content=\"New text\"", File.ReadAllText(path));
					// Nothing is modified after the save, so closing raises no prompt.
					Assert.True(Click(form, "File.CloseDocument"));
					Assert.Null(Selected(form));
				});
			}
		}
	
		[Fact]
		public void EveryDocumentKindOpensInAWindowOfItsOwn()
		{
			using (TempFolder folder = new TempFolder())
			{
				List<string> paths = new List<string> { folder.File("page.htm", Html), folder.File("data.rdf", Rdf) };
				// Writes a 4×4 bitmap in the format chosen by the name's ending.
				foreach (string name in new[] { "photo.jpg", "picture.png", "scan.tif" })
				{
					paths.Add(Path.Combine(folder.Path, name));
					using (Bitmap bitmap = new Bitmap(4, 4))
						bitmap.Save(paths.Last(), name.EndsWith("jpg") ? ImageFormat.Jpeg : name.EndsWith("png") ? ImageFormat.Png : ImageFormat.Tiff);
				}
				_program.Run(form =>
				{
					foreach (string path in paths)
					{
						Open(form, path);
						Assert.Equal(path, Selected(form).DocumentPath);
						Assert.Equal(Path.GetFileName(path), ((DocumentWindow)Selected(form)).Text);
						// Only .htm and .rdf windows offer code view; the images do not.
						Assert.Equal(path.EndsWith("htm") || path.EndsWith("rdf"), Selected(form).CanViewCode);
					}
					// Every file got its own window; none was reused.
					Assert.Equal(paths.Count, Docks(form).DocumentWindows.Count);
					CloseAll(form);
				});
			}
		}

		[Fact]
		public void NewDocumentIsSavedThroughSaveAs()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = Path.Combine(folder.Path, "new.htm");
				string type = null;
				// The template dialog is accepted with OK, and the selected type's first extension
				// is kept for the check after Run.
				_program.Expect<Forms.CreateNewTemplatesForm>(DialogResult.OK, dialog => type = dialog.SelectedDocumentType.FileExtensions[0]);
				ExpectFile(path);
				_program.Run(form =>
				{
					Assert.True(Click(form, "File.New"));
					Assert.StartsWith("new://", Selected(form).DocumentPath);
					Assert.True(Click(form, "File.Save"));
					Assert.Equal(path, Selected(form).DocumentPath);
					Assert.False(Selected(form).Modified);
					CloseAll(form);
				});
				Assert.Equal("htm", type);
				Assert.True(File.Exists(path));
			}
		}

		[Fact]
		public void SaveAsWritesANewFileAndSaveAllEveryChangedWindow()
		{
			using (TempFolder folder = new TempFolder())
			{
				string first = folder.File("first.htm", Html), second = folder.File("second.htm", Html), copy = Path.Combine(folder.Path, "copy.htm");
				ExpectFile(copy);
				_program.Run(form =>
				{
					Open(form, first);
					SetValue(Selected(form), "content", "Old text", "Copied");
					// Save As writes the edit to the copy and points the window at it.
					Assert.True(Click(form, "File.SaveAs"));
					Assert.Equal(copy, Selected(form).DocumentPath);
					SetValue(Selected(form), "content", "Copied", "Again");
					Open(form, second);
					SetValue(Selected(form), "content", "Old text", "Second");
					// Saves both the edited copy and the second window.
					Assert.True(Click(form, "File.SaveAll"));
					Assert.False(Docks(form).DocumentWindows.Cast<IDocumentWindow>().Any(window => window.Modified));
					CloseAll(form);
				});
				Assert.Contains("content=\"Again\"", File.ReadAllText(copy));
				// Save As leaves the file it came from as it was.
				Assert.Contains("content=\"Old text\"", File.ReadAllText(first));
				Assert.Contains("content=\"Second\"", File.ReadAllText(second));
			}
		}

		[Fact]
		public void ClosingAChangedWindowAsksAboutThatWindow()
		{
			using (TempFolder folder = new TempFolder())
			{
				string changed = folder.File("changed.htm", Html), other = folder.File("other.htm", Html);
				List<string> listed = new List<string>();
				// The first prompt is cancelled after its ListBox entries are recorded; the second
				// is answered Yes.
				_program.Expect<Forms.SaveDocumentsForm>(DialogResult.Cancel, dialog => listed.AddRange(ProgramFixture.AllControls(dialog).OfType<ListBox>().Single().Items.Cast<string>()));
				_program.Expect<Forms.SaveDocumentsForm>(DialogResult.Yes);
				_program.Run(form =>
				{
					Open(form, changed);
					DocumentWindow window = (DocumentWindow)Selected(form);
					SetValue(Selected(form), "content", "Old text", "Kept");
					Open(form, other);
					// The cancelled prompt leaves the window open even though another window is
					// selected.
					window.Close();
					Assert.Contains(window, Docks(form).DocumentWindows.Cast<DocumentWindow>());
					// Yes saves the window and then closes it.
					window.Close();
					Assert.DoesNotContain(window, Docks(form).DocumentWindows.Cast<DocumentWindow>());
					// The remaining window is unmodified, so it closes without asking.
					Assert.True(Click(form, "File.CloseDocument"));
					Assert.Null(Selected(form));
				});
				// The prompt listed only the changed window, not the other open one.
				Assert.Equal(new[] { changed }, listed);
				Assert.Contains("content=\"Kept\"", File.ReadAllText(changed));
			}
		}

		[Fact]
		public void ARecentDocumentReopensAndAMissingOneIsDropped()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("recent.htm", Html);
				List<string> messages = new List<string>();
				// The message box is answered OK and its text collected.
				_program.ExpectMessage(DialogResult.OK, messages);
				_program.Run(form =>
				{
					Open(form, path);
					CloseAll(form);
					// Click uses the first menu item linked to this command, which reopens the
					// closed page here.
					Assert.True(Click(form, "File.OpenRecentDocument"));
					Assert.Equal(path, Selected(form).DocumentPath);
					CloseAll(form);
					File.Delete(path);
					// With the file deleted, the command shows a message, opens nothing and drops
					// the entry from the private _recentDocuments list.
					Assert.True(Click(form, "File.OpenRecentDocument"));
					Assert.Null(Selected(form));
					Assert.DoesNotContain(Field<Components.MostRecentlyUsedList>(form, "_recentDocuments").Files, entry => entry.Path == path);
				});
				Assert.Contains("could not be found", messages.Single());
			}
		}

		[Fact]
		public void ViewModesShowCodePreviewBothOrTheMetadataAlone()
		{
			using (TempFolder folder = new TempFolder())
			{
				string page = folder.File("page.htm", Html), data = folder.File("data.rdf", Rdf);
				// Settings.Default is shared by every test, so both values are kept and restored.
				string mode = Properties.Settings.Default.DefaultModeForSingleDocumentWindow, extensions = Properties.Settings.Default.ExtensionsToSupportPreview;
				_program.Run(form =>
				{
					// The mode is restored as soon as the page is open, even if Open throws.
					Properties.Settings.Default.DefaultModeForSingleDocumentWindow = "Split";
					Properties.Settings.Default.ExtensionsToSupportPreview = "htm html";
					try
					{
						Open(form, page);
					}
					finally
					{
						Properties.Settings.Default.DefaultModeForSingleDocumentWindow = mode;
					}
					// The outer split puts the grid beside the code/preview pane; the inner split
					// holds code in Panel1 and preview in Panel2.
					SplitContainer outer = Control<SplitContainer>(Window(form), "splitContainer"), inner = Control<SplitContainer>(Window(form), "codeSplitContainer");
					// Split mode shows grid, code and preview together.
					Assert.False(outer.Panel2Collapsed || inner.Panel1Collapsed || inner.Panel2Collapsed, "split");
					Assert.True(Click(form, "View.Code"));
					Assert.True(inner.Panel2Collapsed);
					// The editor holds the file text exactly, CRLF line ends included.
					Assert.Equal(Html, Window(form).SyntaxEditor.Document.GetText(ActiproSoftware.SyntaxEditor.LineTerminator.CrLf));
					Assert.True(Click(form, "View.Preview"));
					Assert.True(inner.Panel1Collapsed);
					Assert.False(inner.Panel2Collapsed);
					Assert.True(Click(form, "View.Full"));
					// Full view leaves the grid alone.
					Assert.True(outer.Panel2Collapsed);
					Open(form, data);
					// .rdf is not in the preview extensions, so Preview is disabled for it.
					Assert.False(Click(form, "View.Preview"), "rdf preview");
					Assert.True(Click(form, "View.Code"), "rdf code");
					Properties.Settings.Default.ExtensionsToSupportPreview = extensions;
					CloseAll(form);
				});
			}
		}

		[Fact]
		public void EditCommandsReachTheGridAndTheCode()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				_program.Run(form =>
				{
					Open(form, path);
					Assert.True(Click(form, "View.Full"));
					// Indent is disabled while no code editor is shown.
					Assert.False(Click(form, "Edit.Indent"), "indent in full view");
					// The grid needs focus for the Edit commands to act on its rows.
					Selected(form).CurrentGridView.GridControl.Focus();
					Assert.True(Click(form, "Edit.SelectAll"), "select all");
					// The grid stand-in's SelectAll raises no SelectionChanged: the commands are read again.
					form.UpdateDocumentCommands();
					// Select All chose every row.
					Assert.Equal(Selected(form).CurrentGridView.RowCount, Selected(form).CurrentGridView.GetSelectedRows().Length);
					Assert.True(Click(form, "Edit.Delete"), "delete " + Selected(form).CurrentGridView.GridControl.IsFocused);
					Assert.Equal(0, Selected(form).CurrentGridView.RowCount);
					Assert.True(Selected(form).Modified);

					Assert.True(Click(form, "View.Code"));
					// The setting is kept so the second click at the next toggle returns both
					// editor and saved setting to what they were.
					bool marking = Window(form).LineModificationMarkingEnabled;
					Assert.True(Click(form, "Edit.MarkLineModifications"));
					Assert.Equal(!marking, Window(form).SyntaxEditor.LineModificationMarkingEnabled);
					Assert.Equal(!marking, Properties.Settings.Default.SyntaxEditorMarkLineModifications);
					Assert.True(Click(form, "Edit.MarkLineModifications"));
					Window(form).SyntaxEditor.SelectedView.SelectAll();
					Assert.True(Click(form, "Edit.Indent"));
					// Document.Text uses \n line ends, unlike GetText(CrLf); Indent puts a tab
					// before every selected line.
					Assert.StartsWith("\t<html>\n\t<head>", Window(form).SyntaxEditor.Document.Text);
					Assert.True(Click(form, "Edit.Outdent"));
					Assert.StartsWith("<html>\n<head>", Window(form).SyntaxEditor.Document.Text);
					// Closes without saving, so the file stays as written.
					CloseAllUnsaved(form);
				});
				Assert.Equal(Html, File.ReadAllText(path));
			}
		}

		[Fact]
		public void SaveAfterACodeEditWritesTheCodeOnceAndTheGridShowsIt()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				_program.Run(form =>
				{
					Open(form, path);
					Assert.True(Click(form, "View.Code"));
					// Changes the text through the editor's private TextBox, as typing would.
					TextBox code = Field<TextBox>(Window(form).SyntaxEditor, "_textBox");
					code.Text = code.Text.Replace("Old text", "Code text");
					Assert.True(Click(form, "File.Save"));
					GridView view = Selected(form).CurrentGridView;
					// After the save the grid shows the value taken from the code.
					Assert.Equal("Code text", view.GetRowCellValue(0, view.Columns["content"]));
					CloseAll(form);
				});
				// The file differs from the original only by the one replacement, so the code was
				// written once.
				Assert.Equal(Html.Replace("Old text", "Code text"), File.ReadAllText(path));
			}
		}

		[Fact]
		public void FindAndReplaceInCodeChangesTheText()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				_program.Run(form =>
				{
					Open(form, path);
					// Find is disabled until the code is shown.
					Assert.False(Click(form, "Edit.Find"));
					Assert.True(Click(form, "View.Code"));
					Assert.True(Click(form, "Edit.Find"));
					ActiproSoftware.SyntaxEditor.FindReplaceForm find = Application.OpenForms.OfType<ActiproSoftware.SyntaxEditor.FindReplaceForm>().Single();
					find.FindText = "body";
					find.ReplaceText = "BODY";
					// Three matches, "<body>", "Body" and "</body>", so the search ignores case.
					Assert.Equal(3, find.ReplaceAll());
					Assert.True(Selected(form).Modified);
					Assert.True(Click(form, "File.Save"));
					CloseAll(form);
					// Closing the document also closed the find form.
					Assert.Empty(Application.OpenForms.OfType<ActiproSoftware.SyntaxEditor.FindReplaceForm>());
				});
				Assert.Contains("<BODY>BODY</BODY>", File.ReadAllText(path));
			}
		}

		[Fact]
		public void PrintPageSetupAndPreviewPrintTheGrid()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				// With printers, each of the three dialogs is cancelled by closing it; without
				// any, each command shows a message that is answered OK.
				bool printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0;
				List<string> messages = new List<string>();
				foreach (Type dialog in new[] { typeof(PrintDialog), typeof(PageSetupDialog), typeof(PrintPreviewDialog) })
				{
					if (printers)
						_program.Expect(form => { form.DialogResult = DialogResult.Cancel; form.Close(); return true; });
					else
						_program.ExpectMessage(DialogResult.OK, messages);
				}
				_program.Run(form =>
				{
					Open(form, path);
					Assert.True(Click(form, "File.Print"));
					Assert.True(Click(form, "File.PageSetup"));
					Assert.True(Click(form, "File.PrintPreview"));
					CloseAll(form);
				});
				// With printers installed the list is empty and Assert.All passes.
				Assert.All(messages, message => Assert.Contains("No printers are installed", message));
			}
		}

		[Fact]
		public void ExportWritesAFileInEachFormat()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				Dictionary<string, string> exports = new Dictionary<string, string>
				{
					{ "HTML", "html" }, { "XML", "xml" }, { "MicrosoftExcel", "xls" }, { "TextFile", "txt" }, { "Rtf", "rtf" }, { "Mht", "mht" }, { "Pdf", "pdf" },
				};
				// One file dialog is queued per format; Keys and Values of one Dictionary
				// enumerate in the same order, so each dialog meets its own command.
				foreach (string extension in exports.Values)
					ExpectFile(Path.Combine(folder.Path, "export." + extension));
				_program.Run(form =>
				{
					Open(form, path);
					foreach (string command in exports.Keys)
						Assert.True(Click(form, "File.ExportTo" + command));
					CloseAll(form);
				});
				foreach (string extension in exports.Values)
				{
					string text = File.ReadAllText(Path.Combine(folder.Path, "export." + extension));
					// Every export except .mht holds the cell text literally.
					Assert.True(extension == "mht" || text.Contains("Old text"), extension);
				}
				// The PDF export begins with the PDF header.
				Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder.Path, "export.pdf")));
			}
		}

		[Fact]
		public void ManyDocumentsOpenInOneBatchWindowUpToFifty()
		{
			using (TempFolder folder = new TempFolder())
			{
				// 51 pages, one more than the limit, each with its own description text.
				List<string> paths = Enumerable.Range(1, 51).Select(i => folder.File("page" + i + ".htm", Html.Replace("Old text", "Text " + i))).ToList();
				BatchDocumentWindow batch = null;
				_program.Run(form =>
				{
					// Several documents opened together go into one BatchDocumentWindow and load
					// in the background, so Run returns before loading ends and WaitUntil polls
					// BatchOpenInProgress.
					form.OpenDocuments(paths.Take(3).ToList(), false);
					batch = form.BatchOperationTargetWindow;
				});
				Assert.True(_program.WaitUntil(() => !_program.Form.BatchOpenInProgress));
				// A document that cannot be read is reported as an error and left out.
				string broken = folder.File("broken.jpg", "not a picture");
				bool reported = false;
				_program.Run(form =>
				{
					Assert.Same(batch, Selected(form));
					Assert.Equal(3, batch.ContentPanel.Documents.Count);
					Assert.Equal(3, batch.CurrentGridView.RowCount);
					batch.Close();
					form.OpenDocuments(new List<string> { paths[0], broken, paths[1] }, false);
					batch = form.BatchOperationTargetWindow;
				});
				// The error report is a plain Form (exact type only); it is cancelled and noted.
				_program.Expect(dialog =>
				{
					if (dialog.GetType() != typeof(Form))
						return false;
					reported = true;
					dialog.DialogResult = DialogResult.Cancel;
					dialog.Close();
					return true;
				});
				Assert.True(_program.WaitUntil(() => !_program.Form.BatchOpenInProgress));
				Assert.True(reported);
				List<string> messages = new List<string>();
				_program.ExpectMessage(DialogResult.OK, messages);
				_program.Run(form =>
				{
					Assert.Same(batch, Selected(form));
					// The unreadable file was left out, leaving two documents.
					Assert.Equal(2, batch.ContentPanel.Documents.Count);
					batch.Close();
					// Opening all 51 shows the 50-document message, and Stop Operation halts
					// loading before it completes.
					form.OpenDocuments(paths, false);
					batch = form.BatchOperationTargetWindow;
					Assert.True(Click(form, "Tools.StopOperation"));
				});
				Assert.Contains("maximum of 50 documents", messages.Single());
				Assert.True(_program.WaitUntil(() => !_program.Form.BatchOpenInProgress));
				_program.Run(form =>
				{
					// Stopped early, the window holds at most 49 documents.
					Assert.InRange(batch.ContentPanel.Documents.Count, 0, 49);
					CloseAll(form);
				});
			}
		}

		[Fact]
		public void ExitAsksToSaveAndCancelKeepsTheProgramOpen()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
				// Two Cancel answers are queued for the save prompts that Exit raises.
				_program.Expect<Forms.SaveDocumentsForm>(DialogResult.Cancel);
				_program.Expect<Forms.SaveDocumentsForm>(DialogResult.Cancel);
				_program.Run(form =>
				{
					Open(form, path);
					SetValue(Selected(form), "content", "Old text", "Unsaved");
					Assert.True(Click(form, "File.Exit"));
					// After Cancel the main window is still shown and the project is still loaded.
					Assert.True(form.Visible);
					Assert.NotNull(ApplicationContext.CurrentProject);
					Assert.Equal(path, Selected(form).DocumentPath);
					CloseAllUnsaved(form);
				});
				// Cancelling Exit saved nothing.
				Assert.Equal(Html, File.ReadAllText(path));
			}
		}
	}
}
