/*
 * Loads a document through a storage object and chooses a document-type plugin for it, using
 * plugins created once from the "metalib" configuration section. Open and SaveAs both pass storage
 * to OpenFromStorage, which gives SharePoint storages a special path and otherwise asks each
 * plugin in configured order, then retries with the configured default extension. Extension
 * lookups walk the same plugin list to find a DocumentType. Save and SaveAs reset DocumentState to
 * Unchanged only after the storage call returns, and CreateEmptyDocument numbers untitled
 * documents from a shared static counter.
 */
using System;
using System.Configuration;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using metalib.DocumentStorages;
using metalib.DocumentTypePlugins;
using metalib.Parsers;
using metalib.Configuration;

namespace metalib.Documents
{
    public abstract class BaseDocument
    {
        private BaseDocumentStorage _storage;
        private DocumentState _documentState = DocumentState.Unchanged;    

        public BaseDocument() { }

        public BaseDocument(BaseDocumentStorage storage)
        {
            Storage = storage;
        }

        public BaseDocumentStorage Storage
        {
            get { return _storage; }
            set { _storage = value; }
        }

        public static BaseDocument Open(Uri documentUri)
        {
            BaseDocumentStorage storage = BaseDocumentStorage.Create(documentUri);
            return OpenFromStorage(storage);
        }

        public static BaseDocument Open(BaseDocumentStorage storage)
        {
            return OpenFromStorage(storage);
        }

        /// <summary>
        /// Filled on the first read of DocumentTypePlugins and reused for the rest of the process,
        /// so configuration changes made after that are not seen.
        /// </summary>
        private static ReadOnlyCollection<IDocumentTypePlugin> _documentTypePlugins = null;
        /// <summary>
        /// Returns list of supported document types
        /// </summary>
        public static ReadOnlyCollection<IDocumentTypePlugin> DocumentTypePlugins
        {
            get
            {
                if (_documentTypePlugins == null)
                {
                    MetalibConfigurationSection section = MetalibConfigSection;
                    List<IDocumentTypePlugin> result = new List<IDocumentTypePlugin>();
                    foreach (DocumentTypePluginElement element in section.DocumentTypePlugins)
                    {
                        // Each configured type needs a public parameterless constructor.
                        IDocumentTypePlugin plugin = Activator.CreateInstance(element.Type) as IDocumentTypePlugin;
                        // A type that can be created but does not implement the interface gives
                        // null from the as-cast, and then the whole list fails instead of skipping
                        // that entry.
                        if (null == plugin)
                        {
                            throw new Exception(element.Type.FullName + " must implement IDocumentTypePlugin interface");
                        }
                        // Extra extensions from the configuration element are handed to the plugin
                        // before it joins the list.
                        plugin.AdditionalFileExtensions = element.Extensions;
                        result.Add(plugin);
                    }
                    _documentTypePlugins = result.AsReadOnly();
                }
                return _documentTypePlugins;
            }
        }

        private static MetalibConfigurationSection MetalibConfigSection
        {
            get
            {
                // Read on each access; a missing section makes every caller of this property
                // throw.
                MetalibConfigurationSection section = (MetalibConfigurationSection)ConfigurationManager.GetSection("metalib");
                if (null == section)
                {
                    throw new Exception("Failed to load metalib configuration section");
                }
                return section;
            }
        }

        /// <summary>
        /// A document without storage supports no element type.
        /// </summary>
        public virtual bool IsElementTypeSupported(string elementType)
        {
            if (Storage != null)
            {
                return Storage.IsElementTypeSupported(elementType);
            }
            return false;
        }

        /// <summary>
        /// Returns document type for given extension
        /// </summary>
        public static DocumentType GetDocumentTypeByExtension(string extension)
        {
            // Example: ".TXT." becomes "txt". Only outer dots are removed, so "tar.gz" keeps its
            // inner dot.
            string normalizedExtension = extension.ToLower().TrimStart('.').TrimEnd('.');
            DocumentType result = GetDocumentType(normalizedExtension);
            if (null == result)
            {
                // Falls back to the configured default extension, used as stored, without the
                // lowercasing and dot trimming applied to the caller's value.
                result = GetDocumentType(MetalibConfigSection.DocumentTypePlugins.DefaultExtension);
            }
            if (null != result)
            {
                return result;
            }
            throw new NotSupportedException("Files ." + normalizedExtension + " are not supported");
        }

