using System;

namespace EldaRen.Utilities
{
	/// <summary>
	/// What an error report sends to the error-report service: the exception's details, the
	/// product name, and the e-mail address and comments the user entered.
	/// </summary>
	public class ExceptionInfo
	{
		#region Private Fields

		private readonly string _message;
		private readonly string _source;
		private readonly string _stackTrace;
		private readonly string _methodName;
		private readonly string _productName;
		private string _email = string.Empty;
		private string _userComments = string.Empty;

		#endregion

		#region Constructor

		/// <summary>
		/// Takes the exception's details at once. MethodName is the method that threw
		/// (declaring type and name), empty when unknown.
		/// </summary>
		public ExceptionInfo(Exception exception, string productName)
		{
			_message = exception.Message;
			_source = exception.Source ?? string.Empty;
			_stackTrace = exception.StackTrace ?? string.Empty;
			if (exception.TargetSite != null)
			{
				_methodName = exception.TargetSite.DeclaringType != null
					? exception.TargetSite.DeclaringType.FullName + "." + exception.TargetSite.Name
					: exception.TargetSite.Name;
			}
			else
			{
				_methodName = string.Empty;
			}
			_productName = productName ?? string.Empty;
		}

		#endregion

		#region Public Properties

		public string Message
		{
			get { return _message; }
		}

		public string Source
		{
			get { return _source; }
		}

		public string StackTrace
		{
			get { return _stackTrace; }
		}

		public string MethodName
		{
			get { return _methodName; }
		}

		public string ProductName
		{
			get { return _productName; }
		}

		/// <summary>
		/// The user's e-mail address, so the report can be answered.
		/// </summary>
		public string Email
		{
			get { return _email; }
			set { _email = value; }
		}

		/// <summary>
		/// What the user was doing when the error happened.
		/// </summary>
		public string UserComments
		{
			get { return _userComments; }
			set { _userComments = value; }
		}

		#endregion
	}
}
