namespace metalib.DocumentMetadataComponents
{
    using System.Collections.Generic;
    using metalib.Documents;

    /// <summary>
    /// The metadata of several documents: each document with the elements read from it.
    /// </summary>
    public class DocumentMetadataTree : Dictionary<BaseDocument, MetadataTagsContainer>
    {
    }
}
