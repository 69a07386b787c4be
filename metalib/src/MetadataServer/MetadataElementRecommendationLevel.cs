/*
 * How strongly an element is required; Optional is 0, so an element with no level set counts as
 * optional.
 */
namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("System.Xml", "4.0.30319.233"), XmlType(Namespace = MetadataService.ServiceNamespace)]
    public enum MetadataElementRecommendationLevel
    {
        Mandatory = 2,
        Optional = 0,
        Recommended = 1
    }
}
