// Stand-in for DevExpress.XtraGrid.Export BaseExportLink: exports a view through an export provider.
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Export
{
    /// <summary>
    /// Link between a view and an export target, made by BaseView.CreateExportLink.
    /// </summary>
    public class BaseExportLink
    {
        #region Fields
        private readonly BaseView _view;
        private readonly IExportProvider _provider;
        #endregion

        #region Constructors
        internal BaseExportLink(BaseView view, IExportProvider provider)
        {
            _view = view;
            _provider = provider;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the view's visible rows to the provider's file.
        /// </summary>
        public bool ExportTo(bool refresh)
        {
            GridExportWriter.Write(_view as ColumnView, ((ExportXmlProvider)_provider)._fileName, GridExportWriter.Xml);
            return true;
        }
        #endregion
    }
}
