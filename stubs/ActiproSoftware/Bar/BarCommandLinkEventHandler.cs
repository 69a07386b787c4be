// Stand-in for Actipro UIStudio Bar: BarCommandLinkEventHandler delegate.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Handler of CommandClick, CommandPopup and BarCommand.Click.
    /// </summary>
    public delegate void BarCommandLinkEventHandler(object sender, BarCommandLinkEventArgs e);
}
