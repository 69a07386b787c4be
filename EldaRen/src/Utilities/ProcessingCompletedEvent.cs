using System;

namespace EldaRen.Utilities
{
	/// <summary>
	/// Raised by ServerProcessing when the report has been delivered.
	/// </summary>
	public class ProcessingCompletedEvent : EventArgs
	{
	}
}
