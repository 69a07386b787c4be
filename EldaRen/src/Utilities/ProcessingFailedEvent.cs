using System;

namespace EldaRen.Utilities
{
	/// <summary>
	/// Raised by ServerProcessing when the report could not be delivered.
	/// </summary>
	public class ProcessingFailedEvent : EventArgs
	{
		private readonly string _message;

		public ProcessingFailedEvent(string message)
		{
			_message = message;
		}

		/// <summary>
		/// The reason, shown to the user.
		/// </summary>
		public string Message
		{
			get { return _message; }
		}
	}
}
