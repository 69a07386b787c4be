/*
 * Data object that the XmlSerializer fills from the service's element-set responses. Its XML type
 * sits in the service namespace, so its element names must match what the server sends.
 */
namespace metalib.MetadataServer
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// An element of a server element set. Editor and ControlledList are null when the element
    /// has none.
    /// </summary>
    [Serializable, XmlType(Namespace = MetadataService.ServiceNamespace)]
    public class ServerMetadataElement
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public string Definition { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// IsNullable makes a missing id round-trip as an explicit nil element, which is read back
        /// as null rather than zero.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? EditorID { get; set; }

        [XmlElement(IsNullable = true)]
        public int? ControlledListID { get; set; }

        public MetadataElementRecommendationLevel RecommendationLevel { get; set; }

        public bool IsRepeatable { get; set; }

        public bool IsDepricated { get; set; }

        public ServerElementType ElementType { get; set; }

        public ServerControlledList ControlledList { get; set; }

        public ServerMetadataElementEditor Editor { get; set; }
    }
}
