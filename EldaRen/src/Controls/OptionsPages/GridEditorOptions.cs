/*
 * Options page that lets the user choose where the metadata editor grid's new item row sits (None,
 * Top or Bottom) and whether unknown element names are ignored, and copies these between its
 * controls and Settings.Default. The constructor builds the controls first, and both LoadSettings
 * and SaveSettings depend on them existing. LoadSettings moves stored values into the controls,
 * SaveSettings moves control state back, and each finishes by calling the base implementation.
 */
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using EldaRen.Properties;

namespace EldaRen.Controls.OptionsPages
{

    /// <summary>
    /// Options page that maps the grid's new item row position and the unknown-element flag to
    /// stored user settings.
    /// </summary>
    public class GridEditorOptions : OptionsPageBase
    {
        private GroupBox groupBoxAdvanced;
        private GroupBox groupBoxElementGridEntryPosition;
        /// <summary>
        /// These three buttons share one parent group box, so WinForms treats them as a single
        /// exclusive group where checking one unchecks the others.
        /// </summary>
        private RadioButton radioButtonNewTagPositionNone;
        private RadioButton radioButtonNewTagPositionBottom;
        private RadioButton radioButtonNewTagPositionTop;
        private GroupBox groupBoxCompliance;
        private CheckBox checkBoxIgnoreUnknownElementNames;

        public GridEditorOptions()
        {
            InitializeComponent();
        }

        public override void LoadSettings()
        {
            // Each branch tests for a single enum value; a stored Bottom, for example, only passes
            // the second test and checks the Bottom button.
            if (Settings.Default.MetadataEditorNewItemRowPosition == NewItemRowPosition.Top)
            {
                radioButtonNewTagPositionTop.Checked = true;
            }

            if (Settings.Default.MetadataEditorNewItemRowPosition == NewItemRowPosition.Bottom)
            {
                radioButtonNewTagPositionBottom.Checked = true;
            }

            // A stored value other than Top, Bottom or None matches no branch and leaves the
            // designer default, None, selected.
            if (Settings.Default.MetadataEditorNewItemRowPosition == NewItemRowPosition.None)
            {
                radioButtonNewTagPositionNone.Checked = true;
            }
            checkBoxIgnoreUnknownElementNames.Checked = Settings.Default.IgnoreUnknownElementNames;
            base.LoadSettings();
        }

