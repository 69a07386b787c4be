using System.Collections.Generic;
using System.Windows.Forms;

namespace EldaRen.Forms
{
	/// <summary>
	/// Asks whether to save the changed documents before they close. Yes = save all listed,
	/// No = close without saving, Cancel = keep them open; the caller does the saving.
	/// </summary>
	public partial class SaveDocumentsForm : Form
	{
		#region Constructors

		/// <param name="documentWindows">The windows whose documents have unsaved changes.</param>
		public SaveDocumentsForm(List<IDocumentWindow> documentWindows)
		{
			InitializeComponent();
			FillDocuments(documentWindows);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// One line per window: its document path, or the window caption for a document that has
		/// no path yet.
		/// </summary>
		private void FillDocuments(List<IDocumentWindow> documentWindows)
		{
			listBoxDocuments.BeginUpdate();
			try
			{
				foreach (IDocumentWindow documentWindow in documentWindows)
				{
					string path = documentWindow.DocumentPath;
					if (string.IsNullOrEmpty(path))
					{
						Control control = documentWindow as Control;
						path = (control != null) ? control.Text : string.Empty;
					}
					listBoxDocuments.Items.Add(path);
				}
			}
			finally
			{
				listBoxDocuments.EndUpdate();
			}
		}

		#endregion
	}
}
