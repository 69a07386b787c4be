// Stand-in for DevExpress.LookAndFeel LookAndFeelStyle enum.
namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Paint style of a control (kept, display only).
    /// </summary>
    public enum LookAndFeelStyle
    {
        Office2003
    }
}
