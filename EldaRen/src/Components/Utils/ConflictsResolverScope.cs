/*
 * Shows a dialog asking how to handle a metadata element whose name already exists, and returns
 * the user's choice as a conflict resolution. If the user picks the all option, the choice is
 * cached so later conflicts on the same instance get it without a dialog. The list control creates
 * a new instance for each add command and each drag, so a cached choice lasts only for that batch
 * of elements.
 */
using EldaRen.Controls;
using metalib;
using System.Windows.Forms;

namespace EldaRen.Components.Utils
{
    /// <summary>
    /// Utility class that saves the resolution of pasting metadata element(s) with already existing name(s)
    /// </summary>
    class ConflictsResolverScope
    {
        /// <summary>
        /// Null until the user ticks the all option; once set, it is never cleared for the life of
        /// this instance.
        /// </summary>
        private ctlMetadataGrid.ElementConflictResolution? CachedResolution { get; set; }

        /// <summary>
        /// Delegate to resolve the element name conflicts
        /// </summary>
        public ctlMetadataGrid.ElementConflictResolution ElementConflictResolver(IMetadataElement existingElement)
        {
            // Check if type is already specified for all elements
            if (CachedResolution.HasValue)
                return CachedResolution.Value;

            ConflictResolutionForm optionsForm = new ConflictResolutionForm();
            optionsForm.ElementName = existingElement.Name;
            // The dialog result maps as Yes to Replace, No to KeepBoth, and Cancel to Cancel.
            switch (optionsForm.ShowDialog())
            {
                case DialogResult.Yes:
                    // Replace
                    if (optionsForm.IsAllOptionPicked)
                    {
                        CachedResolution = ctlMetadataGrid.ElementConflictResolution.Replace;
                    }
                    return ctlMetadataGrid.ElementConflictResolution.Replace;

                case DialogResult.No:
                    // Keep Both
                    if (optionsForm.IsAllOptionPicked)
                    {
                        CachedResolution = ctlMetadataGrid.ElementConflictResolution.KeepBoth;
                    }
                    return ctlMetadataGrid.ElementConflictResolution.KeepBoth;

                case DialogResult.Cancel:
                    // Cancel
                    if (optionsForm.IsAllOptionPicked)
                    {
                        CachedResolution = ctlMetadataGrid.ElementConflictResolution.Cancel;
                    }
                    return ctlMetadataGrid.ElementConflictResolution.Cancel;

                // Any result other than Yes, No or Cancel lands here and is treated as Skip.
                default:
                    // Skip
                    if (optionsForm.IsAllOptionPicked)
                    {
                        CachedResolution = ctlMetadataGrid.ElementConflictResolution.Skip;
                    }
                    return ctlMetadataGrid.ElementConflictResolution.Skip;
            }
        }
    }
}
