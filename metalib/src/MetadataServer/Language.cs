namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Language of an element set as the server sends it.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class Language
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public string ISO639Code { get; set; }
    }
}
