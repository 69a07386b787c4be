/*
 * Registers HTML files with the plugin system by advertising a document type for the htm and html
 * extensions, plus whatever AddGeneratedDocumentTypes appends, and opens matching storage as an
 * HtmlDocument.
 */
using System.Collections.Generic;
using System.Reflection;
using metalib.Parsers;
using metalib.Documents;
using metalib.DocumentStorages;

namespace metalib.DocumentTypePlugins
{
    #region HtmlDocumentPlugin   
    [Obfuscation(Exclude = true)]
    public class HtmlDocumentPlugin : SingleDocumentTypePlugin
    {
        public override string PluginName
        {
            get
            {
                return "HTML Document Plugin";
            }
        }

        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                // The list is built on first read and then cached; RebuildSupportedDocumentTypes
                // clears it so the next read builds it again, generated types included.
                if (_supportedDocumentTypes == null)
                {
                    _supportedDocumentTypes = new List<DocumentType>();
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "htm", "html" }, "HTML Documents", this, "HTML Document"));

                    AddGeneratedDocumentTypes(_supportedDocumentTypes);
                }

                return _supportedDocumentTypes;
            }
        }
        
        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            // Each call creates a new document over the given storage.
            return new HtmlDocument(storage);
        }

        protected override void RebuildSupportedDocumentTypes()
        {
            _supportedDocumentTypes = null;
        }
        
        private List<DocumentType> _supportedDocumentTypes;
    }
    #endregion
}
