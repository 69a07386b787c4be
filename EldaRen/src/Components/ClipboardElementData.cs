using System;
using metalib;

namespace EldaRen.Components
{
	/// <summary>
	/// One metadata element on its way through the clipboard or a drag and drop. It holds the
	/// element's display label, not its name: the grid shows and matches labels, and maps them
	/// back to names when it saves.
	/// </summary>
	[Serializable]
	public class ClipboardElementData
	{
		#region Fields

		private string _label;
		private string _elementType;
		private string _value;
		private Language _language;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field null; callers fill it with an object initializer.
		/// </summary>
		public ClipboardElementData()
		{
		}

		/// <summary>
		/// Data for a new element made from an element-set entry: no value and no language, so the
		/// grid gives the new row the project's default language.
		/// </summary>
		/// <param name="template">The element-set entry.</param>
		public ClipboardElementData(MetadataElement template)
		{
			// An entry without a label is shown under its name, as LabelsMapper does.
			_label = string.IsNullOrEmpty(template.Label) ? template.Name : template.Label;
			_elementType = template.ElementType;
			_value = null;
			_language = null;
		}

		/// <summary>
		/// Data copied from an element of a document.
		/// </summary>
		/// <param name="element">The document's element.</param>
		public ClipboardElementData(IMetadataElement element)
		{
			_label = LabelsMapper.TranslateElementNameToLabel(element.Name, element.ElementType);
			_elementType = element.ElementType;
			_value = element.Value;
			_language = element.Language;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The element's label in the current element set (its name when the set has no label).
		/// </summary>
		public string Label
		{
			get { return _label; }
			set { _label = value; }
		}

		public string ElementType
		{
			get { return _elementType; }
			set { _elementType = value; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Null means the default language of the target.
		/// </summary>
		public Language Language
		{
			get { return _language; }
			set { _language = value; }
		}

		#endregion
	}
}
