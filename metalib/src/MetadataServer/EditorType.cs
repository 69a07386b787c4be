/*
 * Kinds of editor a metadata element can be given; None is 0, which is the value of an enum field
 * that was never set.
 */
namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("System.Xml", "4.0.30319.233"), XmlType(Namespace = MetadataService.ServiceNamespace)]
    public enum EditorType
    {
        CheckEdit = 7,
        ComboEdit = 8,
        DateEdit = 1,
        LinkEdit = 5,
        MemoEdit = 2,
        MemoPopUpEdit = 3,
        None = 0,
        RadioEdit = 6,
        TextEdit = 4
    }
}
