using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraGrid.Views.Grid;
using metalib;
using EldaRen.Components;
using EldaRen.Controls;

namespace EldaRen
{
    public interface IDocumentWindow : IMetadataValidationTarget
	{
		#region Commands availability
		/// <summary>
		/// <see langword="true"/> specifies that this IDocumentWindow can save this document, that is contains unsaved changes;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool SaveDocument ();

		/// <summary>
		/// <see langword="true"/> specifies that this IDocumentWindow can save this document with a new name;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool SaveDocumentAs();

		/// <summary>
		/// <see langword="true"/> specifies that this IDocumentWindow can save this document with a new name;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool CanSaveDocumentAs { get; }

		/// <summary>
		/// <see langword="true"/> specifies that this document contains code;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool CanViewCode { get; }

		/// <summary>
		/// <see langword="true"/> specifies that this document contains a preview;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool CanViewPreview { get; }

		/// <summary>
		/// <see langword="true"/> specifies that this document contains an editor in split mode;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool CanViewSplit { get; }

		/// <summary>
		/// <see langword="true"/> specifies that this document contains full editor;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool CanViewFull { get; }
		#endregion Commands availability

		#region Command execution

		/// <summary>
		/// Export document to Html file, Xml file, Html file from predefined Stylesheet or to Excel file.
		/// </summary>
		void ExportMetadata(ExportFormat format);

		/// <summary>
		/// The file path of the document shown in this window.
		/// </summary>
		string DocumentPath { get; }

		SyntaxEditor SyntaxEditor { get; }

		#region Metadata find command

		/// Show Find and Replace form. When called from TreeView and HTML document, the 
		/// Find tab is presented.
		void ShowFindReplaceForm ();

        /// Show Find and Replace form. When called from TreeView and HTML document, the 
        /// metadata find tab is presented.
        void ShowFindReplaceMetadataForm ();

        /// Return search result provider (a TreeView object) 
		ISearchResultProvider MetadataSearchProvider { get; }

		#endregion Metadata find command

		/// <summary>
		/// A window can hold several documents, so membership is checked by URI against
		/// DocumentUrls.
		/// </summary>
		bool ContainsDocument(Uri documentUrl);

		/// <summary>
		/// Gets the DocumentState of the inner IMetadataDocument.
		/// Mind the exeption <see cref="metalib.MetadataDocumentNotOpenedException"/>.
		/// </summary>
		DocumentState InnerDocumentState { get; }

		/// <summary>
        /// Creates elements copied from another document. Has to use the ConflictResovler in order to resolve the
        /// id conflicts occuring in the document.
        /// </summary>
		bool CreateElements(List<ClipboardElementData> elements, ctlMetadataGrid.ElementConflictResolver resolver);

		/// <summary>
		/// Gets Uris of documents contained within this doccument window.
		/// </summary>
		IEnumerable<Uri> DocumentUrls { get; }

		/// <summary>
		/// Gets <see langword="true"/> in case this document window has been opened in project context;
		/// <see langword="false"/> otherwise.
		/// </summary>
		bool IsOpenedInProjectContext { get; set; }

		/// <summary>
		/// The Can* members below decide whether the matching commands are enabled. Read them again
		/// after CommandsAvailabilityChanged is raised.
		/// </summary>
		bool CanIndentOutdent { get; }

		bool CanCopyCut { get; }

		bool CanPaste { get; }

		bool CanDelete { get; }

		bool CanChangeLineModificationsMarkingMode { get; }

		bool CanSelectAll { get; }

		bool CanPrint { get; }

		bool CanChangeCharacterCasing { get; }

		bool CanShowFindReplaceForm { get; }

		/// <summary>
		/// The grid view that is active in the window.
		/// </summary>
		GridView CurrentGridView { get; }
		#endregion Commands availability

		#region Command execution
		void Indent ();

		void Outdent ();

		void Copy ();

		void Cut ();

		void Paste ();

		void Delete ();

		/// <summary>
		/// Turns the marking of modified lines on or off. Check
		/// CanChangeLineModificationsMarkingMode before setting it.
		/// </summary>
		bool LineModificationMarkingEnabled { get; set; }

		void SelectAll ();

		/// <summary>
		/// Raised when any Can* value may have changed, so the UI can refresh its command states.
		/// </summary>
		event EventHandler CommandsAvailabilityChanged;

		void Print ();

		void PrintPreview ();

		void PrintPageSetup ();

		void ChangeCharacterCasing (CharacterCasing casing);
		#endregion Command execution

		#region Metadata edit

		void BatchEditMetadata ();

		#endregion Metadata edit

		#region Document modification

		/// <summary>
		/// The unsaved-changes state of this window, kept apart from
		/// ApplicationContext.IsProjectModified.
		/// </summary>
		bool Modified { get; }

		/// <summary>
		/// Raised when Modified flips, for example after an edit or a save.
		/// </summary>
		event EventHandler ModifiedChanged;

		#endregion Document modification
	}
}
