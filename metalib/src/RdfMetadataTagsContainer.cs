namespace metalib
{
    /// <summary>
    /// Namespaces of RDF metadata: the RDF syntax and the Dublin Core elements.
    /// </summary>
    public static class RdfMetadataTagsContainer
    {
        public const string RdfNamespaceUri = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
        public const string DublinCoreNamespaceUri = "http://purl.org/dc/elements/1.1/";
    }
}
