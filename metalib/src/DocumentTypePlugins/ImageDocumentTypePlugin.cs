/*
 * Declares JPEG and TIFF files as handled types and opens them as ImageDocument objects over a
 * given storage. The supported-type list is built on first read and then cached, including the
 * types added by AddGeneratedDocumentTypes. RebuildSupportedDocumentTypes drops the cache so the
 * next read builds the list again.
 */
using System.Collections.Generic;
using metalib.DocumentStorages;
using metalib.Documents;
using System.Reflection;

namespace metalib.DocumentTypePlugins
{
    [Obfuscation(Exclude = true)]
    public class ImageDocumentTypePlugin : SingleDocumentTypePlugin
    {
        #region Fields

        private List<DocumentType> _supportedDocumentTypes;

        #endregion Fields

        #region Properties

        public override string PluginName
        {
            get
            {
                return "Image Properties Plugin";
            }
        }

        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                if (_supportedDocumentTypes == null) 
                { 
                    _supportedDocumentTypes = new List<DocumentType>();

                    // "jpg" and "jpeg" share one type entry, so either extension resolves to the
                    // same JPG Image type, and likewise "tif" and "tiff".
                    _supportedDocumentTypes.Add(
                        new DocumentType(new string[] { "jpg", "jpeg" }, 
                        "JPG Image", this, false, null, "JPG Image"));
                    _supportedDocumentTypes.Add(
                        new DocumentType(new string[] { "tif", "tiff" }, 
                        "TIFF Image", this, false, null, "TIFF Image"));

                    AddGeneratedDocumentTypes(_supportedDocumentTypes);
                }

                return _supportedDocumentTypes;
            }
        }

        #endregion Properties

        #region Public methods

        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            return new ImageDocument(storage);
        }

        #endregion Public methods

        #region Private methods

        protected override void RebuildSupportedDocumentTypes()
        {
            // This only clears the cache, and the list is rebuilt on the next
            // SupportedDocumentTypes read. A caller still holding the old list keeps that stale
            // copy.
            _supportedDocumentTypes = null;
        }

        #endregion Private methods
    }
}
