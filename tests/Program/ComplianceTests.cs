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
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly ProgramFixture _program;
        private readonly TempFolder _folder = new TempFolder();
        private readonly List<string> _projectFiles = new List<string>();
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
                foreach (MetadataDocumentWindow window in Manager(form).DocumentWindows.Cast<MetadataDocumentWindow>().ToList())
                {
                    typeof(MetadataDocumentWindow).GetMethod("SetModified", Members).Invoke(window, new object[] { false });
                    window.Close();
                }
                ApplicationContext.CurrentProject.ElementSet = _savedSet;
            });
            _projectFiles.ForEach(File.Delete);
            _folder.Dispose();
        }

        private static MetadataElementSet CreateElementSet()
        {
            MetadataElementSet set = new MetadataElementSet();
            set.Name = "Compliance";
            set.Language = new Language { ISO639Code = "en", Name = "English" };
            set.Elements.Add(new MetadataElement { Name = "dc.title", Label = "Title", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, Editor = new MetadataElementEditor { MaxLength = 20 } });
            set.Elements.Add(new MetadataElement { Name = "dc.rights", Label = "Rights", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, ControlledList = new ControlledList { Items = { "Open" } } });
            set.Elements.Add(new MetadataElement { Name = "dc.type", Label = "Type", ControlledList = new ControlledList { Items = { "Text" } } });
            set.Elements.Add(new MetadataElement { Name = "generator", Label = "Generator", IsDepricated = true });
            set.Elements.Add(new MetadataElement { Name = "keywords", Label = "Keywords" });
            return set;
        }

        /// <summary>A page with one finding of each kind, and a compliant title.</summary>
        private static string Page(string folder, string name)
        {
            string path = Path.Combine(folder, name);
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
            return (DockManager)typeof(DockForm).GetField("dockManager", Members).GetValue(form);
        }

        /// <summary>Runs a command as its menu item or shortcut does; false when it is disabled.</summary>
        private static bool Command(Control owner, string command)
        {
            BarManager manager = owner.GetType().GetFields(Members).Select(f => f.GetValue(owner)).OfType<BarManager>().First();
            return (bool)typeof(BarManager).GetMethod("RunShortcut", Members).Invoke(manager, new object[] { manager.Commands[command] });
        }

        private static ValidationResultsList List(DockForm form)
        {
            return ProgramFixture.AllControls(form).OfType<ValidationResultsList>().Single();
        }

        private static GridView ListView(DockForm form)
        {
            return (GridView)typeof(ValidationResultsList).GetField("gridViewResults", Members).GetValue(List(form));
        }

        /// <summary>The Compliance list as shown: severity, element, document, fix and message.</summary>
        private static List<string> Rows(DockForm form)
        {
            GridView view = ListView(form);
            string[] columns = { "SeverityIcon", "ElementName", "DocumentUrlDisplay", "FixActionDisplay", "ErrorClassDisplay" };
            return Enumerable.Range(0, view.RowCount).Select(row => string.Join("|", columns.Select(c => view.GetRowCellDisplayText(row, view.Columns[c])))).ToList();
        }

        private static void SelectResult(DockForm form, string label)
        {
            GridView view = ListView(form);
            int row = Enumerable.Range(0, view.RowCount).First(r => (string)view.GetRowCellValue(r, "ElementName") == label);
            foreach (int selected in view.GetSelectedRows())
                view.UnselectRow(selected);
            view.FocusedRowHandle = row;
            view.SelectRow(row);
        }

        /// <summary>The rows of a document window's grid as "label=value".</summary>
        private static List<string> Elements(MetadataDocumentWindow window)
        {
            GridView view = window.CurrentGridView;
            return Enumerable.Range(0, view.DataRowCount).Select(r => view.GetRowCellValue(r, "name") + "=" + view.GetRowCellValue(r, "content")).ToList();
        }

        private static string Log(DockForm form)
        {
            return ProgramFixture.AllControls(ProgramFixture.AllControls(form).OfType<GeneralReportingWindow>().Single()).OfType<TextBox>().Single().Text;
        }

        #endregion

        [Fact]
        public void ValidateListsTheFindingsOfTheSelectedDocumentAndWritesTheSummary()
        {
            string page = Page(_folder.Path, "page.htm");
            _program.Run(form =>
            {
                form.OpenDocument(page);
                int logStart = Log(form).Length;
                Assert.True(Command(form, "Tools.Validate"));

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
                Assert.Equal("1 Document Scanned for Validation\r\n6 Document Validation Errors\r\n0 Documents Compliant\r\n", Log(form).Substring(logStart));
            });
        }
    }
}
