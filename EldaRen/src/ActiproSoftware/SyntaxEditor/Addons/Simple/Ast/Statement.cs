using System;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	#region Statement

	/// <summary>
	/// Represents the base class of every statement node in a Simple language syntax tree.
	/// </summary>
	public abstract class Statement : AstNode
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the Statement class.
		/// </summary>
		protected Statement()
		{
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the Statement class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> from the original parsed document.</param>
		protected Statement(TextRange textRange) : base(textRange)
		{
		}
		#endregion

		#region NodeType

		/// <summary>
		/// Returns the type of the current statement.
		/// </summary>
		/// <value>A <see cref="SimpleNodeType"/> value that specifies the node type.</value>
		public abstract SimpleNodeType NodeType
		{
			get;
		}
		#endregion
	}
	#endregion
}
