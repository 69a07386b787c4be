/*
 * Pairs a found metadata element with the search provider that found it.
 */
using metalib;

namespace EldaRen.Components
{
	public interface ISearchResult
	{
		ISearchResultProvider Provider { get; set; }
		IMetadataElement Element { get; set; }
	}
}
