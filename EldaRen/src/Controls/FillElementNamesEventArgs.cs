using System;
using System.Collections.Generic;

namespace EldaRen.Controls
{
	/// <summary>
	/// Asks the host of the metadata grid for the element names a document offers, when the grid
	/// fills its element-name drop-down. The host adds the document's built-in names to
	/// <see cref="ElementNames"/> and says whether other names may be typed in.
	/// </summary>
	public class FillElementNamesEventArgs : EventArgs
	{
		#region Fields

		private readonly Uri _documentUrl;
		private readonly List<string> _elementNames = new List<string>();
		private bool _isCustomElementNamesSupported;

		#endregion

		#region Constructors

		/// <param name="documentUrl">The document of the row being edited; null for a new row
		/// without a document.</param>
		public FillElementNamesEventArgs(Uri documentUrl)
		{
			_documentUrl = documentUrl;
		}

		#endregion

		#region Properties

		public Uri DocumentUrl
		{
			get { return _documentUrl; }
		}

		/// <summary>
		/// The names the document knows. Starts empty, never null.
		/// </summary>
		public List<string> ElementNames
		{
			get { return _elementNames; }
		}

		/// <summary>
		/// Whether the document takes names beyond <see cref="ElementNames"/>. False until the
		/// host sets it.
		/// </summary>
		public bool IsCustomElementNamesSupported
		{
			get { return _isCustomElementNamesSupported; }
			set { _isCustomElementNamesSupported = value; }
		}

		#endregion
	}
}
