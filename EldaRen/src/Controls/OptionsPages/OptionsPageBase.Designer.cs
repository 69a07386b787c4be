namespace EldaRen.Controls.OptionsPages
{
    partial class OptionsPageBase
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OptionsPageBase
            // 
            // Every page fills the 463x341 holder panel of OptionsForm; the pages set no size of
            // their own. AutoScaleDimensions is left to the pages (each sets 6x13), so a page is
            // scaled once, like the holder panel, and not once more for the base.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OptionsPageBase";
            this.Size = new System.Drawing.Size(463, 341);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
