using System.Collections.Generic;
using metalib;
using metalib.DocumentMetadataComponents;
using metalib.Documents;

namespace EldaRen
{
	/// <summary>
	/// The documents of a batch window: each added document's metadata is appended to the
	/// window's grid, and grid edits go back to the document they belong to.
	/// </summary>
	public class BatchDocumentContent
	{
		#region Fields

		private readonly BatchDocumentWindow _window;
		private readonly List<BaseDocument> _documents = new List<BaseDocument>();
		private BaseDocument _currentDocument;

		#endregion

		internal BatchDocumentContent(BatchDocumentWindow window)
		{
			_window = window;
		}

		#region Properties

		public ICollection<BaseDocument> Documents
		{
			get { return _documents; }
		}

		/// <summary>
		/// The document last read into the window.
		/// </summary>
		public BaseDocument CurrentDocument
		{
			get { return _currentDocument; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a document with its metadata, read by DocumentMetadataManager.ExtractMetadata.
		/// </summary>
		public void AddDocument(BaseDocument document, DocumentMetadataTree metadata)
		{
			_documents.Add(document);
			foreach (KeyValuePair<BaseDocument, MetadataTagsContainer> documentMetadata in metadata)
			{
				_window.AppendMetadata(documentMetadata.Key, documentMetadata.Value);
			}
		}

		public void SetCurrentDocument(BaseDocument document)
		{
			_currentDocument = document;
		}

		#endregion
	}
}
