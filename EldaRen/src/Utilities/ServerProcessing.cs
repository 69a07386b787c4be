using System;
using System.ComponentModel;
using EldaRen.ErrorReporting;

namespace EldaRen.Utilities
{
	/// <summary>
	/// Sends one error report to the error-report web service (ETTService) without blocking the
	/// caller, and raises ProcessingCompleted or ProcessingFailed when the service has answered.
	/// </summary>
	public class ServerProcessing
	{
		#region Events

		public event EventHandler<ProcessingCompletedEvent> ProcessingCompleted;

		public event EventHandler<ProcessingFailedEvent> ProcessingFailed;

		private void OnProcessingCompleted()
		{
			if (ProcessingCompleted != null)
				ProcessingCompleted(this, new ProcessingCompletedEvent());
		}

		private void OnProcessingFailed(string message)
		{
			if (ProcessingFailed != null)
				ProcessingFailed(this, new ProcessingFailedEvent(message));
		}

		#endregion

		#region Private Fields

		private readonly ExceptionInfo _info;

		#endregion

		#region Constructor

		public ServerProcessing(ExceptionInfo info)
		{
			_info = info;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Starts the SubmitException call. The service has no e-mail parameter, so the e-mail
		/// address is appended to the user's comments. The events are raised on the caller's
		/// synchronization context (the UI thread when called from it).
		/// </summary>
		public void HandleProcessing()
		{
			ETTService service = new ETTService();
			service.SubmitExceptionCompleted += Service_SubmitExceptionCompleted;
			service.SubmitExceptionAsync(_info.Message, _info.Source, _info.StackTrace, _info.MethodName,
				_info.ProductName, BuildComments());
		}

		#endregion

		#region Private Methods

		private string BuildComments()
		{
			string comments = _info.UserComments ?? string.Empty;
			if (!string.IsNullOrEmpty(_info.Email))
			{
				comments += Environment.NewLine + Environment.NewLine + "E-mail: " + _info.Email;
			}
			return comments;
		}

		private void Service_SubmitExceptionCompleted(object sender, AsyncCompletedEventArgs e)
		{
			((ETTService)sender).Dispose();

			if (e.Error != null)
				OnProcessingFailed(e.Error.Message);
			else if (e.Cancelled)
				OnProcessingFailed("The error report was cancelled.");
			else
				OnProcessingCompleted();
		}

		#endregion
	}
}
