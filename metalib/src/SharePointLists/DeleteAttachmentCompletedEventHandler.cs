namespace metalib.SharePointLists
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DeleteAttachmentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
