/*
 * Pairs a list of metadata elements with a tag naming the kind of metadata they are. The fields
 * are read-only, but the list is stored and returned as given, so a caller's later changes to it
 * show through.
 */
using System.Collections.Generic;

namespace metalib
{
    public class MetadataTagsContainer
    {
        #region Enums

        public enum MetaElementsType
        {
            Html,
            Rdf,
            Office,
            Mixed,
            Sharepoint
        }

        #endregion Enums

        #region Fields

        private readonly MetaElementsType _elementsType;
        private readonly List<IMetadataElement> _elements;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// There is no copy or null check, so elements may be null and is shared with the caller.
        /// </summary>
        public MetadataTagsContainer(List<IMetadataElement> elements, MetaElementsType elementsType)
        {
            _elements = elements;
            _elementsType = elementsType;
        }

        #endregion Constructors

        #region Properties

        public MetaElementsType ElementsType
        {
            get { return _elementsType; }
        }

        public List<IMetadataElement> Elements
        {
            get { return _elements; }
        }

        #endregion Properties
    }
}
