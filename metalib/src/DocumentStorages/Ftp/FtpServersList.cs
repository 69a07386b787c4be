/*
 * Holds FtpServerInfo entries in a BindingList, which raises change notifications for data
 * binding.
 */
namespace metalib.DocumentStorages.Ftp
{
    using System.ComponentModel;
    using System.Reflection;

    [Obfuscation(Exclude=true)]
    public class FtpServersList : BindingList<FtpServerInfo>
    {
    }
}
