/*
 * Represents an Office file whose parser is chosen from the extension of the storage URL's local
 * path: the Word parser for .doc and .docx, the Excel parser for .xls and .xlsx. The parser is
 * created on first access and reused after that. Any other extension throws an
 * ApplicationException, and because nothing is cached in that case, every read of Parser throws
 * again.
 */
using System;
using System.IO;
using metalib.Parsers;

namespace metalib.Documents
{
    class OfficeDocument : BaseDocument
    {
        #region Construction
        public OfficeDocument()
        {
        }

        public OfficeDocument(metalib.DocumentStorages.BaseDocumentStorage storage)
            : base(storage)
        {
        }
        #endregion

        #region Public Properties
        public override BaseDocumentParser Parser
        {
            get
            {
                if (_parser == null)
                {
                    string path = Storage.Url.LocalPath;

                    // Lowercasing makes the match case-insensitive, so "Report.XLSX" gives ".xlsx"
                    // and picks the Excel parser.
                    string extension = Path.GetExtension(path).ToLower();
                    switch (extension)
                    {
                        case ".doc":
                        case ".docx":
                            _parser = new WordDocumentParser(this);
                            break;
                        case ".xls":
                        case ".xlsx":
                            _parser = new ExcelDocumentParser(this);
                            break;
						default:
							throw new ApplicationException(string.Format("Office document type is not supported: {0}", Storage.Url));
                    }
                }

                return _parser;
            }
        }

        public override bool IsCustomElementNamesSupported
        {
            get { return true; }
        }

        public override bool IsElementTypeSupported(string elementType)
        {
            // Accepts the "Microsoft Office" element type in addition to whatever the base class
            // accepts.
            if (elementType == "Microsoft Office")
                return true;
            else
                return base.IsElementTypeSupported(elementType);
        }
        #endregion

        #region Data
        private BaseDocumentParser _parser;
        #endregion
    }
}
