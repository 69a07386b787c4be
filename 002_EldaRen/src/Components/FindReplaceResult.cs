namespace EldaRen.Components
{
	/// <summary>
	/// What one Replace call of a factory (FactoryInterface.Replace) did. The parameterless
	/// constructor gives "nothing found, nothing replaced", the answer when no factory is
	/// registered.
	/// </summary>
	public class FindReplaceResult
	{
		#region Fields

		private bool _found;
		private int _replacedCount;

		#endregion

		#region Constructors

		public FindReplaceResult()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether the search text was found.
		/// </summary>
		public bool Found
		{
			get { return _found; }
			set { _found = value; }
		}

		/// <summary>
		/// How many occurrences were replaced.
		/// </summary>
		public int ReplacedCount
		{
			get { return _replacedCount; }
			set { _replacedCount = value; }
		}

		#endregion
	}
}
