namespace metalib
{
    using System.Collections.Generic;
    using metalib.Parsers.ImageParser;

    /// <summary>
    /// An EXIF/IPTC property of an image, tied to the property item it was read from.
    /// </summary>
    internal class ImageMetaDataElement : BaseMetadataElement
    {
        private readonly ImageElementItem _elementItem;

        public ImageMetaDataElement(ImageElementItem item, string documentUrl, IDictionary<string, object> documentProperties)
            : base(documentUrl, documentProperties)
        {
            _elementItem = item;
            Name = item.Name;
            Value = item.Value;
        }

        public override string ElementType
        {
            get { return "EXIF/IPTC"; }
        }

        public ImageElementItem ElementItem
        {
            get { return _elementItem; }
        }
    }
}
