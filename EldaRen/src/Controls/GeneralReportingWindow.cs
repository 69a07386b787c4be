using System;
using System.Windows.Forms;

namespace EldaRen.Controls
{
	/// <summary>
	/// The "General" tool window: shows the messages written to ApplicationContext.Logger, one
	/// message per LogRecordAdded event, in a read-only text box. Clearing the log clears the box.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true)]
	public partial class GeneralReportingWindow : UserControl
	{
		#region Constructor

		/// <summary>
		/// Constructor. Subscribes to the application log; the subscription ends when the control
		/// is disposed.
		/// </summary>
		public GeneralReportingWindow()
		{
			InitializeComponent();

			ApplicationContext.Logger.LogRecordAdded += Logger_LogRecordAdded;
			ApplicationContext.Logger.LogCleared += Logger_LogCleared;
			this.Disposed += GeneralReportingWindow_Disposed;
		}

		#endregion

		#region Logger handlers

		/// <summary>
		/// Takes exactly one message, the oldest, from the logger's queue (the same pattern as
		/// TextFileLogger) and appends it. The logger can be written from a worker thread, so the
		/// message is dequeued here and the text box is updated on the control's thread.
		/// </summary>
		private void Logger_LogRecordAdded(object sender, EventArgs e)
		{
			if (ApplicationContext.Logger.PendingLogMessages.Count == 0)
				return;
			string message = ApplicationContext.Logger.PendingLogMessages.Dequeue();

			RunOnControlThread(delegate { AppendMessage(message); });
		}

		private void Logger_LogCleared(object sender, EventArgs e)
		{
			RunOnControlThread(delegate { _txtLog.Clear(); });
		}

		private void GeneralReportingWindow_Disposed(object sender, EventArgs e)
		{
			ApplicationContext.Logger.LogRecordAdded -= Logger_LogRecordAdded;
			ApplicationContext.Logger.LogCleared -= Logger_LogCleared;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// The message is appended as written: WriteLogLine already ends it with a line break,
		/// WriteLog continues the current line.
		/// </summary>
		private void AppendMessage(string message)
		{
			if (string.IsNullOrEmpty(message))
				return;

			// A multi-line TextBox breaks lines only on CR LF.
			message = message.Replace("\r\n", "\n").Replace("\n", "\r\n");
			_txtLog.AppendText(message);
		}

		private void RunOnControlThread(MethodInvoker action)
		{
			if (IsDisposed)
				return;

			if (InvokeRequired)
				BeginInvoke(action);
			else
				action();
		}

		#endregion
	}
}