        public override void SaveSettings()
        {
            // Exactly one radio button in the group is checked, so only one branch assigns; the
            // None button starts checked, so the group is never left empty.
            if (radioButtonNewTagPositionTop.Checked)
            {
                Settings.Default.MetadataEditorNewItemRowPosition = NewItemRowPosition.Top;
            }

            if (radioButtonNewTagPositionBottom.Checked)
            {
                Settings.Default.MetadataEditorNewItemRowPosition = NewItemRowPosition.Bottom;
            }

            if (radioButtonNewTagPositionNone.Checked)
            {
                Settings.Default.MetadataEditorNewItemRowPosition = NewItemRowPosition.None;
            }

            // The checkbox state is copied as is, with no mapping.
            Settings.Default.IgnoreUnknownElementNames = checkBoxIgnoreUnknownElementNames.Checked;

            base.SaveSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not when the object is
            // being finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBoxAdvanced = new GroupBox();
            groupBoxElementGridEntryPosition = new GroupBox();
            radioButtonNewTagPositionNone = new RadioButton();
            radioButtonNewTagPositionBottom = new RadioButton();
            radioButtonNewTagPositionTop = new RadioButton();
            groupBoxCompliance = new GroupBox();
            checkBoxIgnoreUnknownElementNames = new CheckBox();
            groupBoxAdvanced.SuspendLayout();
            groupBoxElementGridEntryPosition.SuspendLayout();
            groupBoxCompliance.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxAdvanced
            // 
            groupBoxAdvanced.Controls.Add(groupBoxCompliance);
            groupBoxAdvanced.Controls.Add(groupBoxElementGridEntryPosition);
            groupBoxAdvanced.Location = new System.Drawing.Point(3, 3);
            groupBoxAdvanced.Name = "groupBoxAdvanced";
            groupBoxAdvanced.Size = new System.Drawing.Size(457, 275);
            groupBoxAdvanced.TabIndex = 4;
            groupBoxAdvanced.TabStop = false;
            groupBoxAdvanced.Text = "Advanced";
            // 
            // groupBoxElementGridEntryPosition
            // 
            groupBoxElementGridEntryPosition.Controls.Add(radioButtonNewTagPositionNone);
            groupBoxElementGridEntryPosition.Controls.Add(radioButtonNewTagPositionBottom);
            groupBoxElementGridEntryPosition.Controls.Add(radioButtonNewTagPositionTop);
            groupBoxElementGridEntryPosition.Location = new System.Drawing.Point(9, 19);
            groupBoxElementGridEntryPosition.Name = "groupBoxElementGridEntryPosition";
            groupBoxElementGridEntryPosition.Size = new System.Drawing.Size(200, 106);
            groupBoxElementGridEntryPosition.TabIndex = 9;
            groupBoxElementGridEntryPosition.TabStop = false;
            groupBoxElementGridEntryPosition.Text = "New Element Row Position";
            // 
            // radioButtonNewTagPositionNone
            // 
            radioButtonNewTagPositionNone.AutoSize = true;
            radioButtonNewTagPositionNone.Checked = true;
            radioButtonNewTagPositionNone.Location = new System.Drawing.Point(11, 22);
            radioButtonNewTagPositionNone.Name = "radioButtonNewTagPositionNone";
            radioButtonNewTagPositionNone.Size = new System.Drawing.Size(51, 17);
            radioButtonNewTagPositionNone.TabIndex = 11;
            radioButtonNewTagPositionNone.TabStop = true;
            radioButtonNewTagPositionNone.Text = "None";
            radioButtonNewTagPositionNone.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewTagPositionBottom
            // 
            radioButtonNewTagPositionBottom.AutoSize = true;
            radioButtonNewTagPositionBottom.Location = new System.Drawing.Point(11, 69);
            radioButtonNewTagPositionBottom.Name = "radioButtonNewTagPositionBottom";
            radioButtonNewTagPositionBottom.Size = new System.Drawing.Size(58, 17);
            radioButtonNewTagPositionBottom.TabIndex = 10;
            radioButtonNewTagPositionBottom.TabStop = true;
            radioButtonNewTagPositionBottom.Text = "Bottom";
            radioButtonNewTagPositionBottom.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewTagPositionTop
            // 
            radioButtonNewTagPositionTop.AutoSize = true;
            radioButtonNewTagPositionTop.Location = new System.Drawing.Point(11, 45);
            radioButtonNewTagPositionTop.Name = "radioButtonNewTagPositionTop";
            radioButtonNewTagPositionTop.Size = new System.Drawing.Size(44, 17);
            radioButtonNewTagPositionTop.TabIndex = 9;
            radioButtonNewTagPositionTop.TabStop = true;
            radioButtonNewTagPositionTop.Text = "Top";
            radioButtonNewTagPositionTop.UseVisualStyleBackColor = true;
            // 
            // groupBoxCompliance
            // 
            groupBoxCompliance.Controls.Add(checkBoxIgnoreUnknownElementNames);
            groupBoxCompliance.Location = new System.Drawing.Point(9, 142);
            groupBoxCompliance.Name = "groupBoxCompliance";
            groupBoxCompliance.Size = new System.Drawing.Size(200, 106);
            groupBoxCompliance.TabIndex = 11;
            groupBoxCompliance.TabStop = false;
            groupBoxCompliance.Text = "Compliance Options";
            // 
            // checkBoxIgnoreUnknownElementNames
            // 
            checkBoxIgnoreUnknownElementNames.AutoSize = true;
            checkBoxIgnoreUnknownElementNames.Location = new System.Drawing.Point(11, 32);
            checkBoxIgnoreUnknownElementNames.Name = "checkBoxIgnoreUnknownElementNames";
            checkBoxIgnoreUnknownElementNames.Size = new System.Drawing.Size(151, 17);
            checkBoxIgnoreUnknownElementNames.TabIndex = 9;
            checkBoxIgnoreUnknownElementNames.Text = "Ignore Unknown Elements";
            checkBoxIgnoreUnknownElementNames.UseVisualStyleBackColor = true;
            // 
            // GridEditorOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(groupBoxAdvanced);
            Name = "GridEditorOptions";
            groupBoxAdvanced.ResumeLayout(false);
            groupBoxElementGridEntryPosition.ResumeLayout(false);
            groupBoxElementGridEntryPosition.PerformLayout();
            groupBoxCompliance.ResumeLayout(false);
            groupBoxCompliance.PerformLayout();
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }
}
