// Stand-in for Excel interop ApplicationClass: no Excel process, workbooks are handled through NPOI.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application. Nothing is started: each workbook is read from its file when opened
    /// and written back when saved.
    /// </summary>
    public class ApplicationClass
    {
        #region Fields

        private readonly Workbooks _workbooks = new Workbooks();

        #endregion

        #region Properties

        /// <summary>
        /// Opens workbooks (late-bound <c>Open</c>).
        /// </summary>
        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ends the application. No file stays open between calls, so there is nothing to release.
        /// </summary>
        public void Quit()
        {
        }

        #endregion
    }
}
