/*
 * Document-type plugin for files whose metadata is read as XMP: PDFs, GIF and PNG images, and
 * several video and audio formats, with each group a separate document type. Any matched storage
 * opens as an XmpDocument. The list is built lazily on the first read, with the four fixed groups
 * first and the base class's generated types after them. It stays cached until
 * RebuildSupportedDocumentTypes sets it back to null.
 */
using System.Collections.Generic;
using System.Reflection;
using metalib.DocumentStorages;
using metalib.Documents;

namespace metalib.DocumentTypePlugins
{
    /// <summary>
    /// Handles the XMP metadata of PDF documents, GIF and PNG images, video and audio files.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class XmpDocumentPlugin : SingleDocumentTypePlugin
    {
        #region Fields

        private List<DocumentType> _supportedDocumentTypes;

        #endregion Fields

        #region Properties

        public override string PluginName
        {
            get { return "XMP Metadata Plugin"; }
        }

        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                // Built once per invalidation; reads in between return the same list instance, so
                // a caller that modifies the returned list changes the cache.
                if (_supportedDocumentTypes == null)
                {
                    _supportedDocumentTypes = new List<DocumentType>();
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "pdf" }, "PDF Documents", this, false, null, "PDF Document"));
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "gif", "png" }, "GIF and PNG Images", this, false, null, "Image"));
                    // Each group is one DocumentType with several extensions, so all six video
                    // extensions share the description Video Files and the label Video.
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "flv", "mov", "avi", "mpeg", "wmv", "mpg" }, "Video Files", this, false, null, "Video"));
                    _supportedDocumentTypes.Add(new DocumentType(new string[] { "mp3", "wav" }, "Audio Files", this, false, null, "Audio"));

                    AddGeneratedDocumentTypes(_supportedDocumentTypes);
                }
                return _supportedDocumentTypes;
            }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// The XmpDocument picks its parser by the extension.
        /// </summary>
        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            return new XmpDocument(storage);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Clearing the field is all that is needed; the getter rebuilds the list on its next
        /// access.
        /// </summary>
        protected override void RebuildSupportedDocumentTypes()
        {
            _supportedDocumentTypes = null;
        }

        #endregion Private methods
    }
}
