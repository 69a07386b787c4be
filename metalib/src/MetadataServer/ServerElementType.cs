namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Kind of document metadata an element belongs to. DisplayName is the element type the
    /// client compares: "HTML", "XML/RDF", "Microsoft Office", "EXIF/IPTC" or "SharePoint".
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerElementType
    {
        public long ID { get; set; }

        public string DisplayName { get; set; }
    }
}
