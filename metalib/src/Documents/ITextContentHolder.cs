namespace metalib.Documents
{
    /// <summary>
    /// <para>When a BaseDocument object also implements ITextContentHolder,
    /// it means that you can set/get the text content of the document object. This
    /// is useful when you want to open a document, extract the content, edit 
    /// the content, and then set the updated content back into the document object. 
    /// If you are interested to mess with the text formatting and other document internals, 
    /// you should consider to use other methods for accessing the document directly, 
    /// as the ITextContentHolder object relies mainly on a text representation of the 
    /// document content, which usually doesn't reflect the formatting or the internals of the document.</para>
    /// </summary>
    public interface ITextContentHolder
    {
        /// <summary>
        /// The content of the document.
        /// </summary>
        string Content { get; set; }

        /// <summary>
        /// Insert a string in specific location in the document.
        /// </summary>
        /// <param name="offset">The character index in the string representation of the document where to insert the string.</param>
        /// <param name="text">The text to insert.</param>
        void InsertText(int offset, string text);

        /// <summary>
        /// Remove a substring from the document.
        /// </summary>
        /// <param name="offset">The character index of the first character to remove.</param>
        /// <param name="length">The number of characters to remove.</param>
        void DeleteText(int offset, int length);

        /// <summary>
        /// Replace a substring in the document with other text.
        /// </summary>
        /// <param name="offset">The character index of the first character to remove.</param>
        /// <param name="length">The number of characters to remove and then replace with the new text.</param>
        /// <param name="text">The text to insert instead of the removed substring.</param>
        void ReplaceText(int offset, int length, string text);

        /// <summary>
        /// Save the document to a file in a path
        /// </summary>
        void SaveTo(string path);

        /// <summary>
        /// Load a document from a file in a path
        /// </summary>
        void LoadFrom(string path);


        /// <summary>
        /// Returns true if the object has built-in Undo - Redo functionality.
        /// </summary>
        bool HasBuiltInUndoRedoSupport { get; }
    }
}
