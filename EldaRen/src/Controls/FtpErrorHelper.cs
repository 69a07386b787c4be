using System;
using System.Text;
using System.Windows.Forms;
using metalib.DocumentStorages.Ftp;

namespace EldaRen.Controls
{
	/// <summary>
	/// Shows FTP failures to the user.
	/// </summary>
	public static class FtpErrorHelper
	{
		private const string ErrorTitle = "FTP Error";

		/// <summary>
		/// Shows a message box with the error's message and, when there is one, the message of its
		/// inner exception (the server's or the network's error).
		/// </summary>
		public static void ShowErrorMessage(FtpClientException ex)
		{
			StringBuilder text = new StringBuilder(ex.Message);
			if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
			{
				text.Append(Environment.NewLine);
				text.Append(Environment.NewLine);
				text.Append(ex.InnerException.Message);
			}

			MessageBox.Show(text.ToString(), ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
