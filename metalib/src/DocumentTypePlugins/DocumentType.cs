using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace metalib.DocumentTypePlugins
{
    /// <summary>
    /// A kind of document a plugin handles: its file extensions (lower-case, without the dot),
    /// a plural description for file dialogs ("HTML Documents") and a singular one for new
    /// documents ("HTML Document").
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class DocumentType
    {
        #region Fields

        private readonly IList<string> _fileExtensions;
        private readonly string _fileTypeDescription;
        private readonly IDocumentTypePlugin _plugin;
        private readonly bool _canBeCreatedEmpty;
        private readonly Icon _icon;
        private readonly string _documentTypeDescription;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A kind whose new documents start from an empty file.
        /// </summary>
        public DocumentType(string[] fileExtensions, string fileTypeDescription, IDocumentTypePlugin plugin, string documentTypeDescription)
            : this(fileExtensions, fileTypeDescription, plugin, true, null, documentTypeDescription)
        {
        }

        public DocumentType(string fileExtension, string fileTypeDescription, IDocumentTypePlugin plugin, bool canBeCreatedEmpty, string documentTypeDescription)
            : this(new string[] { fileExtension }, fileTypeDescription, plugin, canBeCreatedEmpty, null, documentTypeDescription)
        {
        }

        /// <param name="canBeCreatedEmpty">Whether an empty file is a valid new document of the kind.</param>
        /// <param name="icon">The kind's icon, or null.</param>
        public DocumentType(string[] fileExtensions, string fileTypeDescription, IDocumentTypePlugin plugin, bool canBeCreatedEmpty, Icon icon, string documentTypeDescription)
        {
            _fileExtensions = new List<string>(fileExtensions).AsReadOnly();
            _fileTypeDescription = fileTypeDescription;
            _plugin = plugin;
            _canBeCreatedEmpty = canBeCreatedEmpty;
            _icon = icon;
            _documentTypeDescription = documentTypeDescription;
        }

        #endregion Constructors

        #region Properties

        public IList<string> FileExtensions
        {
            get { return _fileExtensions; }
        }

        public string FileTypeDescription
        {
            get { return _fileTypeDescription; }
        }

        public IDocumentTypePlugin Plugin
        {
            get { return _plugin; }
        }

        public bool CanBeCreatedEmpty
        {
            get { return _canBeCreatedEmpty; }
        }

        public Icon Icon
        {
            get { return _icon; }
        }

        public string DocumentTypeDescription
        {
            get { return _documentTypeDescription; }
        }

        #endregion Properties

        public override string ToString()
        {
            return _documentTypeDescription;
        }
    }
}
