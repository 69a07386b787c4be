/*
 * Wraps a document storage as an XMP document and picks, on first request, a metadata parser from
 * the file extension in the storage URL's local path. The chosen parser is kept in a field so
 * later requests reuse it, while unsupported extensions raise an exception. The class also reports
 * custom element names as supported and accepts the "XML/RDF" element type on top of what the base
 * class accepts.
 */
using System;
using metalib.DocumentStorages;
using metalib.Parsers;

namespace metalib.Documents
{
    /// <summary>
    /// Represents the XmpDocument
    /// </summary>
    class XmpDocument : BaseDocument
    {
        /// <summary>
        /// Cached parser; it stays null until Parser is first read with a supported extension.
        /// </summary>
        BaseDocumentParser _parser = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmpDocument"/> class.
        /// </summary>
        /// <param name="storage">The document storage.</param>
        public XmpDocument(BaseDocumentStorage storage)
            : base(storage)
        {
        }


        /// <summary>
        /// Gets the document parser.
        /// </summary>
        /// <value>The parser.</value>
        public override BaseDocumentParser Parser
        {
            get
            {
                if (_parser == null)
                {
                    string path = Storage.Url.LocalPath;

                    // Lower-casing makes the match case-insensitive, so "Clip.MOV" yields ".mov"
                    // and selects the video parser; a path without an extension reaches the
                    // default case.
                    switch (System.IO.Path.GetExtension(path).ToLower())
                    {
                        case ".pdf":
                            _parser = new Parsers.XmpParsers.PdfXmpDocumentParser(this);
                            break;
                        case ".gif":
                        case ".png":
                            _parser = new Parsers.XmpParsers.ImagesXmpDocumentParser(this);
                            break;
                        case ".flv":
                        case ".mov":
                        case ".avi":
                        case ".mpeg":
                        case ".wmv":
                        case ".mpg":
                            _parser = new Parsers.XmpParsers.VideoXmpDocumentParser(this);
                            break;
                        case ".mp3":
                        case ".wav":
                            _parser = new Parsers.XmpParsers.AudioXmpDocumentParser(this);
                            break;
                        default:
                            // Because _parser is left null when this throws, every later read of
                            // Parser checks the extension again and throws again.
                            throw new ApplicationException(string.Format("Xmp document type is not supported: {0}", this.Storage.Url));
                    }
                }
                return _parser;
            }
        }

        public override bool IsCustomElementNamesSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsElementTypeSupported(string elementType)
        {
            // Exact, case-sensitive comparison; any other type is decided by the base class.
            if(elementType== "XML/RDF")
            {
                return true;
            }
            return base.IsElementTypeSupported(elementType);
        }

       
    }
}
