using System.Collections.Generic;
using System.IO;
using System.Reflection;
using metalib.Documents;
using metalib.DocumentStorages;

namespace metalib.DocumentTypePlugins
{
    /// <summary>
    /// Base of the plugins that open every document whose extension one of their document types
    /// lists. Extensions from configuration become extra document types of the plugin.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public abstract class SingleDocumentTypePlugin : IDocumentTypePlugin
    {
        #region Fields

        private List<string> _additionalFileExtensions = new List<string>();

        #endregion Fields

        #region IDocumentTypePlugin members

        public abstract string PluginName { get; }

        public abstract IList<DocumentType> SupportedDocumentTypes { get; }

        public abstract BaseDocument OpenDocument(BaseDocumentStorage storage);

        public IEnumerable<string> AdditionalFileExtensions
        {
            set
            {
                _additionalFileExtensions = new List<string>(value);
                RebuildSupportedDocumentTypes();
            }
        }

        /// <summary>
        /// Opens the document when the extension of its address is one of the plugin's.
        /// </summary>
        public virtual bool TryOpenDocument(BaseDocumentStorage storage, out BaseDocument document)
        {
            return TryOpenDocument(storage, out document, Path.GetExtension(storage.Url.LocalPath));
        }

        /// <summary>
        /// Opens the document when the given extension is one of the plugin's.
        /// </summary>
        public virtual bool TryOpenDocument(BaseDocumentStorage storage, out BaseDocument document, string fileExtensionOverride)
        {
            string extension = fileExtensionOverride.ToLowerInvariant().TrimStart('.');
            foreach (DocumentType documentType in SupportedDocumentTypes)
            {
                if (documentType.FileExtensions.Contains(extension))
                {
                    document = OpenDocument(storage);
                    return true;
                }
            }
            document = null;
            return false;
        }

        #endregion IDocumentTypePlugin members

        #region Protected methods

        /// <summary>
        /// Drops the cached document types, so they are built again with the current extensions.
        /// </summary>
        protected abstract void RebuildSupportedDocumentTypes();

        /// <summary>
        /// Adds a document type for each additional extension that the types do not list yet.
        /// </summary>
        protected void AddGeneratedDocumentTypes(List<DocumentType> types)
        {
            foreach (string extension in _additionalFileExtensions)
            {
                if (!types.Exists(type => type.FileExtensions.Contains(extension)))
                {
                    // Described after the plugin's first type, e.g. "PHP HTML Documents".
                    DocumentType firstType = types[0];
                    string prefix = extension.ToUpperInvariant() + " ";
                    types.Add(new DocumentType(new string[] { extension }, prefix + firstType.FileTypeDescription, this, firstType.CanBeCreatedEmpty, firstType.Icon, prefix + firstType.DocumentTypeDescription));
                }
            }
        }

        #endregion Protected methods
    }
}
