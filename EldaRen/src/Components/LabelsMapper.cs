using System;
using metalib;

namespace EldaRen.Components
{
	/// <summary>
	/// Maps element names to the labels of the current project's element set and back. The grid
	/// shows labels and stores names. A name or label the set does not know, or a missing project
	/// or element set, gives the input back unchanged.
	/// </summary>
	public static class LabelsMapper
	{
		#region Public Methods

		/// <summary>
		/// The label of the element-set entry with this name and element type.
		/// </summary>
		/// <param name="name">The element name, e.g. "dc.title".</param>
		/// <param name="elementType">The element type; null or empty matches entries of any type.</param>
		/// <returns>The label, or <paramref name="name"/> when no entry matches or the entry has no label.</returns>
		public static string TranslateElementNameToLabel(string name, string elementType)
		{
			MetadataElement element = FindElement(name, elementType, false);
			if (element == null || string.IsNullOrEmpty(element.Label))
			{
				return name;
			}
			return element.Label;
		}

		/// <summary>
		/// The name of the element-set entry with this label and element type.
		/// </summary>
		/// <param name="label">The label shown in the grid, e.g. "Title".</param>
		/// <param name="elementType">The element type; null or empty matches entries of any type.</param>
		/// <returns>The name, or <paramref name="label"/> when no entry matches or the entry has no name.</returns>
		public static string TranslateElementLabelToName(string label, string elementType)
		{
			MetadataElement element = FindElement(label, elementType, true);
			if (element == null || string.IsNullOrEmpty(element.Name))
			{
				return label;
			}
			return element.Name;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The first entry of the current element set whose label (or name) equals the text and
		/// whose element type matches. Comparisons are exact, as in MetadataElementSet.
		/// </summary>
		private static MetadataElement FindElement(string text, string elementType, bool byLabel)
		{
			if (string.IsNullOrEmpty(text)
				|| ApplicationContext.CurrentProject == null
				|| ApplicationContext.CurrentProject.ElementSet == null)
			{
				return null;
			}
			bool anyType = string.IsNullOrEmpty(elementType);
			return ApplicationContext.CurrentProject.ElementSet.Elements.Find(delegate(MetadataElement element)
			{
				string elementText = byLabel ? element.Label : element.Name;
				return elementText == text && (anyType || element.ElementType == elementType);
			});
		}

		#endregion
	}
}
