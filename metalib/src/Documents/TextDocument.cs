using System;
using System.IO;
using metalib.DocumentStorages;
using metalib.Parsers;

namespace metalib.Documents
{
    /// <summary>
    /// A document whose metadata lives in its text. The text is kept by a content holder: an
    /// editor's, or one in memory read from the local copy when none was given. Saving writes the
    /// holder's text to the local copy first.
    /// </summary>
    public class TextDocument : BaseDocument
    {
        #region Fields

        private ITextContentHolder _contentHolder;
        private BaseDocumentParser _parser;

        #endregion Fields

        #region Constructors

        public TextDocument(BaseDocumentStorage storage)
            : base(storage)
        {
        }

        #endregion Constructors

        #region Properties

        public ITextContentHolder ContentHolder
        {
            get
            {
                if (_contentHolder == null)
                {
                    _contentHolder = new TextContentHolder();
                    _contentHolder.LoadFrom(Storage.LocalCopyPath);
                }
                return _contentHolder;
            }
            set { _contentHolder = value; }
        }

        public string Content
        {
            get { return ContentHolder.Content; }
        }

        /// <summary>
        /// RDF/XML documents (.rdf, .xml) get the Dublin Core parser.
        /// </summary>
        public override BaseDocumentParser Parser
        {
            get
            {
                if (_parser == null)
                {
                    switch (Path.GetExtension(Storage.Url.LocalPath).ToLower())
                    {
                        case ".rdf":
                        case ".xml":
                            _parser = new RdfDocumentParser(this);
                            break;
                        default:
                            throw new ApplicationException(string.Format("Text document type is not supported: {0}", Storage.Url));
                    }
                }
                return _parser;
            }
        }

        public override bool IsCustomElementNamesSupported
        {
            get { return true; }
        }

        #endregion Properties

        #region Public methods

        public override bool IsElementTypeSupported(string elementType)
        {
            if (elementType == "XML/RDF")
            {
                return true;
            }
            return base.IsElementTypeSupported(elementType);
        }

        public override void Save()
        {
            ContentHolder.SaveTo(Storage.LocalCopyPath);
            base.Save();
        }

        public override BaseDocument SaveAs(Uri newUri)
        {
            ContentHolder.SaveTo(Storage.LocalCopyPath);
            return base.SaveAs(newUri);
        }

        #endregion Public methods
    }
}
