using System.Windows.Forms;

namespace EldaRen.Controls
{
	/// <summary>
	/// A Yes/No question with a "Don't ask me again" check box. ShowDialog returns Yes or No
	/// (Esc and closing the window answer No); the caller reads <see cref="DontAskAgainChecked"/>
	/// afterwards and stores the answer when it is set.
	/// </summary>
	public partial class YesNoDialog : Form
	{
		#region Constructors

		/// <param name="title">The window title.</param>
		/// <param name="text">The question.</param>
		/// <param name="dontAskAgainChecked">The initial state of the check box.</param>
		public YesNoDialog(string title, string text, bool dontAskAgainChecked)
		{
			InitializeComponent();
			this.Text = title;
			this.labelText.Text = text;
			this.checkBoxDontAskAgain.Checked = dontAskAgainChecked;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether the user ticked "Don't ask me again".
		/// </summary>
		public bool DontAskAgainChecked
		{
			get { return this.checkBoxDontAskAgain.Checked; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Closing the window by its title bar or Alt+F4 gives Cancel; it is turned into No, so
		/// the dialog only ever answers Yes or No.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.Yes)
			{
				this.DialogResult = DialogResult.No;
			}
			base.OnFormClosing(e);
		}

		#endregion
	}
}
