using System.Configuration;
using System.Reflection;

namespace metalib.Configuration
{
    /// <summary>
    /// Represents a collection of DocumentTypePluginsCollection configuration elements.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class DocumentTypePluginsCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates new instance of System.Configuration.ConfigurationElement class.
        /// </summary>
        /// <returns>New instance of System.Configuration.ConfigurationElement class.</returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new DocumentTypePluginElement();
        }

        /// <summary>
        /// Gets or sets the default extension.
        /// </summary>
        [ConfigurationProperty("defaultExtension")]
        public string DefaultExtension
        {
            get
            {
                // Stored as an attribute of the collection element itself, not of any entry in it.
                return (string)base["defaultExtension"];
            }
            set
            {
                base["defaultExtension"] = value;
            }
        }


        /// <summary>
        /// Gets a key for the specified configuration element.
        /// </summary>
        /// <param name="element">The System.Configuration.ConfigurationElement object which key to get.</param>
        /// <returns>The key for the specified configuration element.</returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Entries are keyed by Name, so lookups and removal go by that value.
            return ((DocumentTypePluginElement)element).Name;
        }
    }
}
