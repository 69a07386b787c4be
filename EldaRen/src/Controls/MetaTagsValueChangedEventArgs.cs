using System;
using metalib;

namespace EldaRen.Controls
{
	/// <summary>
	/// Tells the host of the metadata grid that an element of a document was added, changed or
	/// deleted, so the host can mark that document modified.
	/// </summary>
	public class MetaTagsValueChangedEventArgs : EventArgs
	{
		#region Fields

		private readonly TagState _state;
		private readonly string _documentUrl;

		#endregion

		#region Constructors

		/// <param name="state">New, Changed or Deleted.</param>
		/// <param name="documentUrl">The URL of the document the element belongs to.</param>
		public MetaTagsValueChangedEventArgs(TagState state, string documentUrl)
		{
			_state = state;
			_documentUrl = documentUrl;
		}

		#endregion

		#region Properties

		public TagState State
		{
			get { return _state; }
		}

		public string DocumentUrl
		{
			get { return _documentUrl; }
		}

		#endregion
	}
}
