// Stand-in for the DevExpress export target interface (parameter of BaseView.CreateExportLink).
namespace DevExpress.XtraExport
{
    /// <summary>
    /// A target that a view's rows are exported to.
    /// </summary>
    public interface IExportProvider
    {
    }
}
