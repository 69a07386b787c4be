// Stand-in for Excel interop Workbooks: opens a workbook's document properties through NPOI.
using Microsoft.Office.Interop.Shared;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The workbooks of the application; only <see cref="Open"/> is provided.
    /// </summary>
    public class Workbooks
    {
        #region Construction

        internal Workbooks()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens a .xls or .xlsx file with Excel's 15 positional arguments (parameter names as in
        /// Excel, so late binding finds them; Missing.Value takes the default). Only Filename and
        /// ReadOnly are used. Passwords are ignored for a file that is not encrypted; an encrypted
        /// file throws a COMException with HRESULT 0x800A03EC, as a wrong password does in Excel.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            return new Workbook(new PropertyFile(Filename, true.Equals(ReadOnly), unchecked((int)0x800A03EC)));
        }

        #endregion
    }
}
