/*
 * Three search scopes: the selected text, the current document, or all open documents.
 */
namespace EldaRen.Components
{
	public enum FindReplaceSearchOptions
	{
		SelectedText,
		CurrentDocument,
		OpenDocuments
	}
}
