/*
 * Holds the fields of one new metadata element as plain settable values behind the
 * IMetadataElement interface. The constructor fixes the document URL and element type, and the
 * name, value, resource URL and language stay null until assigned.
 */
namespace metalib
{
    using System.Collections.Generic;

    public class NewMetadataElement : IMetadataElement
    {
        private string _documentUrl = null;
        private string _name = null;
        /// <summary>
        /// The empty default is replaced by the constructor's elementType argument, which is stored
        /// as given, null included.
        /// </summary>
        private string _elementType = "";
        private string _value = null;
        private string _resourceUrl = null;
        private IDictionary<string, object> _documentProperties = null;
        /// <summary>
        /// Unlike MetadataElementSet.Language, the setter here stores the given object unchanged,
        /// with no conversion and no Language.None substitute for null.
        /// </summary>
        private Language _language;

        public NewMetadataElement(string documentUrl, string elementType)
        {
            this._documentUrl = documentUrl;
            this.ElementType = elementType;
        }

        public string DocumentUrl
        {
            get
            {
                return this._documentUrl;
            }
            set
            {
                this._documentUrl = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Not part of IMetadataElement, so it can be reached only through a NewMetadataElement
        /// reference.
        /// </summary>
        public string ResourceUrl
        {
            get
            {
                return this._resourceUrl;
            }
            set
            {
                this._resourceUrl = value;
            }
        }

        public IDictionary<string, object> DocumentProperties
        {
            get
            {
                return this._documentProperties;
            }
        }

        public Language Language
        {
            get
            {
                return this._language;
            }
            set
            {
                this._language = value;
            }
        }

        public string ElementType
        {
            get
            {
                return this._elementType;
            }
            set
            {
                this._elementType = value;
            }
        }
    }
}
