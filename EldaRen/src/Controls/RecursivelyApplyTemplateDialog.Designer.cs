namespace EldaRen.Controls
{
	partial class RecursivelyApplyTemplateDialog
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
			this.SuspendLayout();
			// 
			// RecursivelyApplyTemplateDialog
			// 
			this.Name = "RecursivelyApplyTemplateDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
