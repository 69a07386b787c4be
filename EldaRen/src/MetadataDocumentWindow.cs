/*
 * Gives document windows one shared command layer. Most metadata, edit and print commands pass
 * straight to the grid that a subclass supplies through MetadataGrid. Delete and Select All go to
 * the code editor instead whenever it holds the focus. The modified flag changes only through
 * SetModified, which raises ModifiedChanged only on a real change. Text commands are off by
 * default and do nothing until a subclass with a code view overrides them. All print commands run
 * through one wrapper that turns a missing printer into a warning box.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraGrid.Views.Grid;
using metalib;
using EldaRen.App;
using EldaRen.Components;
using EldaRen.Controls;

namespace EldaRen
{
	/// <summary>
	/// Base of the document windows: the commands they carry out on their metadata grid, their
	/// modified state and the validation of their documents.
	/// </summary>
	public abstract class MetadataDocumentWindow : DocumentWindow, IDocumentWindow
	{
		#region Fields

		/// <summary>
		/// Written only by SetModified and read through Modified, so every change of state goes
		/// past the event check.
		/// </summary>
		private bool _modified;
		private bool _isOpenedInProjectContext;
		/// <summary>
		/// Kept apart from the editor so the setting is stored even while SyntaxEditor is null.
		/// </summary>
		private bool _lineModificationMarkingEnabled;

		#endregion

		#region Events

		/// <summary>
		/// Raised only when the modified flag actually flips, not on every SetModified call.
		/// </summary>
		public event EventHandler ModifiedChanged;

		public event EventHandler CommandsAvailabilityChanged;

		#endregion

		#region Document

		/// <summary>
		/// The grid that shows the window's metadata.
		/// </summary>
		protected abstract ctlMetadataGrid MetadataGrid { get; }

		/// <summary>
		/// Setting the same value again raises nothing: calling SetModified(true) on each of ten
		/// edits fires the event once, and again only after SetModified(false).
		/// </summary>
		protected void SetModified(bool modified)
		{
			if (_modified == modified)
				return;
			_modified = modified;
			if (ModifiedChanged != null)
				ModifiedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Only subclasses can raise CommandsAvailabilityChanged, and they do it through this
		/// method.
		/// </summary>
		protected void OnCommandsAvailabilityChanged()
		{
			if (CommandsAvailabilityChanged != null)
				CommandsAvailabilityChanged(this, EventArgs.Empty);
		}

		public override bool Modified
		{
			get { return _modified; }
		}

		public bool IsOpenedInProjectContext
		{
			get { return _isOpenedInProjectContext; }
			set { _isOpenedInProjectContext = value; }
		}

		public abstract DocumentState InnerDocumentState { get; }

		public abstract string DocumentPath { get; }

		public abstract IEnumerable<Uri> DocumentUrls { get; }

		public abstract bool ContainsDocument(Uri documentUrl);

		public abstract bool SaveDocument();

		public abstract bool SaveDocumentAs();

		public abstract bool CanSaveDocumentAs { get; }

		public abstract bool CanViewCode { get; }

		public abstract bool CanViewPreview { get; }

		public abstract bool CanViewSplit { get; }

		public abstract bool CanViewFull { get; }

		public abstract SyntaxEditor SyntaxEditor { get; }

		#endregion

		#region Metadata commands

		public void ExportMetadata(ExportFormat format)
		{
			MetadataGrid.ExportMetadata(format);
		}

		public GridView CurrentGridView
		{
			get { return MetadataGrid.CurrentGridView; }
		}

		public ISearchResultProvider MetadataSearchProvider
		{
			get { return MetadataGrid; }
		}

		public void ShowFindReplaceMetadataForm()
		{
			DockForm.Instance.ShowFindReplaceMetadataForm();
		}

		public bool CreateElements(List<ClipboardElementData> elements, ctlMetadataGrid.ElementConflictResolver resolver)
		{
			return MetadataGrid.CreateElements(elements, resolver);
		}

		public void BatchEditMetadata()
		{
			MetadataGrid.BatchEditMetadata();
		}

		public MetadataValidationResult ValidateMetadata()
		{
			return MetadataGrid.ValidateMetadata();
		}

		public void ValidateMetadata(MetadataValidationResult result, List<Uri> urlsOfDocumentsToValidate)
		{
			MetadataGrid.ValidateMetadata(result, urlsOfDocumentsToValidate);
		}

		/// <summary>
		/// A result belongs to this window when its document URL passes the subclass's
		/// ContainsDocument test.
		/// </summary>
		public bool ContainsValidationResultSource(MetadataElementValidationResult result)
		{
			return ContainsDocument(result.DocumentUrl);
		}

		public void FocusValidationResultSource(MetadataElementValidationResult result)
		{
			// The window is activated before the grid focuses the result.
			Activate();
			MetadataGrid.FocusResult(result);
		}

		public bool FixValidationResultSource(MetadataElementValidationResult result)
		{
			return MetadataGrid.FixResultSource(result);
		}

		#endregion

		#region Edit commands

		public bool CanCopyCut
		{
			get { return MetadataGrid.CanCopyCut; }
		}

		public bool CanPaste
		{
			// Depends only on the clipboard holding data in the ClipboardMetadataObject format,
			// not on focus, and Paste always goes to the grid.
			get { return Clipboard.ContainsData(ClipboardMetadataObject.Format); }
		}

		public bool CanDelete
		{
			// True whenever the editor has focus, even if the grid has nothing to delete, because
			// Delete then acts on the editor.
			get { return IsEditorFocused || MetadataGrid.CanDelete; }
		}

		/// <summary>
		/// Delete and Select All act on the code view while it has the focus.
		/// </summary>
		private bool IsEditorFocused
		{
			// The null check lets windows without a code view return null from SyntaxEditor.
			get { return SyntaxEditor != null && SyntaxEditor.ContainsFocus; }
		}

		public bool CanSelectAll
		{
			get { return true; }
		}

		public void Copy()
		{
			MetadataGrid.Copy();
		}

		public void Cut()
		{
			MetadataGrid.Cut();
		}

		public void Paste()
		{
			MetadataGrid.Paste();
		}

		public void Delete()
		{
			// Uses the same focus test as CanDelete, so the check and the action pick the same
			// target.
			if (IsEditorFocused)
				SyntaxEditor.SelectedView.Delete();
			else
				MetadataGrid.Delete();
		}

		public void SelectAll()
		{
			if (IsEditorFocused)
				SyntaxEditor.SelectedView.SelectAll();
			else
				MetadataGrid.SelectAllRows();
		}

		#endregion

		#region Text commands (the code view's; none by default) and printing

		public virtual bool CanIndentOutdent
		{
			get { return false; }
		}

		public virtual bool CanChangeLineModificationsMarkingMode
		{
			get { return false; }
		}

		/// <summary>
		/// The metadata grid prints.
		/// </summary>
		public bool CanPrint
		{
			get { return true; }
		}

		public virtual bool CanChangeCharacterCasing
		{
			get { return false; }
		}

		public virtual bool CanShowFindReplaceForm
		{
			get { return false; }
		}

		/// <summary>
		/// The code view, when the window has one, marks the lines changed since the last save.
		/// </summary>
		public bool LineModificationMarkingEnabled
		{
			get { return _lineModificationMarkingEnabled; }
			set
			{
				// The value is stored even when there is no editor, and it is passed on only if
				// one exists.
				_lineModificationMarkingEnabled = value;
				if (SyntaxEditor != null)
					SyntaxEditor.LineModificationMarkingEnabled = value;
			}
		}

		public virtual void ShowFindReplaceForm()
		{
			ShowFindReplaceMetadataForm();
		}

		public virtual void Indent()
		{
		}

		public virtual void Outdent()
		{
		}

		public virtual void ChangeCharacterCasing(CharacterCasing casing)
		{
		}

		public void Print()
		{
			RunPrintCommand(MetadataGrid.PrintMetadata);
		}

		public void PrintPreview()
		{
			RunPrintCommand(MetadataGrid.PrintPreviewMetadata);
		}

		public void PrintPageSetup()
		{
			RunPrintCommand(MetadataGrid.PageSetupMetadata);
		}

		/// <summary>
		/// Without a printer the user is told so.
		/// </summary>
		private void RunPrintCommand(Action command)
		{
			try
			{
				command();
			}
			catch (InvalidPrinterException exception)
			{
				// Shows the exception's message with the window's title as the caption. Exceptions
				// of any other type pass through to the caller.
				MessageBox.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion
	}
}
