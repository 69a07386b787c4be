using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace EldaRen.UpdateCheck
{
	/// <summary>
	/// Result of the asynchronous GetNewVersionDownloadUrlExpress call, handed to GetNewVersionDownloadUrlExpressCompletedEventHandler.
	/// </summary>
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public class GetNewVersionDownloadUrlExpressCompletedEventArgs : AsyncCompletedEventArgs
	{
		private readonly object[] _results;

		internal GetNewVersionDownloadUrlExpressCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			_results = results;
		}

		/// <summary>
		/// The service's answer; throws the call's error if it failed or was cancelled.
		/// </summary>
		public string Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (string)_results[0];
			}
		}
	}
}
