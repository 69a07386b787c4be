namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Identifier and name of an element set, as the server lists them.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerMetadataElementSetName
    {
        public long ID { get; set; }

        public string Name { get; set; }
    }
}
