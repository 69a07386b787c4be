using System;
using System.IO;
using System.Windows.Forms;
using metalib;
using metalib.MetadataServer;
using EldaRen.Data;
using EldaRen.Forms;
using EldaRen.Resources;

namespace EldaRen.Controls
{
	/// <summary>
	/// Edits the name, root folder and element set of the current project. OK writes them to the
	/// project and tells the listeners through ApplicationContext.RaiseProjectPropertiesChanged.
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
			comboBoxElementSet.Enabled = hasProject;
			buttonOk.Enabled = hasProject;

			if (hasProject)
			{
				textBoxName.Text = project.Name;
				textBoxPath.Text = project.Path;
				// The sets offered are those of the selected server, as in the toolbar.
				if (ApplicationContext.ElementSetNameSelection != null)
				{
					foreach (ServerMetadataElementSetName name in ApplicationContext.ElementSetNameSelection)
					{
						comboBoxElementSet.Items.Add(name.Name.Trim());
						if (name.ID == project.ServerMetadataElementSetID)
							comboBoxElementSet.SelectedIndex = comboBoxElementSet.Items.Count - 1;
					}
				}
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

			// Another set is fetched from the server; the project keeps its set if none comes.
			if (comboBoxElementSet.SelectedIndex >= 0)
			{
				long id = ApplicationContext.ElementSetNameSelection[comboBoxElementSet.SelectedIndex].ID;
				MetadataElementSet elementSet = (id != project.ServerMetadataElementSetID) ? ProjectWizard.FetchElementSet(id) : null;
				if (elementSet != null)
				{
					project.ElementSet = elementSet;
					project.ServerMetadataElementSetID = id;
					project.CollaborationServerUrl = ApplicationContext.CollabServerSelection.Url;
				}
			}
			project.Name = textBoxName.Text.Trim();
			// The Path setter raises PathChanged, which moves the Project Explorer to the folder.
			project.Path = textBoxPath.Text.Trim();
			ApplicationContext.RaiseProjectPropertiesChanged();

			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
