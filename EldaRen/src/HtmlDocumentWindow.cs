using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using metalib;
using metalib.Documents;
using metalib.DocumentStorages;
using metalib.DocumentTypePlugins;
using EldaRen.Controls;
using EldaRen.Properties;

namespace EldaRen
{
	/// <summary>
	/// The window of one document: its metadata in the grid and, for a text document, its text in
	/// the code view. Grid edits are written into the document through its parser and mark the
	/// window modified; saving writes the document back to its storage.
	/// </summary>
	public partial class HtmlDocumentWindow : MetadataDocumentWindow
	{
		#region Fields

		private BaseDocument _document;
		private FindReplaceForm _findReplaceForm;
		/// <summary>
		/// True once the user edited the code since the grid was filled.
		/// </summary>
		private bool _codeEdited;

		#endregion

		#region Constructors

		/// <summary>
		/// A new, empty document of the type.
		/// </summary>
		public HtmlDocumentWindow(DocumentType documentType)
			: this(BaseDocument.CreateEmptyDocument(documentType))
		{
		}

		public HtmlDocumentWindow(BaseDocumentStorage storage, DocumentType documentType)
			: this(BaseDocument.Open(storage))
		{
		}

		private HtmlDocumentWindow(BaseDocument document)
		{
			InitializeComponent();
			metadataGrid.IsInSingleDocumentMode = true;
			metadataGrid.EnableUndoRedoTracking = true;
			metadataGrid.ValidateElementType += metadataGrid_ValidateElementType;
			metadataGrid.FillingElementNames += metadataGrid_FillingElementNames;
			metadataGrid.MetaTagsValueChanged += metadataGrid_MetaTagsValueChanged;
			metadataGrid.CommandsAvailabilityChanged += delegate { OnCommandsAvailabilityChanged(); };
			this.Closed += delegate
			{
				_document.Close();
				if (_findReplaceForm != null)
					_findReplaceForm.Dispose();
			};
			LineModificationMarkingEnabled = Settings.Default.SyntaxEditorMarkLineModifications;
			ShowDocument(document);
			UpdateLayout();
		}

		#endregion

		#region Document

		/// <summary>
		/// Shows the document's metadata, and its text when it is a text document, whose content
		/// holder becomes the code view's document.
		/// </summary>
		private void ShowDocument(BaseDocument document)
		{
			_document = document;
			Text = Path.GetFileName(Uri.UnescapeDataString(document.Storage.Url.AbsolutePath));
			Key = DocumentPath;
			TextDocument textDocument = document as TextDocument;
			if (textDocument != null)
			{
				syntaxEditor.Document.Text = textDocument.Content;
				syntaxEditor.Document.Modified = false;
				textDocument.ContentHolder = new SyntaxEditorContentHolder(syntaxEditor.Document);
				if (IsPreviewShown)
					LoadPreview();
			}
			metadataGrid.DocumentUrl = document.Storage.Url.AbsoluteUri;
			metadataGrid.FillGrid(document.Parser.ExtractMetaTags(), metadataGrid_MetadataUpdate);
			_codeEdited = false;
			SetModified(false);
		}

		private void metadataGrid_MetadataUpdate(object sender, MetadataUpdateEventArgs e)
		{
			_document.Parser.UpdateMetaTags(e.UpdatedElements, new List<IMetadataElement>(e.DeletedElements));
		}

		private void metadataGrid_ValidateElementType(object sender, ValidateElementTypeEventArgs e)
		{
			e.Cancel = !_document.IsElementTypeSupported(e.ElementType);
		}

		private void metadataGrid_FillingElementNames(object sender, FillElementNamesEventArgs e)
		{
			e.ElementNames.AddRange(_document.BuiltInElementNames);
			e.IsCustomElementNamesSupported = _document.IsCustomElementNamesSupported;
		}

		/// <summary>
		/// A change in the grid marks the document modified, with the kind of change.
		/// </summary>
		private void metadataGrid_MetaTagsValueChanged(object sender, MetaTagsValueChangedEventArgs e)
		{
			switch (e.State)
			{
				case TagState.New:
					_document.DocumentState |= DocumentState.HasNewTags;
					break;
				case TagState.Deleted:
					_document.DocumentState |= DocumentState.HasDeletedTags;
					break;
				default:
					_document.DocumentState |= DocumentState.HasUpdatedTags;
					break;
			}
			SetModified(true);
		}

		/// <summary>
		/// The user's edit of the code marks the document modified and shows in the preview.
		/// </summary>
		private void syntaxEditor_DocumentTextChanged(object sender, EventArgs e)
		{
			_codeEdited = true;
			_document.DocumentState |= DocumentState.HasUpdatedTags;
			SetModified(true);
			if (IsPreviewShown)
				LoadPreview();
		}

		public override DocumentState InnerDocumentState
		{
			get { return _document.DocumentState; }
		}

		/// <summary>
		/// The local path of a file, otherwise the URL (new://… for a document never saved).
		/// </summary>
		public override string DocumentPath
		{
			get { return _document.Storage.Url.IsFile ? _document.Storage.Url.LocalPath : _document.Storage.Url.AbsoluteUri; }
		}

		public override IEnumerable<Uri> DocumentUrls
		{
			get { return new Uri[] { _document.Storage.Url }; }
		}

		public override bool ContainsDocument(Uri documentUrl)
		{
			return _document.Storage.Url.Equals(documentUrl);
		}

