/*
 * Writes small HTML files with meta tags into a temporary folder, opens them in document windows
 * of the running program, and drives the metadata grid and the main menu as a user would. Each
 * test checks either the grid's rows or the saved file. The constructor swaps the current
 * project's element set for nine elements that cover every editor type, and Dispose undoes this.
 * All work on the program happens inside _program.Run, and file contents are read afterwards. A
 * dialog is answered by registering an expectation before the step that raises it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using EldaRen.App;
using EldaRen.Controls;
using EldaRen.Controls.MetadataElementEditors;
using metalib;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Editing a document's metadata in its window: the element editors, undo and redo, the
    /// clipboard, find and replace, and Global Change, each reached as the main window reaches it.
    /// </summary>
    [Collection("Program")]
    public class MetadataEditingTests : IDisposable
    {
        private readonly ProgramFixture _program;
        /// <summary>
        /// Holds this test's HTML files. It is disposed last, after the windows that use its files
        /// are closed.
        /// </summary>
        private readonly TempFolder _folder = new TempFolder();
        /// <summary>
        /// The project's element set from before the constructor replaced it. Dispose puts it back,
        /// so later tests see the original set.
        /// </summary>
        private MetadataElementSet _savedSet;
        /// <summary>
        /// Every window opened through Open or taken from a batch open, so Dispose can close them.
        /// </summary>
        private readonly List<IDocumentWindow> _windows = new List<IDocumentWindow>();

        public MetadataEditingTests(ProgramFixture program)
        {
            _program = program;
            _program.Run(form =>
            {
                // The set is swapped inside Run because it belongs to the running program.
                // Documents opened later are shown with these elements.
                _savedSet = ApplicationContext.CurrentProject.ElementSet;
                MetadataElementSet set = new MetadataElementSet();
                set.Elements.Add(Element("description", "Description", EditorType.SingleLineTextEditor, null));
                set.Elements.Add(Element("abstract", "Abstract", EditorType.GridTextEditor, null));
                set.Elements.Add(Element("notes", "Notes", EditorType.MultyLineTextEditor, null));
                set.Elements.Add(Element("keywords", "Keywords", EditorType.ComboBoxEditor, "alpha", "beta"));
                set.Elements.Add(Element("robots", "Robots", EditorType.RadioButtonEditor, "index", "noindex"));
                set.Elements.Add(Element("reviewed", "Reviewed", EditorType.CheckBoxEditor, null));
                // Two date elements: issued gets a format string in Element and modified does not,
                // so the Global Change test can see both display forms.
                set.Elements.Add(Element("issued", "Issued", EditorType.DateEditor, null));
                set.Elements.Add(Element("modified", "Modified", EditorType.DateEditor, null));
                set.Elements.Add(Element("source", "Source", EditorType.HyperlinkEditor, null));
                ApplicationContext.CurrentProject.ElementSet = set;
            });
        }

        /// <summary>
        /// Passing a lone null for the params array gives list == null, so that element gets no
        /// controlled list. Passing values creates a list with those items.
        /// </summary>
        private static MetadataElement Element(string name, string label, EditorType editorType, params string[] list)
        {
            MetadataElement element = new MetadataElement { Name = name, Label = label, ElementType = "HTML" };
            // Only "issued" gets the dd.MM.yyyy format. Every other editor keeps a null format
            // string.
            element.Editor = new MetadataElementEditor { EditorType = editorType, FormatString = name == "issued" ? "dd.MM.yyyy" : null };
            if (list != null)
            {
                // Every list-backed element gets ControlledListID 1 and a new list holding the
                // given items in order.
                element.ControlledListID = 1;
                element.ControlledList = new ControlledList();
                element.ControlledList.Items.AddRange(list);
            }
            return element;
        }

        public void Dispose()
        {
            // Windows are closed before the element set is restored, so none of them is still open
            // while the set changes.
            _program.Run(form =>
            {
                // Edited documents are closed without saving.
                foreach (IDocumentWindow window in _windows)
                {
                    // Closing a changed document brings up a dialog. The expectation is registered
                    // first and answers No, so the file keeps what the test saved, if anything.
                    // Unchanged windows close without a dialog.
                    if (window.InnerDocumentState != DocumentState.Unchanged)
                        _program.Expect(dialog => { dialog.DialogResult = DialogResult.No; dialog.Close(); return true; });
                    ((DocumentWindow)window).Close();
                }
                ApplicationContext.CurrentProject.ElementSet = _savedSet;
            });
            // Runs outside Run, after every window holding one of its files is closed.
            _folder.Dispose();
        }

        #region Helpers

        /// <summary>
        /// Each "name=content" pair becomes one meta tag, for example "keywords=alpha" gives
        /// &lt;meta name="keywords" content="alpha"&gt;. Only the first two parts of the split are
        /// used, so anything after a second '=' is dropped. The returned path is used both to open
        /// and to read the file back.
        /// </summary>
        private string Html(string name, params string[] metas)
        {
            return _folder.File(name, "<html><head><title>t</title>\n"
                + string.Concat(metas.Select(m => "<meta name=\"" + m.Split('=')[0] + "\" content=\"" + m.Split('=')[1] + "\">\n"))
                + "</head><body></body></html>");
        }

        /// <summary>
        /// Each data row becomes "label=content" in grid order, for example "Description=d" for the
        /// meta tag named description. A name that has no element stays raw, as in "mystery=d".
        /// Null rows are skipped.
        /// </summary>
        private static string[] Rows(IDocumentWindow window)
        {
            GridView view = window.CurrentGridView;
            return Enumerable.Range(0, view.DataRowCount).Select(h => view.GetDataRow(h)).Where(r => r != null)
                .Select(r => r["name"] + "=" + r["content"]).ToArray();
        }

        private static int RowOf(GridView view, string label)
        {
            // First throws when no row has the label, which fails the calling test.
            return Enumerable.Range(0, view.DataRowCount).First(h => (string)view.GetDataRow(h)["name"] == label);
        }

        /// <summary>Clicks a main-menu item as the user does; false when it is disabled.</summary>
        private static bool Click(DockForm form, string menu, string item)
        {
            // Only the visible menu strip is searched, and '&' is stripped as in the menu checks.
            MenuStrip strip = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(s => s.Visible);
            ToolStripMenuItem top = strip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == menu);
            // The drop-down is opened and closed around the lookup, as a user opening the menu
            // would, before Enabled is read.
            top.ShowDropDown();
            ToolStripMenuItem found = top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == item);
            top.HideDropDown();
            // A disabled item is not clicked. The false result lets tests assert that a command is
            // unavailable, such as Undo with nothing left to undo.
            if (!found.Enabled)
                return false;
            found.PerformClick();
            return true;
        }

        /// <summary>Focuses and selects the row, as a click on its row indicator does.</summary>
        private static void Select(GridView view, string label)
        {
            // Focuses the name column and selects the whole row. Edit > Delete, Copy and Cut then
            // act on this row.
            view.FocusedRowHandle = RowOf(view, label);
            view.FocusedColumn = view.Columns["name"];
            view.SelectRow(view.FocusedRowHandle);
        }

        /// <summary>Adds a row through the new-item row and commits it.</summary>
        private static void AddRow(GridView view, string name, string content)
        {
            // Each cell is typed in its own editor and closed before the next. UpdateCurrentRow
            // must succeed, or the test fails here. The name given is a label, so "Keywords" is
            // saved under the meta name keywords.
            view.AddNewRow();
            view.FocusedColumn = view.Columns["name"];
            view.ShowEditor();
            view.ActiveEditor.Text = name;
            view.CloseEditor();
            view.FocusedColumn = view.Columns["content"];
            view.ShowEditor();
            view.ActiveEditor.Text = content;
            view.CloseEditor();
            Assert.True(view.UpdateCurrentRow());
        }

        /// <summary>
        /// Leaves the editor open. Callers either type into ActiveEditor and call CloseEditor to
        /// keep the text, or call HideEditor to drop it.
        /// </summary>
        private static void Focus(GridView view, int rowHandle, string column)
        {
            view.FocusedRowHandle = rowHandle;
            view.FocusedColumn = view.Columns[column];
            view.ShowEditor();
        }

        private IDocumentWindow Open(DockForm form, string path)
        {
            // The window is recorded before it is returned, so Dispose closes it even if the test
            // fails later.
            IDocumentWindow window = form.OpenDocument(path);
            _windows.Add(window);
            return window;
        }

        private static Control Control(Control parent, string name)
        {
            // The first descendant with that Name. First throws when there is none.
            return ProgramFixture.AllControls(parent).First(c => c.Name == name);
        }

        #endregion

        [Fact]
        public void EditingAValueOpensTheEditorOfItsElementAndEditsReachTheDocument()
        {
            string path = Html("editors.html", "description=d", "abstract=a", "notes=n", "keywords=alpha", "robots=index",
                "reviewed=false", "issued=01.02.2020", "source=http://x.org/");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                GridView view = window.CurrentGridView;
                Dictionary<string, RepositoryItem> items = new Dictionary<string, RepositoryItem>();
                // Records the editor item the grid picks for each edited cell, keyed
                // "Label.field", for example "Keywords.content". The handler is removed in finally
                // so it does not outlive this test.
                CustomRowCellEditEventHandler record = (sender, e) => items[(string)view.GetDataRow(e.RowHandle)["name"] + "." + e.Column.FieldName] = e.RepositoryItem;
                view.CustomRowCellEdit += record;
                try
                {
                    foreach (string label in new[] { "Description", "Abstract", "Notes", "Keywords", "Robots", "Reviewed", "Issued", "Source" })
                    {
                        Focus(view, RowOf(view, label), "content");
                        // HideEditor drops the editor without writing, so this pass only records
                        // editor items and leaves every value unchanged.
                        view.HideEditor();
                    }
                    Focus(view, RowOf(view, "Description"), "name");
                    view.HideEditor();
                }
                finally
                {
                    view.CustomRowCellEdit -= record;
                }
                Assert.IsType<RepositoryItemTextEdit>(items["Description.content"]);
                // GridTextEditor maps to a memo edit and MultyLineTextEditor to a memo-ex edit.
                // The combo box and the date edit carry the element's list and format string.
                Assert.IsType<RepositoryItemMemoEdit>(items["Abstract.content"]);
                Assert.IsType<RepositoryItemMemoExEdit>(items["Notes.content"]);
                Assert.Equal(new object[] { "alpha", "beta" }, ((RepositoryItemComboBox)items["Keywords.content"]).Items.Cast<object>().ToArray());
                Assert.IsType<RepositoryItemRadioGroup>(items["Robots.content"]);
                Assert.IsType<RepositoryItemCheckEdit>(items["Reviewed.content"]);
                Assert.Equal("dd.MM.yyyy", ((RepositoryItemDateEdit)items["Issued.content"]).DisplayFormat.FormatString);
                Assert.IsType<RepositoryItemHyperLinkEdit>(items["Source.content"]);
                // The name column is edited with a combo box whose items include the element
                // labels.
                Assert.Contains("Keywords", ((RepositoryItemComboBox)items["Description.name"]).Items.Cast<object>());

                // A change goes to every selected cell of the column, a deleted row leaves the
                // document, and a row added in the new-item row joins it, on save.
                view.FocusedRowHandle = RowOf(view, "Description");
                view.FocusedColumn = view.Columns["content"];
                // Selects the content cells from Description to Abstract. The single value typed
                // next is written to both, and Abstract shows it before any save.
                view.SelectCells(RowOf(view, "Description"), view.Columns["content"], RowOf(view, "Abstract"), view.Columns["content"]);
                view.ShowEditor();
                view.ActiveEditor.Text = "same";
                view.CloseEditor();
                Assert.True(view.UpdateCurrentRow());
                Assert.Contains("Abstract=same", Rows(window));
                Select(view, "Notes");
                Assert.True(Click(form, "Edit", "Delete"));
                NewItemRowPosition position = EldaRen.Properties.Settings.Default.MetadataEditorNewItemRowPosition;
                // The setting is applied to the open view at once, without reopening the window.
                // The old value is put back right away.
                EldaRen.Properties.Settings.Default.MetadataEditorNewItemRowPosition = NewItemRowPosition.Bottom;
                Assert.Equal(NewItemRowPosition.Bottom, view.OptionsView.NewItemRowPosition);
                EldaRen.Properties.Settings.Default.MetadataEditorNewItemRowPosition = position;
                // The file already has a source tag. The added Source row is checked only by its
                // new content after saving.
                AddRow(view, "Source", "http://y.org/");
                Assert.True(Click(form, "File", "Save"));
            });
            // Read after Run, once Save has written the file.
            string saved = File.ReadAllText(path);
            Assert.Contains("name=\"description\" content=\"same\"", saved);
            Assert.Contains("name=\"abstract\" content=\"same\"", saved);
            Assert.Contains("content=\"http://y.org/\"", saved);
            // No "notes" text is left at all, so the deleted row's meta tag is gone rather than
            // emptied.
            Assert.DoesNotContain("notes", saved);
        }

        [Fact]
        public void UnknownNameAsksBeforeItIsKept()
        {
            string path = Html("unknown.html", "description=d");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                GridView view = window.CurrentGridView;
                bool ignore = EldaRen.Properties.Settings.Default.IgnoreUnknownElementNames;
                // Turned off so that renaming to a name outside the element set brings up a
                // question. It is restored in finally even if an assert fails.
                EldaRen.Properties.Settings.Default.IgnoreUnknownElementNames = false;
                try
                {
                    // No is registered before the rename. Refusing leaves the row as it was.
                    _program.Expect<YesNoDialog>(DialogResult.No);
                    Focus(view, RowOf(view, "Description"), "name");
                    view.ActiveEditor.Text = "mystery";
                    view.CloseEditor();
                    Assert.Equal(new[] { "Description=d" }, Rows(window));
                    _program.Expect<YesNoDialog>(DialogResult.Yes);
                    // The editor reopens on the same focused name cell. This time Yes keeps the
                    // unknown name, shown raw because it has no label.
                    view.ShowEditor();
                    view.ActiveEditor.Text = "mystery";
                    view.CloseEditor();
                    Assert.Equal(new[] { "mystery=d" }, Rows(window));
                }
                finally
                {
                    EldaRen.Properties.Settings.Default.IgnoreUnknownElementNames = ignore;
                }
            });
        }

        [Fact]
        public void UndoAndRedoReverseGridEditsAndSetTheMenu()
        {
            string path = Html("undo.html", "description=before");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                GridView view = window.CurrentGridView;
                Focus(view, RowOf(view, "Description"), "content");
                view.ActiveEditor.Text = "after";
                view.CloseEditor();
                Assert.True(view.UpdateCurrentRow());
                // The undo history traced: edit to "after", undo gives "before", redo gives
                // "after". Delete empties the grid, undo restores "after", a second undo gives
                // "before", and a third finds Undo disabled.
                Assert.True(Click(form, "Edit", "Undo"));
                Assert.Equal(new[] { "Description=before" }, Rows(window));
                Assert.True(Click(form, "Edit", "Redo"));
                Assert.Equal(new[] { "Description=after" }, Rows(window));
                Select(view, "Description");
                Assert.True(Click(form, "Edit", "Delete"));
                Assert.Empty(Rows(window));
                Assert.True(Click(form, "Edit", "Undo"));
                Assert.Equal(new[] { "Description=after" }, Rows(window));
                Assert.True(Click(form, "Edit", "Undo"));
                Assert.Equal(new[] { "Description=before" }, Rows(window));
                Assert.False(Click(form, "Edit", "Undo"));
                Assert.True(Click(form, "Edit", "Redo"));
                // A new row with only a content value. Undo removes the whole added row at once,
                // leaving the single redone row.
                view.AddNewRow();
                view.FocusedColumn = view.Columns["content"];
                view.ShowEditor();
                view.ActiveEditor.Text = "added";
                view.CloseEditor();
                Assert.True(view.UpdateCurrentRow());
                Assert.Equal(2, Rows(window).Length);
                Assert.True(Click(form, "Edit", "Undo"));
                Assert.Equal(new[] { "Description=after" }, Rows(window));
            });
        }

        [Fact]
        public void AnAddedRowIsWrittenOnceAndLaterSavesUpdateAndRemoveIt()
        {
            string path = Html("added.html", "description=d");
            // Counts name="keywords" tags by splitting the file on them, since n tags give n+1
            // pieces.
            Func<int> tags = () => File.ReadAllText(path).Split(new[] { "name=\"keywords\"" }, StringSplitOptions.None).Length - 1;
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                GridView view = window.CurrentGridView;
                AddRow(view, "Keywords", "alpha");
                Assert.True(Click(form, "File", "Save"));
                Focus(view, RowOf(view, "Keywords"), "content");
                view.ActiveEditor.Text = "beta";
                view.CloseEditor();
                Assert.True(view.UpdateCurrentRow());
                Assert.True(Click(form, "File", "Save"));
                // After two saves the tag occurs once, so the second save updated the row added by
                // the first rather than writing it again.
                Assert.Equal(1, tags());
                Assert.Contains("content=\"beta\"", File.ReadAllText(path));
                Select(view, "Keywords");
                Assert.True(Click(form, "Edit", "Delete"));
                Assert.True(Click(form, "File", "Save"));
            });
            // After the row is deleted and saved, no keywords tag is left.
            Assert.Equal(0, tags());
        }

        [Fact]
        public void OpeningDocumentsTogetherLeavesNothingToUndoAndGlobalChangeWritesNewElements()
        {
            string[] paths = { Html("batch1.html", "abstract=one"), Html("batch2.html", "abstract=two") };
            _program.Run(form => form.OpenDocuments(paths.ToList(), false));
            // The batch open goes on after Run returns. WaitUntil polls the form until it is done,
            // and a false result, such as a timeout, fails the test.
            Assert.True(_program.WaitUntil(() => !_program.Form.BatchOpenInProgress));
            _program.Run(form =>
            {
                // Both files are shown in the selected document window, one abstract row each.
                // That window is added for Dispose to close.
                IDocumentWindow batch = (IDocumentWindow)ProgramFixture.Docks(form).SelectedDocument;
                _windows.Add(batch);
                Assert.Equal(2, batch.CurrentGridView.DataRowCount);
                // Loading leaves nothing to undo, so Undo is disabled.
                Assert.False(Click(form, "Edit", "Undo"));
                _program.Expect(dialog =>
                {
                    EditMetadataForm edit = dialog as EditMetadataForm;
                    // Other dialogs are not handled by this expectation.
                    if (edit == null)
                        return false;
                    MasterMetadataEditor description = ProgramFixture.AllControls(edit).OfType<MasterMetadataEditor>().First(e => e.Elements[0].Name == "description");
                    ProgramFixture.AllControls(description).OfType<TextBox>().First().Text = "global";
                    ((Button)Control(edit, "buttonOk")).PerformClick();
                    return true;
                });
                // All rows are selected before Global Change. Description is written into both
                // files even though neither had one.
                batch.CurrentGridView.SelectAll();
                Assert.True(Click(form, "Tools", "Global Change"));
                Assert.True(Click(form, "File", "Save"));
            });
            Assert.All(paths, path => Assert.Contains("name=\"description\" content=\"global\"", File.ReadAllText(path)));
        }

        [Fact]
        public void RowsAreCutCopiedAndPastedWithinAndBetweenDocuments()
        {
            string first = Html("first.html", "description=one", "keywords=alpha");
            string second = Html("second.html", "description=two");
            _program.Run(form =>
            {
                IDocumentWindow source = Open(form, first);
                IDocumentWindow target = Open(form, second);
                ((DocumentWindow)source).Activate();
                GridView view = source.CurrentGridView;
                Select(view, "Description");
                Assert.True(Click(form, "Edit", "Copy"));
                // The name exists: the conflict is asked as in the Elements panel.
                _program.Expect<ConflictResolutionForm>(DialogResult.No);
                Assert.True(Click(form, "Edit", "Paste"));
                // Sorted because where the pasted row lands is not checked.
                Assert.Equal(new[] { "Description=one", "Description=one", "Keywords=alpha" }, Rows(source).OrderBy(r => r).ToArray());
                Select(view, "Keywords");
                // Cut removes the row at once. Pasting it into the other window adds it there
                // under its own label.
                Assert.True(Click(form, "Edit", "Cut"));
                Assert.DoesNotContain("Keywords=alpha", Rows(source));
                ((DocumentWindow)target).Activate();
                Assert.True(Click(form, "Edit", "Paste"));
                Assert.Equal(new[] { "Description=two", "Keywords=alpha" }, Rows(target));
            });
        }

        [Fact]
        public void FindAndReplaceMetadataFindsAndReplacesInTheCurrentGrid()
        {
            string path = Html("find.html", "description=red fox", "abstract=a red hen");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                Assert.True(Click(form, "Edit", "Find and Replace Metadata"));
                // The form is reached through the main form's field, to read the controls the menu
                // command showed.
                FindReplaceMetadataForm find = form._findReplaceMetadataForm;
                Assert.True(find.Visible);
                Control(find, "txtTerm").Text = "red";
                ((Button)Control(find, "btnFind")).PerformClick();
                GridView view = window.CurrentGridView;
                TextEdit editor = (TextEdit)view.ActiveEditor;
                // The first hit opens the editor on "red fox" with "red" selected: start 0, length
                // 3.
                Assert.Equal(new[] { 0, 3 }, new[] { editor.SelectionStart, editor.SelectionLength });
                // The replacement typed after the Find is the one Replace writes.
                Control(find, "txtReplace").Text = "blue";
                ((Button)Control(find, "btnReplace")).PerformClick();
                Assert.Equal("blue fox", editor.Text);
                // Replace All raises two message boxes, answered Yes and then OK. Both are
                // registered before the click.
                _program.ExpectMessage(DialogResult.Yes);
                _program.ExpectMessage(DialogResult.OK);
                ((Button)Control(find, "btnReplaceAll")).PerformClick();
                // Both rows are now replaced. They are sorted, so only their contents are
                // compared.
                Assert.Equal(new[] { "Abstract=a blue hen", "Description=blue fox" }, Rows(window).OrderBy(r => r).ToArray());
                find.Close();
            });
        }

        [Fact]
        public void ReplaceAfterTheHitsEditorClosedAndReplaceAllAfterAFindMidwayReachEveryRow()
        {
            string path = Html("midway.html", "description=red fox", "abstract=a red hen", "notes=red cat");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                Assert.True(Click(form, "Edit", "Find and Replace Metadata"));
                FindReplaceMetadataForm find = form._findReplaceMetadataForm;
                GridView view = window.CurrentGridView;
                int selectionChanges = 0;
                view.SelectionChanged += delegate { selectionChanges++; };
                Control(find, "txtTerm").Text = "red";
                Control(find, "txtReplace").Text = "blue";
                ((Button)Control(find, "btnFind")).PerformClick();
                // A click elsewhere closes the hit's editor: Replace goes on to the next hit.
                view.CloseEditor();
                ((Button)Control(find, "btnReplace")).PerformClick();
                // With the hit's editor closed, Replace moves on to the next hit and replaces it,
                // so Abstract's editor shows "a blue hen".
                Assert.Equal("a blue hen", view.ActiveEditor.Text);
                // The grid's selection is announced again after the hits: a click on the first
                // row's indicator is announced as a selection change.
                DataGridView surface = ProgramFixture.AllControls((Control)window).OfType<DataGridView>().Single();
                Rectangle indicator = surface.GetCellDisplayRectangle(-1, 0, false);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(surface,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, indicator.X + 2, indicator.Y + 2, 0) });
                // Counts SelectionChanged raised on the grid view since the handler was attached.
                // At least one must have come from the indicator click.
                Assert.NotEqual(0, selectionChanges);
                // A Find on the third row, then Replace All: the first row is replaced too.
                ((Button)Control(find, "btnFind")).PerformClick();
                _program.ExpectMessage(DialogResult.Yes);
                _program.ExpectMessage(DialogResult.OK);
                ((Button)Control(find, "btnReplaceAll")).PerformClick();
                // Not sorted: the rows stay in file order. Description, still "red fox" before
                // Replace All, is replaced even though the Find started on Notes.
                Assert.Equal(new[] { "Description=blue fox", "Abstract=a blue hen", "Notes=blue cat" }, Rows(window));
                find.Close();
            });
        }

        [Fact]
        public void GlobalChangeSetsAndClearsValuesInTheWindowsDocuments()
        {
            string path = Html("global.html", "description=d", "reviewed=false", "abstract=a");
            _program.Run(form =>
            {
                IDocumentWindow window = Open(form, path);
                string title = null;
                _program.Expect(dialog =>
                {
                    EditMetadataForm edit = dialog as EditMetadataForm;
                    if (edit == null)
                        return false;
                    // The dialog's title is saved so it can be checked after the dialog closes.
                    title = edit.Text;
                    List<MasterMetadataEditor> editors = ProgramFixture.AllControls(edit).OfType<MasterMetadataEditor>().ToList();
                    MasterMetadataEditor description = editors.First(e => e.Elements[0].Name == "description");
                    ProgramFixture.AllControls(description).OfType<TextBox>().First().Text = "global";
                    // Each element's editor is found by its first element name. The reviewed box
                    // is the one not labelled Clear.
                    ProgramFixture.AllControls(editors.First(e => e.Elements[0].Name == "reviewed")).OfType<CheckBox>().First(c => c.Text != "Clear").Checked = true;
                    foreach (string date in new[] { "issued", "modified" })
                        ProgramFixture.AllControls(editors.First(e => e.Elements[0].Name == date)).OfType<DateTimePicker>().First().Value = new DateTime(2021, 3, 4);
                    // Checking Clear on abstract removes its value. The only check is that no row
                    // still starts with "Abstract=a".
                    ProgramFixture.AllControls(editors.First(e => e.Elements[0].Name == "abstract")).OfType<CheckBox>().First(c => c.Text == "Clear").Checked = true;
                    ((Button)Control(edit, "buttonOk")).PerformClick();
                    return true;
                });
                Assert.True(Click(form, "Tools", "Global Change"));
                // The title names the file, which shows the dialog works on this window's
                // document.
                Assert.Contains("global.html", title);
                string[] rows = Rows(window);
                Assert.Contains("Description=global", rows);
                Assert.Contains("Reviewed=true", rows);
                Assert.Contains("Issued=04.03.2021", rows);
                Assert.Contains("Modified=2021-03-04", rows);
                Assert.DoesNotContain(rows, r => r.StartsWith("Abstract=a"));
            });
        }
    }
}
