using System.Collections.Generic;
using metalib;

namespace EldaRen.Components
{
	public interface ISearchResult
	{
		/// <summary>
		/// Each result keeps the provider that found it, so navigation calls go back to that same
		/// provider.
		/// </summary>
		ISearchResultProvider Provider { get; set; }
		IMetadataElement Element { get; set; }
	}

	public interface ISearchResultProvider
	{
		IEnumerable<ISearchResult> Find(string tagName, string value);
		void FocusResult(ISearchResult result);
		/// <summary>
		/// FindNext and FindPrevious take the current result as their position when moving through
		/// the results.
		/// </summary>
		ISearchResult FindNext(ISearchResult result);
		ISearchResult FindPrevious(ISearchResult result);
	}
}
