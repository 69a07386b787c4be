using System.Collections.Generic;
using System.Reflection;
using metalib.DocumentStorages;
using metalib.Documents;
using Microsoft.Win32;

namespace metalib.DocumentTypePlugins
{
    using System.Collections.Generic;
    using metalib.DocumentStorages;
    using metalib.Documents;
    using metalib.Settings;
    using Microsoft.Office.Interop.Word;
    using Microsoft.Win32;

    /// <summary>
    /// Handles document properties of Microsoft Word files.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class WordDocumentPlugin : SingleDocumentTypePlugin
    {
        /// <summary>
        /// The key in the registry that is created when Word 2007 is installed.
        /// </summary>
        private const string word2007RegistryInstallRootKey = "SOFTWARE\\Microsoft\\Office\\12.0\\Word\\InstallRoot";

        /// <summary>
        /// The key in the registry that is created when Word 2010 is installed.
        /// </summary>
        private const string word2010RegistryInstallRootKey = "SOFTWARE\\Microsoft\\Office\\14.0\\Word\\InstallRoot";

        /// <summary>
        /// The key in the registry that is created when Word 2007 is installed.
        /// </summary>
        private const string mocConverterRegistryKey = "SOFTWARE\\Microsoft\\Office\\12.0\\MOC";

        List<DocumentType> _supportedDocumentTypes;

        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        /// <value>The name of the plugin.</value>
        public override string PluginName
        {
            get { return "Word Document Properties Plugin"; }
        }

        /// <summary>
        /// Gets a list of supported document types.
        /// </summary>
        /// <value>The supported document types.</value>
        public override IList<DocumentType> SupportedDocumentTypes
        {
            get
            {
                // The list is built once and cached; RebuildSupportedDocumentTypes clears it, so
                // the next read checks the registry again and regenerates the generated types.
                if (this._supportedDocumentTypes == null)
                {
                    this._supportedDocumentTypes = new List<DocumentType>();
                    // "docx" is offered only when one of the three registry keys exists. "doc" is
                    // always offered, after "docx" and before the generated types.
                    if (IsDocxSupportInstalled)
                    {
                        this._supportedDocumentTypes.Add(new DocumentType("docx", "Word 2007 Documents", this, false, "Word 2007 Document"));
                    }
                    this._supportedDocumentTypes.Add(new DocumentType("doc", "Word 2003 Documents", this, false, "Word 2003 Document"));

                    AddGeneratedDocumentTypes(this._supportedDocumentTypes);
                }
                return this._supportedDocumentTypes;
            }
        }

        /// <summary>
        /// True if any of the three keys exists under HKEY_LOCAL_MACHINE. Each key is opened only
        /// to test that it exists and is closed at once to release the handle.
        /// </summary>
        private bool IsDocxSupportInstalled
        {
            get
            {
                // Look for the correct installation location in the registry
                // If we don't find it it very likely that Word 2007 and Word 2010 are not installed.
                RegistryKey installKey = Registry.LocalMachine.OpenSubKey(word2007RegistryInstallRootKey);
                if (installKey != null)
                {
                    installKey.Close();
                    return true;
                }

                installKey = Registry.LocalMachine.OpenSubKey(word2010RegistryInstallRootKey);
                if (installKey != null)
                {
                    installKey.Close();
                    return true;
                }

                installKey = Registry.LocalMachine.OpenSubKey(mocConverterRegistryKey);
                if (installKey != null)
                {
                    installKey.Close();
                    return true;
                }
                    // We didn't find the correct installation location.
                return false;
            }
        }

        /// <summary>
        /// Opens the document.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <returns></returns>
        public override BaseDocument OpenDocument(BaseDocumentStorage storage)
        {
            // Both "doc" and "docx" are opened as OfficeDocument over the given storage.
            return new OfficeDocument(storage);
        }

        protected override void RebuildSupportedDocumentTypes()
        {
            // Dropping the cache makes the next SupportedDocumentTypes read rebuild the list from
            // scratch.
            _supportedDocumentTypes = null;
        }
    }
}
