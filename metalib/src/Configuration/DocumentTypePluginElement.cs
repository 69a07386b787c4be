using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;

namespace metalib.Configuration
{
    /// <summary>
    /// One configured plugin: its name, its type and the file extensions it handles beyond its own.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class DocumentTypePluginElement : ConfigurationElement
    {
        /// <summary>
        /// Gets the name that keys the entry.
        /// </summary>
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)base["name"]; }
        }

        /// <summary>
        /// Gets the plugin's type, given by its assembly-qualified name.
        /// </summary>
        [ConfigurationProperty("type", IsRequired = true)]
        [TypeConverter(typeof(TypeNameConverter))]
        public Type Type
        {
            get { return (Type)base["type"]; }
        }

        /// <summary>
        /// Gets the additional extensions, lower-case and without the dot.
        /// </summary>
        public IEnumerable<string> Extensions
        {
            get
            {
                List<string> result = new List<string>();
                foreach (string extension in ExtensionList.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    result.Add(extension.ToLowerInvariant().TrimStart('.'));
                }
                return result;
            }
        }

        /// <summary>
        /// The extensions attribute: extensions separated by spaces, commas or semicolons, e.g.
        /// "php .asp ASPX".
        /// </summary>
        [ConfigurationProperty("extensions", DefaultValue = "")]
        private string ExtensionList
        {
            get { return (string)base["extensions"]; }
        }
    }
}
