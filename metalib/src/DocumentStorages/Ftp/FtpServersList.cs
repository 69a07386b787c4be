namespace metalib.DocumentStorages.Ftp
{
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Being a BindingList, it notifies bound controls whenever entries change.
    /// </summary>
    [Obfuscation(Exclude=true)]
    public class FtpServersList : BindingList<FtpServerInfo>
    {
    }
}
