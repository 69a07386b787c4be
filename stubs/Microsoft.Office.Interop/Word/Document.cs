// Stand-in for Word interop Document: the document properties of one open .doc/.docx file.
using Microsoft.Office.Interop.Shared;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// An open document. Its property collections are handled late-bound (Count, Item(i), Add;
    /// each property's Name, Value, Delete); Save writes them back into the file.
    /// </summary>
    public class Document
    {
        #region Fields

        private readonly PropertyFile _file;

        #endregion

        #region Construction

        internal Document(PropertyFile file)
        {
            _file = file;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The built-in properties (Title, Author, ...); reading the value of one the file does not
        /// have throws.
        /// </summary>
        public object BuiltInDocumentProperties
        {
            get { return _file.BuiltIn; }
        }

        /// <summary>
        /// The custom properties.
        /// </summary>
        public object CustomDocumentProperties
        {
            get { return _file.Custom; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the properties into the file (throws for a document opened read-only).
        /// </summary>
        public void Save()
        {
            _file.Save();
        }

        /// <summary>
        /// Closes the document, saving first only when SaveChanges is true (or -1, Word's
        /// wdSaveChanges). OriginalFormat and RouteDocument are ignored.
        /// </summary>
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            if (true.Equals(SaveChanges) || (-1).Equals(SaveChanges))
                Save();
        }

        #endregion
    }
}
