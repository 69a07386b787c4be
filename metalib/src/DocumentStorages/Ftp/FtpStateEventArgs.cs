using System;

namespace metalib.DocumentStorages.Ftp
{
	public class FtpStateEventArgs : EventArgs
	{
		private string _message;

		public FtpStateEventArgs(string stateMessage)
		{
			_message = stateMessage;
		}

		public string StateMessage
		{
			get { return _message; }
			// Any holder of the args can replace the message after construction.
			set 
			{ 
				_message = value; 
			}
		}
	}
}
