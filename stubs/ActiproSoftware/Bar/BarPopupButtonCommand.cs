// Stand-in for Actipro UIStudio Bar: BarPopupButtonCommand, a command that opens a sub-menu.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Command of a sub-menu; the items are the CommandLinks of the <see cref="BarPopupButtonLink"/> being opened.
    /// </summary>
    public class BarPopupButtonCommand : BarCommand
    {
        #region Constructor

        /// <summary>Creates the command "category.name" with a caption and an image list index (-1 = none).</summary>
        public BarPopupButtonCommand(string category, string name, string text, int imageIndex)
            : base(category, name, text, imageIndex)
        {
        }

        #endregion
    }
}
