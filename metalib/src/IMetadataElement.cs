/*
 * One metadata element of a document: its type, name, value and language, plus the document's URL
 * and properties.
 */
namespace metalib
{
    using System.Collections.Generic;

    public interface IMetadataElement
    {
        string ElementType { get; }

        Language Language { get; set; }

        string Name { get; set; }

        IDictionary<string, object> DocumentProperties { get; }

        string DocumentUrl { get; set; }

        string Value { get; set; }
    }
}
