/*
 * Keeps a document that lives at a URL and works on it through a local file copy. Create picks the
 * storage subclass from the kind of WebRequest the URL yields. The local copy is made lazily: the
 * first read of LocalCopyPath calls the overridable CreateLocalCopy, and a flag stops it from
 * running again. SaveAs fills a new storage's empty temp file with this copy and lets that storage
 * Save it. The metadata and monitoring hooks do nothing here unless a subclass overrides them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Security.Permissions;
using System.Security;
using System.Collections;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Web.Services.Protocols;

namespace metalib.DocumentStorages
{
    public abstract class BaseDocumentStorage
    {
        /// <summary>
        /// Creates a new storage instance for already opened file
        /// </summary>
        internal BaseDocumentStorage(Uri url) {
            this.Url = url;
        }

        internal BaseDocumentStorage() {
        }

        Uri _url;
        public virtual Uri Url {
            get {
                return _url;
            }
            set {
                _url = value;
            }
        }


        /// <summary>
        /// Overrides of CreateLocalCopy that skip the base call must set this, or every
        /// LocalCopyPath read runs creation again.
        /// </summary>
        bool _localCopyCreated=false;
        protected bool LocalCopyCreated {
            get {
                return _localCopyCreated;
            }
            set {
                _localCopyCreated = value;
            }
        }

        public virtual bool CanBeNavigated {
            get {
                return true;
            }
        }

        protected virtual void CreateLocalCopy() {
            LocalCopyCreated = true;
        }

        /// <summary>
        /// GetTempFileName creates a zero-byte file; setting the flag keeps a later LocalCopyPath
        /// read from replacing it with the stored content.
        /// </summary>
        protected void CreateEmptyLocalCopy() {
            LocalCopyPath = Path.GetTempFileName();
            LocalCopyCreated = true;
        }

        public void EnsureLocalCopyCreated() { 
            if(!LocalCopyCreated)
                CreateLocalCopy();
        }

        string _localPath;
        public string LocalCopyPath {
            get {
                // Reading the path can trigger creation, so it stays null only if CreateLocalCopy
                // never assigns it.
                EnsureLocalCopyCreated();
                return _localPath;
            }
            protected set { _localPath = value; }
        }

        public static BaseDocumentStorage Create(Uri url) {
            WebRequest request = WebRequest.Create(url);
            if (request is FileWebRequest)
                return new FileDocumentStorage(url);
            else
                if (request is HttpWebRequest)
                    return new HttpDocumentStorage(url);
                else
                    throw new NotSupportedException(String.Format("Document location {0} is not supported", url.AbsoluteUri));
        }

        public static BaseDocumentStorage CreateNewDocumentStorage(string filename) {
            return new NewDocumentStorage(filename);
        }

        Dictionary<string,Object> _documentProperties;
        public IDictionary<string, object> DocumentProperties {
            get {
                // Created on first access and returned by reference, so callers edit the same
                // dictionary.
                if (_documentProperties == null)
                    _documentProperties = new Dictionary<string, object>();
                return _documentProperties;
            }
        }

        public abstract void Save();

        /// <summary>
        /// Copy this document to new URL
        /// </summary>
        public virtual BaseDocumentStorage SaveAs(Uri newUri) {
            var newStorage = Create(newUri);
            // The target gets an empty copy first, so reading its LocalCopyPath never fetches the
            // target's current content; overwrite is true because that temp file already exists.
            newStorage.CreateEmptyLocalCopy();
            File.Copy(LocalCopyPath, newStorage.LocalCopyPath,true);
            newStorage.Save();
            return newStorage;
        }

        public event EventHandler StorageContentChanged;
        protected void OnStorageContentChanged(EventArgs e) {
            if (StorageContentChanged != null)
                StorageContentChanged(this, e);
        }

        public virtual void StartStorageContentMonitoring() {
        }

        public virtual void StopStorageContentMonitoring() {
        }

        public virtual bool IsElementTypeSupported(string elementType) {
            return false;
        }

        public virtual MetadataTagsContainer ExtractMetaTags() {
            return null;
        }

        public virtual void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags) {
        }

        /// <summary>
        /// The local working copy goes with its document.
        /// </summary>
        public virtual void Close() {
            // Uses the field, not the property, so closing never creates a copy just to delete it.
            if (_localPath != null)
                File.Delete(_localPath);
        }
    }
}
