namespace EldaRen.Controls
{
	/// <summary>
	/// Asks whether opening a folder from the Project Explorer also takes the files of its
	/// subfolders. Yes means recursively; "Don't ask me again" keeps the answer in the settings.
	/// </summary>
	public partial class RecursivelyApplyTemplateDialog : YesNoDialog
	{
		#region Fields

		private const string DialogTitle = "Include Subfolders";
		private const string DialogText = "One or more folders are selected. Do you want to include the documents of their subfolders, recursively?";

		#endregion

		#region Constructors

		public RecursivelyApplyTemplateDialog()
			: base(DialogTitle, DialogText, false)
		{
			InitializeComponent();
		}

		#endregion
	}
}
