// Stand-in for Word interop ApplicationClass: no Word process, documents are handled through NPOI.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Word application. Nothing is started: each document is read from its file when opened
    /// and written back when saved.
    /// </summary>
    public class ApplicationClass
    {
        #region Fields

        private readonly Documents _documents = new Documents();

        #endregion

        #region Properties

        /// <summary>
        /// Opens documents (late-bound <c>Open</c>).
        /// </summary>
        public Documents Documents
        {
            get { return _documents; }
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
