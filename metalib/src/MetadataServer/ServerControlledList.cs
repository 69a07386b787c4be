namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The values an element may take.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerControlledList
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public string[] Items { get; set; }
    }
}
