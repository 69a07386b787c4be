namespace EldaRen.Forms
{
	partial class ProjectWizard
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelIntro = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelLocation = new System.Windows.Forms.Label();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelProject = new System.Windows.Forms.Panel();
			this.panelElementSet = new System.Windows.Forms.Panel();
			this.labelElementSetIntro = new System.Windows.Forms.Label();
			this.labelServer = new System.Windows.Forms.Label();
			this.comboBoxServer = new System.Windows.Forms.ComboBox();
			this.labelElementSet = new System.Windows.Forms.Label();
			this.comboBoxElementSet = new System.Windows.Forms.ComboBox();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.panelProject.SuspendLayout();
			this.panelElementSet.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelIntro
			// 
			this.labelIntro.Location = new System.Drawing.Point(12, 9);
			this.labelIntro.Name = "labelIntro";
			this.labelIntro.Size = new System.Drawing.Size(410, 30);
			this.labelIntro.TabIndex = 0;
			this.labelIntro.Text = "Enter the name of the new project and the folder that holds its documents.";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 51);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(72, 13);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "Project name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(100, 48);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(322, 20);
			this.textBoxName.TabIndex = 2;
			this.textBoxName.Text = "Untitled Project";
			// 
			// labelLocation
			// 
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new System.Drawing.Point(12, 81);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(51, 13);
			this.labelLocation.TabIndex = 3;
			this.labelLocation.Text = "Location:";
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Location = new System.Drawing.Point(100, 78);
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.Size = new System.Drawing.Size(241, 20);
			this.textBoxLocation.TabIndex = 4;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(347, 76);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 5;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(266, 116);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 116);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// panelProject
			// 
			this.panelProject.Controls.Add(this.labelIntro);
			this.panelProject.Controls.Add(this.labelName);
			this.panelProject.Controls.Add(this.textBoxName);
			this.panelProject.Controls.Add(this.labelLocation);
			this.panelProject.Controls.Add(this.textBoxLocation);
			this.panelProject.Controls.Add(this.buttonBrowse);
			this.panelProject.Location = new System.Drawing.Point(0, 0);
			this.panelProject.Name = "panelProject";
			this.panelProject.Size = new System.Drawing.Size(434, 110);
			this.panelProject.TabIndex = 0;
			this.panelProject.Tag = EldaRen.Controls.WizardPageStyle.Standard;
			// 
			// labelElementSetIntro
			// 
			this.labelElementSetIntro.Location = new System.Drawing.Point(12, 9);
			this.labelElementSetIntro.Name = "labelElementSetIntro";
			this.labelElementSetIntro.Size = new System.Drawing.Size(410, 30);
			this.labelElementSetIntro.TabIndex = 0;
			this.labelElementSetIntro.Text = "Choose the collaboration server and the element set that the project's documents are checked against.";
			// 
			// labelServer
			// 
			this.labelServer.AutoSize = true;
			this.labelServer.Location = new System.Drawing.Point(12, 51);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(41, 13);
			this.labelServer.TabIndex = 1;
			this.labelServer.Text = "Server:";
			// 
			// comboBoxServer
			// 
			this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxServer.Location = new System.Drawing.Point(100, 48);
			this.comboBoxServer.Name = "comboBoxServer";
			this.comboBoxServer.Size = new System.Drawing.Size(322, 21);
			this.comboBoxServer.TabIndex = 2;
			this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
			// 
			// labelElementSet
			// 
			this.labelElementSet.AutoSize = true;
			this.labelElementSet.Location = new System.Drawing.Point(12, 81);
			this.labelElementSet.Name = "labelElementSet";
			this.labelElementSet.Size = new System.Drawing.Size(66, 13);
			this.labelElementSet.TabIndex = 3;
			this.labelElementSet.Text = "Element set:";
			// 
			// comboBoxElementSet
			// 
			this.comboBoxElementSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxElementSet.Location = new System.Drawing.Point(100, 78);
			this.comboBoxElementSet.Name = "comboBoxElementSet";
			this.comboBoxElementSet.Size = new System.Drawing.Size(322, 21);
			this.comboBoxElementSet.TabIndex = 4;
			// 
			// panelElementSet
			// 
			this.panelElementSet.Controls.Add(this.labelElementSetIntro);
			this.panelElementSet.Controls.Add(this.labelServer);
			this.panelElementSet.Controls.Add(this.comboBoxServer);
			this.panelElementSet.Controls.Add(this.labelElementSet);
			this.panelElementSet.Controls.Add(this.comboBoxElementSet);
			this.panelElementSet.Location = new System.Drawing.Point(0, 0);
			this.panelElementSet.Name = "panelElementSet";
			this.panelElementSet.Size = new System.Drawing.Size(434, 110);
			this.panelElementSet.TabIndex = 1;
			this.panelElementSet.Tag = EldaRen.Controls.WizardPageStyle.Finish;
			this.panelElementSet.Visible = false;
			// 
			// buttonBack
			// 
			this.buttonBack.Enabled = false;
			this.buttonBack.Location = new System.Drawing.Point(104, 116);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(75, 23);
			this.buttonBack.TabIndex = 2;
			this.buttonBack.Text = "< Back";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(185, 116);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(75, 23);
			this.buttonNext.TabIndex = 3;
			this.buttonNext.Text = "Next >";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// ProjectWizard
			// 
			this.AcceptButton = this.buttonNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 151);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.panelElementSet);
			this.Controls.Add(this.panelProject);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project";
			this.panelProject.ResumeLayout(false);
			this.panelProject.PerformLayout();
			this.panelElementSet.ResumeLayout(false);
			this.panelElementSet.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelIntro;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelLocation;
		private System.Windows.Forms.TextBox textBoxLocation;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelProject;
		private System.Windows.Forms.Panel panelElementSet;
		private System.Windows.Forms.Label labelElementSetIntro;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.ComboBox comboBoxServer;
		private System.Windows.Forms.Label labelElementSet;
		private System.Windows.Forms.ComboBox comboBoxElementSet;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
	}
}
