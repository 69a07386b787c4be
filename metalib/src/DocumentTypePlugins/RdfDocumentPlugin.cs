/*
 * Document-type plugin for RDF/XML files: one document type covers both the rdf and xml
 * extensions, and matched storages are opened as plain TextDocuments. The supported list is built
 * lazily, with the fixed type first and the generated types after it. It stays cached until
 * RebuildSupportedDocumentTypes clears it.
 */
using System.Collections.Generic;
using System.Reflection;
using metalib.DocumentStorages;
using metalib.Documents;

namespace metalib.DocumentTypePlugins
{
    /// <summary>
    /// Handles Dublin Core metadata in RDF/XML documents.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class RdfDocumentPlugin : SingleDocumentTypePlugin
    {
        #region Fields

        private List<DocumentType> _supportedDocumentTypes;

        #endregion Fields

        #region Properties

        public override string PluginName
        {
            get { return "RDF Document Plugin"; }
        }

        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                if (_supportedDocumentTypes == null)
                {
                    _supportedDocumentTypes = new List<DocumentType>();
                    // A single entry lists both extensions, so rdf and xml files share one type,
                    // one description and one label.
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "rdf", "xml" }, "RDF Documents", this, "RDF Document"));

                    AddGeneratedDocumentTypes(_supportedDocumentTypes);
                }
                return _supportedDocumentTypes;
            }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Opens the document as text, read by the RDF parser.
        /// </summary>
        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            return new TextDocument(storage);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Drops the cached list; the next read of SupportedDocumentTypes rebuilds it, generated
        /// types included.
        /// </summary>
        protected override void RebuildSupportedDocumentTypes()
        {
            _supportedDocumentTypes = null;
        }

        #endregion Private methods
    }
}
