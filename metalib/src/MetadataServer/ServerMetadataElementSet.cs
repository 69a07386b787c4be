namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// An element set as the server sends it. Version grows with every change of the set.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerMetadataElementSet
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public long Version { get; set; }

        public Language Language { get; set; }

        public ServerMetadataElement[] Elements { get; set; }
    }
}
