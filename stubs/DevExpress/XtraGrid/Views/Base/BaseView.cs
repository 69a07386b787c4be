// Stand-in for DevExpress.XtraGrid.Views.Base BaseView: base of the grid's views, a component.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Export;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A way of showing the grid's data. The grid shows its MainView; mouse and key events of the
    /// grid surface are raised by that view in grid coordinates.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        #region Fields
        private GridControl _gridControl;
        internal int _initCount;
        #endregion

        #region Events
        public event MouseEventHandler MouseUp;

        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseMove;

        public event KeyEventHandler KeyDown;

        public event EventHandler DoubleClick;
        #endregion

        #region Properties
        public GridControl GridControl
        {
            get { return _gridControl; }
            set { _gridControl = value; }
        }

        public string Name { get; set; }

        public string PaintStyleName { get; set; }

        /// <summary>
        /// True while a cell editor is open.
        /// </summary>
        public abstract bool IsEditing { get; }

        /// <summary>
        /// The open cell editor, or null.
        /// </summary>
        public abstract BaseEdit ActiveEditor { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Holds back refreshes while the data source is changed; EndDataUpdate re-reads it.
        /// </summary>
        public abstract void BeginDataUpdate();

        public abstract void EndDataUpdate();

        /// <summary>
        /// A link that exports the view's visible rows through the provider.
        /// </summary>
        public BaseExportLink CreateExportLink(IExportProvider provider)
        {
            return new BaseExportLink(this, provider);
        }

        void ISupportInitialize.BeginInit()
        {
            _initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--_initCount == 0)
            {
                OnEndInit();
            }
        }
        #endregion

        #region Internal
        internal virtual void OnEndInit()
        {
        }

        internal void RaiseMouse(int kind, MouseEventArgs e)
        {
            MouseEventHandler handler = kind == 0 ? MouseDown : kind == 1 ? MouseUp : MouseMove;
            handler?.Invoke(this, e);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }
        #endregion
    }
}
