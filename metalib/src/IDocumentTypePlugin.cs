/*
 * Contract for a plugin that opens documents of the types it lists from a storage. The
 * TryOpenDocument overloads report success through their result, and one of them also takes a file
 * extension override.
 */
namespace metalib
{
    using metalib.Documents;
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Exclude=true)]
    public interface IDocumentTypePlugin
    {
        BaseDocument OpenDocument(metalib.DocumentStorages.BaseDocumentStorage storage);
        bool TryOpenDocument(metalib.DocumentStorages.BaseDocumentStorage storage, out BaseDocument document);
        bool TryOpenDocument(metalib.DocumentStorages.BaseDocumentStorage storage, out BaseDocument document, string fileExtensionOverride);

        IEnumerable<string> AdditionalFileExtensions { set; }

        string PluginName { get; }

        IList<metalib.DocumentTypePlugins.DocumentType> SupportedDocumentTypes { get; }
    }
}
