/*
 * Shows the metadata of several documents in one grid and routes each edit back to the document
 * its row came from. AppendMetadata loads one document's rows into the grid and registers
 * metadataGrid_MetadataUpdate as the callback. That callback later splits the updated and deleted
 * elements by their DocumentUrl and hands each document's share to that document's parser. The
 * _appending flag stops the grid's value-changed event from marking the window modified while rows
 * are being loaded. Saving flushes the grid first and then saves every document, and closing the
 * window closes every document.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.SyntaxEditor;
using metalib;
using metalib.Documents;
using EldaRen.Controls;
using EldaRen.Resources;

namespace EldaRen
{
	/// <summary>
	/// One window for many documents: their metadata side by side in one grid. Grid edits are
	/// written into each element's own document; saving saves every document.
	/// </summary>
	public partial class BatchDocumentWindow : MetadataDocumentWindow
	{
		private readonly BatchDocumentContent _contentPanel;
		/// <summary>
		/// True only while AppendMetadata runs; the MetaTagsValueChanged handler reads it to tell
		/// rows being loaded apart from user edits.
		/// </summary>
		private bool _appending;

		public BatchDocumentWindow()
		{
			InitializeComponent();
			Text = Resource.MultipleDocuments;
			_contentPanel = new BatchDocumentContent(this);
			metadataGrid.IsInSingleDocumentMode = false;
			metadataGrid.EnableUndoRedoTracking = true;
			metadataGrid.MetaTagsValueChanged += delegate { if (!_appending) SetModified(true); };
			metadataGrid.CommandsAvailabilityChanged += delegate { OnCommandsAvailabilityChanged(); };
			metadataGrid.ValidateElementType += metadataGrid_ValidateElementType;
			this.Closed += BatchDocumentWindow_Closed;
		}

		#region Properties

		public BatchDocumentContent ContentPanel
		{
			get { return _contentPanel; }
		}

		/// <summary>
		/// The validation of every document of the window.
		/// </summary>
		public MetadataValidationResult ValidationResults
		{
			get { return metadataGrid.ValidateMetadata(); }
		}

		protected override ctlMetadataGrid MetadataGrid
		{
			get { return metadataGrid; }
		}

		public override DocumentState InnerDocumentState
		{
			// Only two states are reported: any unsaved grid change counts as updated tags.
			get { return Modified ? DocumentState.HasUpdatedTags : DocumentState.Unchanged; }
		}

		public override string DocumentPath
		{
			get { return string.Empty; }
		}

		public override IEnumerable<Uri> DocumentUrls
		{
			get { return ((List<BaseDocument>)_contentPanel.Documents).ConvertAll(document => document.Storage.Url); }
		}

		public override bool CanSaveDocumentAs
		{
			get { return false; }
		}

		public override bool CanViewCode
		{
			get { return false; }
		}

		public override bool CanViewPreview
		{
			get { return false; }
		}

		public override bool CanViewSplit
		{
			get { return false; }
		}

		public override bool CanViewFull
		{
			get { return false; }
		}

		public override SyntaxEditor SyntaxEditor
		{
			get { return null; }
		}

		#endregion

		#region Methods

		internal void AppendMetadata(BaseDocument document, MetadataTagsContainer metadata)
		{
			// The rows of a document read in are no change.
			_appending = true;
			// Each document's absolute URL is attached to its rows here, and that is the value the
			// DocumentUrl comparisons in the handlers match against.
			metadataGrid.AppendToGrid(metadata, metadataGrid_MetadataUpdate, document.Storage.Url.AbsoluteUri);
			_appending = false;
		}

		/// <summary>
		/// Hands each document the elements that belong to it.
		/// </summary>
		private void metadataGrid_MetadataUpdate(object sender, MetadataUpdateEventArgs e)
		{
			foreach (BaseDocument document in _contentPanel.Documents)
			{
				// An element with no DocumentUrl matches no document and reaches no parser. For
				// example, with documents a and b, an element tagged with a's URL goes only into
				// a's lists. Every document still gets a call, possibly with two empty lists.
				Predicate<IMetadataElement> belongs = element => !string.IsNullOrEmpty(element.DocumentUrl) && new Uri(element.DocumentUrl) == document.Storage.Url;
				document.Parser.UpdateMetaTags(e.UpdatedElements.FindAll(belongs), new List<IMetadataElement>(e.DeletedElements).FindAll(belongs));
			}
		}

		/// <summary>
		/// An element type is validated and created only in the documents that support it.
		/// </summary>
		private void metadataGrid_ValidateElementType(object sender, ValidateElementTypeEventArgs e)
		{
			BaseDocument document = ((List<BaseDocument>)_contentPanel.Documents).Find(d => d.Storage.Url.Equals(e.DocumentUrl));
			// When no open document has the URL, the element type is not cancelled.
			e.Cancel = document != null && !document.IsElementTypeSupported(e.ElementType);
		}

		private void BatchDocumentWindow_Closed(object sender, EventArgs e)
		{
			foreach (BaseDocument document in _contentPanel.Documents)
			{
				document.Close();
			}
		}

		public override bool ContainsDocument(Uri documentUrl)
		{
			return ((List<BaseDocument>)_contentPanel.Documents).Exists(document => document.Storage.Url.Equals(documentUrl));
		}

		public override bool SaveDocument()
		{
			// The grid must write its pending edits before the documents save, so that the saved
			// files include those edits.
			metadataGrid.SaveMetadata(false);
			foreach (BaseDocument document in _contentPanel.Documents)
			{
				document.Save();
			}
			// Modified is cleared only after every document has saved; if a save throws, the
			// window stays modified.
			SetModified(false);
			return true;
		}

		public override bool SaveDocumentAs()
		{
			return false;
		}

		#endregion
	}
}
