namespace EldaRen.Components
{
	/// <summary>
	/// Describes the sort direction to use for a ListView column.
	/// </summary>
	public enum SortDirection
	{
		/// <summary>
		/// Specifies that items should be sorted in ascending order.
		/// </summary>
		Ascending,
		/// <summary>
		/// Specifies that items should be sorted in descending order.
		/// </summary>
		Descending
	}
}
