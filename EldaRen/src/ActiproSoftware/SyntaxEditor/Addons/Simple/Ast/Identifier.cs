using System;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	#region Identifier

	/// <summary>
	/// Represents an identifier (a variable or function name) in a Simple language syntax tree.
	/// </summary>
	public class Identifier : AstNode
	{
		private readonly string _text;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the Identifier class.
		/// </summary>
		/// <param name="text">The name the identifier stands for.</param>
		/// <param name="textRange">The <see cref="TextRange"/> from the original parsed document.</param>
		public Identifier(string text, TextRange textRange) : base(textRange)
		{
			_text = text;
		}
		#endregion

		#region Text

		/// <summary>
		/// Gets the name the identifier stands for.
		/// </summary>
		public string Text
		{
			get
			{
				return _text;
			}
		}
		#endregion

		#region DisplayText (Overridden)

		/// <summary>
		/// Returns the display text for the node.
		/// </summary>
		/// <value>The name the identifier stands for.</value>
		public override string DisplayText
		{
			get
			{
				return _text;
			}
		}
		#endregion
	}
	#endregion
}
