/*
 * Drives validation in the running program through its main window, on the program's thread
 * through ProgramFixture.Run, and checks what the Compliance list and the log report. The
 * constructor swaps in the set from CreateElementSet. Dispose closes every document window with
 * IgnoreModifiedDocumentClose switched on and then puts the saved set back, so each test starts
 * with no open documents. Page writes an HTML file with one finding of every kind. The helpers
 * reach private fields and methods by reflection, so that commands run and grids are read as a
 * user would see them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Grid;
using EldaRen.App;
using EldaRen.Controls;
using metalib;
using metalib.Documents;
using metalib.DocumentStorages;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Validation from the main window: Tools ▸ Validate, Open and Validate, the Compliance list,
    /// Locate and Fix; against an element set of the test, whose labels differ from the names.
    /// </summary>
    [Collection("Program")]
    public class ComplianceTests : IDisposable
    {
        /// <summary>
        /// Reaches private instance members as well as public ones for the reflection below.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly ProgramFixture _program;
        private readonly TempFolder _folder = new TempFolder();
        /// <summary>
        /// These files are written into the program's own project folder, which outlives the test,
        /// so they are deleted in Dispose.
        /// </summary>
        private readonly List<string> _projectFiles = new List<string>();
        /// <summary>
        /// The project's element set from before the test, restored in Dispose.
        /// </summary>
        private MetadataElementSet _savedSet;

        public ComplianceTests(ProgramFixture program)
        {
            _program = program;
            _program.Run(form =>
            {
                _savedSet = ApplicationContext.CurrentProject.ElementSet;
                ApplicationContext.CurrentProject.ElementSet = CreateElementSet();
            });
        }

        public void Dispose()
        {
            _program.Run(form =>
            {
                // The flag is on only while the windows close and is then reset, so it does not
                // carry over to later tests that share the program.
                PropertyInfo ignoreChanges = typeof(DockForm).GetProperty("IgnoreModifiedDocumentClose", Members);
                ignoreChanges.SetValue(form, true);
                // ToList copies the windows before any is closed, so the closes do not run over
                // the live collection.
                Manager(form).DocumentWindows.Cast<DocumentWindow>().ToList().ForEach(window => window.Close());
                ignoreChanges.SetValue(form, false);
                ApplicationContext.CurrentProject.ElementSet = _savedSet;
            });
            // Project files are deleted only after the windows that showed them have closed.
            _projectFiles.ForEach(File.Delete);
            _folder.Dispose();
        }

        private static MetadataElementSet CreateElementSet()
        {
            // Labels differ from names, so rows for known elements show the label and an unknown
            // element such as colour shows its raw name.
            MetadataElementSet set = new MetadataElementSet();
            set.Name = "Compliance";
            set.Language = new Language { ISO639Code = "en", Name = "English" };
            // Against Page, dc.title complies because it is present and under 20 characters,
            // dc.rights is mandatory and absent, Sound is not in dc.type's list, generator is
            // deprecated, and keywords appears twice.
            set.Elements.Add(new MetadataElement { Name = "dc.title", Label = "Title", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, Editor = new MetadataElementEditor { MaxLength = 20 } });
            // Open, the list's only item, is the value Fix All gives the added Rights element.
            set.Elements.Add(new MetadataElement { Name = "dc.rights", Label = "Rights", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, ControlledList = new ControlledList { Items = { "Open" } } });
            set.Elements.Add(new MetadataElement { Name = "dc.type", Label = "Type", RecommendationLevel = MetadataElementRecommendationLevel.Optional, ControlledList = new ControlledList { Items = { "Text" } } });
            set.Elements.Add(new MetadataElement { Name = "generator", Label = "Generator", RecommendationLevel = MetadataElementRecommendationLevel.Optional, IsDepricated = true });
            // Pages have no XML/RDF elements: this one is never missing from them.
            set.Elements.Add(new MetadataElement { Name = "creator", Label = "Creator", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, ElementType = "XML/RDF" });
            set.Elements.Add(new MetadataElement { Name = "keywords", Label = "Keywords", RecommendationLevel = MetadataElementRecommendationLevel.Optional });
            return set;
        }

        /// <summary>A page with one finding of each kind, and a compliant title.</summary>
        private static string Page(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            // colour is in no set and the two keywords tags duplicate each other; with the set
            // above this yields six findings plus a success row for the title.
            File.WriteAllText(path, "<html><head><title>t</title>\n"
                + "<meta name=\"dc.title\" content=\"A page\">\n"
                + "<meta name=\"dc.type\" content=\"Sound\">\n"
                + "<meta name=\"generator\" content=\"x\">\n"
                + "<meta name=\"colour\" content=\"red\">\n"
                + "<meta name=\"keywords\" content=\"a\">\n"
                + "<meta name=\"keywords\" content=\"b\">\n"
                + "</head><body></body></html>");
            return path;
        }

        #region Helpers

        private static DockManager Manager(DockForm form)
        {
            // The form's dock manager sits in the private field dockManager.
            return (DockManager)typeof(DockForm).GetField("dockManager", Members).GetValue(form);
        }

        /// <summary>Runs a command as its menu item or shortcut does; false when it is disabled.</summary>
        private static bool Command(Control owner, string command)
        {
            // The first BarManager among the owner's fields holds the commands, and its private
            // RunShortcut is invoked with the named command.
            BarManager manager = owner.GetType().GetFields(Members).Select(f => f.GetValue(owner)).OfType<BarManager>().First();
            return (bool)typeof(BarManager).GetMethod("RunShortcut", Members).Invoke(manager, new object[] { manager.Commands[command] });
        }

        private static ValidationResultsList List(DockForm form)
        {
            return ProgramFixture.AllControls(form).OfType<ValidationResultsList>().Single();
        }

        private static GridView ListView(DockForm form)
        {
            // The list's grid view sits in the private field gridViewResults.
            return (GridView)typeof(ValidationResultsList).GetField("gridViewResults", Members).GetValue(List(form));
        }

        /// <summary>The Compliance list as shown: severity, element, document, fix and message.</summary>
        private static List<string> Rows(DockForm form)
        {
            GridView view = ListView(form);
            string[] columns = { "SeverityIcon", "ElementName", "DocumentUrlDisplay", "FixActionDisplay", "ErrorClassDisplay" };
            // Each row becomes the display text of the five columns joined by "|", in the list's
            // current order.
            return Enumerable.Range(0, view.RowCount).Select(row => string.Join("|", columns.Select(c => view.GetRowCellDisplayText(row, view.Columns[c])))).ToList();
        }

        private static void SelectResult(DockForm form, string label)
        {
            GridView view = ListView(form);
            // The first row with the label is taken, so for the duplicated Keywords it is the
            // first of the two.
            int row = Enumerable.Range(0, view.RowCount).First(r => (string)view.GetRowCellValue(r, "ElementName") == label);
            // Other selections are cleared so the command acts on this row alone.
            foreach (int selected in view.GetSelectedRows())
                view.UnselectRow(selected);
            view.FocusedRowHandle = row;
            view.SelectRow(row);
        }

        /// <summary>The rows of a document window's grid as "label=value".</summary>
        private static List<string> Elements(MetadataDocumentWindow window)
        {
            GridView view = window.CurrentGridView;
            // Only data rows are read; the name column shows the element's label, which the Fix
            // All check relies on.
            return Enumerable.Range(0, view.DataRowCount).Select(r => view.GetRowCellValue(r, "name") + "=" + view.GetRowCellValue(r, "content")).ToList();
        }

        private static string Log(DockForm form)
        {
            // The reporting window's only TextBox holds the whole log; tests cut it at its earlier
            // length to read only new lines.
            return ProgramFixture.AllControls(ProgramFixture.AllControls(form).OfType<GeneralReportingWindow>().Single()).OfType<TextBox>().Single().Text;
        }

        /// <summary>Ticks the file in the Project Explorer and runs its Open and Validate.</summary>
        private static void Check(DockForm form, string file)
        {
            ctlProjectExplorer explorer = ProgramFixture.AllControls(form).OfType<ctlProjectExplorer>().Single();
            // Refreshed first so a file written by the test appears in the tree.
            explorer.Handle_Refresh_Action();
            TreeView tree = ProgramFixture.AllControls(explorer).OfType<TreeView>().Single();
            tree.Nodes[0].Expand();
            // Children of the root are matched by the Path property of their Tag, and nodes
            // without a Tag are skipped.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag != null && file == (string)n.Tag.GetType().GetProperty("Path").GetValue(n.Tag));
            node.Checked = true;
            try
            {
                Assert.True(Command(explorer, "Main.OpenandValidate"));
            }
            finally
            {
                // Unticked even when the assertion fails, so later tests find nothing ticked.
                node.Checked = false;
            }
        }

        #endregion

        [Fact]
        public void ValidateListsTheFindingsOfTheSelectedDocumentAndWritesTheSummary()
        {
            string page = Page(_folder.Path, "page.htm");
            _program.Run(form =>
            {
                form.OpenDocument(page);
                // The log's length before validating, so only this run's summary is compared.
                int logStart = Log(form).Length;
                Assert.True(Command(form, "Tools.Validate"));

                // Five errors and one warning, each with the fix offered for it, then the
                // compliant title as a Success row.
                Assert.Equal(new[]
                {
                    "Error|Rights|" + page + "|Add|Rights element is missing.",
                    "Error|Type|" + page + "|Repair|Type element has the invalid value Sound assigned to it.",
                    "Warning|Generator|" + page + "|Remove|Generator element is deprecated.",
                    "Error|colour|" + page + "|Remove|colour element is unknown.",
                    "Error|Keywords|" + page + "|Remove|Keywords element duplicates Keywords element.",
                    "Error|Keywords|" + page + "|Remove|Keywords element duplicates Keywords element.",
                    "Success|Title|" + page + "|None|Complied",
                }, Rows(form));
                // Six validation errors: the deprecated generator's warning is counted with the
                // five errors.
                Assert.Equal("1 Document Scanned for Validation\r\n6 Document Validation Errors\r\n0 Documents Compliant\r\n", Log(form).Substring(logStart));
            });
        }

        [Fact]
        public void OpenAndValidateValidatesTheFileTickedInTheProjectExplorer()
        {
            // Written into the program's project folder so it shows in the Project Explorer; the
            // GUID keeps its name unique there.
            string page = Page(_program.Folder.Path, "checked-" + Guid.NewGuid().ToString("N") + ".htm");
            _projectFiles.Add(page);
            _program.Run(form =>
            {
                int logStart = Log(form).Length;
                Check(form, page);
                // Open and Validate opened the ticked file and made its window the selected
                // document.
                Assert.Equal(page, ((IDocumentWindow)Manager(form).SelectedDocument).DocumentPath);
                // Seven rows for this path; rows for other documents are not counted.
                Assert.Equal(7, Rows(form).Count(row => row.Contains("|" + page + "|")));
                Assert.Equal("1 Document Scanned for Validation\r\n6 Document Validation Errors\r\n0 Documents Compliant\r\n", Log(form).Substring(logStart));
            });
        }

        [Fact]
        public void ValidateOnABatchWindowListsEveryDocumentOfIt()
        {
            string[] pages = { Page(_folder.Path, "a.htm"), Page(_folder.Path, "b.htm") };
            int logStart = 0;
            _program.Run(form =>
            {
                logStart = Log(form).Length;
                // Open and Validate on two files: the batch window, validated once all are read.
                form.OpenDocuments(new List<string>(pages), true);
            });
            // WaitUntil polls until the batch flag clears and the log has grown, and the wait must
            // not time out.
            Assert.True(_program.WaitUntil(() => !_program.Form.BatchOpenInProgress && Log(_program.Form).Length > logStart));
            _program.Run(form =>
            {
                Assert.IsType<BatchDocumentWindow>(Manager(form).SelectedDocument);
                // Fourteen rows, seven per page, in one list.
                Assert.Equal(14, Rows(form).Count);
                Assert.All(pages, page => Assert.Equal(7, Rows(form).Count(row => row.Contains("|" + page + "|"))));
                // Two documents and twelve errors, six per page.
                Assert.Equal("2 Documents Scanned for Validation\r\n12 Document Validation Errors\r\n0 Documents Compliant\r\n", Log(form).Substring(logStart));
            });
        }

        [Fact]
        public void LocateAndDoubleClickFocusTheElementRowInItsWindow()
        {
            string page = Page(_folder.Path, "page.htm");
            _program.Run(form =>
            {
                MetadataDocumentWindow window = (MetadataDocumentWindow)form.OpenDocument(page);
                Assert.True(Command(form, "Tools.Validate"));
                SelectResult(form, "Generator");
                // Locate focuses the row of the selected finding's element in its document window.
                Assert.True(Command(List(form), "Compliance.Fix.Locate"));
                Assert.Equal("Generator", window.CurrentGridView.GetRowCellValue(window.CurrentGridView.FocusedRowHandle, "name"));

                SelectResult(form, "Type");
                // The double-click handler is private, so it is invoked directly with the grid
                // view as sender.
                typeof(ValidationResultsList).GetMethod("gridViewResults_DoubleClick", Members).Invoke(List(form), new object[] { ListView(form), EventArgs.Empty });
                Assert.Equal("Type", window.CurrentGridView.GetRowCellValue(window.CurrentGridView.FocusedRowHandle, "name"));
            });
        }

        [Fact]
        public void FixAndFixAllApplyTheSuggestedFixesToTheDocument()
        {
            string page = Page(_folder.Path, "page.htm");
            _program.Run(form =>
            {
                MetadataDocumentWindow window = (MetadataDocumentWindow)form.OpenDocument(page);
                Assert.True(Command(form, "Tools.Validate"));
                SelectResult(form, "colour");
                Assert.True(Command(List(form), "Compliance.Fix.Fix"));
                Assert.DoesNotContain("colour=red", Elements(window));
                // The fixed finding's row leaves the list, so seven rows become six.
                Assert.Equal(6, Rows(form).Count);

                SelectResult(form, "Title");
                // Fix All applies every pending fix, whichever row is selected: Rights is added
                // with its list's only item, Type is repaired to Text, and generator, colour and
                // both keywords tags are removed.
                Assert.True(Command(List(form), "Compliance.Fix.FixAll"));
                Assert.Equal(new[] { "Rights=Open", "Title=A page", "Type=Text" }, Elements(window).OrderBy(e => e));
                // Only the success row stays after the fixes.
                Assert.Equal(new[] { "Success|Title|" + page + "|None|Complied" }, Rows(form));

                Assert.True(Command(form, "Tools.Validate"));
                Assert.All(Rows(form), row => Assert.StartsWith("Success|", row));
                // A fresh validation finds the page compliant.
                Assert.EndsWith("0 Document Validation Errors\r\n1 Document Compliant\r\n", Log(form));
            });
        }

        [Fact]
        public void ClosingAWindowRemovesItsResultsOnly()
        {
            string first = Page(_folder.Path, "first.htm");
            string second = Page(_folder.Path, "second.htm");
            _program.Run(form =>
            {
                MetadataDocumentWindow window = (MetadataDocumentWindow)form.OpenDocument(first);
                form.OpenDocument(second);
                // The batch call gets file URIs of the two pages already open, and its rows name
                // them by their local paths.
                form.OpenDocuments(new List<string> { new Uri(first).AbsoluteUri, new Uri(second).AbsoluteUri }, true);
                Assert.Equal(14, Rows(form).Count);

                window.Close();
                // Closing the first window leaves exactly the second page's seven rows.
                Assert.Equal(7, Rows(form).Count);
                Assert.All(Rows(form), row => Assert.Contains("|" + second + "|", row));
            });
        }

        [Fact]
        public void NamesMatchTheSetInAnyCaseUnlessTheOptionsAskForCase()
        {
            string page = Path.Combine(_folder.Path, "case.htm");
            // DC.Title differs from the set's dc.title only in case, while dc.rights matches
            // exactly.
            File.WriteAllText(page, "<html><head><meta name=\"DC.Title\" content=\"A page\"><meta name=\"dc.rights\" content=\"Open\"></head></html>");
            // The setting is shared by the whole program, so its value is restored in finally.
            bool saved = Properties.Settings.Default.CaseSensitiveHtmlDocs;
            _program.Run(form =>
            {
                form.OpenDocument(page);
                try
                {
                    Properties.Settings.Default.CaseSensitiveHtmlDocs = false;
                    Assert.True(Command(form, "Tools.Validate"));
                    // Without case matching, DC.Title counts as Title and no row reports a
                    // finding.
                    Assert.All(Rows(form), row => Assert.StartsWith("Success|", row));

                    Properties.Settings.Default.CaseSensitiveHtmlDocs = true;
                    Assert.True(Command(form, "Tools.Validate"));
                    // With case matching, Title is missing, DC.Title is unknown and shown by its
                    // raw name, and Rights still complies.
                    Assert.Equal(new[]
                    {
                        "Error|Title|" + page + "|Add|Title element is missing.",
                        "Error|DC.Title|" + page + "|Remove|DC.Title element is unknown.",
                        "Success|Rights|" + page + "|None|Complied",
                    }, Rows(form));
                }
                finally
                {
                    Properties.Settings.Default.CaseSensitiveHtmlDocs = saved;
                }
            });
        }
    }
}
