using System;
using System.Collections.Generic;
using metalib;

namespace EldaRen
{
	public interface IMetadataValidationTarget
	{
        /// <summary>
        /// Validates metadata extracted from the original documents across all URIs in the current project. Also validates the metadata warnings computed in the process.
        /// </summary>
        MetadataValidationResult ValidateMetadata();

        /// <summary>
        /// Adds its findings to the result passed in, covering only the URIs listed, rather than
        /// building a new result.
        /// </summary>
        void ValidateMetadata(MetadataValidationResult result, List<Uri> urlsOfDocumentsToValidate);
        /// <summary>
        /// Lets a caller find the window that owns a result before focusing it or fixing it.
        /// </summary>
        bool ContainsValidationResultSource(MetadataElementValidationResult result);
		void FocusValidationResultSource(MetadataElementValidationResult result);
		/// <summary>
		/// Returns whether the fix was applied.
		/// </summary>
		bool FixValidationResultSource(MetadataElementValidationResult result);
	}
}
