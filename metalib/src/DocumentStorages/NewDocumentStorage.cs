using System;
using System.IO;

namespace metalib.DocumentStorages
{
    public class NewDocumentStorage : BaseDocumentStorage
    {
        internal NewDocumentStorage(string filename)
        {
            // The "new" scheme marks an unsaved document, with the file name as the path.
            UriBuilder builder = new UriBuilder();
            builder.Scheme = "new";
            builder.Path = filename;
            Url = builder.Uri;
        }

        protected override void CreateLocalCopy()
        {
            // The local copy begins as a fresh empty temp file.
            LocalCopyPath = Path.GetTempFileName();
            base.CreateLocalCopy();
        }

        /// <summary>
        /// A new document has no place of its own yet: it is saved with SaveAs.
        /// </summary>
        public override void Save()
        {
            throw new InvalidOperationException("The new document has not been saved yet: use Save As");
        }
    }
}
