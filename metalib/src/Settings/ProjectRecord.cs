using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace metalib.Settings
{
    /// <summary>
    /// Holds one project's name, root folder, address and element set, and saves or loads them as a
    /// small XML file. Meta fields are kept in memory only and are never written to the file.
    /// </summary>
    public class ProjectRecord
    {
        private string _projectName;
        private string _projectRootPath;
        private string _projectFilePath;
        private string _projectUri; 
        private string _projectElementSet;
        private string _projectDirectory;

        private ArrayList _metaFields;

        public ProjectRecord()
        {
            _metaFields = new ArrayList();
        }

        /// <summary>
        /// Null or empty values are written as empty elements. A failure to write the file is
        /// thrown to the caller.
        /// </summary>
        public void WriteProjectRecord(string projectName, string projectRootPath, string projectUri, string projectElementSet)
        {
            try
            {
                // The field list is cleared on every write, because the file does not carry meta
                // fields.
                _metaFields = new ArrayList();
                _projectName = projectName;
                _projectRootPath = projectRootPath;
                _projectUri = projectUri;
                _projectElementSet = projectElementSet;

                //is this a new project and not has a project name yet?
                if (projectName == "" || projectName == null)
                {
                    _projectName = string.Empty;
                }
                //is this a new project and not has a project root folder yet?
                if (_projectRootPath == "" || _projectRootPath == null)
                {
                    _projectRootPath = string.Empty;
                }
                //is this a new project and not has an URI yet?
                if (_projectUri == "" || _projectUri == null)
                {
                    _projectUri = string.Empty;
                }
                //is this a new project and not has element set yet?
                if (_projectElementSet == "" || _projectElementSet == null)
                {
                    _projectElementSet = string.Empty;
                }

                UserConfig cPathConfig = new UserConfig();
                // The file path is built by plain concatenation, so this directory must end with a
                // separator: "C:\Proj\" + "site" + ".xml" gives "C:\Proj\site.xml".
                _projectDirectory = cPathConfig.ProjectDirectory;

                DirectoryInfo cProjectDirInfo = new DirectoryInfo(_projectDirectory);


				XmlTextWriter cXmlProj = null;
                // When the project directory is missing or read-only, FilePath is used instead. A
                // null FilePath concatenates as empty, which leaves just the name plus ".xml",
                // relative to the current directory.
                if (cProjectDirInfo.Exists && ((cProjectDirInfo.Attributes & FileAttributes.ReadOnly) == 0))
                {
                    cXmlProj = new XmlTextWriter(_projectDirectory + _projectName + ".xml", null);
                }
                else
                {
                    cXmlProj = new XmlTextWriter(_projectFilePath + _projectName + ".xml", null);
                }

                //write as indented xml file
                cXmlProj.Formatting = Formatting.Indented;
                //indent 4 characters
                cXmlProj.Indentation = 4;
                //write the xml declaration
                cXmlProj.WriteStartDocument();
                //write the copyright comment
                cXmlProj.WriteComment("EldaRen Copyright Example Software Co."
                    );
                //write a comment for the project file
                cXmlProj.WriteComment("Project File");

                //write an element to hold everything - project
                cXmlProj.WriteStartElement("Project");

                //below are the contents of the project file
                //write project name
                cXmlProj.WriteStartElement("Name", "");
                // Elements are written in the order Name, Path, Url, ElementSet. LoadProjectRecord
                // reads them positionally in that same order.
                cXmlProj.WriteString(_projectName);
                cXmlProj.WriteEndElement();

                //write project path
                cXmlProj.WriteStartElement("Path", "");
                cXmlProj.WriteString(_projectRootPath);
                cXmlProj.WriteEndElement();

                //write project URI
                cXmlProj.WriteStartElement("Url", "");
                cXmlProj.WriteString(_projectUri);
                cXmlProj.WriteEndElement();

                //write element set
                cXmlProj.WriteStartElement("ElementSet", "");
                cXmlProj.WriteString(_projectElementSet);
                cXmlProj.WriteEndElement();

                cXmlProj.WriteEndElement();



                //write the xml file
                cXmlProj.WriteEndDocument();
                //close the file
                cXmlProj.Close();

            }
            catch
            { 
                throw;
            }
        }

        /// <summary>
        /// Same as the four-argument overload, with an empty element set.
        /// </summary>
        public void WriteProjectRecord(string projectName, string projectRootPath, string projectUri)
        {
            WriteProjectRecord(projectName, projectRootPath, projectUri, string.Empty);
        }

        /// <summary>
        /// Reads the four elements in fixed order. An element whose name does not match at its
        /// position is skipped, and its field keeps its previous value. A missing file or malformed
        /// XML is thrown to the caller.
        /// </summary>
        public void LoadProjectRecord(string fileName)
        {
            UserConfig cPathConfig = new UserConfig();
            try
            {
                //load the document from the path
                string strFileLocation = string.Empty;
                // Both branches use the name as given, so fileName must be a full or
                // working-directory-relative path.
                if (fileName.StartsWith(cPathConfig.ProjectDirectory))
                {
                    strFileLocation = fileName;
                }

                else
                {
                    strFileLocation = fileName;
                }

                FileStream cFs = new FileStream(strFileLocation, FileMode.Open, FileAccess.Read);
                XmlTextReader cXtrReader = new XmlTextReader(cFs);
                // With no resolver, DTDs and external entities in the file are not fetched.
                cXtrReader.XmlResolver = null;

                try
                {
                    //white space is significant in our case so...
                    cXtrReader.WhitespaceHandling = WhitespaceHandling.Significant;
                    //move to the content
                    cXtrReader.MoveToContent();

                    //move to the next element
                    this.MoveToNextElement(cXtrReader);

                    //check if it has a valid xml marker
                    if (cXtrReader.Name == "Name")
                    {
                        //load the project name
                        _projectName = cXtrReader.ReadString();
                    }

                    //do the same as above.
                    this.MoveToNextElement(cXtrReader);

                    if (cXtrReader.Name == "Path")
                    {
                        _projectRootPath = cXtrReader.ReadString();
                    }

                    this.MoveToNextElement(cXtrReader);

                    if (cXtrReader.Name == "Url")
                    {
                        _projectUri = cXtrReader.ReadString();
                    }

                    this.MoveToNextElement(cXtrReader);

                    if (cXtrReader.Name == "ElementSet")
                    {
                        _projectElementSet = cXtrReader.ReadString();
                    }
                }
				catch (Exception)
				{
					throw;
				}
				finally
                {
                    cXtrReader.Close();
                    if (cFs != null)
                    {
                        cFs.Close();
                    }
                }
            }
            catch
            { 
                throw;
            }
        }

        /// <summary>
        /// IndexOf compares with string equality, so it is case-sensitive: "Title" and "title" are
        /// both accepted.
        /// </summary>
        public void AddMetaField(string metafield)
        {
            int nFldPos = _metaFields.IndexOf(metafield);

            if (nFldPos < 0)
            {
                _metaFields.Add(metafield);
            }
            else
            {
                throw new Exception("Cannot add duplicate Metadata fields to a project.");
            }
        }

        /// <summary>
        /// A missing null or empty field is ignored. Any other missing field throws.
        /// </summary>
        public void RemoveMetaField(string metafield)
        {
            int nFldPos = _metaFields.IndexOf(metafield);

            if (nFldPos >= 0)
            {
                _metaFields.Remove(metafield);
            }
            else if (!string.IsNullOrEmpty(metafield))
            {
                throw new Exception("Cannot remove a Metadata Field that does not exist.");
            }
        }

        #region Private Methods

        /// <summary>
        /// Advances one node, then past any end tags. With significant-only whitespace, the
        /// indentation is not reported, so this stops at the next start element. At end of file
        /// Read returns false, the reader stays put, and the caller's name checks fail.
        /// </summary>
        private void MoveToNextElement(XmlTextReader xmlIn)
        {
            try
            {
                xmlIn.Read();
                //skip the end elements
                while (xmlIn.NodeType == XmlNodeType.EndElement)
                {
                    xmlIn.Read();
                }
            }
            catch
            { 
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets project name.
        /// </summary>
        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
            }
        }

        /// <summary>
        /// Gets or sets current project's root folder.
        /// </summary>
        public string SitePath
        {
            get
            {
                return _projectRootPath;
            }
            set
            {
                _projectRootPath = value;
            }
        }

        /// <summary>
        /// Gets project's path + name (abstracted).
        /// </summary>
        public string ProjectNameFullPath
        {
            get
            {
                return (_projectFilePath.EndsWith("\\")?_projectFilePath + _projectName : _projectFilePath + "\\" + _projectName);
            }
        }

        /// <summary>
        /// Gets or sets project's path.
        /// </summary>
        public string FilePath
        {
            get
            {
                return _projectFilePath;
            }
            set
            {
                _projectFilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets project URI;
        /// </summary>
        public string SiteUri
        {
            get
            {
                return _projectUri;
            }
            set
            {
                _projectUri = value;
            }
        }

        /// <summary>
        ///  Gets or sets project(site) element set.
        /// </summary>
        public string SiteElementSet
        {
            get
            {
                return _projectElementSet;
            }
            set
            {
                _projectElementSet = value;
            }
        }

        /// <summary>
        /// Gets project metadata fields.
        /// </summary>
        public ArrayList MetaFields
        {
            get
            {
                // This is the live list, so additions made through it bypass the duplicate check
                // in AddMetaField.
                return _metaFields;
            }
        }

        #endregion
    }
}
