/*
 * Wraps one Office document property as a metadata element, keeping its value only as text and
 * flagging whether the property came from the custom property set.
 */
namespace metalib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// A built-in or custom document property of an Office document, its value as text.
    /// </summary>
    public class OfficeMetadataElement : BaseMetadataElement
    {
        private readonly bool _isCustomProperty;

        public OfficeMetadataElement(string name, object value, string documentUrl, IDictionary<string, object> documentProperties, bool isCustomProperty)
            : base(documentUrl, documentProperties)
        {
            Name = name;
            // Formatted in the current culture, so numbers and dates read the way the user's
            // locale shows them; a null value yields String.Empty.
            Value = Convert.ToString(value, CultureInfo.CurrentCulture);
            _isCustomProperty = isCustomProperty;
        }

        public override string ElementType
        {
            get { return "Microsoft Office"; }
        }

        public bool IsCustomProperty
        {
            get { return _isCustomProperty; }
        }
    }
}
