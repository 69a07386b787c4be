// Stand-in for Actipro SyntaxEditor: DocumentModificationType enum.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// How a text change made through the Document API is recorded.
    /// </summary>
    public enum DocumentModificationType
    {
        /// <summary>Not recorded for undo.</summary>
        NonUndoable
    }
}
