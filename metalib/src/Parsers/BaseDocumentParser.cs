using System.Collections.Generic;
using metalib.Documents;

namespace metalib.Parsers
{
    /// <summary>
    /// Reads and writes the metadata of one document. The base works through the document's
    /// storage, which holds metadata of its own only for SharePoint list items; a parser for a
    /// file format adds the elements kept inside the file.
    /// </summary>
    public abstract class BaseDocumentParser
    {
        private BaseDocument _document;

        protected BaseDocumentParser(BaseDocument document)
        {
            _document = document;
        }

        public BaseDocument Document
        {
            get { return _document; }
            protected set { _document = value; }
        }

        public virtual MetadataTagsContainer ExtractMetaTags()
        {
            return Document.Storage.ExtractMetaTags();
        }

        public virtual void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
        {
            Document.Storage.UpdateMetaTags(metaTags, deletedMetaTags);
        }

        /// <summary>
        /// Joins the elements read from the file with those of the storage. With storage elements
        /// the container is of the Mixed kind.
        /// </summary>
        protected MetadataTagsContainer ExtractMetaTags(List<IMetadataElement> elements, MetadataTagsContainer.MetaElementsType type)
        {
            MetadataTagsContainer storageTags = Document.Storage.ExtractMetaTags();
            if (storageTags == null || storageTags.Elements.Count == 0)
            {
                return new MetadataTagsContainer(elements, type);
            }
            elements.AddRange(storageTags.Elements);
            return new MetadataTagsContainer(elements, MetadataTagsContainer.MetaElementsType.Mixed);
        }
    }
}
