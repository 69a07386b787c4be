// Stand-in for the error-report service (ETTService.asmx): keeps every report it receives.
namespace EldaRenStub
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Services;
    using System.Xml;

    /// <summary>
    /// The operation the program calls, SOAP 1.1 document/literal wrapped, namespace
    /// http://tempuri.org/. Each report is appended as one Report element to Reports.xml in the
    /// site folder (ERROR_REPORTS may name another file).
    /// </summary>
    [WebService(Namespace = Ns)]
    [WebServiceBinding(Name = "ETTServiceSoap", Namespace = Ns)]
    public class ETTService : WebService
    {
        public const string Ns = "http://tempuri.org/";

        private static readonly object FileLock = new object();

        [WebMethod]
        public void SubmitException(string message, string source, string stackTrace, string methodName, string productName, string userComments)
        {
            string path = Environment.GetEnvironmentVariable("ERROR_REPORTS");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(HttpRuntime.AppDomainAppPath, "Reports.xml");
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment };
            lock (FileLock)
            {
                using (XmlWriter writer = XmlWriter.Create(new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)), settings))
                {
                    writer.WriteStartElement("Report");
                    writer.WriteAttributeString("Received", DateTime.Now.ToString("s"));
                    writer.WriteElementString("Message", message);
                    writer.WriteElementString("Source", source);
                    writer.WriteElementString("StackTrace", stackTrace);
                    writer.WriteElementString("MethodName", methodName);
                    writer.WriteElementString("ProductName", productName);
                    writer.WriteElementString("UserComments", userComments);
                    writer.WriteEndElement();
                    writer.WriteWhitespace(Environment.NewLine);
                }
            }
        }
    }
}
