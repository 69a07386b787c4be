namespace EldaRen.Forms
{
	partial class ImportProject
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
			this.labelSites = new System.Windows.Forms.Label();
			this.listBoxSites = new System.Windows.Forms.ListBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSites
			// 
			this.labelSites.Location = new System.Drawing.Point(12, 9);
			this.labelSites.Name = "labelSites";
			this.labelSites.Size = new System.Drawing.Size(330, 30);
			this.labelSites.TabIndex = 0;
			this.labelSites.Text = "Choose the Dreamweaver site to import. The new project opens the site's local folder.";
			// 
			// listBoxSites
			// 
			this.listBoxSites.Location = new System.Drawing.Point(12, 42);
			this.listBoxSites.Name = "listBoxSites";
			this.listBoxSites.Size = new System.Drawing.Size(330, 121);
			this.listBoxSites.TabIndex = 1;
			this.listBoxSites.DoubleClick += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(186, 172);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "Import";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(267, 172);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ImportProject
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 207);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listBoxSites);
			this.Controls.Add(this.labelSites);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportProject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Dreamweaver Site";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelSites;
		private System.Windows.Forms.ListBox listBoxSites;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
	}
}
