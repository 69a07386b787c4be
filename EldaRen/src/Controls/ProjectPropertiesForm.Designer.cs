namespace EldaRen.Controls
{
	partial class ProjectPropertiesForm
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelElementSet = new System.Windows.Forms.Label();
			this.comboBoxElementSet = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(72, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Project name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(100, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(322, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(12, 45);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(75, 13);
			this.labelPath.TabIndex = 2;
			this.labelPath.Text = "Project folder:";
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(100, 42);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(241, 20);
			this.textBoxPath.TabIndex = 3;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(347, 40);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 4;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelElementSet
			// 
			this.labelElementSet.AutoSize = true;
			this.labelElementSet.Location = new System.Drawing.Point(12, 75);
			this.labelElementSet.Name = "labelElementSet";
			this.labelElementSet.Size = new System.Drawing.Size(66, 13);
			this.labelElementSet.TabIndex = 7;
			this.labelElementSet.Text = "Element set:";
			// 
			// comboBoxElementSet
			// 
			this.comboBoxElementSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxElementSet.Location = new System.Drawing.Point(100, 72);
			this.comboBoxElementSet.Name = "comboBoxElementSet";
			this.comboBoxElementSet.Size = new System.Drawing.Size(322, 21);
			this.comboBoxElementSet.TabIndex = 8;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(266, 110);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 110);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ProjectPropertiesForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 145);
			this.Controls.Add(this.comboBoxElementSet);
			this.Controls.Add(this.labelElementSet);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.labelPath);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectPropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project Properties";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelElementSet;
		private System.Windows.Forms.ComboBox comboBoxElementSet;
	}
}
