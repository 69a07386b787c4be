using System;
using metalib.Utilities;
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
    }
}
