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
using Xunit;

namespace EldaRen.Tests
{
	/// <summary>
	/// The document windows as the main window joins them: commands are clicked in its menus,
	/// file dialogs answered, on files each test makes.
	/// </summary>
	[Collection("Program")]
	public class DocumentWindowTests
	{
		private const string Html = "<html>\r\n<head>\r\n<title>Page</title>\r\n<meta name=\"description\" content=\"Old text\">\r\n</head>\r\n<body>Body</body>\r\n</html>\r\n";

		private readonly ProgramFixture _program;

		public DocumentWindowTests(ProgramFixture program)
		{
			_program = program;
		}

		#region Helpers

		private static T Field<T>(object target, string name)
		{
			Type type = target.GetType();
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
				type = type.BaseType;
			return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		private static DockManager Docks(DockForm form)
		{
			return Field<DockManager>(form, "dockManager");
		}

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
			MenuStrip menu = ProgramFixture.AllControls(form).OfType<MenuStrip>().First(strip => strip.Visible);
			ToolStripMenuItem item = Find(menu.Items, command);
			Assert.True(item != null, command + " is not in the menu");
			if (!item.Enabled)
				return false;
			item.PerformClick();
			return true;
		}

		private static ToolStripMenuItem Find(ToolStripItemCollection items, string command)
		{
			foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
			{
				BarCommandLink link = item.Tag as BarCommandLink;
				if (link != null && link.CommandCore.FullName == command)
					return item;
				if (command.StartsWith(item.Text.Replace("&", "").Split(' ')[0].Replace(".", "")) || item.DropDownItems.Count > 0 || link is BarPopupButtonLink)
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

		/// <summary>
		/// Answers the next file dialog with the path: Mono's dialog takes it through its own
		/// SetFileAndDirectory, then its Open/Save button is clicked.
		/// </summary>
		private void ExpectFile(string path)
		{
			_program.Expect(form =>
			{
				FieldInfo owner = typeof(CommonDialog).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm").GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
				FileDialog dialog = owner.DeclaringType.IsInstanceOfType(form) ? owner.GetValue(form) as FileDialog : null;
				if (dialog == null)
					return false;
				typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { path });
				Field<Button>(dialog, "openSaveButton").PerformClick();
				return true;
			});
		}

		private static void SetValue(IDocumentWindow window, string column, string oldValue, string newValue)
		{
			GridView view = window.CurrentGridView;
			int row = Enumerable.Range(0, view.RowCount).Single(i => (view.GetRowCellValue(i, view.Columns[column]) as string) == oldValue);
			view.SetRowCellValue(row, view.Columns[column], newValue);
			view.UpdateCurrentRow();
		}

		#endregion

		[Fact]
		public void FileOpenShowsTheMetadataAndSaveWritesAnEditedValue()
		{
			using (TempFolder folder = new TempFolder())
			{
				string path = folder.File("page.htm", Html);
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
					Assert.Contains("content=\"New text\"", File.ReadAllText(path));
					Assert.True(Click(form, "File.CloseDocument"));
					Assert.Null(Selected(form));
				});
			}
		}
	}
}
