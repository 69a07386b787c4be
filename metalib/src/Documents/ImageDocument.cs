using System;
using System.Collections.Generic;
using metalib.Parsers;
using metalib.Parsers.ImageParser;
using System.IO;

namespace metalib.Documents
{
    /// <summary>
    /// This class represents an Image document.
    /// </summary>
    class ImageDocument : BaseDocument
    {
        /// <summary>
        /// Document Parser.
        /// </summary>
        private BaseDocumentParser _parser;

        /// <summary>
        /// Creates a new document using specified document storage.
        /// </summary>
        /// <param name="storage">The document storage to be associated with the document.</param>
        public ImageDocument(DocumentStorages.BaseDocumentStorage storage) : base(storage)
        { 
        }

        /// <summary>
        /// Gets a document parser for current document instance.
        /// </summary>
        public override BaseDocumentParser Parser
        {
            get
            {
                // Built on first use and reused afterwards. An unsupported extension throws on
                // every access, because the parser field stays null.
                if (_parser == null)
                {
                    string path = Storage.Url.LocalPath;
                    // Lower-cased, so ".JPG" and ".Tiff" are accepted too.
                    string extension = Path.GetExtension(path).ToLower();
                    switch (extension)
                    {
                        case ".jpg":
                        case ".jpeg":
                        case ".tif":
                        case ".tiff":
                            _parser = new ImageDocumentParser(this);
                            break;
                        default:
                            throw new ApplicationException(string.Format("Image document type is not supported: {0}", Storage.Url));
                    }
                }
                return _parser;
            }
        }

        static string[] builtInElementNames;

        public override IEnumerable<string> BuiltInElementNames
        {
            get 
            {
                // The names are sorted with the default culture-aware string comparer.
                if (builtInElementNames == null)
                {
                    Translation translation = new Translation();
                    string[] names = new string[translation.Values.Count];
                    translation.Values.CopyTo(names, 0);
                    Array.Sort(names);
                    builtInElementNames = names;
                }
                return builtInElementNames;
            }
        }

        public override bool IsElementTypeSupported(string elementType)
        {
            // The comparison is exact and case-sensitive.
            if (elementType == "EXIF/IPTC") return true;
            return base.IsElementTypeSupported(elementType);
        }

        public override bool IsCustomElementNamesSupported
        {
            get
            {
                return false;
            }
        }
    }
}
