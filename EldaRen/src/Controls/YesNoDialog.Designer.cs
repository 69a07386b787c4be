namespace EldaRen.Controls
{
	partial class YesNoDialog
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
			this.labelText = new System.Windows.Forms.Label();
			this.checkBoxDontAskAgain = new System.Windows.Forms.CheckBox();
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelText.Location = new System.Drawing.Point(12, 12);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(360, 62);
			this.labelText.TabIndex = 0;
			this.labelText.Text = "Question";
			// 
			// checkBoxDontAskAgain
			// 
			this.checkBoxDontAskAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxDontAskAgain.AutoSize = true;
			this.checkBoxDontAskAgain.Location = new System.Drawing.Point(12, 85);
			this.checkBoxDontAskAgain.Name = "checkBoxDontAskAgain";
			this.checkBoxDontAskAgain.Size = new System.Drawing.Size(121, 17);
			this.checkBoxDontAskAgain.TabIndex = 1;
			this.checkBoxDontAskAgain.Text = "&Don't ask me again";
			this.checkBoxDontAskAgain.UseVisualStyleBackColor = true;
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.Location = new System.Drawing.Point(216, 110);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(75, 23);
			this.buttonYes.TabIndex = 2;
			this.buttonYes.Text = "&Yes";
			this.buttonYes.UseVisualStyleBackColor = true;
			// 
			// buttonNo
			// 
			this.buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.Location = new System.Drawing.Point(297, 110);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(75, 23);
			this.buttonNo.TabIndex = 3;
			this.buttonNo.Text = "&No";
			this.buttonNo.UseVisualStyleBackColor = true;
			// 
			// YesNoDialog
			// 
			this.AcceptButton = this.buttonYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonNo;
			this.ClientSize = new System.Drawing.Size(384, 145);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.checkBoxDontAskAgain);
			this.Controls.Add(this.labelText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "YesNoDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "EldaRen";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.CheckBox checkBoxDontAskAgain;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonNo;
	}
}
