/*
 * Holds SharepointServerInfo entries in a BindingList, which raises change notifications for data
 * binding.
 */
namespace metalib.DocumentStorages.Sharepoint
{
    using System.ComponentModel;
    using System.Reflection;

    [Obfuscation(Exclude=true)]
    public class SharepointServersList : BindingList<SharepointServerInfo>
    {
    }
}
