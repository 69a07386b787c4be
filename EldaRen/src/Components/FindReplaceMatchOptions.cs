using System;

namespace EldaRen.Components
{
	/// <summary>
	/// Describes the options used within FindReplaceQuery.
	/// </summary>
	[Flags]
	public enum FindReplaceMatchOptions
	{
		/// <summary>
		/// With no bits set, the search is case-insensitive, matches word fragments and treats the
		/// search text literally.
		/// </summary>
		None = 0,
		/// <summary>
		/// Specifies that the find operation should be case sensitive.
		/// </summary>
		MatchCase = 1,
		/// <summary>
		/// Specifies that the find operation should locate words that match the entire word rather than a word fragment.
		/// A word fragment is a distinct part of the word separated by a capital character as in "IndividualStyle"
		/// for example.
		/// </summary>
		MatchWholeWord = 2,
		/// <summary>
		/// Specifies that the searched text should be trimmed both at its end and beginning for spaces, no more than whitespaces 
		/// will be trimmed from any side of the searched text. If matches with whitespace only are sought this option will be 
		/// disregarded. 
		/// </summary>
		IgnoreWhitespace = 4,
		/// <summary>
		/// Specifies that the find operation should locate matches based on the specified regular expression in the searchText.
		/// </summary>
        UseRegularExpression = 8
	}
}
