// Stand-in for Word interop Documents: opens a document's properties through NPOI.
using Microsoft.Office.Interop.Shared;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The documents of the application; only <see cref="Open"/> is provided.
    /// </summary>
    public class Documents
    {
        #region Construction

        internal Documents()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens a .doc or .docx file. Takes Word's first 9 positional arguments of Documents.Open
        /// (FileName, ConfirmConversions, ReadOnly, AddToRecentFiles, PasswordDocument,
        /// PasswordTemplate, Revert, WritePasswordDocument, WritePasswordTemplate; Missing.Value
        /// takes the default). Only FileName and ReadOnly are used. Passwords are ignored for a file
        /// that is not encrypted; an encrypted file throws a COMException with HRESULT 0x800A1520,
        /// Word's code for a wrong password.
        /// </summary>
        public Document Open(string FileName, object ConfirmConversions = null, object ReadOnly = null,
            object AddToRecentFiles = null, object PasswordDocument = null, object PasswordTemplate = null,
            object Revert = null, object WritePasswordDocument = null, object WritePasswordTemplate = null)
        {
            return new Document(new PropertyFile(FileName, true.Equals(ReadOnly), unchecked((int)0x800A1520)));
        }

        #endregion
    }
}
