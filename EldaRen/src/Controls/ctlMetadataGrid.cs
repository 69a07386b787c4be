/*
 * Shows the metadata elements of one or more documents in a DevExpress grid and turns grid edits
 * back into element objects. The grid has two views: one for HTML meta tags and one generic (RDF)
 * view. FillGrid or AppendToGrid build a DataTable from the elements, with one row per element and
 * the element itself in the "tag" cell, and bind it through the table's DefaultView; everywhere
 * else, the presence of a "content" column is what marks HTML mode. Edits raise DataTable and
 * DataView events, which report MetaTagsValueChanged and, when tracking is on, register undo
 * commands on the enclosing DockForm. SaveMetadata commits the open editor, rebuilds elements from
 * every row, and passes them, together with the elements recorded as deleted, to the handler
 * supplied at fill time. Clipboard paste, drag-and-drop, batch edit and validation results all add
 * rows through CreateElementsInner, which asks an ElementConflictResolver whenever a matching row
 * already exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using metalib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using EldaRen.Components.Commands;
using System.Diagnostics;
using EldaRen.App;
using System.Drawing;
using System.Reflection;
using System.Net;
using System.Text;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.Resources;
using DevExpress.XtraEditors;
using EldaRen.Components;
using EldaRen.Components.Utils;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using DevExpress.XtraGrid.Columns;
using System.IO;
using DevExpress.XtraExport;
using EldaRen.Properties;
namespace EldaRen.Controls
{
	/// <summary>
	/// Implements ISearchResultProvider through Find, FocusResult, FindNext and FindPrevious. The
	/// control must sit inside a TabbedMdiWindow by the time it loads, because OnLoad subscribes to
	/// that window's Closed event. Undo registration needs a DockForm ancestor, but when there is
	/// none it records nothing.
	/// </summary>
	public class ctlMetadataGrid: UserControl, IDisposable, ISearchResultProvider, ILayoutSupportTool
	{
		#region Private Members
		/// <summary>
		/// When true, the document columns are hidden at the first bind and rows need no Document
		/// Location to validate. CreateElements and ValidateMetadata then use DocumentUrl instead
		/// of DocumentLocations.
		/// </summary>
		bool _isInSingleDocumentMode = false;
		/// <summary>
		/// The bound table, null until the first fill or append. Each FillGrid replaces it rather
		/// than clearing it, so the handlers attached in DataBindGrid stay on the table they were
		/// attached to. Its columns decide the mode: the HTML table has a "content" column and the
		/// generic one does not.
		/// </summary>
		DataTable data;
		EventHandler<ValidateElementTypeEventArgs> _validateElementTypeHandler;
		/// <summary>
		/// When true, each delete, committed row edit, element creation and applied validation
		/// result calls SaveMetadata at once.
		/// </summary>
		bool _saveMetadataOnEachChange = false;
		EventHandler<FillElementNamesEventArgs> _fillingElementNamesHandler;
		EventHandler<MetaTagsValueChangedEventArgs> _metaTagsValueChangedHandler;
		EventHandler<MetadataUpdateEventArgs> _metadataUpdateHandler;
		/// <summary>
		/// The fallback document for elements whose DocumentUrl is empty when the grid is
		/// collected, and, when set, the location given to every new row element. It is also added
		/// to DocumentLocations at bind time.
		/// </summary>
		String _documentUrl;
		bool _saveMetadataOnLeave = true;
		/// <summary>
		/// Built on first use. Maps each EditorType to the designer-created repository item that
		/// serves as a template for value cells.
		/// </summary>
		Dictionary<EditorType, RepositoryItem> _editorsByEditorType;
		/// <summary>
		/// Loaded elements removed from the grid since the last successful save. They are passed to
		/// the update handler and cleared only after it returns.
		/// </summary>
		private System.Collections.Generic.List<IMetadataElement> _deletedMetadataElements;
		/// <summary>
		/// The elements of rows created in the grid, kept from the save that first wrote them, so
		/// that later saves update (or, once the row is deleted, remove) that one tag.
		/// </summary>
		private readonly Dictionary<DataRow, IMetadataElement> _addedRowElements = new Dictionary<DataRow, IMetadataElement>();
		private object _oldFocusedCellValue;
		/// <summary>
		/// Set by the first CellValueChanging of an edit and cleared when PropagateCellValueChanges
		/// handles the committed value, so later keystrokes do not overwrite the captured value.
		/// </summary>
		private bool _oldFocusedCellValueSet=false;
		/// <summary>
		/// Guards PropagateCellValueChanges. It is cleared while that method writes to the other
		/// selected cells, whose own CellValueChanged events must not propagate again, and while
		/// AppendMetaElements adds rows in bulk.
		/// </summary>
		private bool propagateSelectedCellChanges = true;
        private Panel panelGrid;
		private GridControl gridControl;
        private GridView gridViewHTML;
        private GridColumn gridColumnContent;
        private GridColumn gridColumnHTMLName;
        private GridColumn gridColumnHTMLEquiv;
        private RepositoryItemMemoEdit repositoryItemElementMemoEdit;
        private GridColumn gridColumnHTMLCharset;
        private GridColumn gridColumnHTMLLang;
        private GridColumn gridColumnHTMLScheme;
        private GridColumn gridColumnHtmlDocumentName;
        private GridColumn gridColumnHtmlDocumentLocation;
        private System.ComponentModel.IContainer components;
        private GridView gridViewRDF;
        private GridColumn gridColumnDocumentName;
        private GridColumn gridColumnDocumentLocation;
        private GridColumn gridColumnResourceUrl;
        private GridColumn gridColumnName;
        private GridColumn gridColumnValue;
        private RepositoryItemComboBox repositoryItemDocumentLocationComboBox;
        private RepositoryItemComboBox repositoryItemResourceUrlComboBox;
        private RepositoryItemTextEdit repositoryItemReadOnlyTextEdit;
        private RepositoryItemDateEdit repositoryItemElementDateEdit;
        private RepositoryItemMemoExEdit repositoryItemElementMemoExEdit;
        private RepositoryItemTextEdit repositoryItemElementTextEdit;
        private RepositoryItemHyperLinkEdit repositoryItemElementLinkEdit;
        private RepositoryItemRadioGroup repositoryItemElementRadioEdit;
        private RepositoryItemCheckEdit repositoryItemElementCheckEdit;
        private RepositoryItemComboBox repositoryItemElementComboBox;
        private RepositoryItemComboBox repositoryItemElementNameCombo;
        private BarManager barManager;
        private System.Windows.Forms.ImageList imageList;
        private BarDockArea barDockArea3;
        private BarDockArea barDockArea1;
        private BarDockArea barDockArea4;
        private BarDockArea barDockArea2;
        private GridColumn gridColumnLanguage;
        private GridColumn gridColumnElementType;
        private GridColumn gridColumnHTMLType;
        /// <summary>
        /// Document column visibility is applied only at the first DataBindGrid; later changes to
        /// IsInSingleDocumentMode neither hide nor show those columns.
        /// </summary>
        private bool _columnsDataBound = false;
        /// <summary>
        /// Off by default and turned on by the owner. While it is off, row and cell changes
        /// register no undo or redo command.
        /// </summary>
        private bool _enableUndoRedoTracking = false;
        /// <summary>
        /// The formatted locations offered by the Document Location combo. In multi-document mode
        /// they are also the targets of CreateElements and ValidateMetadata. Null until supplied or
        /// built from the rows at bind time.
        /// </summary>
        private List<String> _documentLocations;
		/// <summary>
		/// Built anew on every read, so validation always uses the current case-sensitivity
		/// settings.
		/// </summary>
		private metalib.Settings.MetaDataValidateRules MetaDataValidateRules {
			get {
				return new metalib.Settings.MetaDataValidateRules(
					Settings.Default.CaseSensitiveNonHtmlDocs,
					Settings.Default.CaseSensitiveHtmlDocs);
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// The settings and element-set subscriptions are events that outlive this control; they
		/// are removed in ParentMdiWindow_Closed, not in Dispose.
		/// </summary>
		public ctlMetadataGrid()
		{
			InitializeComponent();
			CreateDocumentPropertiesColumns();
			Settings.Default.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Settings_PropertyChanged);
            ApplicationContext.ElementSetChanged += new EventHandler(ApplicationContext_ElementSetChanged);
			SetNewItemRowPosition();
			// gridColumnValue belongs to gridViewRDF, so this hooks only the generic view's filter
			// popup.
			gridColumnValue.View.ShowFilterPopupListBox += new FilterPopupListBoxEventHandler(View_ShowFilterPopupListBox);
		}

		/// <summary>
		/// The built-in Blanks and NonBlanks entries are replaced at their original positions.
		/// NonBlanks becomes a custom criterion. An entry with empty display text is then removed.
		/// The handler is attached through gridColumnValue.View, so only gridViewRDF is affected.
		/// </summary>
		void View_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)	{
			FilterItem blanksItem = FindFilterItem(e.ComboBox,GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterBlanks));			
			if (blanksItem != null) {
				// The insert index is read from the value nested inside the item's value, not from
				// the item's place in the list. The cast to int fails if that nested value is
				// anything else.
				int index = (int)((FilterItem)blanksItem.Value).Value;
				ChangeFilter(e.ComboBox,blanksItem,index,new ColumnFilterInfo(ColumnFilterType.Blanks,string.Empty,null,null),GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterBlanks));
			}
														
			FilterItem nonBlanksItem = FindFilterItem(e.ComboBox,GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterNonBlanks));
			if (nonBlanksItem != null) {
				int index = (int)((FilterItem)nonBlanksItem.Value).Value;
				// NonBlanks is replaced by a custom criterion. For field "Value" the string is
				// [Value]<> '', which keeps rows whose text differs from the empty string.
				ChangeFilter(e.ComboBox,nonBlanksItem,index,new ColumnFilterInfo(ColumnFilterType.Custom,null,string.Format("[{0}]<> ''",e.Column.FieldName)),GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterNonBlanks));

			}
								
			FilterItem emptyTextItem = FindFilterItem(e.ComboBox,string.Empty);                        
			if (emptyTextItem != null)	{
				e.ComboBox.Items.Remove(emptyTextItem);
			}
		}

		/// <summary>
		/// Matches display text with string.Compare, which is culture-sensitive and case-sensitive.
		/// The loop does not stop at a hit, so with duplicates the last matching item is returned;
		/// the result is null when nothing matches.
		/// </summary>
		private FilterItem FindFilterItem(RepositoryItemComboBox cbx,string filterDisplayText)	{
			FilterItem	retVal = null;
			foreach (Object obj in cbx.Items)	{
				if (obj is FilterItem ){
					FilterItem xFilter = (FilterItem)obj;
					if(string.Compare(xFilter.Text,filterDisplayText)==0){
						retVal = xFilter;
				}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Removal comes before insertion, so the index refers to the list after the old item is
		/// gone; an index past the end of the shortened list makes Insert throw. BeginUpdate and
		/// EndUpdate make both changes a single refresh.
		/// </summary>
		private void ChangeFilter(RepositoryItemComboBox cbx, FilterItem currentFilterItem, int currentFilterIndex, ColumnFilterInfo newFilterInfo, string newFilterDisplayText)	{
			
			cbx.BeginUpdate();
			cbx.Items.Remove(currentFilterItem);
			FilterItem item = new FilterItem(newFilterDisplayText, newFilterInfo); 
			cbx.Items.Insert(currentFilterIndex, item);
			cbx.EndUpdate();			
		}				
		#endregion
		#region Event handlers
		protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
			// ParentMdiWindow is null when no TabbedMdiWindow encloses the control, and
			// subscribing then throws a NullReferenceException. The Closed handler is where the
			// app-wide subscriptions are dropped.
			ParentMdiWindow.Closed += new TabbedMdiWindowEventHandler(ParentMdiWindow_Closed);
		}

		void ParentMdiWindow_Closed(object sender, TabbedMdiWindowEventArgs e) {
			// These events outlive the window. Unsubscribing lets the closed window be collected.
			Settings.Default.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(Settings_PropertyChanged);
			ApplicationContext.ElementSetChanged -= new EventHandler(ApplicationContext_ElementSetChanged);
			// The closed grid's edits can no longer be undone or redone.
			DockForm.Instance.UndoRedoHistory.RemoveAssociatedCommands(this);
		}

		/// <summary>
		/// Walks up the parent chain to the nearest TabbedMdiWindow. Returns null when the control
		/// is not hosted in one or has no parent yet.
		/// </summary>
		TabbedMdiWindow ParentMdiWindow {
			get {
				Control parent = this.Parent;
				
				while (parent != null && !(parent is TabbedMdiWindow)) {
					parent = parent.Parent;
				}

				return ((TabbedMdiWindow)parent);
			}
		}

		#region Settings
		/// <summary>
		/// Sets the Element grids's NewItemRowPosition to the Settings value.
		/// </summary>
		private void SetNewItemRowPosition() {
			// Both views get the same setting, whichever one is shown. The settings handler below
			// calls this again whenever that setting changes.
			this.gridViewHTML.OptionsView.NewItemRowPosition = Settings.Default.MetadataEditorNewItemRowPosition;
			this.gridViewRDF.OptionsView.NewItemRowPosition = Settings.Default.MetadataEditorNewItemRowPosition;
		}
		/// <summary>
		/// Handle changes to user settings
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Settings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			//if we changed the metadata editor new row position, make it so...
			if (e.PropertyName == "MetadataEditorNewItemRowPosition") {
				SetNewItemRowPosition();
			}
		} 
		#endregion
		#endregion

		#region Grid Creation

		private void CreateDocumentPropertiesColumns() {
		}
		#endregion

		#region Add meta-tags to the grid

        #region Save and load grid layout
        /// <summary>
        /// Saves the grid layout.
        /// </summary>
        public void SaveLayout() {
            // Only the settings properties are written here; saving the settings themselves is
            // left to the caller.
            Settings.Default.MetadataEditorHtmlLayout = SaveGridViewLayout(gridViewHTML);
            Settings.Default.MetadataEditorRdfLayout = SaveGridViewLayout(gridViewRDF);
        }
        /// <summary>
        /// Loads the grid layout.
        /// </summary>
        public void LoadLayout() {
            LoadGridViewLayout(gridViewHTML,Settings.Default.MetadataEditorHtmlLayout);
            LoadGridViewLayout(gridViewRDF, Settings.Default.MetadataEditorRdfLayout);
        }

        /// <summary>
        /// Saves the specified grid view layout.
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        /// <returns></returns>
        public static string SaveGridViewLayout(GridView gridView) {
            // The layout is written as XML into a memory stream, and the stream is rewound so the
            // reader starts at its first byte. The whole text is returned.
            using (MemoryStream ms = new MemoryStream()) {
                //saves the columns' layout to the memory stream
                gridView.SaveLayoutToStream(ms);
                ms.Position = 0;
                using (StreamReader sr = new StreamReader(ms)) {
                    return sr.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Loads the specified grid view layout.
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        /// <param name="layout">The layout.</param>
        public static void LoadGridViewLayout(GridView gridView, string layout) {
            using (MemoryStream ms = new MemoryStream()) {
                // The writer is flushed before rewinding; without the flush the bytes would still
                // sit in the writer's buffer and the grid would read an empty stream. Only
                // XmlException is swallowed, so other restore errors reach the caller.
                using (StreamWriter sw = new StreamWriter(ms)) {
                    sw.Write(layout);
                    sw.Flush();					
					ms.Position = 0;
					try {
						gridView.RestoreLayoutFromStream(ms);
					}catch (XmlException) {
                     // The saved layout may be invalid if the columns are different now than when the layout was saved.
                     // In this case, just ignore the exception.
                 }
                }
            }
        }

        #endregion

		/// <summary>
		/// Adds common columns to the dataset
		/// </summary>
		/// <remarks>Called by AddHtmlElements</remarks>
		void AddCommonColumns() {
		}
		/// <summary>
		/// Each property key K is written to column "Document K" when that column exists, and
		/// skipped otherwise. With the columns built in this file, only the keys Location and Name
		/// find a column, and they overwrite the location and name already taken from the URL.
		/// </summary>
		void FillDocumentPropertiesColumns(DataRow newRow, System.Collections.Generic.IDictionary<string, object> documentProperties) {
			foreach (KeyValuePair<string, object> documentProperty in documentProperties) {
				string columnName = "Document " + documentProperty.Key;
				if (newRow.Table.Columns.Contains(columnName)) {
					newRow[columnName] = documentProperty.Value;
				}
			}
		}
		/// <summary>
		/// Replaces the table with a new HTML table and binds it. The foreach casts every element
		/// to HtmlMetaElement, so any other element type throws InvalidCastException.
		/// </summary>
		void AddHtmlElements(System.Collections.Generic.IEnumerable<IMetadataElement> htmlElements) {
			this.data = new System.Data.DataTable("ColumnsTable");
			this.data.BeginInit();
			AddColumn("Document Location", typeof(String));			
			AddColumn("Document Name", typeof(String));
			AddColumn("content", typeof(String));
			AddColumn("name", typeof(String));
			AddColumn("http-equiv", typeof(String));
			AddColumn("scheme", typeof(String));
			AddColumn("lang", typeof(String));
			AddColumn("LanguageTag", typeof(String));
			AddColumn("charset", typeof(String));
			AddColumn("tag", typeof(object));
            AddColumn("type", typeof(String));

            AddCommonColumns();

            this.data.EndInit();
			// Elements without a language get the project default. The "lang" cell keeps the
			// language's Name text, while "LanguageTag" keeps the Language object itself.
			Language defaultLanguage = GetDefaultLanguage();
			// The value array must list the columns in the order they were added above.
			foreach (HtmlMetaElement tagEl in htmlElements) {
				DataRow newRow = this.data.Rows.Add(new object[] {
				DocumentUrlUtility.FormatLocalUrl(tagEl.DocumentUrl),
				DocumentUrlUtility.ExtractDocumentName(tagEl.DocumentUrl),
					tagEl.Content,
					EldaRen.Components.LabelsMapper.TranslateElementNameToLabel(tagEl.Name, tagEl.ElementType),
					tagEl.HttpEquiv,
					tagEl.Scheme,
					(tagEl.Language??defaultLanguage).Name,
					tagEl.Language??defaultLanguage,
					tagEl.Charset,
					tagEl,
                    tagEl.ElementType
				});
				FillDocumentPropertiesColumns(newRow, tagEl.DocumentProperties);
			}
			this.DataBindGrid();           
		}

		/// <summary>
		/// Same as AddHtmlElements, but for the generic table. Any element type is accepted; only
		/// RdfMetadataElement supplies a Resource Url, and the others get an empty string.
		/// </summary>
		void AddMetaElements(IEnumerable<IMetadataElement> metaElements) {
			this.InitializeDataSet();
			Language defaultLanguage = GetDefaultLanguage();
			foreach (IMetadataElement tagEl in metaElements) {
				string resourceUrl = string.Empty;
				if (tagEl is RdfMetadataElement) {
					resourceUrl = ((RdfMetadataElement) tagEl).ResourceUrl;
				}

				// The values are positional and must follow the column order of InitializeDataSet.
				DataRow newRow = this.data.Rows.Add(new object[] {
				DocumentUrlUtility.FormatLocalUrl(tagEl.DocumentUrl),
				DocumentUrlUtility.ExtractDocumentName(tagEl.DocumentUrl),
				resourceUrl,
				EldaRen.Components.LabelsMapper.TranslateElementNameToLabel(tagEl.Name, tagEl.ElementType),
				tagEl.Value,
					(tagEl.Language??defaultLanguage).Name,
					tagEl.Language??defaultLanguage,
				tagEl,
                tagEl.ElementType
			});
				FillDocumentPropertiesColumns(newRow, tagEl.DocumentProperties);
			}            

			this.DataBindGrid();
		}

		/// <summary>
		/// Used only by AppendMetaElements. When nothing has been loaded yet, it creates and binds
		/// an empty generic table so rows can be appended.
		/// </summary>
		private void EnsureDataSetInitialized()	{
			if (data == null) {
				this.InitializeDataSet();
				this.DataBindGrid();
			}
		}
		/// <summary>
		/// The generic layout. These are the names that the "Name", "Value", "Language" and
		/// "Resource Url" lookups elsewhere expect, and the lack of a "content" column keeps
		/// IsInHtmlMode false.
		/// </summary>
		private void InitializeDataSet() {
			this.data = new System.Data.DataTable("ColumnsTable");
			this.data.BeginInit();
			this.AddColumn("Document Location", typeof(String));
			this.AddColumn("Document Name", typeof(String));
			this.AddColumn("Resource Url", typeof(String));
			this.AddColumn("Name", typeof(String));
			this.AddColumn("Value", typeof(String));
			this.AddColumn("Language", typeof(String));
			this.AddColumn("LanguageTag", typeof(String));
			this.AddColumn("tag", typeof(object));
			this.AddColumn("type", typeof(String));
			AddCommonColumns();
			this.data.EndInit();
		}

		/// <summary>
		/// Adds rows to the existing table without rebinding. The values are positional in generic
		/// column order, so the current table must be the generic one; in an HTML table the same
		/// list would fill the wrong columns.
		/// </summary>
		private void AppendMetaElements(IEnumerable<IMetadataElement> metaElements) {
			EnsureDataSetInitialized();

			// BeginDataUpdate stops the view from refreshing after every row. The finally block
			// ends the update and restores propagation even if an Add throws.
			gridControl.FocusedView.BeginDataUpdate();
			try {
				this.propagateSelectedCellChanges = false;

				Language defaultLanguage = GetDefaultLanguage();
				foreach (IMetadataElement tagEl in metaElements) {
					string resourceUrl = string.Empty;
					if (tagEl is RdfMetadataElement) {
						resourceUrl = ((RdfMetadataElement)tagEl).ResourceUrl;
					}

					DataRow newRow = this.data.Rows.Add(new object[] {
				DocumentUrlUtility.FormatLocalUrl(tagEl.DocumentUrl),
				DocumentUrlUtility.ExtractDocumentName(tagEl.DocumentUrl),
				resourceUrl,
				EldaRen.Components.LabelsMapper.TranslateElementNameToLabel(tagEl.Name, tagEl.ElementType),
				tagEl.Value,
					(tagEl.Language??defaultLanguage).Name,
					tagEl.Language??defaultLanguage,
				tagEl,
                tagEl.ElementType
			});
					FillDocumentPropertiesColumns(newRow, tagEl.DocumentProperties);
				}
			} finally {
				gridControl.FocusedView.EndDataUpdate();
				this.propagateSelectedCellChanges = true;
			}
		}
		/// <summary>
		/// Raised when custom element type validation is needed.
		/// </summary>
		public event EventHandler<ValidateElementTypeEventArgs> ValidateElementType {
			add { _validateElementTypeHandler += value; }
			remove { _validateElementTypeHandler -= value; }
		}
		/// <summary>
		/// Raises the <see cref="ValidateElementType"/> event.
		/// </summary>
		/// <param name="args">The <see cref="ValidateElementTypeEventArgs"/> 
		/// instance containing the event data.</param>
		private void OnValidateElementType(ValidateElementTypeEventArgs args) {
			// Handlers may set Cancel on the args, and callers read it afterwards to decide
			// whether an element type is allowed for a document. With no handler, nothing is
			// cancelled.
			if (_validateElementTypeHandler != null) {
				_validateElementTypeHandler(this, args);
			}
		}

		/// <summary>
		/// Returns the current project's element-set language, or Language.None when there is no
		/// project, element set or language.
		/// </summary>
		private static Language GetDefaultLanguage() {
			Language defaultLanguage;

			if (ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null && ApplicationContext.CurrentProject.ElementSet.Language != null) {
				defaultLanguage = ApplicationContext.CurrentProject.ElementSet.Language;
			} else {
				defaultLanguage = Language.None;
			}
			return defaultLanguage;
		}

		#endregion

		#region DataGrid member


		ColumnView ColumnView {
			get {
				return gridControl.MainView as ColumnView;
			}
		}

		private bool ColumnsDataBound
		{
			get { return _columnsDataBound; }
			set { _columnsDataBound = value; }
		}
		/// <summary>
		/// The data source is detached before the combos are refilled and reattached only after the
		/// table's events are hooked, so the grid reads the table once everything is in place. Each
		/// call hooks the handlers again, and every caller here passes a newly built table.
		/// </summary>
		private void DataBindGrid()	{
			gridControl.DataSource = null;
			FillDocumentLocations();			
			if (!ColumnsDataBound) {
				this.gridColumnDocumentLocation.Visible = !IsInSingleDocumentMode;
				this.gridColumnDocumentName.Visible = !IsInSingleDocumentMode;
				this.gridColumnHtmlDocumentLocation.Visible = !IsInSingleDocumentMode;
				this.gridColumnHtmlDocumentName.Visible = !IsInSingleDocumentMode;
				ColumnsDataBound = true;
			}
			data.RowDeleting += new DataRowChangeEventHandler(data_RowDeleting);
			data.RowChanging += new DataRowChangeEventHandler(data_RowChanging);
			data.DefaultView.ListChanged += new ListChangedEventHandler(DefaultView_ListChanged);
			gridControl.DataSource = this.data.DefaultView;
		}

		void data_RowChanging(object sender, DataRowChangeEventArgs e) {
			// Rows that are still detached have no Current version to read, so they are skipped.
			// One MetadataEditorCellCommand is registered for each column whose Current and
			// Proposed values are different objects.
			if (EnableUndoRedoTracking && e.Row.RowState !=DataRowState.Detached) {
				foreach (DataColumn col in e.Row.Table.Columns) {
					object oldval = e.Row[col, DataRowVersion.Current];
					object newval = e.Row[col, DataRowVersion.Proposed];
					if (oldval != newval && ParentDockForm != null) {
						// Any new change drops this grid's redo commands before its undo command
						// is registered, so redo is only possible directly after an undo.
						ParentDockForm.UndoRedoHistory.RemoveAssociatedRedoCommands(this);
						ParentDockForm.UndoRedoHistory.RegisterUndoCommand(
							new MetadataEditorCellCommand(this, e.Row, col.ColumnName, oldval));
					}
				}
			}
		}
		/// <summary>
		/// Runs while the deleted row can still be read. The deletion is reported first; then, for
		/// a row created in the grid, its kept element moves to the deletion list so the next save
		/// removes the tag it wrote.
		/// </summary>
		void data_RowDeleting(object sender, DataRowChangeEventArgs e) {
			RaiseMetaTagsValueChanged(TagState.Deleted, e.Row);
			IMetadataElement added;
			if (_addedRowElements.TryGetValue(e.Row, out added)) {
				DeletedMetadataElements.Add(added);
				_addedRowElements.Remove(e.Row);
			}
			if (EnableUndoRedoTracking && ParentDockForm != null) {
				ParentDockForm.UndoRedoHistory.RemoveAssociatedRedoCommands(this);
				ParentDockForm.UndoRedoHistory.RegisterUndoCommand(
					new MetadataEditorCommand(this, ListChangedType.ItemDeleted, e.Row, null));
			}
		}
		/// <summary>
		/// ItemAdded maps to New and ItemChanged to Changed. Deletions, moves and resets stay
		/// Unchanged and report nothing here, because data_RowDeleting reports deletions. Both the
		/// old and the new position are reported, and a position with no row is skipped.
		/// </summary>
		void DefaultView_ListChanged(object sender, ListChangedEventArgs e) {
			TagState tagState = TagState.Unchanged;
			switch (e.ListChangedType) {
				case ListChangedType.ItemAdded:
					tagState = TagState.New;
					break;
				case ListChangedType.ItemChanged:
					tagState = TagState.Changed;
					break;
			}
			DataView view = ((DataView)sender);
			DataRow oldrow = TryGetDataRow(view, e.OldIndex);
			DataRow newrow = TryGetDataRow(view, e.NewIndex);
			if (tagState != TagState.Unchanged) {
				RaiseMetaTagsValueChanged(oldrow, tagState);
				RaiseMetaTagsValueChanged(newrow, tagState);
			}
			if (e.ListChangedType == ListChangedType.ItemAdded) {
				if (EnableUndoRedoTracking) {
					// Only additions are recorded here; changes go through data_RowChanging. A row
					// still in the Detached state is not recorded, while a position with no row
					// (null) is.
					if ((newrow == null || newrow.RowState != DataRowState.Detached )&& ParentDockForm != null) {
						ParentDockForm.UndoRedoHistory.RemoveAssociatedRedoCommands(this);
						ParentDockForm.UndoRedoHistory.RegisterUndoCommand(
							new MetadataEditorCommand(this, e.ListChangedType, oldrow, newrow));
					}
				}
			}
		}

		/// <summary>
		/// Returns null for -1, the index ListChangedEventArgs uses for "none", and for any index
		/// at or past the view's Count.
		/// </summary>
		private static DataRow TryGetDataRow(DataView view, int rowIndex)	{
			if (rowIndex > -1 && rowIndex < view.Count)
				return view[rowIndex].Row;
			else return null;
		}

		private void RaiseMetaTagsValueChanged(DataRow row, TagState tagState)	{
			if (row != null)
				RaiseMetaTagsValueChanged(tagState, row);
		}

		private void RaiseMetaTagsValueChanged(TagState tagState, DataRow row) {
			// Extracting the element writes the row's cells into it, so reporting a change also
			// updates the loaded element object held in the row.
			IMetadataElement metaElement = IsInHtmlMode? ExtractHtmlElementFromRow(row) :ExtractElementFromRow(row);

			// Elements with an empty document URL report nothing.
			if (metaElement != null && !string.IsNullOrEmpty(metaElement.DocumentUrl)) {
				OnMetaTagsValueChanged(new MetaTagsValueChangedEventArgs(tagState, metaElement.DocumentUrl));
			}
		}
		/// <summary>
		/// Raised when element names need to be retrieved.
		/// </summary>
		public event EventHandler<FillElementNamesEventArgs> FillingElementNames {
			add { _fillingElementNamesHandler += value; }
			remove { _fillingElementNamesHandler -= value; }
		}
		/// <summary>
		/// Raises the <see cref="FillingElementNames"/> event.
		/// </summary>
		/// <param name="e">The <see cref="FillElementNamesEventArgs"/> 
		/// instance containing the event data.</param>
		private void OnFillElementNames(FillElementNamesEventArgs e) {
			if (_fillingElementNamesHandler != null)
				_fillingElementNamesHandler(this, e);
		}
		private void repositoryItemElementNameCombo_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
		}

		private void repositoryItemElementNameCombo_Popup(object sender, EventArgs e)	{
		}

		/// <summary>
		/// Loaded rows (tag set) get a read-only Document Location, while rows created in the grid
		/// keep the location combo so a document can be chosen. Value and Name cells get editors
		/// chosen for each element.
		/// </summary>
		private void gridViewRDF_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
			if (e.Column.FieldName == "Document Location") {
				DataRowView rowView = (DataRowView) gridViewRDF.GetRow(e.RowHandle);

				if (rowView != null && rowView["tag"] != null && rowView["tag"] != DBNull.Value) {
					e.RepositoryItem = repositoryItemReadOnlyTextEdit;
				}
			} else if (e.Column.FieldName == "Value") {
				SetEditorForValueColumn(e, gridViewRDF, ExtractElementFromRow);
			} else if (e.Column.FieldName == "Name") {
				SetRepositoryItemForElementName(e, gridViewRDF,ExtractElementFromRow);
			}
		}

		/// <summary>
		/// The name combo is one shared repository item, so it is filled for a single row: the
		/// first selected row, or row 0 when nothing is selected. Other rows keep the column's
		/// default editor, and the combo is used only when it ends up with names.
		/// </summary>
		private void SetRepositoryItemForElementName(CustomRowCellEditEventArgs e,GridView gridView,ElementExtractor extractor) {
			// bug fix Ticket: 3601
			int[] selectedRows = gridView.GetSelectedRows();
			int firstSelectedRow = -1;
			if (selectedRows.Length > 0)
				firstSelectedRow = selectedRows[0];
			DataRowView rowView = (DataRowView)gridView.GetRow(e.RowHandle);
			IMetadataElement element = null;
			if (rowView != null) {
				element = extractor(rowView.Row);
			}
			Uri documentUrl = null;
			if (element != null && element.DocumentUrl != null) {
				// A URL that cannot be parsed leaves documentUrl null, and null is passed on to
				// the FillingElementNames handlers.
				Uri.TryCreate(element.DocumentUrl, UriKind.RelativeOrAbsolute, out documentUrl);
			}
			if (rowView != null && ((firstSelectedRow == -1 && e.RowHandle == 0) || firstSelectedRow == e.RowHandle)) {
				// The last item of the row is the "type" cell, because both table layouts add
				// "type" last. A DBNull there becomes null through the as cast, which lists every
				// element-set label.
				string rowElementType = rowView.Row.ItemArray[rowView.Row.ItemArray.Length - 1] as string;
				// fill the editor with the name of the tag
				FillElementNameEditor(documentUrl, rowElementType);

				if (repositoryItemElementNameCombo.Items.Count > 0) {
					e.RepositoryItem = repositoryItemElementNameCombo;
				}
			}
		}

		/// <summary>
		/// Selection decides CanCopyCut and CanDelete, so listeners are told to query them again.
		/// </summary>
		private void gridViewRDF_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			OnCommandsAvailabilityChanged();
		}

		private void gridViewHTML_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			OnCommandsAvailabilityChanged();
		}
		/// <summary>
		/// Gets the names list for the elements selected in the combo box.
		/// </summary>
		/// <param name="documentUrl">The document URL.</param>
		private void FillElementNameEditor(Uri documentUrl, string rowElementType) {
			List<string> names = new List<string>();
			// fill the editor with the names of the tags from the element set
			if (ApplicationContext.CurrentProject != null
				&& ApplicationContext.CurrentProject.ElementSet != null) {
				// add only the one specified by the rowElementType
				if (rowElementType == null || rowElementType == String.Empty) {
					ApplicationContext.CurrentProject.ElementSet.Elements.ForEach(el => names.Add(el.Label));
				} else {
					foreach (MetadataElement element in ApplicationContext.CurrentProject.ElementSet.Elements) {
						if (element.ElementType == rowElementType) {
							names.Add(element.Label);
						}
					}
				}
			}
			// There are still some tags that must be fill manually even in a plain text file
			// for example tags for RSS grid
			// a complicated scenario with validation of element names among the editor
			FillElementNamesEventArgs args = new FillElementNamesEventArgs(documentUrl);
			OnFillElementNames(args);
			// Merge rules: custom names supported gives the union, otherwise the intersection with
			// the handler's names, or only the handler's names when the set gave none.
			if (args.IsCustomElementNamesSupported) {
				foreach (string en in args.ElementNames) {
					if (!names.Contains(en)) {
						names.Add(en);
					}
				}
			} else
			if (names.Count > 0) {
				names.RemoveAll(en => !args.ElementNames.Contains(en));
			} else {
				// names then refers to the handlers' own list, so the Sort below reorders that
				// list too.
				names = args.ElementNames;
			}
			names.Sort();
			// clears the name-editor items
			repositoryItemElementNameCombo.BeginUpdate();
			{
				repositoryItemElementNameCombo.Items.Clear();
				// fill the name-editor items
				repositoryItemElementNameCombo.Items.AddRange(names);
				// Free typing is allowed only when custom names are supported and there is at
				// least one item; otherwise the user must pick from the list.
				if (args.IsCustomElementNamesSupported && repositoryItemElementNameCombo.Items.Count > 0) {
					repositoryItemElementNameCombo.TextEditStyle = TextEditStyles.Standard;
				} else {
					repositoryItemElementNameCombo.TextEditStyle = TextEditStyles.DisableTextEditor;
				}
			}
			repositoryItemElementNameCombo.CancelUpdate();
		}
		/// <summary>
		/// Refreshes both location combos. When no locations were supplied, they are collected from
		/// the rows' Document Location cells in first-seen order, and DocumentUrl is added if
		/// missing. Resource URLs are collected only in generic mode, so in HTML mode that combo is
		/// left empty.
		/// </summary>
		private void FillDocumentLocations() {
			if (this.DocumentLocations == null)
			 {
				this.DocumentLocations = new List<string>();
				foreach (DataRowView drv in data.DefaultView) {
					string localUrl = (string)drv["Document Location"];
					if (!this.DocumentLocations.Contains(localUrl))
						this.DocumentLocations.Add(localUrl);
										
				}
			}

			// DocumentUrl is added as stored, without FormatLocalUrl.
			if (!string.IsNullOrEmpty(DocumentUrl) && !DocumentLocations.Contains(DocumentUrl)) {
				DocumentLocations.Add(DocumentUrl);
			}
												
			UpdateDocumentLocationsCombo();
			//If the grid is showing metadata elements rather than HTML elements, then	
			//fill the combo box for the element resource URL on the meta elements grid		
			bool isInMetadataMode = !IsInHtmlMode;			
			List<string> resourceUrls = new List<string>();
			if (isInMetadataMode)
			{    
				foreach (DataRowView drv in data.DefaultView) {
					string resourceUrl = (string) drv["Resource Url"];
					if (!resourceUrls.Contains(resourceUrl)) 
						resourceUrls.Add(resourceUrl);
				}								
			}

			repositoryItemResourceUrlComboBox.Items.Clear();
			foreach (String str in resourceUrls) {
				repositoryItemResourceUrlComboBox.Items.Add(new ComboBoxItem(str));
			}         
		}
		private void UpdateDocumentLocationsCombo() {
			repositoryItemDocumentLocationComboBox.Items.Clear();
			foreach (string documentLocation in DocumentLocations)
			{
				repositoryItemDocumentLocationComboBox.Items.Add(new ComboBoxItem(documentLocation));
			}
		}

		private void AddColumn(string name, Type type) {
			AddColumn(name, type, false);
		}
		/// <summary>
		/// The caption equals the column name, and every column added in this file passes readOnly
		/// false.
		/// </summary>
		private void AddColumn(string name, Type type, bool readOnly) {
			DataColumn col = new DataColumn(name, type);
			col.Caption = name;
			col.ReadOnly = readOnly;
			this.data.Columns.Add(col);
		}
		#endregion

		#region Event handling
		public event EventHandler<MetaTagsValueChangedEventArgs> MetaTagsValueChanged {
			add { _metaTagsValueChangedHandler += value; }
			remove { _metaTagsValueChangedHandler -= value; }
		} 

		protected virtual void OnMetaTagsValueChanged(MetaTagsValueChangedEventArgs e) {
			if (_metaTagsValueChangedHandler != null) _metaTagsValueChangedHandler(this, e);
		}
		#endregion

		#region Public members
		/// <summary>
		/// Gets or sets the metadata update handler.
		/// </summary>
		/// <value>The metadata update handler.</value>
		private EventHandler<MetadataUpdateEventArgs> MetadataUpdateHandler {
			get { return _metadataUpdateHandler; }
			set { _metadataUpdateHandler = value; }
		}

		private List<String> DocumentLocations {
			get { return _documentLocations; }
			set { _documentLocations = value; }
		}

		/// <summary>
		/// Fills the grid with the metadata from a specified set in its current form.
		/// </summary>
		/// <param name="tags">The metadata set.</param>
		public void FillGrid(MetadataTagsContainer tags, EventHandler<MetadataUpdateEventArgs> metadataUpdateHandler, List<String> documentLocations) {
			if (this.ParentDockForm != null) {	
				this.ParentDockForm.UndoRedoHistory.RemoveAssociatedCommands(this);
			}
			// Assigned before the rows are added so that DataBindGrid uses it; null makes
			// DataBindGrid gather the locations from the new rows.
			DocumentLocations = documentLocations;
			IList<IMetadataElement> result = tags.Elements;
			Refresh();
			gridControl.Refresh();
			if (tags.ElementsType == MetadataTagsContainer.MetaElementsType.Html) {
				this.gridControl.MainView = this.gridViewHTML;
				this.AddHtmlElements(result);
			} else {
				this.gridControl.MainView = this.gridViewRDF;
				this.AddMetaElements(result);
			}
			gridControl.Refresh();
			Refresh();
			// The handler and the deletion list are reset after the rows are loaded, so
			// SaveMetadata reports only changes made to this fill.
			MetadataUpdateHandler = metadataUpdateHandler;
			DeletedMetadataElements = new List<IMetadataElement>();
			// The kept elements belong to rows of the previous table, which no longer exist.
			_addedRowElements.Clear();
		}

        /// <summary>
        /// Adds another document's elements to the generic view, creating the table on first use.
        /// Unsaved pending deletions are discarded and the update handler is replaced by the one
        /// given here, but grid-created rows keep their kept elements.
        /// </summary>
        public void AppendToGrid(MetadataTagsContainer tags, EventHandler<MetadataUpdateEventArgs> metadataUpdateHandler, String documentLocation) {
			if (this.DocumentLocations == null) {
				this.DocumentLocations = new List<string>();
			}
			// Formatted the same way as the rows' locations, so the combo entry matches their
			// Document Location text.
			this.DocumentLocations.Add(DocumentUrlUtility.FormatLocalUrl(documentLocation));
			UpdateDocumentLocationsCombo();

			IList<IMetadataElement> result = tags.Elements;
			this.Refresh();
			this.gridControl.Refresh();

			this.gridControl.MainView = this.gridViewRDF;
			this.AppendMetaElements(result);
			// The rows read in are no edit: the undo entries they registered are dropped.
			if (this.ParentDockForm != null) {
				this.ParentDockForm.UndoRedoHistory.RemoveAssociatedCommands(this);
			}

			this.MetadataUpdateHandler = metadataUpdateHandler;

			DeletedMetadataElements = new List<IMetadataElement>();
		}



		/// <summary>
		/// Without locations, DataBindGrid derives them from the loaded rows.
		/// </summary>
		public void FillGrid(MetadataTagsContainer tags, EventHandler<MetadataUpdateEventArgs> metadataUpdateHandler) {
			FillGrid(tags, metadataUpdateHandler,null);
		}

		#region Properties
		/// <summary>
		/// Gets or sets a value indicating whether undo redo tracking is enabled.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public bool EnableUndoRedoTracking {
            get { return _enableUndoRedoTracking; }
			set { _enableUndoRedoTracking = value; }
		}

		public bool IsInSingleDocumentMode {
			get { return _isInSingleDocumentMode; }
			set { _isInSingleDocumentMode = value; }
		}
		/// <summary>
		/// Gets a value indicating whether this instance is in HTML metadata mode.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in HTML mode; otherwise, <c>false</c>.
		/// </value>
		private bool IsInHtmlMode {
			// Reads the current table, so it throws while data is null. Callers that can run
			// before a fill check data first.
			get {
				return data.Columns.Contains("content"); //speed optimization
			}
		}
		public String DocumentUrl {
			get { return _documentUrl; }
			set { _documentUrl = value; }
		}
		/// <summary>
		/// Creates metadata objects for the metatags from the grid cells.
		/// </summary>
		public void SaveMetadata(bool isCreateElements) {
			//Ticket MET-41: Unsaved changes are lost when switching between the Editor tabs                                    
			GridView view = ((GridView)gridControl.FocusedView);
			// Closing the editor and updating the row push any half-finished edit into the table,
			// so the rows read below include it. isCreateElements only decides whether an
			// XmlException from the handler is shown to the user; other exceptions propagate.
			view.CloseEditor();
			view.UpdateCurrentRow();
			if (this.data == null) 	{
				return;
			}

			List<IMetadataElement> result = CollectMetadataFromGrid();
			if (result == null) {
				result = new List<IMetadataElement>();
			}
			// The handler is called only when there is something to report. The deletion list is
			// cleared only after it returns. An exception leaves the list in place, so the next save
			// passes the deletions again.
			if (MetadataUpdateHandler != null && (result.Count > 0 || DeletedMetadataElements.Count > 0)) {
                try
                {
				    MetadataUpdateHandler(this, new MetadataUpdateEventArgs(result, DeletedMetadataElements));
				    DeletedMetadataElements.Clear();
                }
                catch(XmlException ex) {
                    if (isCreateElements) {
                        MessageBox.Show("Elements can not be created. Details: " + ex.Message, "EldaRen");
                    }
                }
			}
		}

		/// <summary>
		/// Collects the metadata from the grid.
		/// </summary>
		/// <returns></returns>
		private List<IMetadataElement> CollectMetadataFromGrid() {
			List<IMetadataElement> result = new List<IMetadataElement>();
			if (data != null) {
				if (IsInHtmlMode) {
					result = CollectHtmlMetadataFromGrid();
				} else {
					result = CollectMixedMetadataFromGrid();
				}
			}
			result.FindAll(e => String.IsNullOrEmpty(e.DocumentUrl))
				.ForEach(e => e.DocumentUrl = DocumentUrl);
			return result;
		}

		/// <summary>
		/// An element loaded as a non-HTML type gives null and is left out of the result.
		/// </summary>
		private List<IMetadataElement> CollectHtmlMetadataFromGrid() {
			List<IMetadataElement> result = new List<IMetadataElement>(data.Rows.Count);
			foreach (DataRow dataRow in data.Rows) {
				IMetadataElement elementToUpdate = ExtractHtmlElementFromRow(dataRow);
				if (elementToUpdate != null)
					result.Add(elementToUpdate);
				KeepAddedRowElement(dataRow, elementToUpdate);
			}
			return result;
		}

		/// <summary>
		/// Chooses the element for a row: the loaded element in "tag", else the one kept for a
		/// grid-created row, else a new HtmlMetaElement. The row's cells are then copied into it,
		/// so calling this changes the element object rather than only reading it.
		/// </summary>
		private IMetadataElement ExtractHtmlElementFromRow(DataRow row)	{
			IMetadataElement metaEl = null;
			
			object tag = row["tag"];
			if (tag != null && tag != DBNull.Value) {
				metaEl = (IMetadataElement) tag;
			} else {
				_addedRowElements.TryGetValue(row, out metaEl);
			}
			
			if (metaEl == null) {
				// When DocumentUrl is set, every new element belongs to it; otherwise the row's
				// Document Location text is used, which is empty for DBNull.
				if (string.IsNullOrEmpty(DocumentUrl) ) {
					metaEl = new HtmlMetaElement(row["Document Location"].ToString());
				} else {
					metaEl = new HtmlMetaElement(DocumentUrl); 
				}
			}

			HtmlMetaElement htmlMetaElement = metaEl as HtmlMetaElement;
			if (htmlMetaElement != null) {
				htmlMetaElement.Content = row["content"].ToString();
				string label = row["name"].ToString();	
				// The cell shows a label, which is mapped back to the element name using the
				// element's type.
				htmlMetaElement.Name = LabelsMapper.TranslateElementLabelToName(label, metaEl.ElementType);
				htmlMetaElement.HttpEquiv = row["http-equiv"].ToString();
				htmlMetaElement.Scheme = row["scheme"].ToString();
				htmlMetaElement.Language = Language.CreateByName(row["lang"].ToString());
				htmlMetaElement.Charset = row["charset"].ToString();
			}
			return htmlMetaElement;
		}

		/// <summary>
		/// ExtractElementFromRow always returns an element, so every row adds one.
		/// </summary>
		private List<IMetadataElement> CollectMixedMetadataFromGrid() {
			List<IMetadataElement> result = new List<IMetadataElement>(data.Rows.Count);
			foreach (DataRow dataRow in data.Rows) {
				IMetadataElement elementToUpdate = ExtractElementFromRow(dataRow);
				result.Add(elementToUpdate);
				KeepAddedRowElement(dataRow, elementToUpdate);
			}
			return result;
		}

		/// <summary>
		/// A row created in the grid keeps the element collected for it, which the save writes.
		/// </summary>
		private void KeepAddedRowElement(DataRow row, IMetadataElement element) {
			// Stored after each collect, so later extraction for the same row finds this object
			// instead of creating a new one.
			if (element != null && row["tag"] == DBNull.Value) {
				_addedRowElements[row] = element;
			}
		}

		/// <summary>
		/// The same three-way choice as ExtractHtmlElementFromRow, for the generic table, and it
		/// likewise writes the row into the element. Unlike the HTML version, it always returns an
		/// element.
		/// </summary>
		private IMetadataElement ExtractElementFromRow(DataRow row) {
			IMetadataElement element = null;
			object elementTag = row["tag"];
			if (elementTag != null && elementTag != DBNull.Value) {
				element = (IMetadataElement)(elementTag);
			} else {
				_addedRowElements.TryGetValue(row, out element);
			}
			if (element == null) {
                String documentLocation = (String.IsNullOrEmpty(DocumentUrl)) ? row["Document Location"].ToString() : DocumentUrl;
                // The "type" cell picks the new element's class. "HTML" gives an HtmlMetaElement;
                // any other text, including empty text, gives a NewMetadataElement of that type.
                String type = (row["type"].Equals(DBNull.Value)) ?  "" : row["type"].ToString();
				// A new HTML row becomes a meta tag, which an HTML page writes.
				element = (type == "HTML") ? (IMetadataElement)new HtmlMetaElement(documentLocation) : new NewMetadataElement(documentLocation, type);
			} 

			string label = row["Name"].ToString();
			element.Name = LabelsMapper.TranslateElementLabelToName(label, element.ElementType);  
			element.Value = row["Value"].ToString();
			// An empty or missing Language cell falls back to the project default.
			element.Language = (row["Language"] != DBNull.Value && !string.IsNullOrEmpty(row["Language"].ToString()))? Language.CreateByName(row["Language"].ToString()): GetDefaultLanguage();

			RdfMetadataElement rdfElement = element as RdfMetadataElement;
			if (rdfElement != null)	{
				// The column is named "Resource Url". DataColumnCollection resolves a name
				// case-insensitively when there is no exact match, so this lookup finds it.
				rdfElement.ResourceUrl = row["Resource url"].ToString();
			}

			return element;
		}

        #region Save on change properties

		public bool SaveMetadataOnEachChange {
			get { return _saveMetadataOnEachChange; }
			set { _saveMetadataOnEachChange = value; }
		}


		[Category("Behavior"), DefaultValue(true)]
		public bool SaveMetadataOnLeave {
			get { return _saveMetadataOnLeave; }
			set { _saveMetadataOnLeave = value; } 
		}
        
        #endregion

        /// <summary>
        /// Only single-document HTML grids save on leaving. In other modes, changes wait for an
        /// explicit SaveMetadata call or for SaveMetadataOnEachChange.
        /// </summary>
        private void gridControl_Leave(object sender, EventArgs e) {
			if (IsInSingleDocumentMode && IsInHtmlMode) {
				//Update the grid metadata edit whenever user leaves the metadata edit view
				//Ticket 308: Changes to HTML when document is open are not saved when mouse is moved from 
				//the Metadata editor to another window.
				SaveMetadata(false);
			}
		}

		#endregion

		/// <summary>
		/// Built once on first use and then kept. The mapped items are templates and are never
		/// handed to a cell directly.
		/// </summary>
		private Dictionary<EditorType, RepositoryItem> EditorsByEditorType {
			get {
				if (_editorsByEditorType == null) {
					_editorsByEditorType = new Dictionary<EditorType, RepositoryItem>();
					_editorsByEditorType.Add(EditorType.DateEditor, repositoryItemElementDateEdit);
					_editorsByEditorType.Add(EditorType.GridTextEditor, repositoryItemElementMemoEdit);
					_editorsByEditorType.Add(EditorType.MultyLineTextEditor, repositoryItemElementMemoExEdit);
					_editorsByEditorType.Add(EditorType.SingleLineTextEditor, repositoryItemElementTextEdit);
					_editorsByEditorType.Add(EditorType.HyperlinkEditor, repositoryItemElementLinkEdit);
					_editorsByEditorType.Add(EditorType.RadioButtonEditor, repositoryItemElementRadioEdit);
					_editorsByEditorType.Add(EditorType.CheckBoxEditor, repositoryItemElementCheckEdit);
					_editorsByEditorType.Add(EditorType.ComboBoxEditor, repositoryItemElementComboBox);					
				}
				return _editorsByEditorType;
			}
		}


		/// <summary>
		/// Returns a clone so that per-cell changes, such as controlled-list items and date
		/// formats, do not alter the shared template. Returns null for a null editor, for
		/// UnknownEditorType, or for a type with no mapped item.
		/// </summary>
		public RepositoryItem FindRepositoryItemForElementEditor(MetadataElementEditor editor) {
			if (editor == null) {
				return null;
			}
			if (editor.EditorType != EditorType.UnknownEditorType) {
				// clone the RepositoryItem
				RepositoryItem repItem;
				if (EditorsByEditorType.TryGetValue(editor.EditorType, out repItem) ){
					return (RepositoryItem)repItem.Clone();
				} else {
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// An empty date, which is DateTime.MinValue, is replaced by the current date and time when
		/// the editor is entered.
		/// </summary>
		private void repositoryItemElementDateEdit_Enter(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.DateEdit dateEdit = ((DevExpress.XtraEditors.DateEdit)sender);
			if (dateEdit.DateTime == DateTime.MinValue)
			{
				dateEdit.DateTime = DateTime.Now;
			} 
		}

		/// <summary>
		/// Runs only when there is a project with an element set. The editor is looked up by the
		/// row element's name and type, and when none is mapped the cell's repository item is set
		/// to null.
		/// </summary>
		private void SetEditorForValueColumn(CustomRowCellEditEventArgs e,GridView gridView, ElementExtractor extractor) {
			if (ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null) {
				DataRowView rowView = (DataRowView) gridView.GetRow(e.RowHandle);
				if (rowView != null) {
					IMetadataElement element = extractor(rowView.Row);
					MetadataElementEditor editor = ApplicationContext.CurrentProject.ElementSet.FindEditorForElement(element.Name, element.ElementType);
					RepositoryItem repositoryItem = FindRepositoryItemForElementEditor(editor);
					if (repositoryItem != null) {
						FillValuesFromControlledList(element, repositoryItem);
					}
					if (repositoryItem != null && repositoryItem.EditorTypeName == "DateEdit") {
						// Without a format string on the element editor, the date is shown, edited
						// and masked as yyyy-MM-dd; otherwise all three use the editor's format.
						if (String.IsNullOrEmpty(editor.FormatString)) {
							repositoryItem.DisplayFormat.FormatString = "yyyy-MM-dd";
							repositoryItem.EditFormat.FormatString = "yyyy-MM-dd";
							((RepositoryItemDateEdit)repositoryItem).Mask.EditMask = "yyyy-MM-dd";
						} else {
							repositoryItem.DisplayFormat.FormatString = editor.FormatString;
							repositoryItem.EditFormat.FormatString = editor.FormatString;
							((RepositoryItemDateEdit)repositoryItem).Mask.EditMask = editor.FormatString;
						}
					}
					e.RepositoryItem = repositoryItem;
				}
			}
		}

		/// <summary>
		/// A controlled list turns a combo into a pick-only list of its items, and a radio group
		/// into one button per item with value and caption equal. Other editor kinds ignore the
		/// list. Callers have already checked that the element set exists.
		/// </summary>
		private static void FillValuesFromControlledList(IMetadataElement element,RepositoryItem editorRepositoryItem) {
			ControlledList controlledList = null;
			if (ApplicationContext.CurrentProject != null) {
				controlledList = ApplicationContext.CurrentProject.ElementSet.FindControlledListForElement(element.Name, element.ElementType);
			}
			if (controlledList != null) {
				RepositoryItemComboBox comboBoxItem = editorRepositoryItem as RepositoryItemComboBox;
				if (comboBoxItem != null) {
					comboBoxItem.TextEditStyle = TextEditStyles.DisableTextEditor;
					comboBoxItem.Items.Clear();
					comboBoxItem.Items.AddRange(controlledList.Items);
				}
				RepositoryItemRadioGroup radioGroupItem = editorRepositoryItem as RepositoryItemRadioGroup;
				if (radioGroupItem != null) {
					radioGroupItem.Items.Clear();
					radioGroupItem.Items.AddRange(controlledList.Items.ConvertAll<RadioGroupItem>(value => new RadioGroupItem(value, value)).ToArray());
				}
			}
		}


		/// <summary>
		/// Created on first read, so callers never get null. FillGrid and AppendToGrid replace it
		/// with a new empty list.
		/// </summary>
		private List<IMetadataElement> DeletedMetadataElements {
			get {
				if (_deletedMetadataElements == null) {
					_deletedMetadataElements = new List<IMetadataElement>();
 				}
				return _deletedMetadataElements;
			}
			set { _deletedMetadataElements = value; }
		}

		private void gridControl_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				DeleteSelectedRows();
			}
		}

		/// <summary>
		/// Records the loaded elements of the selected rows, deletes the rows in one call, and then
		/// saves when SaveMetadataOnEachChange is on. Each deletion passes through
		/// data_RowDeleting, which reports it.
		/// </summary>
		private void DeleteSelectedRows() {
			ColumnView mainView = (ColumnView)gridControl.FocusedView;
			int[] rowHandles = mainView.GetSelectedRows();
			foreach (int rowHandle in rowHandles) {
				DataRow row = mainView.GetDataRow(rowHandle);
				object tag = row["tag"];
				// The tags are recorded before the rows are deleted, because the rows cannot be
				// read afterwards. Rows created in the grid are recorded in data_RowDeleting.
				if (tag != null && tag != DBNull.Value) {
					IMetadataElement deletedElement =	(IMetadataElement)row["tag"];
					DeletedMetadataElements.Add(deletedElement);
				}
			}
			mainView.DeleteSelectedRows();
			if (SaveMetadataOnEachChange) {
				SaveMetadata(false);
			}
		}

		/// <summary>
		/// A row leaves the editor only when it passes. Outside single-document mode it needs a
		/// document location, and then it needs a name or a value. Extracting the element also
		/// writes the row into it.
		/// </summary>
		private void gridViewRDF_ValidateRow(object sender, ValidateRowEventArgs e) {
			DataRowView rowView = (DataRowView)gridViewRDF.GetRow(e.RowHandle);
			if (rowView != null) {
				string errorMessage;
				IMetadataElement element =  ExtractElementFromRow( rowView.Row);
				if (!IsInSingleDocumentMode && string.IsNullOrEmpty(element.DocumentUrl)) {
					gridViewRDF.SetColumnError(this.gridColumnDocumentLocation, Resource.ElementMissingDocumentLocationMessage);
					e.ErrorText = Resource.ElementMissingDocumentLocationMessage;
					e.Valid = false;
				} else if (!ValidateElement(element, out errorMessage)) {					
					e.Valid = false;
					e.ErrorText = errorMessage;
				}
			}
		}

		/// <summary>
		/// Checks the Document Location cell while it is being edited, so an empty choice is
		/// rejected before the row itself is validated.
		/// </summary>
		private void gridViewRDF_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
			if (gridViewRDF.FocusedColumn == gridColumnDocumentLocation) {
				if (!IsInSingleDocumentMode && string.IsNullOrEmpty(e.Value as string)) {
					gridViewRDF.SetColumnError(this.gridColumnDocumentLocation, Resource.ElementMissingDocumentLocationMessage);
					e.ErrorText = Resource.ElementMissingDocumentLocationMessage;
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// Fails only when both name and value are empty; a row with an empty name and the value
		/// "x" passes. The message depends on the mode.
		/// </summary>
		private bool ValidateElement(IMetadataElement element, out string errorText) {
			errorText = "";
			if (string.IsNullOrEmpty(element.Name) && string.IsNullOrEmpty(element.Value)) {
				errorText = IsInHtmlMode ? Resource.HtmlElementMissingRequiredFieldsMessage : Resource.ElementMissingRequiredFieldsMessage;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Applies the same rules as gridViewRDF_ValidateRow, using the HTML view's location column
		/// and extractor.
		/// </summary>
		private void gridViewHTML_ValidateRow(object sender, ValidateRowEventArgs e) {
			DataRowView rowView = (DataRowView) gridViewHTML.GetRow(e.RowHandle);
			if (rowView != null) {
				string errorMessage;

				IMetadataElement element = ExtractHtmlElementFromRow(rowView.Row);
				if (!IsInSingleDocumentMode && String.IsNullOrEmpty(element.DocumentUrl)) {
					gridViewHTML.SetColumnError(gridColumnHtmlDocumentLocation, Resource.ElementMissingDocumentLocationMessage);
					e.ErrorText = Resource.ElementMissingDocumentLocationMessage;
					e.Valid = false;
				} else if (!ValidateElement(element, out errorMessage)) {					
					e.Valid = false;
					e.ErrorText = errorMessage;
				}
			}
		}
		private void gridViewHTML_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
			if (gridViewHTML.FocusedColumn == gridColumnHtmlDocumentLocation) {
				if (!IsInSingleDocumentMode && string.IsNullOrEmpty(e.Value as string)) {
					gridViewHTML.SetColumnError(this.gridColumnHtmlDocumentLocation, Resource.ElementMissingDocumentLocationMessage);
					e.ErrorText = Resource.ElementMissingDocumentLocationMessage;
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// In the HTML view, content plays the role of Value and name the role of Name.
		/// </summary>
		private void gridViewHTML_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
			if (e.Column.FieldName == "content") {
				SetEditorForValueColumn(e, gridViewHTML, ExtractHtmlElementFromRow);
			} else if (e.Column.FieldName == "name") {
				SetRepositoryItemForElementName(e, gridViewHTML, ExtractHtmlElementFromRow);
			}
		}

		/// <summary>
		/// Asks for a file name and exports the grid in the chosen format; cancelling the dialog
		/// exports nothing. A format the second switch does not handle throws ArgumentException,
		/// but only after the user has chosen a file.
		/// </summary>
		internal void ExportMetadata(ExportFormat format) {
			string filter;
			switch (format) {
				case ExportFormat.TextFile:
					filter = "Text Files (*.txt)|*.txt";
					break;
				case ExportFormat.Excel:
					filter = "Excel Files (*.xls)|*.xls";
					break;
				default:
					// Other formats derive their filter from the enum name. "All Files" is appended
					// after every filter.
					filter = format.ToString()+" Files (*." + format.ToString().ToLower() + ")|*." + format.ToString().ToLower();
					break;
			}

			// Example: Pdf gives "Pdf Files (*.pdf)|*.pdf|All Files (*.*)|*.*", and Html gives the
			// same pattern with *.html.
			filter += "|All Files (*.*)|*.*";

			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = filter;		
			if (sfd.ShowDialog() == DialogResult.OK) {
				switch (format) {
					case ExportFormat.Html:
						gridControl.ExportToHtml(sfd.FileName);
						break;
					case ExportFormat.Excel:
						gridControl.ExportToXls(sfd.FileName);
						break;
					case ExportFormat.Mht:
						gridControl.ExportToMht(sfd.FileName);
						break;
					case ExportFormat.Pdf:
						gridControl.ExportToPdf(sfd.FileName);
						break;
					case ExportFormat.Rtf:
						gridControl.ExportToRtf(sfd.FileName);
						break;
					case ExportFormat.TextFile:
						gridControl.ExportToText(sfd.FileName);
						break;
					case ExportFormat.Xml:
						ExportXmlProvider provider = new ExportXmlProvider(sfd.FileName);
						// XML goes through an export link created from the grid's DefaultView with
						// the XML provider.
						BaseExportLink link = gridControl.DefaultView.CreateExportLink(provider);
						link.ExportTo(true);
						break;
					default:
						throw new ArgumentException("ExportFormat " + format + " is not supported", "format");
				}
			}
		}

		/// <summary>
		/// Prints the grid's rows through the print dialog.
		/// </summary>
		internal void PrintMetadata() {
			gridControl.PrintDialog();
		}

		internal void PrintPreviewMetadata() {
			gridControl.ShowPrintPreview();
		}

		internal void PageSetupMetadata() {
			gridControl.ShowPageSetup();
		}

		#region IResultList Members

		private object OldFocusedCellValue {
			get { return _oldFocusedCellValue; }
			set { _oldFocusedCellValue = value; }
		}

		private bool OldFocusedCellValueSet {
			get { return _oldFocusedCellValueSet; }
			set { _oldFocusedCellValueSet = value; }
		}

		/// <summary>
		/// Raised after a row edit is committed.
		/// </summary>
		private void gridViewRDF_RowUpdated(object sender, RowObjectEventArgs e) {
			if (SaveMetadataOnEachChange) {
				SaveMetadata(false);
			}
		}

        /// <summary>
        /// The nearest DockForm ancestor, or null. Every undo registration checks for null, so a
        /// grid outside a DockForm records nothing.
        /// </summary>
        private DockForm ParentDockForm
        {
            get
            {
                Control parent = this.Parent;

                while (parent != null && !(parent is DockForm))
                {
                    parent = parent.Parent;
                }

                return ((DockForm)parent);
            }
        }

		/// <summary>
		/// Applies an edited cell's value to every selected cell in the same column. Example: cells
		/// of the Value column in rows 1, 3 and 4 are selected and row 1 is set to "x", so rows 3
		/// and 4 become "x" too. The value is reformatted first, so a date cell receives text in
		/// the editor's format, and the new-item row sets only its own cell.
		/// </summary>
		private void PropagateCellValueChanges(CellValueChangedEventArgs e, GridView gridView, ElementExtractor extractor) {
			if (this.propagateSelectedCellChanges) {
				try {
					// Cleared before writing, because each SetRowCellValue raises CellValueChanged
					// again. The finally block restores it, including after the early return.
					this.propagateSelectedCellChanges = false;
					object newValue = gridView.GetFocusedRowCellValue(e.Column);
					if (newValue == null) {
						return;
					}
					newValue = ReformatDisplayText(gridView, e.RowHandle, extractor, newValue, null);
					// The next edit captures its old value again in CellValueChanging.
					this.OldFocusedCellValueSet = false;
					if (!gridView.IsNewItemRow(e.RowHandle)) {
						gridView.BeginDataUpdate();
						GridCell[] selectedCells = gridView.GetSelectedCells();
						foreach (GridCell cell in selectedCells) {
							if (cell.Column == e.Column) {
								gridView.SetRowCellValue(cell.RowHandle, cell.Column, newValue);
							}
						}
						gridView.EndDataUpdate();
					} else {
						gridView.SetFocusedRowCellValue(e.Column, newValue);
					}
				} finally {
					this.propagateSelectedCellChanges = true;
				}
			}
		}

		/// <summary>
		/// Only the first change of an edit is captured; later keystrokes find the flag already
		/// set.
		/// </summary>
		private void gridViewRDF_CellValueChanging(object sender, CellValueChangedEventArgs e)	{
			if (!OldFocusedCellValueSet) {
				OldFocusedCellValue = gridViewRDF.GetFocusedRowCellValue(e.Column);
				OldFocusedCellValueSet = true;
			}
		}

		private void gridViewRDF_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			PropagateCellValueChanges(e, gridViewRDF, ExtractElementFromRow);
			// The focused row holds the value until it is committed: the change is reported now.
			RaiseMetaTagsValueChanged(gridViewRDF.GetDataRow(e.RowHandle), TagState.Changed);
		}
		private void gridViewHTML_CellValueChanging(object sender, CellValueChangedEventArgs e) {
			if (!OldFocusedCellValueSet) {
				OldFocusedCellValue = gridViewHTML.GetFocusedRowCellValue(e.Column);
				OldFocusedCellValueSet = true;
			}
		}

		private void gridViewHTML_CellValueChanged(object sender, CellValueChangedEventArgs e) {
			PropagateCellValueChanges(e, gridViewHTML,ExtractHtmlElementFromRow);
			// The focused row holds the value until it is committed: the change is reported now.
			RaiseMetaTagsValueChanged(gridViewHTML.GetDataRow(e.RowHandle), TagState.Changed);
		}

		private void gridViewHTML_RowUpdated(object sender, RowObjectEventArgs e) {
			if (SaveMetadataOnEachChange) {
				SaveMetadata(false);
			}
		}
		#endregion
		#region META-ELEMENT VALIDATIONS
		/// <summary>
		/// Ctrl+Enter commits the current row and starts a new one.
		/// </summary>
		private void gridViewHTML_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Return)
			{
				SaveAndAddNewRow(gridViewHTML);
			}
		}
		private void gridViewRDF_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Return)
			{
				SaveAndAddNewRow(gridViewRDF);
			}
		}

		

		/// <summary>
		/// The editor is closed and the row committed before AddNewRow, so the typed value goes
		/// through validation and into the table before focus moves to the new row.
		/// </summary>
		private static void SaveAndAddNewRow(GridView gridView) {
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
			gridView.AddNewRow();
		}

		/// <summary>
		/// Used both for display text and for propagated values. Example: with editor format
		/// "dd.MM.yyyy" and cell text "2020-01-31", the exact parse fails, the general parse
		/// succeeds, and "31.01.2020" is returned. Non-date cells return displayText, or the
		/// value's text when displayText is null.
		/// </summary>
		private string ReformatDisplayText(GridView gridView, int rowHandle, ElementExtractor extractor, Object value, String displayText) {
			if (ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null && value != null & !DBNull.Value.Equals(value)) {
				DataRowView rowView = (DataRowView)gridView.GetRow(rowHandle);
				if (rowView != null) {
					IMetadataElement element = extractor(rowView.Row);
					MetadataElementEditor editor = ApplicationContext.CurrentProject.ElementSet.FindEditorForElement(element.Name, element.ElementType);
					if (editor != null && editor.EditorType == EditorType.DateEditor) {
						DateTime date;
						// Only date-editor cells are reformatted. A text already in the editor's
						// format is read in it, any other with the current culture. Text that does
						// not parse is shown unchanged.
						string formatString = (String.IsNullOrEmpty(editor.FormatString)) ? "yyyy-MM-dd" : editor.FormatString;
						if (DateTime.TryParseExact(value.ToString(), formatString, null, System.Globalization.DateTimeStyles.None, out date) || DateTime.TryParse(value.ToString(), out date)) {
							return date.ToString(formatString);
						}
					}
				}
			}
			return (displayText != null) ? displayText : value.ToString();
		}

		private void gridViewRDF_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
			e.DisplayText = ReformatDisplayText(gridViewRDF, e.RowHandle, ExtractElementFromRow, e.Value, e.DisplayText);
		}

		private void gridViewHTML_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
			e.DisplayText = ReformatDisplayText(gridViewHTML, e.RowHandle, ExtractHtmlElementFromRow, e.Value, e.DisplayText);
		}

		private bool HtmlRowElementComparer(DataRowView row, IMetadataElement element) {
			// A row matches on formatted document location and name only (the cell holds the
			// name's label). Language is ignored, so the first row with the same name in the same
			// document is chosen.
			string elementLocation = DocumentUrlUtility.FormatLocalUrl(element.DocumentUrl.ToString());
			return (elementLocation.Equals(row["Document Location"]) &&
				LabelsMapper.TranslateElementNameToLabel(element.Name, element.ElementType).Equals(row["name"]));
		} 

		/// <summary>
		/// Same rule as HtmlRowElementComparer, checked against the generic "Name" column.
		/// </summary>
		private bool GenericRowElementComparer(DataRowView row, IMetadataElement element) {
			string elementLocation = DocumentUrlUtility.FormatLocalUrl(element.DocumentUrl.ToString());
			return (elementLocation.Equals(row["Document Location"]) &&
				LabelsMapper.TranslateElementNameToLabel(element.Name, element.ElementType).Equals(row["Name"]));
		} 

		/// <summary>
		/// Focuses the result.
		/// </summary>
		/// <param name="result">The result.</param>
		internal void FocusResult(MetadataElementValidationResult result) {
			this.Focus();			
			GridView gridView = IsInHtmlMode ? gridViewHTML : gridViewRDF;
			ResetSelectedRows(gridView);
			RowElementComparer comparer = IsInHtmlMode ? new RowElementComparer(HtmlRowElementComparer) : new RowElementComparer(GenericRowElementComparer);
			for (int i = 0; i < gridView.DataRowCount; ++i) {
				int rowHandle = gridView.GetRowHandle(i);
				DataRowView rowView = (DataRowView)gridView.GetRow(rowHandle);
				if (comparer(rowView, result.Element)) {
					gridView.FocusedRowHandle = rowHandle;
					gridView.SelectRow(rowHandle);
					gridView.SelectCells(rowHandle, gridView.Columns[0], rowHandle, gridView.Columns[gridView.Columns.Count - 1]);
					break;
				}
			}
		}

		/// <summary>
		/// Unselects every selected row handle.
		/// </summary>
		private static void ResetSelectedRows(GridView gridView) {
			int[] selectedRows = gridView.GetSelectedRows();
			foreach (int selectedRow in selectedRows) {
				gridView.UnselectRow(selectedRow);
			}
		}

		/// <summary>
		/// Walks the table's DefaultView rather than the grid, so rows filtered out of the grid can
		/// still match. The first match wins.
		/// </summary>
		private DataRowView FindDataRowForResult(RowElementComparer comparer, IMetadataElement element) {
			foreach (DataRowView rowView in this.data.DefaultView) {
				if (comparer(rowView, element)) {
					return rowView;
				}
			}
			return null;
		}

		#region ISearchResultProvider Members
		/// <summary>
		/// The query of the last Find. FindNext and FindPrevious step through its matches.
		/// </summary>
		private string _lastSearchTagName;
		private string _lastSearchValue;

		/// <summary>
		/// Finds the rows whose element name or label equals tagName and whose value contains
		/// value, in the order the grid shows them. Both comparisons ignore case, and a null or
		/// empty argument matches every row. Rows hidden by a filter are not searched.
		/// </summary>
		public IEnumerable<ISearchResult> Find(string tagName, string value) {
			// The query is stored before the empty-grid check, so FindNext and FindPrevious step
			// through it once rows exist.
			_lastSearchTagName = tagName;
			_lastSearchValue = value;
			List<ISearchResult> results = new List<ISearchResult>();
			if (data == null) {
				return results;
			}
			GridView gridView = IsInHtmlMode ? gridViewHTML : gridViewRDF;
			foreach (int rowHandle in FindSearchRowHandles(gridView, tagName, value)) {
				results.Add(CreateSearchResult(gridView, rowHandle));
			}
			return results;
		}

		/// <summary>
		/// Focuses and selects the row of a search result, as FocusResult does for a validation
		/// result. A result whose row is gone changes nothing.
		/// </summary>
		public void FocusResult(ISearchResult result) {
			if (data == null || result == null || result.Element == null) {
				return;
			}
			GridView gridView = IsInHtmlMode ? gridViewHTML : gridViewRDF;
			int rowHandle = FindSearchResultRowHandle(gridView, result.Element);
			if (rowHandle < 0) {
				return;
			}
			this.Focus();
			ResetSelectedRows(gridView);
			gridView.FocusedRowHandle = rowHandle;
			gridView.SelectRow(rowHandle);
			gridView.SelectCells(rowHandle, gridView.Columns[0], rowHandle, gridView.Columns[gridView.Columns.Count - 1]);
		}

		/// <summary>
		/// The match of the last Find that follows the given result's row, or the first match when
		/// the result is null or its row is gone. Null after the last match.
		/// </summary>
		public ISearchResult FindNext(ISearchResult result) {
			return StepSearchResult(result, true);
		}

		/// <summary>
		/// The match of the last Find that precedes the given result's row, or the last match when
		/// the result is null or its row is gone. Null before the first match.
		/// </summary>
		public ISearchResult FindPrevious(ISearchResult result) {
			return StepSearchResult(result, false);
		}

		/// <summary>
		/// Example: matches are at handles 2, 5 and 9. From 5, forward gives 9 and backward gives
		/// 2; from 9, forward gives null. With no current row (-1), forward gives 2 and backward
		/// gives 9. A current row that no longer matches, say 6, still works: forward gives 9.
		/// </summary>
		private ISearchResult StepSearchResult(ISearchResult result, bool forward) {
			if (data == null) {
				return null;
			}
			GridView gridView = IsInHtmlMode ? gridViewHTML : gridViewRDF;
			// The matches are found again, so rows added, edited or deleted since the last Find
			// are taken into account.
			List<int> rowHandles = FindSearchRowHandles(gridView, _lastSearchTagName, _lastSearchValue);
			int currentRowHandle = (result != null && result.Element != null) ? FindSearchResultRowHandle(gridView, result.Element) : -1;
			if (forward) {
				foreach (int rowHandle in rowHandles) {
					if (currentRowHandle < 0 || rowHandle > currentRowHandle) {
						return CreateSearchResult(gridView, rowHandle);
					}
				}
			} else {
				for (int i = rowHandles.Count - 1; i >= 0; i--) {
					if (currentRowHandle < 0 || rowHandles[i] < currentRowHandle) {
						return CreateSearchResult(gridView, rowHandles[i]);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The handles of the matching data rows, ascending. Data row handles run from 0 to
		/// DataRowCount - 1 in display order.
		/// </summary>
		private List<int> FindSearchRowHandles(GridView gridView, string tagName, string value) {
			string nameColumn = IsInHtmlMode ? "name" : "Name";
			string valueColumn = IsInHtmlMode ? "content" : "Value";
			List<int> rowHandles = new List<int>();
			for (int rowHandle = 0; rowHandle < gridView.DataRowCount; rowHandle++) {
				DataRow row = gridView.GetDataRow(rowHandle);
				if (row == null) {
					continue;
				}
				// The name cell holds the label, which is mapped back to the element name.
				string label = row[nameColumn].ToString();
				string elementName = LabelsMapper.TranslateElementLabelToName(label, row["type"] as string);
				string rowValue = row[valueColumn].ToString();
				// Example: tagName "title" matches a row labelled "Title", or a row whose label
				// maps back to the name "title"; value "ann" matches the value "Joanna".
				bool nameMatches = string.IsNullOrEmpty(tagName)
					|| string.Equals(label, tagName, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(elementName, tagName, StringComparison.OrdinalIgnoreCase);
				bool valueMatches = string.IsNullOrEmpty(value)
					|| rowValue.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
				if (nameMatches && valueMatches) {
					rowHandles.Add(rowHandle);
				}
			}
			return rowHandles;
		}

		/// <summary>
		/// For a loaded row, the result holds the very element in its tag, which
		/// FindSearchResultRowHandle later finds by reference.
		/// </summary>
		private ISearchResult CreateSearchResult(GridView gridView, int rowHandle) {
			DataRow row = gridView.GetDataRow(rowHandle);
			IMetadataElement element = IsInHtmlMode ? ExtractHtmlElementFromRow(row) : ExtractElementFromRow(row);
			return new MetadataSearchResult(this, element);
		}

		/// <summary>
		/// The handle of the row an element came from, or -1. A row loaded from the document holds
		/// the element itself in its "tag" cell. Other rows are matched with the validation
		/// comparers (document location and name), and a row created in the grid also by the
		/// element it gives now (same document, name, type and value).
		/// </summary>
		private int FindSearchResultRowHandle(GridView gridView, IMetadataElement element) {
			for (int rowHandle = 0; rowHandle < gridView.DataRowCount; rowHandle++) {
				DataRowView rowView = (DataRowView)gridView.GetRow(rowHandle);
				if (rowView != null && object.ReferenceEquals(rowView["tag"], element)) {
					return rowHandle;
				}
			}
			RowElementComparer comparer = IsInHtmlMode ? new RowElementComparer(HtmlRowElementComparer) : new RowElementComparer(GenericRowElementComparer);
			ElementExtractor extractor = IsInHtmlMode ? new ElementExtractor(ExtractHtmlElementFromRow) : new ElementExtractor(ExtractElementFromRow);
			// The comparers read DocumentUrl and Name without a null check.
			bool canCompare = element.DocumentUrl != null && element.Name != null;
			for (int rowHandle = 0; rowHandle < gridView.DataRowCount; rowHandle++) {
				DataRowView rowView = (DataRowView)gridView.GetRow(rowHandle);
				if (rowView == null) {
					continue;
				}
				if (canCompare && comparer(rowView, element)) {
					return rowHandle;
				}
				object tag = rowView["tag"];
				if (tag == null || tag == DBNull.Value) {
					IMetadataElement rowElement = extractor(rowView.Row);
					// The strings are compared by value with ==, which is case-sensitive.
					if (rowElement != null
						&& rowElement.DocumentUrl == element.DocumentUrl
						&& rowElement.Name == element.Name
						&& rowElement.ElementType == element.ElementType
						&& rowElement.Value == element.Value) {
						return rowHandle;
					}
				}
			}
			return -1;
		}
		#endregion
		#region metavalidation: corrections

		/// <summary>
		/// Applies a validation result's action to the grid. Remove deletes the matching row, Add
		/// creates another row even when one matches, and Repair overwrites the value of a matching
		/// row or adds one. Any other action returns false without refreshing or saving.
		/// </summary>
		internal bool FixResultSource(MetadataElementValidationResult result) {
			RowElementComparer rowElementComparer = IsInHtmlMode ? new RowElementComparer(HtmlRowElementComparer) : new RowElementComparer(GenericRowElementComparer);
			ColumnView focusedView = (ColumnView)this.gridControl.FocusedView;
			switch (result.FixAction) {
				case FixAction.Remove:
					RemoveElement(result, rowElementComparer, focusedView);
					break;
				case FixAction.Add:
					CreateElement(result.Element.Name, result.Element.Value, result.Element.ElementType, result.DocumentUrl, delegate(IMetadataElement element) { return ElementConflictResolution.KeepBoth; }, result.Element.Language);
					break;
				case FixAction.Repair:
					CreateElement(result.Element.Name, result.Element.Value, result.Element.ElementType, result.DocumentUrl, delegate(IMetadataElement element) { return ElementConflictResolution.Replace; },	result.Element.Language);
					break;
				default:
					return false;
			}
			gridControl.Refresh();
			if (SaveMetadataOnEachChange) {
				SaveMetadata(false);
			}
			return true;
		}

		/// <summary>
		/// How CreateElementsInner treats an element that matches an existing row. Replace writes
		/// the new value into that row, KeepBoth adds another row, Skip does nothing, and Cancel
		/// does nothing and makes the call report failure.
		/// </summary>
		public enum ElementConflictResolution {
			Replace,
			KeepBoth,
			Skip,
			Cancel,
		}

		public delegate ElementConflictResolution ElementConflictResolver(IMetadataElement existingElement);

		private delegate IMetadataElement ElementExtractor(DataRow row);

		private delegate bool RowElementComparer(DataRowView row, IMetadataElement element);

		/// <summary>
		/// The caller's list is reversed in place, so its order has changed after the call. In
		/// multi-document mode every location gets the elements, DocumentLocations must be set, and
		/// the first failed location stops the rest. The finally block saves with error messages
		/// shown, even when creation failed or threw.
		/// </summary>
		internal bool CreateElements(List<ClipboardElementData> elements, ElementConflictResolver resolver) {
			elements.Reverse();
			try {
				if (IsInSingleDocumentMode) {
					string documentUrl = DocumentUrl;
					// DocumentUrl must be an absolute URI.
					return CreateElementsInner(elements, new Uri(documentUrl), resolver, false);
				} else {
					foreach (string documentUrl in DocumentLocations) {
						if (!CreateElementsInner(elements, new Uri(documentUrl), resolver, false))
							return false;
					}
					return true;
				}
			} finally {
				if (SaveMetadataOnEachChange) {
					SaveMetadata(true);
				}
			}
		}

		/// <summary>
		/// For each clipboard element, it looks for a matching row and asks the ValidateElementType
		/// handlers whether the type is allowed for this document; a refusal is logged unless
		/// suppressWarnings is set. It then resolves any conflict with the matching row and adds a
		/// new row through the view. Returns false only when a resolver answered Cancel.
		/// </summary>
		private bool CreateElementsInner(List<ClipboardElementData> clipBoardElements, Uri documentUrl, ElementConflictResolver resolver, bool suppressWarnings) {
			bool operationAborted = false;
			// The location is formatted so that it compares equal to the Document Location text
			// stored in rows.
			string documentLocation = DocumentUrlUtility.FormatLocalUrl(documentUrl.AbsoluteUri);
			// Adjustment for Chinese characters (MET-62)
			documentLocation = WebUtility.UrlDecode(documentLocation);
			// we create elements from the metadata
			// if there already exists metadata element for some of the clipboard elements
			// we check first if it is allowed to create metadata in this element type, if it is not allowed
			// we skip the metadata creation

			foreach (ClipboardElementData clipBoardElement in clipBoardElements) {
				// A clipboard element without a language uses the project default, which is also
				// written into any new row.
				Language language = clipBoardElement.Language ?? GetDefaultLanguage();

				//if the document is a HTML or XML derivative then we choose the HTML DataRow
				// else we choose generic MATALIB Dataset grid
				DataRow dataRow = FindDataSourceRow(clipBoardElement.Label, clipBoardElement.ElementType, documentLocation, language);
				// Starts true; a refused type or the resolver's answer can clear it.
				bool createElement = true;
				// 1. Check if values are allowed here
				ValidateElementTypeEventArgs validateArgs = new ValidateElementTypeEventArgs(documentUrl ,clipBoardElement.ElementType);
				OnValidateElementType(validateArgs);
				if (validateArgs.Cancel) {
					createElement = false;
					if (!suppressWarnings) {
						ApplicationContext.Logger.WriteLogLine(
							String.Format(Resource.UnsupportedElementTypeFormatString, clipBoardElement.Label, clipBoardElement.ElementType ?? "", documentLocation));
					}
				}
				if (createElement && dataRow != null) {
					// 2. if there are metadata element already existing ask for overwrite or increment							
					IMetadataElement element = IsInHtmlMode ? ExtractHtmlElementFromRow(dataRow) : ExtractElementFromRow(dataRow);
					// Without a resolver, the match is kept and another row is added.
					ElementConflictResolution resolution = (resolver == null) 
						? ElementConflictResolution.KeepBoth
						: resolver(element);

					bool overrideValue = false;
					switch (resolution) {
						case ElementConflictResolution.Replace:
							overrideValue = true;
							createElement = false;
							break;
						case ElementConflictResolution.KeepBoth:
							overrideValue = false;
							createElement = true;
							break;
						case ElementConflictResolution.Skip:
							overrideValue = false;
							createElement = false;
							break;
						case ElementConflictResolution.Cancel:
							overrideValue = false;
							createElement = false;
							operationAborted = true;
							break;
						default:
							break;
					}
					if (overrideValue) {
						string columnName = (IsInHtmlMode) ? "content" : "Value";
						// The cell is written through the table, so RowChanging and ListChanged
						// report it and register undo as they would for a user edit.
						dataRow[columnName] = clipBoardElement.Value;
					}
				}
				if (createElement) {
					// 3. create the new data row
					ColumnView view = (ColumnView)this.gridControl.FocusedView;
					// Each column is taken by whichever field name the shown view has: name,
					// content and lang in the HTML view, or Name, Value and Language in the
					// generic one.
					GridColumn nameCol = view.Columns["name"] ?? view.Columns["Name"];
					GridColumn valCol = view.Columns["content"] ?? view.Columns["Value"];
					GridColumn langCol = view.Columns["lang"] ?? view.Columns["Language"];
					GridColumn typeCol = view.Columns["type"] ?? view.Columns["Type"];
					// The new row is created in the view, filled cell by cell, and then committed
					// with UpdateCurrentRow, so row validation and the add notifications run as
					// they would for a typed row.
					view.AddNewRow();
					view.SetFocusedRowCellValue(nameCol, clipBoardElement.Label);
					// 4. Fill data row cell values
					view.SetFocusedRowCellValue(valCol, clipBoardElement.Value);
					view.SetFocusedRowCellValue(langCol, language.Name);
					view.SetFocusedRowCellValue(typeCol, clipBoardElement.ElementType);
					view.SetFocusedRowCellValue(view.Columns["Document Location"], documentLocation);
					string documentName = DocumentUrlUtility.ExtractDocumentName(documentLocation);
					view.SetFocusedRowCellValue(view.Columns["Document Name"], documentName);
					view.UpdateCurrentRow();
					view.CloseEditor();
				}
			}
			return !operationAborted;
		}

		/// <summary>
		/// Wraps one element for CreateElementsInner, converting its name to the label the grid
		/// shows. Warnings are suppressed and the Cancel result is ignored.
		/// </summary>
		private void CreateElement(string name, string value,string elementType, Uri documentUrl, ElementConflictResolver resolver, Language language) {
			string label = EldaRen.Components.LabelsMapper.TranslateElementNameToLabel(name, elementType);
			List<ClipboardElementData> elements = new List<ClipboardElementData>();
			elements.Add(new ClipboardElementData() {
				Label = label,
				ElementType = elementType,
				Value = value,
				Language = language					
			});
			CreateElementsInner(elements, documentUrl, resolver, true);
		}

		/// <summary>
		/// Returns the first row matching the label, the document location and, when given, the
		/// type. Example: type "HTML" with language "en" skips a row whose lang is "de", but for
		/// any other type the language is not compared. A null or empty type matches rows of every
		/// type, and a row with no type matches any type.
		/// </summary>
		private DataRow FindDataSourceRow(string name, string type , string documentUrl, Language language) {			
			DataColumn nameColumn = IsInHtmlMode ? data.Columns["name"] : data.Columns["Name"];
			DataColumn languageColumn = IsInHtmlMode ? data.Columns["lang"] : data.Columns["Language"];
			DataColumn documentLocationColumn = data.Columns["Document Location"];
			DataColumn typeColumn = data.Columns["type"];

			foreach (DataRow dataRow in data.Rows) {
						
				object existingType = dataRow[typeColumn];
				if (!string.IsNullOrEmpty(type) && !existingType.Equals(DBNull.Value) && !existingType.Equals(type)) {
					continue;
				}

				bool isLanguageValueValid = language.Name.Equals(dataRow[languageColumn]);
				if (type != "HTML") isLanguageValueValid = true;

				if (name.Equals(dataRow[nameColumn]) && documentUrl.Equals(dataRow[documentLocationColumn]) && isLanguageValueValid) {					
					return dataRow;
				}
			}
			return null;
		}

		/// <summary>
		/// Deletes the first row the comparer matches. The row's position in the table is taken as
		/// a view index and turned into a row handle before deleting.
		/// </summary>
		private void RemoveElement(MetadataElementValidationResult result, RowElementComparer rowElementComparer, ColumnView focusedView) {
			DataRowView existingElement = FindDataRowForResult(rowElementComparer, result.Element);
			if (existingElement != null) {					
				int sourceRowIndex = this.data.DefaultView.Table.Rows.IndexOf(existingElement.Row);
				int destRowHandle = focusedView.GetRowHandle(sourceRowIndex);
				object tag = existingElement["tag"];
				// Only rows loaded from a source carry a tag. Those are recorded so the save
				// handler can remove them; rows created in the grid are recorded in
				// data_RowDeleting.
				if (tag != null && tag != DBNull.Value) {
					IMetadataElement deletedElement = (IMetadataElement)existingElement["tag"];
					DeletedMetadataElements.Add(deletedElement);
				}
				focusedView.DeleteRow(destRowHandle);
			}
		}
		#endregion
		#region metavalidation: results
		/// <summary>
		/// Validates every document the grid covers.
		/// </summary>
		internal MetadataValidationResult ValidateMetadata() {
			MetadataValidationResult result = new MetadataValidationResult();
			ValidateMetadata(result, null);
			return result;
		}

		/// <summary>
		/// Single-document mode validates DocumentUrl alone; otherwise it validates
		/// DocumentLocations. When a URL list is given, elements and locations outside it are
		/// dropped, and the metadata list is changed in place. The URL strings must parse as
		/// absolute URIs, and the project must have an element set.
		/// </summary>
		internal void ValidateMetadata(MetadataValidationResult result, List<Uri> urlsOfDocumentsToValidate, List<IMetadataElement> metadata) {
			List<Uri> locations;
			if (IsInSingleDocumentMode) {
				locations = new List<Uri>() { new Uri(DocumentUrl) };
			} else {
				locations = DocumentLocations.ConvertAll(loc => new Uri(loc));
			}
			if (urlsOfDocumentsToValidate != null) {
				metadata.RemoveAll(el => !urlsOfDocumentsToValidate.Contains(new Uri(el.DocumentUrl)));
				locations.RemoveAll(loc => !urlsOfDocumentsToValidate.Contains(loc));
			}
			MetadataValidationResult partial = MetadataValidator.ValidateMetadata(metadata, ApplicationContext.CurrentProject.ElementSet, locations, MetaDataValidateRules, ValidationElementTypeFilter);
			result.ValidationErrors.AddRange(partial.ValidationErrors);
			result.ValidatedDocumentsUrls.AddRange(partial.ValidatedDocumentsUrls);
		}

		/// <summary>
		/// Returns true unless a ValidateElementType handler cancels; with no handler, every type
		/// passes.
		/// </summary>
		private bool ValidationElementTypeFilter(string elementType, Uri documentUri) {
			ValidateElementTypeEventArgs validateArgs = new ValidateElementTypeEventArgs(documentUri, elementType);
			OnValidateElementType(validateArgs);
			return !validateArgs.Cancel;
		}

		/// <summary>
		/// Collects fresh elements from all rows, which also writes each row into its element, and
		/// then validates them.
		/// </summary>
		internal void ValidateMetadata(MetadataValidationResult result, List<Uri> urlsOfDocumentsToValidate) {
			List <IMetadataElement> metadata = CollectMetadataFromGrid();
			ValidateMetadata(result, urlsOfDocumentsToValidate, metadata);
		}
		#endregion
		#endregion


		/// <summary>
		/// Runs when the name editor loses focus. Unless the settings say to ignore unknown names,
		/// a name not in the combo asks the user. No keeps the editor open, Yes accepts the name,
		/// and ticking the dialog's option saves a setting that stops further questions.
		/// </summary>
		private void repositoryItemElementNameCombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			GridView gridView = gridControl.FocusedView as GridView;		
			object editingValue = gridView.EditingValue ;
			if (Settings.Default.IgnoreUnknownElementNames) {
				return;
			}
			if (!repositoryItemElementNameCombo.Items.Contains(editingValue)) {
				YesNoDialog form = new YesNoDialog(Resource.ElementNameUnknownTitle, Resource.ElementNameUnknownText, false);
				if (form.ShowDialog() == DialogResult.No) {
					e.Cancel = true;
				} else if (form.DontAskAgainChecked) {
					Settings.Default.IgnoreUnknownElementNames = true;
				}
			}
		}

		/// <summary>
		/// Handles ElementSetChanged.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance 
		/// containing the event data.</param>
		private void ApplicationContext_ElementSetChanged(object sender, EventArgs e) {
		}

		#region Grid drag/drop
		/// <summary>
		/// Handles the QueryContinueDrag event of the gridControl control.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.QueryContinueDragEventArgs"/> 
		/// instance containing the event data.</param>
		private void gridControl_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			// Leaving the grid neither ends nor cancels a drag; it continues until dropped.
			e.Action = DragAction.Continue;
		}

		/// <summary>
		/// Handles the DragDrop event of the gridControl control.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> 
		/// instance containing the event data.</param>
		private void gridControl_DragDrop(object sender, DragEventArgs e) {
			// The dropped data is a list of clipboard elements with its own conflict resolver, and
			// creation then follows the paste path.
			AvailableElementsList.MetadataElementsList selectedElements = (AvailableElementsList.MetadataElementsList)e.Data.GetData(typeof(AvailableElementsList.MetadataElementsList));
			CreateElements(selectedElements, selectedElements.Resolver);
		}

		/// <summary>
		/// Handles the DragEnter event of the gridControl control.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> 
		/// instance containing the event data.</param>
		private void gridControl_DragEnter(object sender, DragEventArgs e) {
			// Only the elements list is accepted, as a copy; other data leaves the effect
			// unchanged.
			if (e.Data.GetDataPresent(typeof(AvailableElementsList.MetadataElementsList))) {
				e.Effect = DragDropEffects.Copy;
			}
		}
		#endregion

		#region Cut/Copy/Paste/Delete and context menu
		internal void SelectAllRows() {
			((GridView)(this.gridControl.FocusedView)).SelectAll();
		}

		private void gridViewRDF_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				ShowGridContextMenu(e.Location);
			}
		}

		private void gridViewHTML_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				ShowGridContextMenu(e.Location);
			}
		}

		/// <summary>
		/// Shows the bar manager's first popup menu, the Cut/Copy/Paste/Delete menu built in
		/// InitializeComponent, at the mouse position in grid coordinates.
		/// </summary>
		private Point ShowGridContextMenu(Point location) {
			barManager.PopupMenus[0].Show(gridControl, location);
			return location;
		}

		/// <summary>
		/// Command names are the category plus the name, as built in InitializeComponent.
		/// </summary>
		private void barManager_CommandClick(object sender, BarCommandLinkEventArgs e) {
			switch (e.Command.FullName) {
				case "Edit.Cut":
					CutSelectedRows();
					break;
				case "Edit.Copy":
					CopySelectedRows();
					break;
				case "Edit.Paste":
					PasteRowsFromClipboard();
					break;
				case "Edit.Delete":
					DeleteSelectedRows();
					break;
			}
		}
		/// <summary>
		/// Only data in the grid's own clipboard format is pasted; anything else is ignored.
		/// </summary>
		private void PasteRowsFromClipboard() {
			if (Clipboard.ContainsData(ClipboardMetadataObject.Format)) {
				ClipboardMetadataObject clip = (ClipboardMetadataObject)Clipboard.GetData(ClipboardMetadataObject.Format);
				// A conflict with an existing element is asked as in the Elements panel.
				CreateElements(clip.Elements, new ConflictsResolverScope().ElementConflictResolver);
			}
		}

		/// <summary>
		/// Extracting the selected rows also writes them into their elements. The clipboard is
		/// cleared before the new data is set.
		/// </summary>
		private void CopySelectedRows() {
			List<IMetadataElement> selectedElements = GetSelectedMetaElements();
			ClipboardMetadataObject metaData = new ClipboardMetadataObject {
				Elements = selectedElements.ConvertAll(el => new ClipboardElementData(el))
			};
			Clipboard.Clear();
			Clipboard.SetData(ClipboardMetadataObject.Format, metaData);
			// Paste becomes available.
			OnCommandsAvailabilityChanged();
		}

		/// <summary>
		/// The copy comes first, while the rows still exist.
		/// </summary>
		private void CutSelectedRows() {
			CopySelectedRows();
			DeleteSelectedRows();
		}

		private List<IMetadataElement> GetSelectedMetaElements() {
			GridView focusedGridView = (GridView)(this.gridControl.FocusedView);
			int[] rowHandlesToCopy = focusedGridView.GetSelectedRows();
			List<DataRow> elementRows = new List<int>(rowHandlesToCopy).ConvertAll<DataRow>(rowHandle => focusedGridView.GetDataRow(rowHandle));
			return ExtractElementsFromDataRows(elementRows);
		}

		/// <summary>
		/// Reads row handles 0 to RowCount - 1; handles that have no data row give null and are
		/// dropped.
		/// </summary>
		private List<IMetadataElement> GetVisibleMetaElements() {
			GridView focusedGridView = (GridView)(this.gridControl.FocusedView);
			int[] rowHandles = new int[focusedGridView.RowCount];
			for (int i = 0; i < rowHandles.Length; i++) {
				rowHandles[i] = i;
			}

			List<DataRow> elementRows = new List<int>(rowHandles).ConvertAll<DataRow>(rowHandle => focusedGridView.GetDataRow(rowHandle));
			elementRows.RemoveAll(el => el == null);

			return ExtractElementsFromDataRows(elementRows);
		}

		private List<IMetadataElement> ExtractElementsFromDataRows(List<DataRow> elementRows) {
			List<IMetadataElement> selectedElements;
			if (IsInHtmlMode) {
				selectedElements = elementRows.ConvertAll(dataRow => ExtractHtmlElementFromRow(dataRow));
			} else {
				selectedElements = elementRows.ConvertAll(dataRow => ExtractElementFromRow(dataRow));
			}
			return selectedElements;
		}

		/// <summary>
		/// While an editor is open, the answer is whether the editor's type has a public Copy
		/// method; otherwise it is whether any row is selected.
		/// </summary>
		public bool CanCopyCut {
			get {
				if (gridControl.FocusedView.IsEditing) {
					return CanCopyFromActiveEditor;
				} else {
					GridView gridView = (GridView)(this.gridControl.FocusedView);
					int[] selectedRows = gridView.GetSelectedRows();
					Trace.WriteLine("selectedRows.Length " + selectedRows.Length);
					return selectedRows.Length > 0;
				}
			}
		}

		/// <summary>
		/// Requires keyboard focus on the grid as well as at least one selected row.
		/// </summary>
		public bool CanDelete {
			get {
				return gridControl.IsFocused && ((GridView)(this.gridControl.FocusedView)).GetSelectedRows().Length > 0;
			}
		}

		#endregion

		#region Public interface for IResultList
		public event EventHandler CommandsAvailabilityChanged;
		protected void OnCommandsAvailabilityChanged() {
			if (CommandsAvailabilityChanged != null) {
				CommandsAvailabilityChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// An open editor copies its own text through reflection; otherwise whole rows are copied
		/// as elements.
		/// </summary>
		public void Copy() {
			BaseEdit editor = ((GridView)(this.gridControl.FocusedView)).ActiveEditor;
			if (gridControl.FocusedView.IsEditing && editor != null && editor.IsEditorActive) {
				Invoke(((GridView)(this.gridControl.FocusedView)).ActiveEditor, "Copy");
			} else {
				CopySelectedRows();
			}
		}

		public void Cut() {
			BaseEdit editor = ((GridView)(this.gridControl.FocusedView)).ActiveEditor;
			if (gridControl.FocusedView.IsEditing && editor != null && editor.IsEditorActive) {
				Invoke(((GridView)(this.gridControl.FocusedView)).ActiveEditor, "Cut");
			} else {
				CutSelectedRows();
			}
		}

		public void Paste() {
			BaseEdit editor = ((GridView)(this.gridControl.FocusedView)).ActiveEditor;
			if (gridControl.FocusedView.IsEditing && editor != null && editor.IsEditorActive) {
				Invoke(((GridView)(this.gridControl.FocusedView)).ActiveEditor, "Paste");
			} else {
				PasteRowsFromClipboard();
			}
		}

		/// <summary>
		/// While an editor is open the key belongs to the editor, so no rows are deleted.
		/// </summary>
		public void Delete() {
			BaseEdit editor = ((GridView)(this.gridControl.FocusedView)).ActiveEditor;
			if (gridControl.FocusedView.IsEditing && editor != null && editor.IsEditorActive) {
			} else {
				DeleteSelectedRows();
			}
		}

		/// <summary>
		/// Calls the editor's public method of that name with no arguments. The method must not be
		/// overloaded, because GetMethod by name alone throws AmbiguousMatchException for
		/// overloads.
		/// </summary>
		private void Invoke(BaseEdit baseEdit, string methodName) {
			Type type = baseEdit.GetType();
			// A missing method is ignored.
			MethodInfo mi = type.GetMethod(methodName);
			if (mi != null) {
				mi.Invoke(baseEdit, new object[0]);
			}
		}

		private bool CanCopyFromActiveEditor {
			get{
				BaseEdit editor = ((GridView)(this.gridControl.FocusedView)).ActiveEditor;
				if (editor == null || !editor.IsEditorActive)
					return false;
				else
					return CanInvoke(editor, "Copy");
			}
		}

		/// <summary>
		/// Only checks that the method exists; it does not call it.
		/// </summary>
		private bool CanInvoke(BaseEdit baseEdit, string methodName) {
			if (baseEdit == null)
				return false;
			Type type = baseEdit.GetType();
			MethodInfo mi = type.GetMethod(methodName);
			if (mi != null)
				return true;
			return false;
		}
		#endregion

		/// <summary>
		/// When the find-and-replace form is visible, its search runs again each time an editor
		/// opens.
		/// </summary>
		private void gridViewRDF_ShownEditor(object sender, EventArgs e)
		{			
			if (EldaRen.App.DockForm.Instance._findReplaceMetadataForm != null)
			{
				if (EldaRen.App.DockForm.Instance._findReplaceMetadataForm.Visible)
				{
					EldaRen.App.DockForm.Instance._findReplaceMetadataForm.FindReplace();
				}
			}
			OnCommandsAvailabilityChanged();
		}

		private void gridViewRDF_HiddenEditor(object sender, EventArgs e)
		{			
			OnCommandsAvailabilityChanged();
		}

		private void gridViewHTML_HiddenEditor(object sender, EventArgs e)
		{			
			OnCommandsAvailabilityChanged();
		}

		private void gridViewHTML_ShownEditor(object sender, EventArgs e)
		{
			if (EldaRen.App.DockForm.Instance._findReplaceMetadataForm != null)
			{
				if (EldaRen.App.DockForm.Instance._findReplaceMetadataForm.Visible)
				{
					EldaRen.App.DockForm.Instance._findReplaceMetadataForm.FindReplace();
				}
			}
			OnCommandsAvailabilityChanged();
		}

		/// <summary>
		/// Removes a row directly from the table inside one data update, without going through the
		/// view's delete.
		/// </summary>
		internal void RemoveRow(DataRow dataRow) {
			DataView dv = (DataView)gridControl.DataSource;

			gridControl.FocusedView.BeginDataUpdate();
			try {
				dv.Table.Rows.Remove(dataRow);
			} finally {
				gridControl.FocusedView.EndDataUpdate();
			}
		}

		/// <summary>
		/// Builds a row from values in table column order and adds it inside one data update.
		/// </summary>
		internal void AddRow(object[] itemArray) 
		{
			DataView dv = (DataView)gridControl.DataSource;

			gridControl.FocusedView.BeginDataUpdate();
			try {
				DataRow newRow = dv.Table.NewRow();
				newRow.ItemArray = itemArray;
				dv.Table.Rows.Add(newRow);
			} finally {
				gridControl.FocusedView.EndDataUpdate();
			}
		}

		/// <summary>
		/// Example: for itemsToFind {a, b}, only columns 0 and 1 are compared, by reference, so a
		/// row holding an equal but separately created string does not match.
		/// </summary>
		private DataRow FindRowByItemsArray(object[] itemsToFind) {
			DataView dv = (DataView)gridControl.DataSource;
			foreach (DataRow dataRow in dv.Table.Rows) {
				object[] itemArray = dataRow.ItemArray;
				bool notMatches = false;
				for (int i = 0; i < itemsToFind.Length; i++) {
					object cellValue = itemArray[i];
					object valueToFind = itemsToFind[i];
					// A row matches only when it holds the very same value instances as
					// itemsToFind. Only the first itemsToFind.Length columns are compared, and the
					// first matching row wins.
					if (cellValue == null && valueToFind == null) {
					} else if (cellValue != null ? cellValue != valueToFind : true) {
						notMatches = true;
						break;
					}
				}
				if (!notMatches) {
					return dataRow;
				}
			}
			return null;
		}

		/// <summary>
		/// The row must exist, because a null result from FindRowByItemsArray makes the assignment
		/// throw. The write goes through the table, so change tracking sees it.
		/// </summary>
		internal void ReplaceRowItems(object[] itemsToFind, string columnName, object value) {
			gridControl.FocusedView.BeginDataUpdate();
			try {
				DataRow dataRow = FindRowByItemsArray(itemsToFind);
				dataRow[columnName] = value;
			} finally {
				gridControl.FocusedView.EndDataUpdate();
			}
		}

		/// <summary>
		/// Opens the batch edit dialog for the documents of the enclosing window, offering only
		/// element types allowed for at least one of them. On OK, each target document gets every
		/// cleared element written with an empty value and every other entered value written with
		/// Replace. An existing matching row is overwritten and a missing one is added.
		/// </summary>
		internal void BatchEditMetadata() {
			// get the associated document window
			IDocumentWindow parent = (IDocumentWindow)this.ParentMdiWindow;
			List<Uri> docs = new List<Uri>(parent.DocumentUrls);
			// A single document shows its URL as given; more than one shows the multiple-documents
			// text.
			string title = string.Format(Resource.EditMetadataFormTitle, docs.Count == 1 ? docs[0].OriginalString : Resource.MultipleDocuments);
			List<MetadataElement> applicableElements = GetApplicableElementsForDocuments(docs);

			// open the EditMetadata dialog
			using (EditMetadataForm dialog = new EditMetadataForm(title, applicableElements)) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					// get the selection
					List<Uri> selectedUrls = GetSelectedOrVisibleDocumentUrls();
					Language defaultLanguage = GetDefaultLanguage();
					List<MetadataElement> elementsToClear = dialog.ValuesToClear;
					Dictionary<MetadataElement, string> propertiesToUpdate = dialog.ValuesToSet;
					foreach (Uri uri in selectedUrls) {
						foreach (MetadataElement elementToClear in elementsToClear) {
							// remove all tags of this kind
							CreateElement(elementToClear.Name, "", elementToClear.ElementType, uri, el => ElementConflictResolution.Replace, defaultLanguage);
							// Removing the cleared element from the updates keeps a value entered
							// for it from being written back afterwards.
							propertiesToUpdate.Remove(elementToClear);
						}

						foreach (KeyValuePair<MetadataElement, string> elementToUpdate in propertiesToUpdate) {
							// add the tag
							CreateElement(elementToUpdate.Key.Name, elementToUpdate.Value, elementToUpdate.Key.ElementType, uri, el => ElementConflictResolution.Replace, defaultLanguage);
						}
					}
				}
			}
		}

		

		/// <summary>
		/// Keeps element-set order; an element is kept as soon as one document allows its type.
		/// </summary>
		private List<MetadataElement> GetApplicableElementsForDocuments(List<Uri> documentUrls) {
			List<MetadataElement> visibleElements = new List<MetadataElement>();
			foreach (MetadataElement element in ApplicationContext.CurrentProject.ElementSet.Elements) {
				foreach (Uri url in documentUrls) {
					// if the curent elemenet is valid for at least one of the documents
					if (ValidationElementTypeFilter(element.ElementType, url)) {
						visibleElements.Add(element);
						break; // exit the inner cycle
					}
				}
			}
			return visibleElements;
		}

		/// <summary>
		/// The targets are the documents of the selected rows, else those of all visible rows, else
		/// the single document or every location. Example: selected rows from a.html, b.html and
		/// a.html give a.html, b.html.
		/// </summary>
		private List<Uri> GetSelectedOrVisibleDocumentUrls() {
			List<string> elementUrls = GetSelectedMetaElements().ConvertAll(el => el.DocumentUrl);
			if (elementUrls.Count == 0) {
				elementUrls = GetVisibleMetaElements().ConvertAll(el => el.DocumentUrl);
			}
			List<Uri> result;
			if (elementUrls.Count > 0) {
				// Duplicates are dropped and the first-seen order is kept.
				List<string> uniqueLocations = new List<string>();
				foreach (string elementUrl in elementUrls) {
					if (!uniqueLocations.Contains(elementUrl)) {
						uniqueLocations.Add(elementUrl);
					}
				}
				result = uniqueLocations.ConvertAll(s => new Uri(s));
			} else {
				if (IsInSingleDocumentMode) {
					result = new List<Uri>() { new Uri(this.DocumentUrl) };
				} else {
					result = this.DocumentLocations.ConvertAll(loc => new Uri(loc));
				}
			}
			return result;
		}

        public GridView CurrentGridView
        {
            get
            {
                return (GridView)(gridControl.FocusedView);
            }
        }

        /// <summary>
        /// Replaces every occurrence of oldValue using the given comparison. Example: ("aXbxc",
        /// "x", "-", OrdinalIgnoreCase) finds X at 1, appends "a-" and resumes at 2, finds x at 3,
        /// appends "b-", then appends the rest, giving "a-b-c". oldValue must not be empty, since
        /// an empty match is found at the same index again and the position would not advance.
        /// </summary>
        public static string ReplaceString(string str, string oldValue, string newValue, System.StringComparison comparison) {
			StringBuilder resultString = new StringBuilder();
			int pos = 0;
			// The search resumes after each inserted replacement, so the replacement text is never
			// searched again.
			for (int i = str.IndexOf(oldValue, comparison); i != -1; i = str.IndexOf(oldValue, i, comparison)) {
				resultString.Append(str.Substring(pos, i - pos));
				resultString.Append(newValue);
				i += oldValue.Length;
				pos = i;
			}
			resultString.Append(str.Substring(pos));
			return resultString.ToString();
		}

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only designer components are disposed here; the settings and element-set
            // subscriptions are removed when the parent window closes.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand4 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Copy", "Copy", 1);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand1 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Cut", "Cut", 0);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand3 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Paste", "Paste", 2);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand2 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Delete", "Delete", -1);
            ActiproSoftware.UIStudio.Bar.PopupMenu popupMenu1 = new ActiproSoftware.UIStudio.Bar.PopupMenu("Grid Popup Menu");
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink1 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand1);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink2 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink3 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand3);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink4 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand2);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMetadataGrid));
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridViewRDF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDocumentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDocumentLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDocumentLocationComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumnResourceUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemResourceUrlComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemElementMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumnLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnElementType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemReadOnlyTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemElementDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemElementMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemElementTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemElementLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemElementRadioEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemElementCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemElementComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemElementNameCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridViewHTML = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnHtmlDocumentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHtmlDocumentLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLEquiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLScheme = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLLang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLCharset = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnHTMLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new ActiproSoftware.UIStudio.Bar.BarManager(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.barDockArea1 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea2 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea3 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea4 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDocumentLocationComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemResourceUrlComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReadOnlyTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementRadioEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementNameCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHTML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridControl);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(662, 448);
            this.panelGrid.TabIndex = 5;
            // 
            // gridControl
            // 
            this.gridControl.AllowDrop = true;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.Name = "";
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.LookAndFeel.SkinName = "Liquid Sky";
            this.gridControl.MainView = this.gridViewRDF;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemElementMemoEdit,
            this.repositoryItemDocumentLocationComboBox,
            this.repositoryItemResourceUrlComboBox,
            this.repositoryItemReadOnlyTextEdit,
            this.repositoryItemElementDateEdit,
            this.repositoryItemElementMemoExEdit,
            this.repositoryItemElementTextEdit,
            this.repositoryItemElementLinkEdit,
            this.repositoryItemElementRadioEdit,
            this.repositoryItemElementCheckEdit,
            this.repositoryItemElementComboBox,
            this.repositoryItemElementNameCombo});
            this.gridControl.Size = new System.Drawing.Size(662, 448);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRDF,
            this.gridViewHTML});
            this.gridControl.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.gridControl_QueryContinueDrag);
            this.gridControl.Leave += new System.EventHandler(this.gridControl_Leave);
            this.gridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
            this.gridControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridControl_DragEnter);
            this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            // 
            // gridViewRDF
            // 
            this.gridViewRDF.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridViewRDF.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.GroupRow.Options.UseFont = true;
            this.gridViewRDF.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewRDF.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.Preview.Options.UseFont = true;
            this.gridViewRDF.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.Row.Options.UseFont = true;
            this.gridViewRDF.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewRDF.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewRDF.Appearance.SelectedRow.Options.UseTextOptions = true;
            this.gridViewRDF.Appearance.SelectedRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewRDF.Appearance.TopNewRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewRDF.Appearance.TopNewRow.Options.UseFont = true;
            this.gridViewRDF.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnDocumentName,
            this.gridColumnDocumentLocation,
            this.gridColumnResourceUrl,
            this.gridColumnName,
            this.gridColumnValue,
            this.gridColumnLanguage,
            this.gridColumnElementType});
            this.gridViewRDF.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewRDF.GridControl = this.gridControl;
            this.gridViewRDF.Name = "gridViewRDF";
            this.gridViewRDF.NewItemRowText = "Click to add Element";
            this.gridViewRDF.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridViewRDF.OptionsCustomization.AllowRowSizing = true;
            this.gridViewRDF.OptionsDetail.EnableDetailToolTip = true;
            this.gridViewRDF.OptionsLayout.StoreAppearance = true;
            this.gridViewRDF.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewRDF.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewRDF.OptionsSelection.MultiSelect = true;
            this.gridViewRDF.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewRDF.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridViewRDF.OptionsView.RowAutoHeight = true;
            this.gridViewRDF.OptionsView.ShowGroupPanel = false;
            this.gridViewRDF.OptionsView.ShowPreviewLines = false;
            this.gridViewRDF.PaintStyleName = "MixedXP";
            this.gridViewRDF.RowHeight = 30;
            this.gridViewRDF.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewRDF_CustomColumnDisplayText);
            this.gridViewRDF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewRDF_MouseUp);
            this.gridViewRDF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewRDF_KeyDown);
            this.gridViewRDF.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewRDF_SelectionChanged);
            this.gridViewRDF.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRDF_CellValueChanging);
            this.gridViewRDF.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRDF_CellValueChanged);
            this.gridViewRDF.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewRDF_ValidateRow);
            this.gridViewRDF.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewRDF_CustomRowCellEdit);
            this.gridViewRDF.ShownEditor += new System.EventHandler(this.gridViewRDF_ShownEditor);
            this.gridViewRDF.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewRDF_ValidatingEditor);
            this.gridViewRDF.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridViewRDF_RowUpdated);
            this.gridViewRDF.HiddenEditor += new System.EventHandler(this.gridViewRDF_HiddenEditor);
            // 
            // gridColumnDocumentName
            // 
            this.gridColumnDocumentName.Caption = "Document Name";
            this.gridColumnDocumentName.FieldName = "Document Name";
            this.gridColumnDocumentName.Name = "gridColumnDocumentName";
            this.gridColumnDocumentName.OptionsColumn.ReadOnly = true;
            this.gridColumnDocumentName.Visible = true;
            this.gridColumnDocumentName.VisibleIndex = 0;
            this.gridColumnDocumentName.Width = 117;
            // 
            // gridColumnDocumentLocation
            // 
            this.gridColumnDocumentLocation.Caption = "Document Location";
            this.gridColumnDocumentLocation.ColumnEdit = this.repositoryItemDocumentLocationComboBox;
            this.gridColumnDocumentLocation.FieldName = "Document Location";
            this.gridColumnDocumentLocation.Name = "gridColumnDocumentLocation";
            this.gridColumnDocumentLocation.Width = 128;
            // 
            // repositoryItemDocumentLocationComboBox
            // 
            this.repositoryItemDocumentLocationComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDocumentLocationComboBox.AutoHeight = false;
            this.repositoryItemDocumentLocationComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDocumentLocationComboBox.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemDocumentLocationComboBox.Name = "repositoryItemDocumentLocationComboBox";
            this.repositoryItemDocumentLocationComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumnResourceUrl
            // 
            this.gridColumnResourceUrl.Caption = "Resource Url";
            this.gridColumnResourceUrl.ColumnEdit = this.repositoryItemResourceUrlComboBox;
            this.gridColumnResourceUrl.FieldName = "Resource Url";
            this.gridColumnResourceUrl.Name = "gridColumnResourceUrl";
            // 
            // repositoryItemResourceUrlComboBox
            // 
            this.repositoryItemResourceUrlComboBox.AutoHeight = false;
            this.repositoryItemResourceUrlComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemResourceUrlComboBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemResourceUrlComboBox.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemResourceUrlComboBox.Name = "repositoryItemResourceUrlComboBox";
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Name";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnName.Width = 64;
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnValue.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnValue.Caption = "Value";
            this.gridColumnValue.ColumnEdit = this.repositoryItemElementMemoEdit;
            this.gridColumnValue.FieldName = "Value";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.Visible = true;
            this.gridColumnValue.VisibleIndex = 2;
            this.gridColumnValue.Width = 73;
            // 
            // repositoryItemElementMemoEdit
            // 
            this.repositoryItemElementMemoEdit.AcceptsReturn = false;
            this.repositoryItemElementMemoEdit.Appearance.Options.UseTextOptions = true;
            this.repositoryItemElementMemoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemElementMemoEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemElementMemoEdit.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemElementMemoEdit.LinesCount = 3;
            this.repositoryItemElementMemoEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.repositoryItemElementMemoEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemElementMemoEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemElementMemoEdit.Name = "repositoryItemElementMemoEdit";
            // 
            // gridColumnLanguage
            // 
            this.gridColumnLanguage.Caption = "Language";
            this.gridColumnLanguage.FieldName = "Language";
            this.gridColumnLanguage.Name = "gridColumnLanguage";
            // 
            // gridColumnElementType
            // 
            this.gridColumnElementType.Caption = "Type";
            this.gridColumnElementType.FieldName = "type";
            this.gridColumnElementType.Name = "gridColumnElementType";
            this.gridColumnElementType.OptionsColumn.ReadOnly = true;
            this.gridColumnElementType.Visible = true;
            this.gridColumnElementType.VisibleIndex = 3;
            // 
            // repositoryItemReadOnlyTextEdit
            // 
            this.repositoryItemReadOnlyTextEdit.Appearance.Options.UseTextOptions = true;
            this.repositoryItemReadOnlyTextEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemReadOnlyTextEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemReadOnlyTextEdit.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemReadOnlyTextEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemReadOnlyTextEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemReadOnlyTextEdit.Name = "repositoryItemReadOnlyTextEdit";
            this.repositoryItemReadOnlyTextEdit.ReadOnly = true;
            // 
            // repositoryItemElementDateEdit
            // 
            this.repositoryItemElementDateEdit.AutoHeight = false;
            this.repositoryItemElementDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemElementDateEdit.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemElementDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemElementDateEdit.EditFormat.FormatString = "yyyy-MM-dd";
            this.repositoryItemElementDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemElementDateEdit.Mask.EditMask = "yyyy-MM-dd";
            this.repositoryItemElementDateEdit.Name = "repositoryItemElementDateEdit";
            this.repositoryItemElementDateEdit.Enter += new System.EventHandler(this.repositoryItemElementDateEdit_Enter);
            // 
            // repositoryItemElementMemoExEdit
            // 
            this.repositoryItemElementMemoExEdit.AcceptsReturn = false;
            this.repositoryItemElementMemoExEdit.AutoHeight = false;
            this.repositoryItemElementMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemElementMemoExEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemElementMemoExEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemElementMemoExEdit.Name = "repositoryItemElementMemoExEdit";
            // 
            // repositoryItemElementTextEdit
            // 
            this.repositoryItemElementTextEdit.Appearance.Options.UseTextOptions = true;
            this.repositoryItemElementTextEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemElementTextEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemElementTextEdit.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemElementTextEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemElementTextEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.repositoryItemElementTextEdit.Name = "repositoryItemElementTextEdit";
            // 
            // repositoryItemElementLinkEdit
            // 
            this.repositoryItemElementLinkEdit.AutoHeight = false;
            this.repositoryItemElementLinkEdit.Name = "repositoryItemElementLinkEdit";
            // 
            // repositoryItemElementRadioEdit
            // 
            this.repositoryItemElementRadioEdit.Name = "repositoryItemElementRadioEdit";
            // 
            // repositoryItemElementCheckEdit
            // 
            this.repositoryItemElementCheckEdit.AutoHeight = false;
            this.repositoryItemElementCheckEdit.Name = "repositoryItemElementCheckEdit";
            this.repositoryItemElementCheckEdit.ValueChecked = "true";
            this.repositoryItemElementCheckEdit.ValueUnchecked = "false";
            // 
            // repositoryItemElementComboBox
            // 
            this.repositoryItemElementComboBox.AutoHeight = false;
            this.repositoryItemElementComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemElementComboBox.Name = "repositoryItemElementComboBox";
            // 
            // repositoryItemElementNameCombo
            // 
            this.repositoryItemElementNameCombo.AutoHeight = false;
            this.repositoryItemElementNameCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemElementNameCombo.Name = "repositoryItemElementNameCombo";
            this.repositoryItemElementNameCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemElementNameCombo_ButtonClick);
            this.repositoryItemElementNameCombo.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemElementNameCombo_Validating);
            this.repositoryItemElementNameCombo.Popup += new System.EventHandler(this.repositoryItemElementNameCombo_Popup);
            // 
            // gridViewHTML
            // 
            this.gridViewHTML.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridViewHTML.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridViewHTML.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridViewHTML.Appearance.GroupRow.Options.UseFont = true;
            this.gridViewHTML.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridViewHTML.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewHTML.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gridViewHTML.Appearance.Preview.Options.UseFont = true;
            this.gridViewHTML.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridViewHTML.Appearance.Row.Options.UseFont = true;
            this.gridViewHTML.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewHTML.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewHTML.Appearance.TopNewRow.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridViewHTML.Appearance.TopNewRow.Options.UseFont = true;
            this.gridViewHTML.Appearance.TopNewRow.Options.UseTextOptions = true;
            this.gridViewHTML.Appearance.TopNewRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridViewHTML.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnHtmlDocumentName,
            this.gridColumnHtmlDocumentLocation,
            this.gridColumnContent,
            this.gridColumnHTMLName,
            this.gridColumnHTMLEquiv,
            this.gridColumnHTMLScheme,
            this.gridColumnHTMLLang,
            this.gridColumnHTMLCharset,
            this.gridColumnHTMLType});
            this.gridViewHTML.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewHTML.GridControl = this.gridControl;
            this.gridViewHTML.Name = "gridViewHTML";
            this.gridViewHTML.NewItemRowText = "Click to add Element";
            this.gridViewHTML.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridViewHTML.OptionsCustomization.AllowRowSizing = true;
            this.gridViewHTML.OptionsLayout.StoreAppearance = true;
            this.gridViewHTML.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewHTML.OptionsSelection.MultiSelect = true;
            this.gridViewHTML.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewHTML.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridViewHTML.OptionsView.RowAutoHeight = true;
            this.gridViewHTML.OptionsView.ShowGroupPanel = false;
            this.gridViewHTML.PaintStyleName = "MixedXP";
            this.gridViewHTML.RowHeight = 30;
            this.gridViewHTML.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewHTML_CustomColumnDisplayText);
            this.gridViewHTML.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewHTML_MouseUp);
            this.gridViewHTML.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewHTML_KeyDown);
            this.gridViewHTML.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewHTML_SelectionChanged);
            this.gridViewHTML.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewHTML_CellValueChanging);
            this.gridViewHTML.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewHTML_CellValueChanged);
            this.gridViewHTML.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewHTML_ValidateRow);
            this.gridViewHTML.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewHTML_CustomRowCellEdit);
            this.gridViewHTML.ShownEditor += new System.EventHandler(this.gridViewHTML_ShownEditor);
            this.gridViewHTML.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewHTML_ValidatingEditor);
            this.gridViewHTML.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridViewHTML_RowUpdated);
            this.gridViewHTML.HiddenEditor += new System.EventHandler(this.gridViewHTML_HiddenEditor);
            // 
            // gridColumnHtmlDocumentName
            // 
            this.gridColumnHtmlDocumentName.Caption = "Document Name";
            this.gridColumnHtmlDocumentName.FieldName = "Document Name";
            this.gridColumnHtmlDocumentName.Name = "gridColumnHtmlDocumentName";
            this.gridColumnHtmlDocumentName.Visible = true;
            this.gridColumnHtmlDocumentName.VisibleIndex = 0;
            this.gridColumnHtmlDocumentName.Width = 117;
            // 
            // gridColumnHtmlDocumentLocation
            // 
            this.gridColumnHtmlDocumentLocation.Caption = "Document Location";
            this.gridColumnHtmlDocumentLocation.ColumnEdit = this.repositoryItemDocumentLocationComboBox;
            this.gridColumnHtmlDocumentLocation.FieldName = "Document Location";
            this.gridColumnHtmlDocumentLocation.Name = "gridColumnHtmlDocumentLocation";
            this.gridColumnHtmlDocumentLocation.Visible = true;
            this.gridColumnHtmlDocumentLocation.VisibleIndex = 1;
            this.gridColumnHtmlDocumentLocation.Width = 128;
            // 
            // gridColumnContent
            // 
            this.gridColumnContent.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnContent.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumnContent.Caption = "content";
            this.gridColumnContent.ColumnEdit = this.repositoryItemElementMemoEdit;
            this.gridColumnContent.FieldName = "content";
            this.gridColumnContent.Name = "gridColumnContent";
            this.gridColumnContent.Visible = true;
            this.gridColumnContent.VisibleIndex = 2;
            this.gridColumnContent.Width = 64;
            // 
            // gridColumnHTMLName
            // 
            this.gridColumnHTMLName.Caption = "name";
            this.gridColumnHTMLName.FieldName = "name";
            this.gridColumnHTMLName.Name = "gridColumnHTMLName";
            this.gridColumnHTMLName.Visible = true;
            this.gridColumnHTMLName.VisibleIndex = 3;
            this.gridColumnHTMLName.Width = 64;
            // 
            // gridColumnHTMLEquiv
            // 
            this.gridColumnHTMLEquiv.Caption = "http-equiv";
            this.gridColumnHTMLEquiv.FieldName = "http-equiv";
            this.gridColumnHTMLEquiv.Name = "gridColumnHTMLEquiv";
            this.gridColumnHTMLEquiv.Visible = true;
            this.gridColumnHTMLEquiv.VisibleIndex = 4;
            this.gridColumnHTMLEquiv.Width = 76;
            // 
            // gridColumnHTMLScheme
            // 
            this.gridColumnHTMLScheme.Caption = "scheme";
            this.gridColumnHTMLScheme.FieldName = "scheme";
            this.gridColumnHTMLScheme.Name = "gridColumnHTMLScheme";
            this.gridColumnHTMLScheme.Visible = true;
            this.gridColumnHTMLScheme.VisibleIndex = 5;
            this.gridColumnHTMLScheme.Width = 69;
            // 
            // gridColumnHTMLLang
            // 
            this.gridColumnHTMLLang.Caption = "lang";
            this.gridColumnHTMLLang.FieldName = "lang";
            this.gridColumnHTMLLang.Name = "gridColumnHTMLLang";
            this.gridColumnHTMLLang.Visible = true;
            this.gridColumnHTMLLang.VisibleIndex = 6;
            this.gridColumnHTMLLang.Width = 56;
            // 
            // gridColumnHTMLCharset
            // 
            this.gridColumnHTMLCharset.Caption = "charset";
            this.gridColumnHTMLCharset.FieldName = "charset";
            this.gridColumnHTMLCharset.Name = "gridColumnHTMLCharset";
            this.gridColumnHTMLCharset.Visible = true;
            this.gridColumnHTMLCharset.VisibleIndex = 7;
            this.gridColumnHTMLCharset.Width = 73;
            // 
            // gridColumnHTMLType
            // 
            this.gridColumnHTMLType.Caption = "Type";
            this.gridColumnHTMLType.FieldName = "type";
            this.gridColumnHTMLType.Name = "gridColumnHTMLType";
            this.gridColumnHTMLType.OptionsColumn.ReadOnly = true;
            this.gridColumnHTMLType.Visible = true;
            this.gridColumnHTMLType.VisibleIndex = 8;
            // 
            // barManager
            // 
			barButtonCommand4.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
            new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(null, 0, System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)});
            barButtonCommand4.Text = "Copy";
			barButtonCommand1.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
            new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(null, 0, System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)});
            barButtonCommand1.Text = "Cut";
			barButtonCommand3.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
            new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(null, 0, System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)});
            barButtonCommand3.Text = "Paste";
			barButtonCommand2.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
            new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(null, 0, System.Windows.Forms.Keys.Delete)});
            barButtonCommand2.Text = "Delete";
			this.barManager.Commands.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommand[] {
            barButtonCommand1,
            barButtonCommand4,
            barButtonCommand3,
            barButtonCommand2});
            this.barManager.HostContainerControl = this;
            this.barManager.ImageList = this.imageList;
            popupMenu1.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink1,
            barButtonLink2,
            barButtonLink3,
            barButtonLink4});
            this.barManager.PopupMenus.Add(popupMenu1);
            this.barManager.CommandClick += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager_CommandClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Cut");
            this.imageList.Images.SetKeyName(1, "Copy");
            this.imageList.Images.SetKeyName(2, "Paste");
            // 
            // barDockArea1
            // 
            this.barDockArea1.BarManager = this.barManager;
            this.barDockArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockArea1.Location = new System.Drawing.Point(0, 0);
            this.barDockArea1.Name = "barDockArea1";
            this.barDockArea1.Size = new System.Drawing.Size(0, 448);
			this.barDockArea1.TabIndex = 6;
			this.barDockArea1.TabStop = false;
			// 
			// barDockArea2
			// 
			this.barDockArea2.BarManager = this.barManager;
			this.barDockArea2.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockArea2.Location = new System.Drawing.Point(0, 0);
			this.barDockArea2.Name = "barDockArea2";
			this.barDockArea2.Size = new System.Drawing.Size(662, 0);
			this.barDockArea2.TabIndex = 7;
			this.barDockArea2.TabStop = false;
			// 
			// barDockArea3
			// 
			this.barDockArea3.BarManager = this.barManager;
			this.barDockArea3.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockArea3.Location = new System.Drawing.Point(662, 0);
			this.barDockArea3.Name = "barDockArea3";
			this.barDockArea3.Size = new System.Drawing.Size(0, 448);
			this.barDockArea3.TabIndex = 8;
			this.barDockArea3.TabStop = false;
			// 
			// barDockArea4
			// 
			this.barDockArea4.BarManager = this.barManager;
			this.barDockArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockArea4.Location = new System.Drawing.Point(0, 448);
			this.barDockArea4.Name = "barDockArea4";
			this.barDockArea4.Size = new System.Drawing.Size(662, 0);
			this.barDockArea4.TabIndex = 9;
			this.barDockArea4.TabStop = false;
			// 
			// ctlMetadataGrid
			// 
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.barDockArea3);
			this.Controls.Add(this.barDockArea1);
			this.Controls.Add(this.barDockArea4);
			this.Controls.Add(this.barDockArea2);
			this.Name = "ctlMetadataGrid";
			this.Size = new System.Drawing.Size(662, 448);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRDF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDocumentLocationComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemResourceUrlComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementMemoEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemReadOnlyTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementDateEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementMemoExEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementLinkEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementRadioEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemElementNameCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewHTML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

    }
}
