using System;
using System.IO;

namespace metalib.DocumentStorages
{
    /// <summary>
    /// A document in a local or network file. The file itself is worked on as the local copy,
    /// unless another copy was made (Save As), which saving copies back to the file.
    /// </summary>
    public class FileDocumentStorage : BaseDocumentStorage
    {
        #region Constructors

        internal FileDocumentStorage(Uri url)
            : base(url)
        {
        }

        #endregion Constructors

        #region BaseDocumentStorage implementation

        protected override void CreateLocalCopy()
        {
            LocalCopyPath = Url.LocalPath;
            base.CreateLocalCopy();
        }

        public override void Save()
        {
            if (!string.Equals(Path.GetFullPath(LocalCopyPath), Path.GetFullPath(Url.LocalPath), StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(LocalCopyPath, Url.LocalPath, true);
            }
        }

        #endregion BaseDocumentStorage implementation
    }
}
