namespace EldaRen.Components
{
	/// <summary>
	/// One find or replace request for the factories (FactoryInterface): what to look for, what to
	/// put in its place, how to match and where to look.
	/// </summary>
	public class FindReplaceQuery
	{
		#region Fields

		private string _searchText;
		private string _replaceText;
		private FindReplaceMatchOptions _matchOptions = FindReplaceMatchOptions.None;
		private FindReplaceSearchOptions _searchOptions = FindReplaceSearchOptions.CurrentDocument;

		#endregion

		#region Constructors

		/// <summary>
		/// An empty query: no texts, no match options, searching the current document.
		/// </summary>
		public FindReplaceQuery()
		{
		}

		#endregion

		#region Properties

		public string SearchText
		{
			get { return _searchText; }
			set { _searchText = value; }
		}

		/// <summary>
		/// Used by Replace and ReplaceAll only.
		/// </summary>
		public string ReplaceText
		{
			get { return _replaceText; }
			set { _replaceText = value; }
		}

		public FindReplaceMatchOptions MatchOptions
		{
			get { return _matchOptions; }
			set { _matchOptions = value; }
		}

		public FindReplaceSearchOptions SearchOptions
		{
			get { return _searchOptions; }
			set { _searchOptions = value; }
		}

		#endregion
	}
}
