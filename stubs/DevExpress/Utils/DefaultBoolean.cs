// Stand-in for DevExpress.Utils DefaultBoolean enum.
namespace DevExpress.Utils
{
    /// <summary>
    /// A three-state style flag; only True and False are used.
    /// </summary>
    public enum DefaultBoolean
    {
        True, False
    }
}
