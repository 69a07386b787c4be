/*
 * Loads per-user folder settings from userconfig.xml in the application's base directory and makes
 * sure those folders exist. The constructor reads the file through ReadConfigFile, whose ReadXml
 * pass fills the private directory fields from section elements inside a filesystem section group,
 * then calls CreateDirectories. The public directory properties rebuild absolute paths on each get
 * from the base directory, the data folder and the configured relative names, so they reflect
 * whatever the last read stored. WriteXml produces the same layout, substituting default folder
 * names for empty settings.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace metalib.Settings
{
    public class UserConfig
    {
        private string _projectDir;
        private string _elementSetDir;
        /// <summary>
        /// Recycle folder names are relative to their parent folder, so ElementSetRecycleDirectory
        /// appends this to the element set path rather than to the data folder.
        /// </summary>
        private string _elementSetDirRecycle;
        private string _elementsDir;
        private string _elementsDirRecycle;
        private string _schemeDir;
        private string _schemeDirRecycle;
        private string _logDir;
        /// <summary>
        /// Element sets, elements and schemes live below this folder under the base directory,
        /// while projects and logs do not.
        /// </summary>
        private  const string _dataDir = @"data\";
        /// <summary>
        /// Read from the current AppDomain when the instance is created, and every public path
        /// starts with it.
        /// </summary>
        private string _applicationBaseDir= AppDomain.CurrentDomain.BaseDirectory;
        private  const string _userconfigFileName = "userconfig.xml";


        /// <summary>
        /// Reading has to come before CreateDirectories because the directory properties are built
        /// from the fields the read sets. A missing or malformed file aborts construction with the
        /// reader's exception.
        /// </summary>
        public UserConfig()
        {
            try
            {
                ReadConfigFile(ApplicationBaseDir + UserConfigFileName);
               
                CreateDirectories();
            }
            catch 
            {
                // Rethrown unchanged, so callers see the original exception and its stack trace.
                throw;
            }
        }

      
        /// <summary>
        /// Creates each configured folder that does not exist yet, and Directory.CreateDirectory
        /// also creates any missing parent folders along the way. An I/O error is printed to the
        /// console and rethrown, and folders later in the sequence are then left uncreated.
        /// </summary>
        public void CreateDirectories()
        {
            try
            {
                if (ElementSetDirectory != null ? (!Directory.Exists(ElementSetDirectory)) : false)
                {
                    Directory.CreateDirectory(ElementSetDirectory);
                }

                // For example, with base B\, element set folder elementsets\ and recycle bin
                // RecycleBin\, this creates B\data\elementsets\RecycleBin\.
                if (ElementSetRecycleDirectory != null ? (!Directory.Exists(ElementSetRecycleDirectory)) : false)
                {
                  
                    Directory.CreateDirectory(ElementSetRecycleDirectory);
                }

                if (ElementsDirectory != null ? (!Directory.Exists(ElementsDirectory)) : false)
                {
                    Directory.CreateDirectory(ElementsDirectory);
                }
                if (ElementsRecycleDirectory != null ? (!Directory.Exists(ElementsRecycleDirectory)) : false)
                {
                    Directory.CreateDirectory(ElementsRecycleDirectory);
                }

                if (SchemeDirectory != null ? (!Directory.Exists(SchemeDirectory)) : false)
                {
                    Directory.CreateDirectory(SchemeDirectory);
                }
                if (SchemeRecycleDirectory != null ? (!Directory.Exists(SchemeRecycleDirectory)) : false)
                {
                    Directory.CreateDirectory(SchemeRecycleDirectory);
                }

                // Project folders sit directly under the base directory, not under data\.
                if (ProjectDirectory != null ? (!Directory.Exists(ProjectDirectory)) : false)
                {
                    Directory.CreateDirectory(ProjectDirectory);
                }
                if (LogDirectory != null ? (!Directory.Exists(LogDirectory)) : false)
                {
                    Directory.CreateDirectory(LogDirectory);
                }


            }
            catch (System.Exception E)
            {

                System.Console.WriteLine(E.Message);
                throw;
            }
        }

        /// <summary>
        /// Opens the given path as XML and fills the directory fields. On failure it writes the
        /// path and the exception to the console and then rethrows.
        /// </summary>
        public void ReadConfigFile(string configFilePath)
        {
            XmlTextReader reader = null;
           
            try
            {
                reader = new XmlTextReader(configFilePath);
                // ReadXml depends on whitespace being skipped here. After it steps into a section
                // group, the next Read must land on the first section element, or the section loop
                // would stop at once.
                reader.WhitespaceHandling = WhitespaceHandling.None;
                ReadXml(reader);
            }
            catch (Exception E)
            {
                Console.WriteLine("Failed to read the file {0}", configFilePath);
                Console.WriteLine("Exception: {0}", E.ToString());
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the file is released either way.
                if (reader != null) reader.Close();
            }
        }
        

        /// <summary>
        /// Walks every node in the document but inspects only elements that carry attributes. Each
        /// such element is expected to have a name attribute, which is lowercased so matching
        /// ignores case; for example, elementSets matches elementsets.
        /// </summary>
        private void ReadXml(XmlReader reader)
        {
            do
            {
                if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes)
                {
                    //section groups
                    switch (reader.GetAttribute("name").ToLower())
                    {
                        case "filesystem": 
                            // Moves from the sectionGroup start tag to its first child. The loop
                            // then consumes consecutive section elements and stops at the first
                            // node with another name, such as the group's end tag.
                            reader.Read();
                            while (reader.Name.ToLower() == "section")
                            {
                                //filesystem sections

                                if (reader.GetAttribute("name").ToLower() == "projects")
                                {
                                    _projectDir = reader.GetAttribute("value");
                                }
                                if (reader.GetAttribute("name").ToLower() == "elementsets")
                                {
                                    _elementSetDir = reader.GetAttribute("value");
                                }
                                if (reader.GetAttribute("name").ToLower() == "elements")
                                {
                                    _elementsDir = reader.GetAttribute("value");
                                }
                                // A single recyclebin entry sets all three recycle folder names to
                                // the same value, and each of them is later appended to its own
                                // parent folder path.
                                if (reader.GetAttribute("name").ToLower() == "recyclebin")
                                {
                                    _elementSetDirRecycle = reader.GetAttribute("value");
                                    _elementsDirRecycle = reader.GetAttribute("value");
                                    _schemeDirRecycle = reader.GetAttribute("value");
                                }
                                if (reader.GetAttribute("name").ToLower() == "schemes")
                                {
                                    _schemeDir = reader.GetAttribute("value");
                                }
                                if (reader.GetAttribute("name").ToLower() == "log")
                                {
                                    _logDir = reader.GetAttribute("value");
                                }
                                    // Moves to the next node, which is the next section only when
                                    // sections are empty elements, as WriteXml writes them.
                                    reader.Read();
                            }
                            break;
                        default:
                            break;
                    }
                }

            }
            while (reader.Read());
        }
        /// <summary>
        /// Writes userconfig.xml to the base directory, replacing any existing file, with a
        /// userconfig root, one filesystem sectionGroup and one section per folder. Each value is
        /// the stored field unless it trims to an empty string, in which case a default name is
        /// written; for example, an empty _logDir writes log\.
        /// </summary>
        private void WriteXml()
        {
            //add filesystem section to config
            XmlTextWriter textWriter = new
                XmlTextWriter(ApplicationBaseDir + UserConfigFileName, null);
            textWriter.Formatting = Formatting.Indented;
            textWriter.Indentation = 4;
            //filesystem section
            textWriter.WriteStartDocument();
            // The later comments in the file are placeholders for layout and update settings and
            // carry no values.
            textWriter.WriteComment("user configuration section");
            textWriter.WriteStartElement("userconfig");
            textWriter.WriteStartElement("sectionGroup");
            textWriter.WriteAttributeString("name", "filesystem");
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "elementSets");
            textWriter.WriteAttributeString("value", _elementSetDir.Trim() != null && _elementSetDir.Trim() != "" ? _elementSetDir : @"elementsets\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "elementSetsRecycle");
            textWriter.WriteAttributeString("value", _elementSetDirRecycle .Trim() != null && _elementSetDirRecycle.Trim() != ""? _elementSetDirRecycle: @"RecycleBin\elementsets\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "elements");
            textWriter.WriteAttributeString("value", _elementsDir.Trim() != null && _elementsDir.Trim() != "" ? _elementsDir : @"elements\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "elementsRecycle");
            textWriter.WriteAttributeString("value", _elementsDirRecycle .Trim() != null && _elementsDirRecycle.Trim() != ""? _elementsDirRecycle: @"RecycleBin\elements\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "schemes");
            textWriter.WriteAttributeString("value", _schemeDir.Trim() != null && _schemeDir.Trim() != "" ? _schemeDir : @"schemes\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "schemesRecycle");
            textWriter.WriteAttributeString("value", _schemeDirRecycle .Trim() != null && _schemeDirRecycle.Trim() != ""? _schemeDirRecycle: @"RecycleBin\schemes\");
            
            textWriter.WriteEndElement();
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "projects");
            textWriter.WriteAttributeString("value", _projectDir.Trim() != null && _projectDir.Trim() != "" ? _projectDir : @"projects\");
           
            
            textWriter.WriteEndElement(); 
            textWriter.WriteStartElement("section");
            textWriter.WriteAttributeString("name", "log");
            textWriter.WriteAttributeString("value", _logDir.Trim() != null && _logDir.Trim() != "" ? _logDir : @"log\");
            
          
            
            
            textWriter.WriteEndElement();

            //application layout section 

            textWriter.WriteComment("application layout - store application layout for user customization - toolbar, pined menus");
            
            //update settings section

            textWriter.WriteComment("update settings - store applicaiton update variables for professional version, no support for http server");
           
            textWriter.WriteComment("update settings - store applicaiton update variables for enterprise version - allow http addresses");
            //end file
            
            textWriter.WriteEndDocument();
            // WriteEndDocument has already closed the still-open sectionGroup and userconfig
            // elements, and Close flushes and releases the file.
            textWriter.Close();
        }

      

        public void AddRecentlyOpenedProject(string projectFullPathFileName)
        {
        }

        /// <summary>
        /// Recomputed on every get from the current fields. With base B\ and elementsets\ stored,
        /// this yields B\data\elementsets\.
        /// </summary>
        public string ElementSetDirectory
        {
           get {return _applicationBaseDir + _dataDir + _elementSetDir ; }
        }


        public string ElementSetRecycleDirectory
        {
            get { return _applicationBaseDir + _dataDir + _elementSetDir + _elementSetDirRecycle; }
        }


        public string ElementsDirectory
        {
            get { return _applicationBaseDir + _dataDir + _elementsDir; }
        }


        public string ElementsRecycleDirectory
        {
            get { return _applicationBaseDir + _dataDir + _elementsDir + _elementsDirRecycle; }
        }


        public string SchemeDirectory
        {
            get { return _applicationBaseDir + _dataDir + _schemeDir; }
        }


        public string SchemeRecycleDirectory
        {
            get { return _applicationBaseDir + _dataDir + _schemeDir + _schemeDirRecycle; }
        }


        /// <summary>
        /// Unlike element, element set and scheme folders, this path does not include data\.
        /// </summary>
        public string ProjectDirectory
        {
            get { return _applicationBaseDir + _projectDir; }
        }

        public string LogDirectory 
        {
            // Unlike the other paths, this inserts a backslash between the base directory and the
            // log folder name.
            get { return _applicationBaseDir + @"\" + _logDir; }
        }
        public string ApplicationBaseDir 
        {
            get { return _applicationBaseDir;  }
        }

        /// <summary>
        /// The constructor and WriteXml append this to ApplicationBaseDir to locate the config
        /// file.
        /// </summary>
        public string UserConfigFileName
        {
            get  { return _userconfigFileName ; }
        }
    }
}
