using System.Windows.Forms;

namespace EldaRen.Controls
{
	/// <summary>
	/// Asks what to do when a pasted or dropped element has the name of an existing one.
	/// Replace = Yes, Keep both = No, Skip = Ignore, Cancel = Cancel; the "apply to all" box lets
	/// the caller reuse the answer for the remaining conflicts.
	/// </summary>
	public partial class ConflictResolutionForm : Form
	{
		#region Constructors

		public ConflictResolutionForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The name of the element that already exists; shown in the question.
		/// </summary>
		public string ElementName
		{
			set { labelQuestion.Text = string.Format("An element named \"{0}\" already exists. What would you like to do?", value); }
		}

		/// <summary>
		/// True when the user ticked "Apply to all conflicts".
		/// </summary>
		public bool IsAllOptionPicked
		{
			get { return checkBoxApplyToAll.Checked; }
		}

		#endregion
	}
}
