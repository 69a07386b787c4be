using System;
using System.Collections.Generic;
using metalib;

namespace EldaRen.Controls
{
	/// <summary>
	/// What the metadata grid hands to its update handler when it saves: every element of the
	/// grid, with the row values written into it, and the elements whose rows were deleted since
	/// the last save.
	/// </summary>
	/// <remarks>
	/// The grid clears the list behind <see cref="DeletedElements"/> as soon as the handler
	/// returns, so a handler that keeps the deleted elements must copy them.
	/// </remarks>
	public class MetadataUpdateEventArgs : EventArgs
	{
		#region Fields

		private readonly List<IMetadataElement> _updatedElements;
		private readonly List<IMetadataElement> _deletedElements;

		#endregion

		#region Constructors

		public MetadataUpdateEventArgs(List<IMetadataElement> updatedElements, List<IMetadataElement> deletedElements)
		{
			_updatedElements = updatedElements;
			_deletedElements = deletedElements;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The elements to write into their documents.
		/// </summary>
		public List<IMetadataElement> UpdatedElements
		{
			get { return _updatedElements; }
		}

		/// <summary>
		/// The elements to remove from their documents.
		/// </summary>
		public List<IMetadataElement> DeletedElements
		{
			get { return _deletedElements; }
		}

		#endregion
	}
}
