using System;
using System.Windows.Forms;
using metalib;
using metalib.Documents;
using metalib.DocumentTypePlugins;

namespace EldaRen.Forms
{
	/// <summary>
	/// Lets the user pick the kind of a new document. Lists every document type of the configured
	/// plugins that can start as an empty file, with its description and file extensions.
	/// </summary>
	public partial class CreateNewTemplatesForm : Form
	{
		#region Constructors

		public CreateNewTemplatesForm()
		{
			InitializeComponent();
			FillDocumentTypes();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The document type picked when the dialog closed with OK; null before that.
		/// </summary>
		public DocumentType SelectedDocumentType
		{
			get
			{
				if (listViewDocumentTypes.SelectedItems.Count == 0)
					return null;
				return (DocumentType)listViewDocumentTypes.SelectedItems[0].Tag;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// One row per document type that can be created empty, in plugin order. The first row is
		/// selected so Enter creates a document at once.
		/// </summary>
		private void FillDocumentTypes()
		{
			listViewDocumentTypes.BeginUpdate();
			try
			{
				listViewDocumentTypes.Items.Clear();
				foreach (IDocumentTypePlugin plugin in BaseDocument.DocumentTypePlugins)
				{
					foreach (DocumentType documentType in plugin.SupportedDocumentTypes)
					{
						if (!documentType.CanBeCreatedEmpty)
							continue;

						string[] extensions = new string[documentType.FileExtensions.Count];
						for (int i = 0; i < extensions.Length; i++)
						{
							extensions[i] = "*." + documentType.FileExtensions[i];
						}

						ListViewItem item = new ListViewItem(documentType.DocumentTypeDescription);
						item.SubItems.Add(string.Join("; ", extensions));
						item.Tag = documentType;
						listViewDocumentTypes.Items.Add(item);
					}
				}
			}
			finally
			{
				listViewDocumentTypes.EndUpdate();
			}

			if (listViewDocumentTypes.Items.Count > 0)
			{
				listViewDocumentTypes.Items[0].Selected = true;
				listViewDocumentTypes.Items[0].Focused = true;
			}
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			buttonOk.Enabled = listViewDocumentTypes.SelectedItems.Count > 0;
		}

		#endregion

		#region Event Handlers

		private void listViewDocumentTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void listViewDocumentTypes_ItemActivate(object sender, EventArgs e)
		{
			// Double-click or Enter on a row accepts it.
			if (listViewDocumentTypes.SelectedItems.Count > 0)
			{
				DialogResult = DialogResult.OK;
			}
		}

		#endregion
	}
}
