#region Using directives

using System;
using System.Collections;

#endregion

namespace EldaRen.Components
{
	/// <summary>
	/// Sorts objects by a named property through reflection. A name such as "Owner.Name" compares
	/// the Name of each object's Owner.
	/// </summary>
	public class ClassSorter : IComparer
	{
		protected string sortBy;
		protected SortDirection sortDirection;

		public ClassSorter(string sortBy, SortDirection sortDirection)
		{
			this.sortBy = sortBy;
			this.sortDirection = sortDirection;
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		public int Compare(object x, object y)
		{
			return this.Compare(x, y, this.sortBy);
		}

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		private int Compare(object x, object y, string propertyPath)
		{
			if (propertyPath.IndexOf(".") != -1)
			{
				string[] pathSegments = propertyPath.Split(new Char[] {'.'});
				// The value of the first segment becomes the new x and y, and comparison continues
				// on the rest of the path.
				return this.Compare(x.GetType().GetProperty(pathSegments[0]).GetValue(x, null), y.GetType().GetProperty(pathSegments[0]).GetValue(y, null), propertyPath.Substring(pathSegments[0].Length + 1));
			}
			else
			{
				IComparable xElement = (IComparable) x.GetType().GetProperty(propertyPath).GetValue(x, null);
				IComparable yElement = (IComparable)y.GetType().GetProperty(propertyPath).GetValue(y, null);

				// String properties are uppercased first, so they compare case-insensitively; a
				// null string compares as an empty one. The property type is taken from x only.
				if (x.GetType().GetProperty(propertyPath).PropertyType == typeof(string))
				{
					xElement = Convert.ToString(xElement).ToUpper();
					yElement = Convert.ToString(yElement).ToUpper();
				}
				// Descending order swaps the operands instead of negating the result.
				if (sortDirection == SortDirection.Descending)
					return yElement.CompareTo(xElement);
				else
					return xElement.CompareTo(yElement);
			}
		}
	}
}
