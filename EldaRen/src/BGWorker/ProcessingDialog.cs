using System;
using System.Windows.Forms;

namespace EldaRen.BGWorker
{
	/// <summary>
	/// Modal progress dialog shown by BGW while a background request to the collaboration server
	/// runs. BGW closes it when the worker completes; Cancel only asks BGW to stop, so the dialog
	/// stays until the worker has finished.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true)]
	public partial class ProcessingDialog : Form
	{
		#region Events

		/// <summary>
		/// Raised when the user presses Cancel.
		/// </summary>
		public event EventHandler Cancel;

		private void OnCancel()
		{
			if (Cancel != null)
				Cancel(this, EventArgs.Empty);
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor. The window handle is created at once: BGW calls Invoke on the dialog from
		/// its worker thread, which needs a handle, and the worker can start before ShowDialog has
		/// created one.
		/// </summary>
		public ProcessingDialog()
		{
			InitializeComponent();
			CreateHandle();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Progress in percent; values outside 0-100 are limited to that range.
		/// </summary>
		public int ProgressValue
		{
			set
			{
				_progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value));
			}
		}

		#endregion

		#region Handlers

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			_btnCancel.Enabled = false;
			lblStatus.Text = "Cancelling...";
			OnCancel();
		}

		#endregion
	}
}
