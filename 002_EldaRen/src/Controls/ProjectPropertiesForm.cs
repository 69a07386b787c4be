using System;
using System.IO;
using System.Windows.Forms;
using EldaRen.Data;
using EldaRen.Resources;

namespace EldaRen.Controls
{
	/// <summary>
	/// Edits the name and root folder of the current project. OK writes them to the project and
	/// tells the listeners through ApplicationContext.RaiseProjectPropertiesChanged.
	/// </summary>
	public partial class ProjectPropertiesForm : Form
	{
		#region Constructors

		public ProjectPropertiesForm()
		{
			InitializeComponent();
			LoadProject();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Fills the fields from the current project. Without a project there is nothing to edit,
		/// so the fields and OK stay disabled.
		/// </summary>
		private void LoadProject()
		{
			Project project = ApplicationContext.CurrentProject;
			bool hasProject = project != null;

			textBoxName.Enabled = hasProject;
			textBoxPath.Enabled = hasProject;
			buttonBrowse.Enabled = hasProject;
			buttonOk.Enabled = hasProject;

			if (hasProject)
			{
				textBoxName.Text = project.Name;
				textBoxPath.Text = project.Path;
			}
		}

		/// <summary>
		/// A name is required and the folder must exist.
		/// </summary>
		private bool ValidateFields()
		{
			if (textBoxName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectNameValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxName.Focus();
				return false;
			}
			if (!Directory.Exists(textBoxPath.Text.Trim()))
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectLocationValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxPath.Focus();
				return false;
			}
			return true;
		}

		#endregion

		#region Event Handlers

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = "Select the project folder";
				if (Directory.Exists(textBoxPath.Text))
					dialog.SelectedPath = textBoxPath.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					textBoxPath.Text = dialog.SelectedPath;
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			Project project = ApplicationContext.CurrentProject;
			if (project == null || !ValidateFields())
				return;

			project.Name = textBoxName.Text.Trim();
			// The Path setter raises PathChanged, which moves the Project Explorer to the folder.
			project.Path = textBoxPath.Text.Trim();
			ApplicationContext.RaiseProjectPropertiesChanged();

			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
