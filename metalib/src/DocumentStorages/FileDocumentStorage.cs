using System;
using System.IO;

namespace metalib.DocumentStorages
{
    /// <summary>
    /// A document in a local or network file. Changes are made in a local copy of the same name
    /// in a folder of its own under the temp folder, which saving copies back to the file, so a
    /// Save As leaves the file as it was.
    /// </summary>
    public class FileDocumentStorage : BaseDocumentStorage
    {
        #region Fields

        private string _folder;

        #endregion Fields

        #region Constructors

        internal FileDocumentStorage(Uri url)
            : base(url)
        {
        }

        #endregion Constructors

        #region BaseDocumentStorage implementation

        protected override void CreateLocalCopy()
        {
            _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            string localCopy = Path.Combine(_folder, Path.GetFileName(Url.LocalPath));
            File.Copy(Url.LocalPath, localCopy);
            LocalCopyPath = localCopy;
            base.CreateLocalCopy();
        }

        public override void Save()
        {
            File.Copy(LocalCopyPath, Url.LocalPath, true);
        }

        /// <summary>
        /// The folder made for the local copy goes with it (a copy made by SaveAs has none).
        /// </summary>
        public override void Close()
        {
            base.Close();
            if (_folder != null)
                Directory.Delete(_folder, true);
        }

        #endregion BaseDocumentStorage implementation
    }
}
