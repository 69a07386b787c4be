using System;
using System.IO;
using System.Windows.Forms;
using metalib;
using EldaRen.Data;
using EldaRen.Resources;

namespace EldaRen.Forms
{
	/// <summary>
	/// New project: asks for the name and root folder and builds the project on OK. The element
	/// set and server are taken over from the current selection (the current project's, else the
	/// toolbar's).
	/// </summary>
	public partial class ProjectWizard : Form
	{
		#region Fields

		private Project _project;

		#endregion

		#region Constructors

		public ProjectWizard()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The project built when the wizard closed with OK; null before that.
		/// </summary>
		public Project Project
		{
			get { return _project; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// A name is required and the root folder must exist.
		/// </summary>
		private bool ValidateFields()
		{
			if (textBoxName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectNameValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxName.Focus();
				return false;
			}
			if (!Directory.Exists(textBoxLocation.Text.Trim()))
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectLocationValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxLocation.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// The new project keeps the element set in use. DockForm closes the current project
		/// before it starts the wizard, so without one the set and its server ID come from the
		/// toolbar selection, as at start-up.
		/// </summary>
		private Project CreateProject()
		{
			Project currentProject = ApplicationContext.CurrentProject;

			MetadataElementSet elementSet;
			long elementSetId;
			if (currentProject != null)
			{
				elementSet = currentProject.ElementSet;
				elementSetId = currentProject.ServerMetadataElementSetID;
			}
			else
			{
				elementSet = ApplicationContext.MetadataElementSet;
				elementSetId = (ApplicationContext.ElementSetSelection != null) ? ApplicationContext.ElementSetSelection.ID : 0;
			}

			string serverUrl = (ApplicationContext.CollabServerSelection != null) ? ApplicationContext.CollabServerSelection.Url : string.Empty;

			return new Project(textBoxName.Text.Trim(), textBoxLocation.Text.Trim(), elementSet, serverUrl, elementSetId);
		}

		#endregion

		#region Event Handlers

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = "Select the root folder of the project";
				if (Directory.Exists(textBoxLocation.Text))
					dialog.SelectedPath = textBoxLocation.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					textBoxLocation.Text = dialog.SelectedPath;
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (!ValidateFields())
				return;

			_project = CreateProject();
			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
