/*
 * Wraps a SharePoint-backed storage as a document whose built-in element names come from the
 * storage's visible fields and whose edited field values are handed to that storage.
 */
using System;
using System.Collections.Generic;

using metalib.DocumentStorages;
using metalib.Parsers;
using metalib.Configuration;

namespace metalib.Documents
{
    public class SharepointDocument : BaseDocument
    {
        public SharepointDocument(SharepointDocumentStorage storage) : base(storage) { }

        public override void Save()
        {
            base.Save();
        }

        public override BaseDocumentParser Parser
        {
            get { return new metalib.Parsers.SharepointDocumentParser(this); }
        }

        /// <summary>
        /// Hides the base property with a cast, which throws InvalidCastException if the base
        /// Storage has been set to another storage type.
        /// </summary>
        public new SharepointDocumentStorage Storage
        {
            get { return (SharepointDocumentStorage)base.Storage; }
        }

        internal void SetListItemFields(Dictionary<String,String> updatedValues)
        {
            // The dictionary itself is stored, so the caller's later changes to it remain visible
            // through the storage.
            Storage.UpdatedValues = updatedValues;
        }

        public override bool IsElementTypeSupported(string elementType)
        {
            // This is an exact, case-sensitive match; every other element type is left to the
            // storage.
            if (elementType == "SharePoint")
            {
                return true;
            }
            return base.IsElementTypeSupported(elementType);
        }

        public override bool IsCustomElementNamesSupported
        {
            get { return false; }
        }

        public override IEnumerable<String> BuiltInElementNames
        {
            // Each visible field name is decoded with DecodeSharepointFieldName into a new list on
            // every read.
            get { return Storage.VisibleFields.ConvertAll(SharepointDocumentStorage.DecodeSharepointFieldName); }
        }
    }
}
