using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace EldaRen.UpdateCheck
{
	/// <summary>
	/// Result of the asynchronous IsNewVersionAvailableExpress call, handed to IsNewVersionAvailableExpressCompletedEventHandler.
	/// </summary>
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public class IsNewVersionAvailableExpressCompletedEventArgs : AsyncCompletedEventArgs
	{
		private readonly object[] _results;

		internal IsNewVersionAvailableExpressCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			_results = results;
		}

		/// <summary>
		/// The service's answer; throws the call's error if it failed or was cancelled.
		/// </summary>
		public bool Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (bool)_results[0];
			}
		}
	}
}
