/*
 * Holds a named set of metadata element definitions, with a language and an optional server ID and
 * version, and reads and writes such sets as XML in the user's application data folder. The
 * element list is filtered on demand into mandatory, recommended, repeatable and deprecated views.
 * It is also searched by name and type to reach an element's editor or controlled list.
 * FromServerElementSet converts a set fetched from a metadata server into this type. The static
 * Load and Save methods turn file and serializer failures into a null result or a console message
 * instead of an exception.
 */
namespace metalib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    [Obfuscation(Exclude=true)]
    [XmlRoot("ElementSet")]
    public class MetadataElementSet
    {
        /// <summary>
        /// Starts as Language.None, the same value the setter stores when given null.
        /// </summary>
        private Language _language = Language.None;
        private List<MetadataElement> _elements;
        private string _name = "";
        /// <summary>
        /// Stays -1 unless a version is assigned, as FromServerElementSet does from the server
        /// set's Version.
        /// </summary>
        private long _serverTimeStamp = -1L;

        /// <summary>
        /// Used by XmlSerializer and for a set that belongs to no server.
        /// </summary>
        public MetadataElementSet()
            : this(null)
        {
        }

        /// <summary>
        /// ServerID is null for a local set; FromServerElementSet passes the ID of the server the
        /// set came from.
        /// </summary>
        public MetadataElementSet(Guid? serverID)
        {
            this.ServerID = serverID;
        }

        [XmlElement("Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [XmlElement("Language")]
        public Language Language
        {
            get
            {
                return this._language;
            }
            set
            {
                // Rebuilds the language through Language.CreateByName from its ISO 639 code,
                // falling back to the name when the code is null; a null value becomes
                // Language.None.
                this._language = (value == null) ? Language.None : Language.CreateByName(value.ISO639Code ?? value.Name);
            }
        }

        /// <summary>
        /// The list is created on first read and has no setter, so XmlSerializer fills it through
        /// this getter by adding each Element it reads.
        /// </summary>
        [XmlArray("Elements"), XmlArrayItem("Element", typeof(MetadataElement))]
        public List<MetadataElement> Elements
        {
            get
            {
                if (this._elements == null)
                {
                    this._elements = new List<MetadataElement>();
                }
                return this._elements;
            }
        }

        [XmlIgnore]
        public IList<MetadataElement> MandatoryElements
        {
            get
            {
                // FindAll returns a new list on each call, so adding to or removing from the
                // result leaves Elements unchanged; the same holds for the three views below.
                return this.Elements.FindAll(delegate (MetadataElement element) {
                    return element.RecommendationLevel == MetadataElementRecommendationLevel.Mandatory;
                });
            }
        }

        [XmlIgnore]
        public IList<MetadataElement> RecommendedElements
        {
            get
            {
                return this.Elements.FindAll(delegate (MetadataElement element) {
                    return element.RecommendationLevel == MetadataElementRecommendationLevel.Recommended;
                });
            }
        }

        [XmlIgnore]
        public List<MetadataElement> RepeatableElements
        {
            get
            {
                return this.Elements.FindAll(delegate (MetadataElement element) {
                    return element.IsRepeatable;
                });
            }
        }

        [XmlIgnore]
        public List<MetadataElement> DepricatedElements
        {
            get
            {
                return this.Elements.FindAll(delegate (MetadataElement element) {
                    return element.IsDepricated;
                });
            }
        }

        public MetadataElementEditor FindEditorForElement(string elementName, string elementType)
        {
            MetadataElement element = this.FindElementByName(elementName, elementType);
            return ((element == null) ? null : element.Editor);
        }

        public ControlledList FindControlledListForElement(string elementName, string elementType)
        {
            MetadataElement element = this.FindElementByName(elementName, elementType);
            return ((element == null) ? null : element.ControlledList);
        }

        /// <summary>
        /// Name and type must both match exactly; the first match wins, and null means none, which
        /// both callers above pass on as a null result.
        /// </summary>
        private MetadataElement FindElementByName(string elementName, string elementType)
        {
            return this.Elements.Find(delegate (MetadataElement e) {
                return (e.Name == elementName) && (e.ElementType == elementType);
            });
        }

        public bool IsElementMandatory(string elementName)
        {
            // Matches on name alone, unlike FindElementByName, so when two elements share a name
            // with different types only the first in the list decides.
            MetadataElement element = this.Elements.Find(delegate (MetadataElement e) {
                return e.Name == elementName;
            });
            return ((element != null) && (element.RecommendationLevel == MetadataElementRecommendationLevel.Mandatory));
        }

        public static metalib.MetadataServer.ServerMetadataElementSet LoadServerMES()
        {
            try
            {
                // The path is joined with a backslash, and the file name is the one SaveServerMES
                // writes.
                string serverMESPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ServerMES.xml";
                XmlSerializer serializer = new XmlSerializer(typeof(metalib.MetadataServer.ServerMetadataElementSet));
                using (Stream stream = File.OpenRead(serverMESPath))
                {
                    return (metalib.MetadataServer.ServerMetadataElementSet) serializer.Deserialize(stream);
                }
            }
            catch
            {
                // Any failure, including a missing file or XML that does not fit the type, yields
                // null with no message, whereas LoadMES prints the message first.
                return null;
            }
        }

        public static MetadataElementSet LoadMES()
        {
            // Reads the file SaveMES writes; callers get null, not an exception, when it is absent
            // or unreadable.
            string mesPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\MES.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MetadataElementSet));
                using (Stream stream = File.OpenRead(mesPath))
                {
                    return (MetadataElementSet) serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// The XML is written as UTF-16. Failures are only printed to the console.
        /// </summary>
        public static void SaveMES(MetadataElementSet mes)
        {
            string mesPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\MES.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MetadataElementSet));
                // FileMode.Create replaces an existing file, so a failure partway through can
                // leave a partly written MES.xml.
                using (Stream stream = new FileStream(mesPath, FileMode.Create))
                {
                    // The writer is closed before the using block disposes the stream, so its
                    // buffered output reaches the file first.
                    XmlWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
                    serializer.Serialize(writer, mes);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static void SaveServerMES(metalib.MetadataServer.ServerMetadataElementSet mes)
        {
            // Same form as SaveMES: UTF-16 XML, any existing file replaced, errors printed to the
            // console only.
            string serverMESPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ServerMES.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(metalib.MetadataServer.ServerMetadataElementSet));
                using (Stream stream = new FileStream(serverMESPath, FileMode.Create))
                {
                    XmlWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
                    serializer.Serialize(writer, mes);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static void SaveMESList(metalib.MetadataServer.ServerMetadataElementSetName[] list)
        {
            // Writes the array of server set names to its own file, ServerMESList.xml; nothing in
            // this class reads that file back.
            string serverMESPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ServerMESList.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(metalib.MetadataServer.ServerMetadataElementSetName[]));
                using (Stream stream = new FileStream(serverMESPath, FileMode.Create))
                {
                    XmlWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
                    serializer.Serialize(writer, list);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void SaveCollabServerSettings(string filename, object mes)
        {
            try
            {
                // The serializer is built for the runtime type of mes, so any XML-serializable
                // object can be saved; a null mes throws inside the try and only prints its
                // message. Unlike the other savers, this is an instance method and writes to the
                // path it is given.
                XmlSerializer serializer = new XmlSerializer(mes.GetType());
                using (Stream stream = new FileStream(filename, FileMode.Create))
                {
                    XmlWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
                    serializer.Serialize(writer, mes);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static MetadataElementSet FromServerElementSet(metalib.MetadataServer.ServerMetadataElementSet serverSet, Guid serverID)
        {
            MetadataElementSet set = new MetadataElementSet(serverID);
            // The display name appends the server language's name in brackets, so a server set
            // named Core in English becomes "Core [English]".
            set.Name = string.Format("{0} [{1}]", serverSet.Name, serverSet.Language.Name);
            set.Language = Language.FromServerLanguage(serverSet.Language);
            // The server set's Version becomes the local timestamp, replacing the -1 default.
            set.ServerTimestamp = serverSet.Version;
            foreach (metalib.MetadataServer.ServerMetadataElement element in serverSet.Elements)
            {
                // Each server element is converted in turn, so the local list keeps the server's
                // element order.
                set.Elements.Add(MetadataElement.FromServerElement(element));
            }
            return set;
        }

        [XmlElement("ServerID")]
        public Guid? ServerID { get; set; }

        [XmlElement("ServerTimestamp")]
        public long ServerTimestamp
        {
            get
            {
                return this._serverTimeStamp;
            }
            set
            {
                this._serverTimeStamp = value;
            }
        }
    }
}
