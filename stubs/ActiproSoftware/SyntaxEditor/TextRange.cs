// Stand-in for Actipro SyntaxEditor: TextRange, a range of offsets in a parsed document.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// The range [StartOffset, EndOffset) of a parsed document that an AST node came from.
    /// </summary>
    public struct TextRange
    {
        #region Fields

        private readonly int _startOffset;
        private readonly int _endOffset;

        #endregion

        #region Constructor

        /// <summary>Creates a range.</summary>
        public TextRange(int startOffset, int endOffset)
        {
            _startOffset = startOffset;
            _endOffset = endOffset;
        }

        #endregion

        #region Properties

        /// <summary>Gets the first offset of the range.</summary>
        public int StartOffset
        {
            get { return _startOffset; }
        }

        /// <summary>Gets the offset after the range.</summary>
        public int EndOffset
        {
            get { return _endOffset; }
        }

        #endregion
    }
}
