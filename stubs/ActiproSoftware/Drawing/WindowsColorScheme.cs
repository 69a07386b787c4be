// Stand-in for Actipro Drawing: WindowsColorScheme enum.
namespace ActiproSoftware.Drawing
{
    /// <summary>
    /// Colour scheme of owner-drawn menus.
    /// </summary>
    public enum WindowsColorScheme
    {
        /// <summary>Visual Studio 2005 colours.</summary>
        VisualStudio2005
    }
}
