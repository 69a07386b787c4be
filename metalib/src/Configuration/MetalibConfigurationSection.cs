using System.Configuration;
using System.Reflection;

namespace metalib.Configuration
{
    /// <summary>
    /// The "metalib" section of the application's configuration: the document type plugins to load.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class MetalibConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets the configured plugins, in the order they are tried.
        /// </summary>
        [ConfigurationProperty("documentTypePlugins", IsRequired = true)]
        [ConfigurationCollection(typeof(DocumentTypePluginsCollection))]
        public DocumentTypePluginsCollection DocumentTypePlugins
        {
            get { return (DocumentTypePluginsCollection)base["documentTypePlugins"]; }
        }
    }
}
