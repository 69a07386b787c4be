namespace ActiproSoftware.SyntaxEditor.Addons.Simple {
	/// <summary>
	/// Represents the type of operation being performed by an expression.
	/// </summary>
	public enum OperatorType {
		/// <summary>
		/// No operator.
		/// </summary>
		None,
		/// <summary>
		/// The addition operator.
		/// </summary>
		Addition,
		/// <summary>
		/// The subtraction operator.
		/// </summary>
		Subtraction,
		/// <summary>
		/// The multiplication operator.
		/// </summary>
		Multiplication,
		/// <summary>
		/// The division operator.
		/// </summary>
		Division,
		/// <summary>
		/// The equality operator.
		/// </summary>
		Equality,
		/// <summary>
		/// The inequality operator.
		/// </summary>
		Inequality,
	}
}
