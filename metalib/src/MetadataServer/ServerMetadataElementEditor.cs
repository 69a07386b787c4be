namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// How an element's value is edited, with its length limits and display format.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerMetadataElementEditor
    {
        public long ID { get; set; }

        public string Name { get; set; }

        [XmlElement(IsNullable = true)]
        public int? MaxLength { get; set; }

        [XmlElement(IsNullable = true)]
        public int? MinLength { get; set; }

        public string Notes { get; set; }

        public EditorType EditorType { get; set; }

        public string FormatString { get; set; }
    }
}
