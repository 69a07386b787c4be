namespace EldaRen.Controls
{
	partial class ConflictResolutionForm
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
			this.labelQuestion = new System.Windows.Forms.Label();
			this.checkBoxApplyToAll = new System.Windows.Forms.CheckBox();
			this.buttonReplace = new System.Windows.Forms.Button();
			this.buttonKeepBoth = new System.Windows.Forms.Button();
			this.buttonSkip = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelQuestion
			// 
			this.labelQuestion.Location = new System.Drawing.Point(12, 12);
			this.labelQuestion.Name = "labelQuestion";
			this.labelQuestion.Size = new System.Drawing.Size(330, 45);
			this.labelQuestion.TabIndex = 0;
			this.labelQuestion.Text = "An element with this name already exists. What would you like to do?";
			// 
			// checkBoxApplyToAll
			// 
			this.checkBoxApplyToAll.AutoSize = true;
			this.checkBoxApplyToAll.Location = new System.Drawing.Point(15, 64);
			this.checkBoxApplyToAll.Name = "checkBoxApplyToAll";
			this.checkBoxApplyToAll.Size = new System.Drawing.Size(135, 17);
			this.checkBoxApplyToAll.TabIndex = 1;
			this.checkBoxApplyToAll.Text = "Apply to all conflicts";
			this.checkBoxApplyToAll.UseVisualStyleBackColor = true;
			// 
			// buttonReplace
			// 
			this.buttonReplace.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonReplace.Location = new System.Drawing.Point(24, 94);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new System.Drawing.Size(75, 23);
			this.buttonReplace.TabIndex = 2;
			this.buttonReplace.Text = "&Replace";
			this.buttonReplace.UseVisualStyleBackColor = true;
			// 
			// buttonKeepBoth
			// 
			this.buttonKeepBoth.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonKeepBoth.Location = new System.Drawing.Point(105, 94);
			this.buttonKeepBoth.Name = "buttonKeepBoth";
			this.buttonKeepBoth.Size = new System.Drawing.Size(75, 23);
			this.buttonKeepBoth.TabIndex = 3;
			this.buttonKeepBoth.Text = "&Keep both";
			this.buttonKeepBoth.UseVisualStyleBackColor = true;
			// 
			// buttonSkip
			// 
			this.buttonSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.buttonSkip.Location = new System.Drawing.Point(186, 94);
			this.buttonSkip.Name = "buttonSkip";
			this.buttonSkip.Size = new System.Drawing.Size(75, 23);
			this.buttonSkip.TabIndex = 4;
			this.buttonSkip.Text = "&Skip";
			this.buttonSkip.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(267, 94);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// ConflictResolutionForm
			// 
			this.AcceptButton = this.buttonReplace;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 129);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSkip);
			this.Controls.Add(this.buttonKeepBoth);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.checkBoxApplyToAll);
			this.Controls.Add(this.labelQuestion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConflictResolutionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Element Name Conflict";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelQuestion;
		private System.Windows.Forms.CheckBox checkBoxApplyToAll;
		private System.Windows.Forms.Button buttonReplace;
		private System.Windows.Forms.Button buttonKeepBoth;
		private System.Windows.Forms.Button buttonSkip;
		private System.Windows.Forms.Button buttonCancel;
	}
}
