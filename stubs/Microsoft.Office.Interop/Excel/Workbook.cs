// Stand-in for Excel interop Workbook: the document properties of one open .xls/.xlsx file.
using Microsoft.Office.Interop.Shared;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An open workbook. Its property collections are handled late-bound (Count, Item(i), Add;
    /// each property's Name, Value, Delete); Save writes them back into the file.
    /// </summary>
    public class Workbook
    {
        #region Fields

        private readonly PropertyFile _file;

        #endregion

        #region Construction

        internal Workbook(PropertyFile file)
        {
            _file = file;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The built-in properties (Title, Author, ...); reading the value of one the file does not
        /// have throws.
        /// </summary>
        public object BuiltinDocumentProperties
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
        /// Writes the properties into the file (throws for a workbook opened read-only).
        /// </summary>
        public void Save()
        {
            _file.Save();
        }

        /// <summary>
        /// Closes the workbook, saving first only when SaveChanges is true. Filename and
        /// RouteWorkbook are ignored.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (true.Equals(SaveChanges))
                Save();
        }

        #endregion
    }
}
