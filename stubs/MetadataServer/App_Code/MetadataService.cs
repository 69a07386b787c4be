// Stand-in for the metadata (collaboration) server: answers MetadataService.asmx from ElementSets.xml.
namespace EldaRenStub
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The four operations of the real server, SOAP 1.1 document/literal wrapped, namespace
    /// http://eldaren.net/. The data file is read on every call, so an edit (say a bumped Version)
    /// shows at once. METADATA_SERVER_DATA may name another data file.
    /// </summary>
    [WebService(Namespace = Ns)]
    [WebServiceBinding(Name = "MetadataServiceSoap", Namespace = Ns)]
    public class MetadataService : WebService
    {
        public const string Ns = "http://eldaren.net/";

        private static readonly XmlSerializer DataSerializer = new XmlSerializer(typeof(MetadataServerData));

        [WebMethod]
        public bool TestServerConnectivity(string username, string password)
        {
            return IsUser(Load(), username, password);
        }

        [WebMethod]
        public ServerMetadataElementSetName[] GetElementSetsNames(string username, string password)
        {
            return Array.ConvertAll(Authorized(username, password).ElementSets, s => new ServerMetadataElementSetName { ID = s.ID, Name = s.Name });
        }

        [WebMethod]
        public ServerMetadataElementSet GetElementSetByID(string username, string password, long id)
        {
            return Find(Authorized(username, password), id);
        }

        [WebMethod]
        public long GetElementSetTimestamp(string username, string password, long id)
        {
            return Find(Authorized(username, password), id).Version;
        }

        private static MetadataServerData Load()
        {
            string path = Environment.GetEnvironmentVariable("METADATA_SERVER_DATA");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(HttpRuntime.AppDomainAppPath, "ElementSets.xml");
            }
            using (XmlReader reader = XmlReader.Create(path))
            {
                MetadataServerData data = (MetadataServerData)DataSerializer.Deserialize(reader);
                data.Users = data.Users ?? new User[0];
                data.ElementSets = data.ElementSets ?? new ServerMetadataElementSet[0];
                return data;
            }
        }

        private static bool IsUser(MetadataServerData data, string username, string password)
        {
            return Array.Exists(data.Users, u => u.Name == username && u.Password == password);
        }

        private static MetadataServerData Authorized(string username, string password)
        {
            MetadataServerData data = Load();
            if (!IsUser(data, username, password))
            {
                throw new SoapException("Access denied", SoapException.ClientFaultCode);
            }
            return data;
        }

        private static ServerMetadataElementSet Find(MetadataServerData data, long id)
        {
            ServerMetadataElementSet set = Array.Find(data.ElementSets, s => s.ID == id);
            if (set == null)
            {
                throw new SoapException("Unknown element set " + id, SoapException.ClientFaultCode);
            }
            return set;
        }
    }

    /// <summary>Root of ElementSets.xml: the users and the element sets (in their wire form).</summary>
    [XmlRoot(Namespace = MetadataService.Ns)]
    public class MetadataServerData
    {
        public User[] Users { get; set; }

        public ServerMetadataElementSet[] ElementSets { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class User
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Password { get; set; }
    }

    // The wire types: names, members and namespace as in metalib/src/MetadataServer.

    [XmlType(Namespace = MetadataService.Ns)]
    public enum EditorType { None, DateEdit, MemoEdit, MemoPopUpEdit, TextEdit, LinkEdit, RadioEdit, CheckEdit, ComboEdit }

    [XmlType(Namespace = MetadataService.Ns)]
    public enum MetadataElementRecommendationLevel { Optional, Recommended, Mandatory }

    [XmlType(Namespace = MetadataService.Ns)]
    public class Language
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string ISO639Code { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerControlledList
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string[] Items { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerElementType
    {
        public long ID { get; set; }
        public string DisplayName { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerMetadataElementEditor
    {
        public long ID { get; set; }
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public int? MaxLength { get; set; }
        [XmlElement(IsNullable = true)]
        public int? MinLength { get; set; }
        public string Notes { get; set; }
        public EditorType EditorType { get; set; }
        public string FormatString { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerMetadataElement
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Definition { get; set; }
        public string Notes { get; set; }
        [XmlElement(IsNullable = true)]
        public int? EditorID { get; set; }
        [XmlElement(IsNullable = true)]
        public int? ControlledListID { get; set; }
        public MetadataElementRecommendationLevel RecommendationLevel { get; set; }
        public bool IsRepeatable { get; set; }
        public bool IsDepricated { get; set; }
        public ServerElementType ElementType { get; set; }
        public ServerControlledList ControlledList { get; set; }
        public ServerMetadataElementEditor Editor { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerMetadataElementSet
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long Version { get; set; }
        public Language Language { get; set; }
        public ServerMetadataElement[] Elements { get; set; }
    }

    [XmlType(Namespace = MetadataService.Ns)]
    public class ServerMetadataElementSetName
    {
        public long ID { get; set; }
        public string Name { get; set; }
    }
}
