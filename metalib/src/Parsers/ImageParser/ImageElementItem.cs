/*
 * Holds one image metadata entry as a name and value string pair, together with the System.Drawing
 * PropertyItem it was built from; the name and value can be changed, while the PropertyItem
 * reference stays as given to the constructor.
 */
using System.Drawing.Imaging;

namespace metalib.Parsers.ImageParser
{
#pragma warning disable 1591

    internal class ImageElementItem
	{
		private string _name;
		private string _value;
		private PropertyItem _originalPropertyItem;

		public ImageElementItem(string name, string value, PropertyItem originalPropertyItem)
		{
			this._name = name;
			this._value = value;
			this._originalPropertyItem = originalPropertyItem;
		}

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public string Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		public PropertyItem OriginalPropertyItem
		{
			get
			{
				return this._originalPropertyItem;
			}
		}
	}

#pragma warning restore 1591
}
