using metalib;

namespace EldaRen.Components
{
	/// <summary>
	/// One element found by an <see cref="ISearchResultProvider"/>, such as the metadata grid. It
	/// keeps the provider, so focusing and stepping to the next or previous result go back to it.
	/// </summary>
	public class MetadataSearchResult : ISearchResult
	{
		#region Fields

		private ISearchResultProvider _provider;
		private IMetadataElement _element;

		#endregion

		#region Constructors

		/// <param name="provider">The provider that found the element.</param>
		/// <param name="element">The element found.</param>
		public MetadataSearchResult(ISearchResultProvider provider, IMetadataElement element)
		{
			_provider = provider;
			_element = element;
		}

		#endregion

		#region ISearchResult Members

		public ISearchResultProvider Provider
		{
			get { return _provider; }
			set { _provider = value; }
		}

		public IMetadataElement Element
		{
			get { return _element; }
			set { _element = value; }
		}

		#endregion
	}
}
