/*
 * Document-type plugin for Excel workbooks: it advertises xlsx and xls as supported types and
 * opens any matched storage as an OfficeDocument. The type list is built lazily on the first read
 * of SupportedDocumentTypes, with the fixed types first and the base class's generated types
 * appended after them. It stays cached until RebuildSupportedDocumentTypes drops it.
 */
using System.Collections.Generic;
using System.Reflection;
using metalib.DocumentStorages;
using metalib.Documents;

namespace metalib.DocumentTypePlugins
{
    /// <summary>
    /// Handles document properties of Microsoft Excel workbooks.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ExcelDocumentPlugin : SingleDocumentTypePlugin
    {
        #region Fields

        private List<DocumentType> _supportedDocumentTypes;

        #endregion Fields

        #region Properties

        public override string PluginName
        {
            get { return "Excel Document Properties Plugin"; }
        }

        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                // Null means the list was never built or has been invalidated; the first read
                // after either case builds and caches it, so later reads return the same instance.
                if (_supportedDocumentTypes == null)
                {
                    _supportedDocumentTypes = new List<DocumentType>();
                    _supportedDocumentTypes.Add(new DocumentType("xlsx", "Excel 2007 Workbooks", this, false, "Excel 2007 Workbook"));
                    _supportedDocumentTypes.Add(new DocumentType("xls", "Excel 2003 Workbooks", this, false, "Excel 2003 Workbook"));

                    AddGeneratedDocumentTypes(_supportedDocumentTypes);
                }
                return _supportedDocumentTypes;
            }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// The OfficeDocument picks the Excel parser by the extension.
        /// </summary>
        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            return new OfficeDocument(storage);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Clearing the cache is enough: the next read of SupportedDocumentTypes rebuilds the list
        /// and picks up the current generated types.
        /// </summary>
        protected override void RebuildSupportedDocumentTypes()
        {
            _supportedDocumentTypes = null;
        }

        #endregion Private methods
    }
}
