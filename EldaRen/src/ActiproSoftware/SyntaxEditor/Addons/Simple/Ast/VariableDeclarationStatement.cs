using System;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast
{
	#region VariableDeclarationStatement

	/// <summary>
	/// Represents a variable declaration statement in an <see cref="IAstNode"/> tree.
	/// </summary>
	public class VariableDeclarationStatement : Statement
	{
		/// <summary>
		/// The child context ID for the variable name.
		/// </summary>
		public const byte VariableNameContextID = 5;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the VariableDeclarationStatement class.
		/// </summary>
		/// <param name="variableName">An <see cref="Identifier"/> that represents the name of the variable.</param>
		/// <param name="textRange">The <see cref="TextRange"/> from the original parsed document.</param>
		public VariableDeclarationStatement(Identifier variableName, TextRange textRange) : this(textRange)
		{
			VariableName = variableName;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the VariableDeclarationStatement class.
		/// </summary>
		public VariableDeclarationStatement()
		{
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the VariableDeclarationStatement class.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange"/> from the original parsed document.</param>
		public VariableDeclarationStatement(TextRange textRange) : base(textRange)
		{
		}
		#endregion

		#region AcceptCore (Overridden)

		/// <summary>
		/// Accepts operations from an <see cref="AstVisitor"/>.
		/// </summary>
		/// <param name="visitor">The <b>AstVisitor</b> whose operations are accepted.</param>
		protected override void AcceptCore(AstVisitor visitor)
		{
			// Children are visited only when OnVisiting returns true. OnVisited runs either way,
			// so each visit is closed.
			if (visitor.OnVisiting(this))
			{
				if (this.ChildNodeCount > 0)
					this.AcceptChildren(visitor, this.ChildNodes);
			}
			visitor.OnVisited(this);
		}
		#endregion


		#region NodeType (Overridden)
		/// <summary>
		/// Returns the type of the current <see cref="IAstNode"/>. This property is a shortcut to the <see cref="IAstNode.AstNodeType"/> property.
		/// </summary>
		/// <value>A <see cref="SimpleNodeType"/> object that specifies the node type.</value>
		public override SimpleNodeType NodeType
		{
			get
			{
				return SimpleNodeType.VariableDeclarationStatement;
			}
		}
		#endregion


		#region VariableName

		/// <summary>
		/// Gets or sets the variable identifier.
		/// </summary>
		/// <value>An <see cref="Identifier"/> object that represents the name of the variable being declared.</value>
		public Identifier VariableName
		{
			get
			{
				// The name lives among the child nodes under VariableNameContextID, not in a
				// field. The result is null when no such child exists or it isn't an Identifier.
				return this.GetChildNode(VariableNameContextID) as Identifier;
			}
			set
			{
				// Because the name is a child node, AcceptCore visits it along with any other
				// children.
				this.ChildNodes.Replace(value, VariableNameContextID);
			}
		}

		#endregion
	
		#region DisplayText (Overridden)
		/// <summary>
		/// Returns the display text for the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The text used to display the current <see cref="IAstNode"/>.</value>
		public override string DisplayText
		{
			get
			{
				// A node made by either constructor without a name has none until one is
				// assigned, and its text ends after "of ".
				return "Variable Declaration of " + this.VariableName?.Text;
			}
		}
		#endregion


	}
	#endregion

}
