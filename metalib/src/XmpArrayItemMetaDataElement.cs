namespace metalib
{
    using System.Collections.Generic;
    using SE.Halligang.CsXmpToolkit;

    /// <summary>
    /// One item of an XMP array property. ItemIndex counts from 1; 0 means the item is appended.
    /// </summary>
    public class XmpArrayItemMetaDataElement : XmpMetaDataElement
    {
        private int _itemIndex;

        public XmpArrayItemMetaDataElement(int itemIndex, string value, string schemaNs, string name, PropertyFlags options, string documentUrl, IDictionary<string, object> documentProperties)
            : base(value, schemaNs, name, options, documentUrl, documentProperties)
        {
            _itemIndex = itemIndex;
        }

        public int ItemIndex
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }
    }
}