        private static DocumentType GetDocumentType(string extension)
        {
            foreach (IDocumentTypePlugin documentPlugin in DocumentTypePlugins)
            {
                foreach (DocumentType docType in documentPlugin.SupportedDocumentTypes)
                {
                    foreach (string curExtension in docType.FileExtensions)
                    {
                        // The first match wins, taken in plugin order, then type order, then
                        // extension order. string.CompareTo is a culture-aware comparison against
                        // the configured text as written.
                        if (0 == curExtension.CompareTo(extension))
                            return docType;
                    }
                }
            }
            return null;
        }

        private static BaseDocument OpenFromStorage(BaseDocumentStorage storage)
        {

            BaseDocument document;
            // A SharePoint storage gets its local copy before any plugin sees it. When FileRef is
            // null or empty a SharepointDocument is returned directly; otherwise the storage goes
            // on to the plugins like any other.
            SharepointDocumentStorage sharepointDocumentStorage = storage as SharepointDocumentStorage;
            if (sharepointDocumentStorage != null)
            {
                sharepointDocumentStorage.EnsureLocalCopyCreated();
                if (string.IsNullOrEmpty(sharepointDocumentStorage.FileRef))
                    return new SharepointDocument(sharepointDocumentStorage);
            }
            foreach (IDocumentTypePlugin documentPlugin in DocumentTypePlugins)
            {
                if (documentPlugin.TryOpenDocument(storage, out document))
                {
                    return document;
                }
            }
            // The second pass gives each plugin the default extension, so a file whose own
            // extension matched nothing can still open as the default type.
            string defaultExtension = MetalibConfigSection.DocumentTypePlugins.DefaultExtension; 
            if (!string.IsNullOrEmpty(defaultExtension))
            {
                foreach (IDocumentTypePlugin documentPlugin in DocumentTypePlugins)
                {
                    if (documentPlugin.TryOpenDocument(storage, out document, defaultExtension))
                    {
                        return document;
                    }
                }
            }
            // Reached when neither pass succeeded, including when no default extension is
            // configured.
            throw new DocumentNotSupportedException(storage.Url);
        }

        public virtual void Save()
        {
            Storage.Save();
            // Set only after Storage.Save returns. If it throws, as it does for the storage of a
            // never-saved new document, the state stays as it was.
            this.DocumentState = DocumentState.Unchanged;
        }

        public virtual BaseDocument SaveAs(Uri newUri)
        {
            // The returned document wraps the storage that Storage.SaveAs gives back. This
            // instance keeps its old storage but is also marked Unchanged.
            BaseDocument newDocument = OpenFromStorage(Storage.SaveAs(newUri));
            this.DocumentState = DocumentState.Unchanged;
            return newDocument;
        }

        private static int _untitledDocumentsCounter = 0;
        private static int GetNextUntitledDocumentNumber()
        {
            // Pre-increment, so the first untitled document gets 1.
            return ++_untitledDocumentsCounter;
        }

        private static string GetDefaultFileName(DocumentType docType)
        {
            // Example: description "Workbook", counter 2 and first extension "xlsx" give
            // "Workbook2.xlsx". FileExtensions needs at least one entry.
            return string.Format("{0}{1}.{2}", docType.DocumentTypeDescription, GetNextUntitledDocumentNumber().ToString(), docType.FileExtensions[0]);
        }

        public static BaseDocument CreateEmptyDocument(DocumentType docType)
        {
            string fileName = GetDefaultFileName(docType);
            // The type's own plugin opens a fresh "new" storage directly, skipping the plugin
            // search in OpenFromStorage.
            return docType.Plugin.OpenDocument(BaseDocumentStorage.CreateNewDocumentStorage(fileName));
        }

        public abstract BaseDocumentParser Parser
        {
            get;
        }

        public abstract Boolean IsCustomElementNamesSupported
        {
            get;
        }

        public virtual Boolean CanBePreviewedInBrowser
        {
            get { return false; }
        }

        public DocumentState DocumentState
        {
            get { return _documentState; }
            set { _documentState = value; }
        }

        /// <summary>
        /// One shared empty list is returned by every document that does not override
        /// BuiltInElementNames.
        /// </summary>
        static IEnumerable<String> emptyStringList = new List<string>();

        public virtual IEnumerable<String> BuiltInElementNames
        {
            get { return emptyStringList; }
        }

        public virtual void Close()
        {
            Storage.Close();
        }

    }
}
