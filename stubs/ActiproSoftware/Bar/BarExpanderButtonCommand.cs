// Stand-in for Actipro UIStudio Bar: BarExpanderButtonCommand, a list of links shown in place inside a menu.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Command whose link expands, inside the menu that holds it, into <see cref="CommandLinks"/>.
    /// CommandPopup is raised for it each time that menu opens, so the list can be refilled first.
    /// </summary>
    public class BarExpanderButtonCommand : BarCommand
    {
        #region Fields

        private readonly BarCommandLinkCollection _commandLinks = new BarCommandLinkCollection();

        #endregion

        #region Constructor

        /// <summary>Creates the command "category.name" with a caption and an image list index (-1 = none).</summary>
        public BarExpanderButtonCommand(string category, string name, string text, int imageIndex)
            : base(category, name, text, imageIndex)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the links shown in place of the expander link.</summary>
        public BarCommandLinkCollection CommandLinks
        {
            get { return _commandLinks; }
        }

        #endregion
    }
}
