/*
 * Finds results by tag name and value, focuses one, and steps forward or back from a given result.
 */
using System.Collections.Generic;

namespace EldaRen.Components
{
	public interface ISearchResultProvider
	{
		IEnumerable<ISearchResult> Find(string tagName, string value);
		void FocusResult(ISearchResult result);
		ISearchResult FindNext(ISearchResult result);
		ISearchResult FindPrevious(ISearchResult result);
	}
}
