using System;
using System.Collections.Generic;

namespace EldaRen.Components
{
	/// <summary>
	/// What the metadata grid puts on the clipboard when rows are copied or cut: the elements of
	/// the selected rows, stored under the clipboard format <see cref="Format"/>.
	/// </summary>
	[Serializable]
	public class ClipboardMetadataObject
	{
		#region Fields

		/// <summary>
		/// The clipboard format name the elements are stored under.
		/// </summary>
		public static readonly string Format = "EldaRen.Metadata";

		private List<ClipboardElementData> _elements = new List<ClipboardElementData>();

		#endregion

		#region Constructors

		public ClipboardMetadataObject()
		{
		}

		#endregion

		#region Properties

		public List<ClipboardElementData> Elements
		{
			get { return _elements; }
			set { _elements = value; }
		}

		#endregion
	}
}
