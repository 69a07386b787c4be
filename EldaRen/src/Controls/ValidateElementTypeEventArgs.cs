using System;
using System.ComponentModel;

namespace EldaRen.Controls
{
	/// <summary>
	/// Asks the host of the metadata grid whether a document can hold elements of a type. The
	/// host sets <see cref="CancelEventArgs.Cancel"/> to refuse the type; the grid then neither
	/// creates nor validates such elements for that document.
	/// </summary>
	public class ValidateElementTypeEventArgs : CancelEventArgs
	{
		#region Fields

		private readonly Uri _documentUrl;
		private readonly string _elementType;

		#endregion

		#region Constructors

		/// <param name="documentUrl">The document the elements would go to.</param>
		/// <param name="elementType">The element type, e.g. "HTML".</param>
		public ValidateElementTypeEventArgs(Uri documentUrl, string elementType)
		{
			_documentUrl = documentUrl;
			_elementType = elementType;
		}

		#endregion

		#region Properties

		public Uri DocumentUrl
		{
			get { return _documentUrl; }
		}

		public string ElementType
		{
			get { return _elementType; }
		}

		#endregion
	}
}
