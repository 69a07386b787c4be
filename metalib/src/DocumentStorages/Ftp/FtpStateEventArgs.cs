/*
 * Event data carrying one FTP state message, which is set at construction and which any handler
 * can replace afterwards.
 */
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
			set 
			{ 
				_message = value; 
			}
		}
	}
}
