// Stand-in for the update-check service: answers UpdateCheck.asmx from Updates.xml.
namespace EldaRenStub
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Services;
    using System.Xml;

    /// <summary>
    /// The two operations the program calls, SOAP 1.1 document/literal wrapped, namespace
    /// http://tempuri.org/. The data file is read on every call; UPDATE_CHECK_DATA may name
    /// another one.
    /// </summary>
    [WebService(Namespace = Ns)]
    [WebServiceBinding(Name = "UpdateCheckSoap", Namespace = Ns)]
    public class UpdateCheck : WebService
    {
        public const string Ns = "http://tempuri.org/";

        /// <summary>True when the latest version held is newer than the caller's version.</summary>
        [WebMethod]
        public bool IsNewVersionAvailableExpress(string version)
        {
            return new Version(Read("LatestVersion")) > new Version(version);
        }

        [WebMethod]
        public string GetNewVersionDownloadUrlExpress()
        {
            return Read("DownloadUrl");
        }

        private static string Read(string name)
        {
            string path = Environment.GetEnvironmentVariable("UPDATE_CHECK_DATA");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(HttpRuntime.AppDomainAppPath, "Updates.xml");
            }
            XmlDocument data = new XmlDocument();
            data.Load(path);
            return data.DocumentElement[name].InnerText.Trim();
        }
    }
}
