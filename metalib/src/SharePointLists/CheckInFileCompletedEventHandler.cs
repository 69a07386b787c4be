namespace metalib.SharePointLists
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void CheckInFileCompletedEventHandler(object sender, CheckInFileCompletedEventArgs e);
}
