// Stand-in for CsXmpToolkit XmpCore: the XMP data model of one packet, kept by the XmpCore NuGet package.
using XmpCore;
using XmpCore.Options;

namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// Reads and changes the properties of an XMP packet. Names may carry the schema prefix
    /// ("dc:title") or not ("title"); array indices count from 1.
    /// </summary>
    public class XmpCore
    {
        #region Fields.

        /// <summary>
        /// Form bits that XmpCore accepts when a property is created.
        /// </summary>
        private const PropertyFlags FormFlags = PropertyFlags.IsStruct | PropertyFlags.IsArray
            | PropertyFlags.IsArrayOrdered | PropertyFlags.IsArrayAlternate;

        private readonly IXmpMeta _meta;

        #endregion

        #region Constructor.

        internal XmpCore(IXmpMeta meta)
        {
            _meta = meta;
        }

        #endregion

        #region Properties.

        /// <summary>
        /// The XmpCore data model behind this object.
        /// </summary>
        internal IXmpMeta Meta
        {
            get { return _meta; }
        }

        #endregion

        #region Methods.

        /// <summary>
        /// Gets a qualifier such as xml:lang; a missing one gives null and None.
        /// </summary>
        public void GetQualifier(string schemaNs, string propName, string qualNs, string qualName, out string qualValue, out PropertyFlags options)
        {
            Read(_meta.GetQualifier(schemaNs, propName, qualNs, qualName), out qualValue, out options);
        }

        /// <summary>
        /// Gets an array item; a missing one gives null and None.
        /// </summary>
        public void GetArrayItem(string schemaNs, string arrayName, int itemIndex, out string itemValue, out PropertyFlags options)
        {
            Read(_meta.GetArrayItem(schemaNs, arrayName, itemIndex), out itemValue, out options);
        }

        /// <summary>
        /// Creates or replaces a property; only the struct and array bits of the options are used.
        /// </summary>
        public void SetProperty(string schemaNs, string propName, string propValue, PropertyFlags options)
        {
            _meta.SetProperty(schemaNs, propName, propValue, ToOptions(options));
        }

        public bool DoesArrayItemExist(string schemaNs, string arrayName, int itemIndex)
        {
            return _meta.DoesArrayItemExist(schemaNs, arrayName, itemIndex);
        }

        public void SetArrayItem(string schemaNs, string arrayName, int itemIndex, string itemValue, PropertyFlags options)
        {
            _meta.SetArrayItem(schemaNs, arrayName, itemIndex, itemValue, ToOptions(options));
        }

        /// <summary>
        /// Sets a qualifier of a property or array item path such as "dc:title[2]".
        /// </summary>
        public void SetQualifier(string schemaNs, string propName, string qualNs, string qualName, string qualValue, PropertyFlags options)
        {
            _meta.SetQualifier(schemaNs, propName, qualNs, qualName, qualValue, ToOptions(options));
        }

        /// <summary>
        /// Adds an item at the end of an array; a missing array is created with arrayOptions.
        /// </summary>
        public void AppendArrayItem(string schemaNs, string arrayName, PropertyFlags arrayOptions, string itemValue, PropertyFlags itemOptions)
        {
            _meta.AppendArrayItem(schemaNs, arrayName, ToOptions(arrayOptions), itemValue, ToOptions(itemOptions));
        }

        public void DeleteProperty(string schemaNs, string propName)
        {
            _meta.DeleteProperty(schemaNs, propName);
        }

        /// <summary>
        /// Removes an array item; the items after it move down by one.
        /// </summary>
        public void DeleteArrayItem(string schemaNs, string arrayName, int itemIndex)
        {
            _meta.DeleteArrayItem(schemaNs, arrayName, itemIndex);
        }

        /// <summary>
        /// Maps XmpCore options to flags; carrying qualifiers also sets IsQualifier.
        /// </summary>
        internal static PropertyFlags ToFlags(PropertyOptions options)
        {
            PropertyFlags flags = (PropertyFlags)options.GetOptions()
                & (FormFlags | PropertyFlags.IsQualifier);

            return options.HasQualifiers ? flags | PropertyFlags.IsQualifier : flags;
        }

        private static PropertyOptions ToOptions(PropertyFlags flags)
        {
            return new PropertyOptions((int)(flags & FormFlags));
        }

        private static void Read(IXmpProperty property, out string value, out PropertyFlags options)
        {
            value = property == null ? null : property.Value;
            options = property == null ? PropertyFlags.None : ToFlags(property.Options);
        }

        #endregion
    }
}
