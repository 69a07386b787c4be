namespace metalib
{
    using System;
    using System.Collections.Generic;
    using metalib.DocumentMetadataComponents;
    using metalib.Documents;

    /// <summary>
    /// Reads the metadata of several documents at once and sorts elements by their document.
    /// </summary>
    public static class DocumentMetadataManager
    {
        /// <summary>
        /// Groups elements by their document's URL, in the order they come. Elements without a
        /// document URL are left out.
        /// </summary>
        public static Dictionary<Uri, List<IMetadataElement>> GroupElementsByDocumentUrl(IEnumerable<IMetadataElement> elements)
        {
            Dictionary<Uri, List<IMetadataElement>> result = new Dictionary<Uri, List<IMetadataElement>>();
            foreach (IMetadataElement element in elements)
            {
                if (string.IsNullOrEmpty(element.DocumentUrl))
                {
                    continue;
                }
                Uri documentUrl = new Uri(element.DocumentUrl);
                List<IMetadataElement> documentElements;
                if (!result.TryGetValue(documentUrl, out documentElements))
                {
                    documentElements = new List<IMetadataElement>();
                    result.Add(documentUrl, documentElements);
                }
                documentElements.Add(element);
            }
            return result;
        }

        /// <summary>
        /// Reads the metadata of every document through its parser.
        /// </summary>
        public static DocumentMetadataTree ExtractMetadata(BaseDocument[] documents)
        {
            DocumentMetadataTree result = new DocumentMetadataTree();
            foreach (BaseDocument document in documents)
            {
                result.Add(document, document.Parser.ExtractMetaTags());
            }
            return result;
        }
    }
}
