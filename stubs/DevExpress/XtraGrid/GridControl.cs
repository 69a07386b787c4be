// Stand-in for DevExpress.XtraGrid GridControl: the grid control, a WinForms Control hosting a DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Printing;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource through MainView on a DataGridView in virtual mode: the view
    /// supplies every cell, decides focus, selection, sorting and filtering, and opens the cell
    /// editors. The control's own mouse, key and drag events are raised for its whole surface.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        #region Fields
        private readonly Surface _surface;
        private GridPrinter _printer;
        private object _dataSource;
        private BaseView _mainView;
        internal int _initCount;
        #endregion

        #region Constructors
        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            _surface = new Surface(this);
            Controls.Add(_surface);
        }
        #endregion

        #region Properties
        /// <summary>
        /// A DataView, a DataTable or any IList; null shows no rows.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                View?.Bind();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value)
                {
                    return;
                }
                ColumnView old = View;
                _mainView = value;
                old?.Bind();
                if (value != null)
                {
                    value.GridControl = this;
                    View.Bind();
                }
            }
        }

        public BaseView FocusedView => _mainView;

        public BaseView DefaultView => _mainView;

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewRepositoryCollection ViewCollection { get; }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// True when the grid or its open editor has the keyboard focus.
        /// </summary>
        public bool IsFocused => ContainsFocus;

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                _surface.AllowDrop = value;
            }
        }

        internal DataGridView SurfaceGrid => _surface;

        private ColumnView View => _mainView as ColumnView;
        #endregion

        #region Methods
        /// <summary>
        /// Re-reads the data source after it was changed without change notifications.
        /// </summary>
        public void RefreshDataSource()
        {
            View?.Rebuild();
        }

        public void ExportToHtml(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Html);
        }

        /// <summary>
        /// Writes an Excel 2003 XML workbook.
        /// </summary>
        public void ExportToXls(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Xls);
        }

        public void ExportToMht(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Mht);
        }

        public void ExportToPdf(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Pdf);
        }

        public void ExportToRtf(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Rtf);
        }

        /// <summary>
        /// Writes tab-separated text, captions first.
        /// </summary>
        public void ExportToText(string fileName)
        {
            GridExportWriter.Write(View, fileName, GridExportWriter.Text);
        }

        /// <summary>
        /// Shows the print dialog and prints the main view's rows.
        /// </summary>
        public void PrintDialog()
        {
            Printer.Print(FindForm());
        }

        public void ShowPrintPreview()
        {
            Printer.ShowPrintPreview(FindForm());
        }

        /// <summary>
        /// Lets the user set the paper, orientation and margins of the grid's next prints.
        /// </summary>
        public void ShowPageSetup()
        {
            Printer.ShowPageSetup(FindForm());
        }

        private GridPrinter Printer => _printer ?? (_printer = new GridPrinter(() => View));

        void ISupportInitialize.BeginInit()
        {
            _initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--_initCount == 0 && View != null)
            {
                View.SyncColumns();
            }
        }

        /// <summary>
        /// Leaving the grid posts the open editor (dropping an invalid value), unless focus went
        /// to one of the editor's drop-downs.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (View != null && DxPopup.OpenCount == 0 && !View.CloseEditorCore(true))
            {
                View.CloseEditorCore(false);
            }
            base.OnLeave(e);
        }
        #endregion

        #region Surface
        /// <summary>
        /// The DataGridView that shows the main view; every cell comes from the view.
        /// </summary>
        private sealed class Surface : DataGridView
        {
            private readonly GridControl _grid;

            internal Surface(GridControl grid)
            {
                _grid = grid;
                Dock = DockStyle.Fill;
                VirtualMode = true;
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToOrderColumns = true;
                EditMode = DataGridViewEditMode.EditProgrammatically;
                ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                BackgroundColor = SystemColors.Window;
                DoubleBuffered = true;
            }

            private ColumnView View => _grid.View;

            protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
            {
                base.OnCellValueNeeded(e);
                View?.SurfaceValueNeeded(e);
            }

            protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
            {
                base.OnCellFormatting(e);
                View?.SurfaceFormatting(e);
            }

            protected override void OnCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventArgs e)
            {
                base.OnCellErrorTextNeeded(e);
                if (View != null)
                {
                    string errorText;
                    View.SurfaceErrorText(e.RowIndex, e.ColumnIndex, out errorText);
                    e.ErrorText = errorText;
                }
            }

            protected override void OnRowErrorTextNeeded(DataGridViewRowErrorTextNeededEventArgs e)
            {
                base.OnRowErrorTextNeeded(e);
                if (View != null)
                {
                    string errorText;
                    View.SurfaceErrorText(e.RowIndex, -1, out errorText);
                    e.ErrorText = errorText;
                }
            }

            protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
            {
                base.OnCellPainting(e);
                View?.SurfacePainting(e);
            }

            protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
            {
                base.OnColumnHeaderMouseClick(e);
                View?.SurfaceHeaderClick(e);
            }

            protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
            {
                base.OnCellMouseClick(e);
                View?.SurfaceCellClick(e);
            }

            protected override void OnCurrentCellChanged(EventArgs e)
            {
                base.OnCurrentCellChanged(e);
                View?.SurfaceCurrentCellChanged();
            }

            protected override void OnSelectionChanged(EventArgs e)
            {
                base.OnSelectionChanged(e);
                View?.SurfaceSelectionChanged();
            }

            protected override void OnScroll(ScrollEventArgs e)
            {
                View?.SurfaceScroll();
                base.OnScroll(e);
            }

            protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
            {
                base.OnColumnWidthChanged(e);
                View?.SurfaceColumnsChanged();
            }

            protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
            {
                base.OnColumnDisplayIndexChanged(e);
                View?.SurfaceColumnsChanged();
            }

            /// <summary>
            /// Enter goes to the key handlers (it opens the editor) instead of moving down a row.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) == Keys.Enter && View != null && Focused)
                {
                    OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                _grid.OnKeyDown(e);
                if (!e.Handled && View != null)
                {
                    View.SurfaceKeyDown(e);
                }
                if (!e.Handled)
                {
                    base.OnKeyDown(e);
                }
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                View?.SurfaceKeyPress(e);
                if (!e.Handled)
                {
                    base.OnKeyPress(e);
                }
            }

            /// <summary>
            /// A click elsewhere first posts the open editor; an invalid value keeps it open and
            /// the click is dropped.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (View != null && !View.CloseEditorCore(true))
                {
                    return;
                }
                base.OnMouseDown(e);
                View?.RaiseMouse(0, e);
                _grid.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                View?.RaiseMouse(1, e);
                _grid.OnMouseUp(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                View?.RaiseMouse(2, e);
                _grid.OnMouseMove(e);
            }

            /// <summary>
            /// A left click on a row header (the indicator) goes to the view, which the base class does
            /// not tell of it.
            /// </summary>
            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    View?.SurfaceRowHeaderClick(hit.RowIndex);
                }
                _grid.OnMouseClick(e);
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                View?.RaiseDoubleClick(e);
                _grid.OnDoubleClick(e);
            }

            protected override void OnDragEnter(DragEventArgs e)
            {
                base.OnDragEnter(e);
                _grid.OnDragEnter(e);
            }

            protected override void OnDragOver(DragEventArgs e)
            {
                base.OnDragOver(e);
                _grid.OnDragOver(e);
            }

            protected override void OnDragDrop(DragEventArgs e)
            {
                base.OnDragDrop(e);
                _grid.OnDragDrop(e);
            }
        }
        #endregion
    }
}
