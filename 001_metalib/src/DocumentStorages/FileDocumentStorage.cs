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
        #region Constructors

        internal FileDocumentStorage(Uri url)
            : base(url)
        {
        }

        #endregion Constructors

        #region BaseDocumentStorage implementation

        protected override void CreateLocalCopy()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string localCopy = Path.Combine(folder, Path.GetFileName(Url.LocalPath));
            File.Copy(Url.LocalPath, localCopy);
            LocalCopyPath = localCopy;
            base.CreateLocalCopy();
        }

        public override void Save()
        {
            File.Copy(LocalCopyPath, Url.LocalPath, true);
        }

        #endregion BaseDocumentStorage implementation
    }
}
