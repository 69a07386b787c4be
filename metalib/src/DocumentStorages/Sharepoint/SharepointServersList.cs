namespace metalib.DocumentStorages.Sharepoint
{
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// BindingList raises ListChanged on add and remove, so bound controls update.
    /// </summary>
    [Obfuscation(Exclude=true)]
    public class SharepointServersList : BindingList<SharepointServerInfo>
    {
    }
}
