/*
 * Collects the URLs of the documents that were checked and the per-element results found for them,
 * and derives from both how many documents passed.
 */
namespace metalib
{
    using System;
    using System.Collections.Generic;

    public class MetadataValidationResult
    {
        private readonly List<Uri> _validatedDocumentsUrls = new List<Uri>();
        private readonly List<MetadataElementValidationResult> _validationErrors = new List<MetadataElementValidationResult>();

        public List<Uri> ValidatedDocumentsUrls
        {
            get
            {
                return this._validatedDocumentsUrls;
            }
        }

        public List<MetadataElementValidationResult> ValidationErrors
        {
            get
            {
                return this._validationErrors;
            }
        }

        /// <summary>
        /// Counts validated URLs that have no error (a Success result is none), using Uri
        /// equality. A URL listed twice counts twice.
        /// </summary>
        public int CompliantDocumentsCount
        {
            get
            {
                List<Uri> nonCompliantDocumentsUrls = new List<Uri>();
                foreach (MetadataElementValidationResult res in this.ValidationErrors)
                {
                    if (res.Severity != ValidationErrorSeverity.Success && !nonCompliantDocumentsUrls.Contains(res.DocumentUrl))
                    {
                        nonCompliantDocumentsUrls.Add(res.DocumentUrl);
                    }
                }
                // Example: validated A, B and C, with a Warning for A and a Success for B, gives
                // the non-compliant set {A} and a count of 2.
                int compliantCount = 0;
                foreach (Uri path in this.ValidatedDocumentsUrls)
                {
                    if (!nonCompliantDocumentsUrls.Contains(path))
                    {
                        compliantCount++;
                    }
                }
                return compliantCount;
            }
        }

        public void RemoveResultsForDocument(Uri documentUrl)
        {
            // List.Remove drops only the first occurrence of the URL, while RemoveAll drops every
            // result for it; Uri's == compares by value, not by reference.
            this.ValidatedDocumentsUrls.Remove(documentUrl);
            this.ValidationErrors.RemoveAll(res => (documentUrl == res.DocumentUrl));
        }
    }
}
