/*
 * Reads and writes the EXIF metadata of an image document. The constructor opens an ExifManager on
 * the storage's local copy, so that copy must exist before the parser is built. ExtractMetaTags
 * wraps each EXIF item in an ImageMetaDataElement and passes the list to the base class tagged as
 * Office. UpdateMetaTags sets changed tags, deletes removed ones and saves, then runs the base
 * update.
 */
using System.Collections.Generic;
using System;
using metalib.Documents;
using metalib.Parsers.ImageParser;

namespace metalib.Parsers
{
    internal class ImageDocumentParser : BaseDocumentParser
    {
        #region Fields
        private readonly ImageDocument _imageDocument;
        private readonly ExifManager _exifManager;
        #endregion Fields


        #region Constructors

        public ImageDocumentParser(ImageDocument imageDocument) : base(imageDocument)
        {
            _imageDocument = imageDocument;
            _exifManager = new ExifManager(imageDocument.Storage.LocalCopyPath);
        }

        #endregion Constructors

        #region BaseDocumentParser implementation

        public override MetadataTagsContainer ExtractMetaTags()
        {
            List<IMetadataElement> metaTags = new List<IMetadataElement>();
            // Each element carries the storage URL and document properties along with the raw EXIF
            // item.
            foreach (ImageElementItem metaTag in _exifManager.ExtractExifMetaTags())
            {
                metaTags.Add(new ImageMetaDataElement(metaTag, _imageDocument.Storage.Url.ToString(), _imageDocument.Storage.DocumentProperties));
            }

            _exifManager.ReleaseInnerImage();
            return ExtractMetaTags(metaTags, MetadataTagsContainer.MetaElementsType.Office);
        }

        public override void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
        {
            // If the EXIF writing throws AccessViolationException, it is ignored and the remaining
            // sets, deletes and save are skipped. The base update below still runs either way.
            try
            {
                foreach (ImageMetaDataElement metaTag in ConvertToImageElements(metaTags))
                {
                    _exifManager.SetExifMetaTag(metaTag.ElementItem.OriginalPropertyItem, metaTag.Value);
                }

                foreach (ImageMetaDataElement metaTag in ConvertToImageElements(deletedMetaTags))
                {
                    _exifManager.DeleteExifMetaTag(metaTag.ElementItem.OriginalPropertyItem);
                }

                _exifManager.SaveExifMetaTags();
            }
            catch(AccessViolationException)
            {}

            base.UpdateMetaTags(metaTags, deletedMetaTags);
        }

        #endregion BaseDocumentParser implementation

        #region Private methods

        /// <summary>
        /// Keeps only ImageMetaDataElement instances, so other element types in the lists never
        /// reach the EXIF calls. The input is copied into a list first, so it is enumerated just
        /// once here.
        /// </summary>
        private IEnumerable<IMetadataElement> ConvertToImageElements(IEnumerable<IMetadataElement> metaTags)
        {
            List<IMetadataElement> imageTags = new List<IMetadataElement>();
            new List<IMetadataElement>(metaTags).ForEach(tag =>
            {
                if (tag is ImageMetaDataElement)
                {
                    imageTags.Add(tag);
                }
            });
            return imageTags;
        }

        #endregion Private methods
    }
}
