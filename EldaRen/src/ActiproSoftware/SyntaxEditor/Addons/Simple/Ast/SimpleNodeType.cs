using System.Drawing.Design;

namespace ActiproSoftware.SyntaxEditor.Addons.Simple.Ast {
	/// <summary>
	/// Represents the type of a <see cref="SimpleNode"/> instance.
	/// </summary>
	public enum SimpleNodeType {
		/// <summary>
		/// A statement that assigns a value to a variable.
		/// </summary>
		AssignmentStatement,
		/// <summary>
		/// An expression comprised of a left side, a right side, and an operator.
		/// </summary>
		BinaryExpression,
		/// <summary>
		/// A block of source code with a list of zero or more <see cref="ISimpleNode"/> instances.
		/// </summary>
		BlockStatement,
		/// <summary>
		/// A list of zero or more <see cref="ISimpleNode"/> instances.
		/// </summary>
		CompilationUnit,
		/// <summary>
		/// A statement that does nothing.
		/// </summary>
		EmptyStatement,
		/// <summary>
		/// An expression that accesses a method by calling it.
		/// </summary>
		FunctionAccessExpression,
		/// <summary>
		/// A statement that declares a function.
		/// </summary>
		FunctionDeclaration,
		/// <summary>
		/// An expression that evaluates to a variable value.
		/// </summary>
		Identifier,
		/// <summary>
		/// An expression that evaluates to an integer.
		/// </summary>
		NumberExpression,
		/// <summary>
		/// An expression that is wrapped in parentheses.
		/// </summary>
		ParenthesizedExpression,
		/// <summary>
		/// A statement that allows a function to return a value.
		/// </summary>
		ReturnStatement,
		/// <summary>
		/// A simple component of a namespace that has no dots (".").
		/// </summary>
		SimpleName,
		/// <summary>
		/// An instance that declares variables.
		/// </summary>
		VariableDeclarationStatement,
	}
}