		/// <summary>
		/// Writes the grid's changes into the document and saves it; a new document is saved as.
		/// After the user edited the code, the grid shows the tags the saved text holds.
		/// </summary>
		public override bool SaveDocument()
		{
			if (_document.Storage is NewDocumentStorage)
				return SaveDocumentAs();
			metadataGrid.SaveMetadata(false);
			_document.Save();
			if (_codeEdited)
			{
				metadataGrid.FillGrid(_document.Parser.ExtractMetaTags(), metadataGrid_MetadataUpdate);
				_codeEdited = false;
			}
			SetModified(false);
			return true;
		}

		public override bool SaveDocumentAs()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				string extension = Path.GetExtension(_document.Storage.Url.AbsolutePath);
				dialog.FileName = Text;
				dialog.Filter = string.Format("*{0}|*{0}", extension);
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return false;
				metadataGrid.SaveMetadata(false);
				BaseDocument saved = _document.SaveAs(new Uri(dialog.FileName));
				_document.Close();
				ShowDocument(saved);
				return true;
			}
		}

		public override bool CanSaveDocumentAs
		{
			get { return true; }
		}

		protected override ctlMetadataGrid MetadataGrid
		{
			get { return metadataGrid; }
		}

		#endregion

		#region Views

		/// <summary>
		/// Shows the view the DefaultModeForSingleDocumentWindow setting names (Preview, Code,
		/// Split or Full), or the full view when the document has no such view.
		/// </summary>
		public void UpdateLayout()
		{
			switch (Settings.Default.DefaultModeForSingleDocumentWindow)
			{
				case "Code":
					if (CanViewCode)
					{
						ViewCode();
						return;
					}
					break;
				case "Preview":
					if (CanViewPreview)
					{
						ViewPreview();
						return;
					}
					break;
				case "Split":
					if (CanViewSplit)
					{
						ViewSplit();
						return;
					}
					break;
			}
			ViewFull();
		}

		public override bool CanViewCode
		{
			get { return _document is TextDocument; }
		}

		/// <summary>
		/// Text documents whose extension is one of the ExtensionsToSupportPreview setting.
		/// </summary>
		public override bool CanViewPreview
		{
			get
			{
				string extension = Path.GetExtension(_document.Storage.Url.AbsolutePath).TrimStart('.').ToLowerInvariant();
				return CanViewCode && Array.IndexOf(Settings.Default.ExtensionsToSupportPreview.ToLowerInvariant().Split(' '), extension) >= 0;
			}
		}

		public override bool CanViewSplit
		{
			get { return CanViewPreview; }
		}

		public override bool CanViewFull
		{
			get { return true; }
		}

		/// <summary>
		/// The metadata above the document's text.
		/// </summary>
		public void ViewCode()
		{
			ShowViews(true, false);
		}

		/// <summary>
		/// The metadata above the page as the browser shows it.
		/// </summary>
		public void ViewPreview()
		{
			ShowViews(false, true);
		}

		/// <summary>
		/// The metadata above the text and the page side by side.
		/// </summary>
		public void ViewSplit()
		{
			ShowViews(true, true);
		}

		/// <summary>
		/// The metadata alone, over the whole window.
		/// </summary>
		public void ViewFull()
		{
			splitContainer.Panel2Collapsed = true;
			OnCommandsAvailabilityChanged();
		}

		private void ShowViews(bool code, bool preview)
		{
			splitContainer.Panel2Collapsed = false;
			codeSplitContainer.Panel1Collapsed = !code;
			codeSplitContainer.Panel2Collapsed = !preview;
			if (preview)
				LoadPreview();
			OnCommandsAvailabilityChanged();
		}

		/// <summary>
		/// The browser shows the text as it stands in the code view.
		/// </summary>
		private void LoadPreview()
		{
			webBrowser.DocumentText = syntaxEditor.Document.Text;
		}

		/// <summary>
		/// True while the preview is shown.
		/// </summary>
		private bool IsPreviewShown
		{
			get { return !splitContainer.Panel2Collapsed && !codeSplitContainer.Panel2Collapsed; }
		}

		/// <summary>
		/// True while the document's text is shown.
		/// </summary>
		private bool IsCodeShown
		{
			get { return CanViewCode && !splitContainer.Panel2Collapsed && !codeSplitContainer.Panel1Collapsed; }
		}

		public override SyntaxEditor SyntaxEditor
		{
			get { return syntaxEditor; }
		}

		#endregion

		#region Code commands

		public override bool CanIndentOutdent
		{
			get { return IsCodeShown; }
		}

		public override bool CanShowFindReplaceForm
		{
			get { return IsCodeShown; }
		}

		public override bool CanChangeLineModificationsMarkingMode
		{
			get { return IsCodeShown; }
		}

		public override void Indent()
		{
			syntaxEditor.SelectedView.Indent();
		}

		public override void Outdent()
		{
			syntaxEditor.SelectedView.Outdent();
		}

		/// <summary>
		/// The editor's find and replace form, one per window, over the main window.
		/// </summary>
		public override void ShowFindReplaceForm()
		{
			if (_findReplaceForm == null || _findReplaceForm.IsDisposed)
				_findReplaceForm = new FindReplaceForm(syntaxEditor);
			_findReplaceForm.Show(FindForm());
			_findReplaceForm.Activate();
		}

		#endregion
	}
}
