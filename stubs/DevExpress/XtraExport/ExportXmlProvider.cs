// Stand-in for DevExpress.XtraExport ExportXmlProvider: export of a view's rows to an XML file.
namespace DevExpress.XtraExport
{
    /// <summary>
    /// Exports to an XML file: one Row element per row with one element per visible column.
    /// </summary>
    public class ExportXmlProvider : IExportProvider
    {
        #region Fields
        internal readonly string _fileName;
        #endregion

        #region Constructors
        public ExportXmlProvider(string fileName)
        {
            _fileName = fileName;
        }
        #endregion
    }
}
