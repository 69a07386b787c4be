using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using metalib;

namespace EldaRen.Data
{
	/// <summary>
	/// A project: a root folder of documents checked against one element set of a collaboration
	/// server. Saved as XML in a .rmproj file; the element set is kept inside the file.
	/// </summary>
	[XmlRoot("Project")]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class Project
	{
		#region Fields

		private string _name = "";
		private string _path = "";
		private MetadataElementSet _elementSet;
		private string _collaborationServerUrl = "";
		private long _serverMetadataElementSetID;
		private DateTime _lastCheckedDate;
		private string _projectFilePath;

		#endregion

		#region Constructors

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public Project() {}

		public Project(string name, string rootPath, MetadataElementSet elementSet, string collaborationServerUrl, long serverMetadataElementSetID)
		{
			_name = name;
			_path = rootPath;
			_elementSet = elementSet;
			_collaborationServerUrl = collaborationServerUrl;
			_serverMetadataElementSetID = serverMetadataElementSetID;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Raised when the root folder changes.
		/// </summary>
		public event EventHandler PathChanged;

		[XmlElement("Name")]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The root folder of the project's documents.
		/// </summary>
		[XmlElement("Path")]
		public string Path
		{
			get { return _path; }
			set
			{
				if (_path == value) return;
				_path = value;
				if (PathChanged != null)
					PathChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Replacing the element set of the current project tells the listeners of
		/// ApplicationContext.ElementSetChanged. The same version of the same server set (as the
		/// toolbar's refresh gives again) is no change.
		/// </summary>
		[XmlElement("ElementSet")]
		public MetadataElementSet ElementSet
		{
			get { return _elementSet; }
			set
			{
				bool same = _elementSet != null && value != null && _elementSet.Name == value.Name && _elementSet.ServerID == value.ServerID && _elementSet.ServerTimestamp == value.ServerTimestamp;
				_elementSet = value;
				if (!same && ApplicationContext.CurrentProject == this)
					ApplicationContext.RaiseElementSetChanged();
			}
		}

		[XmlElement("Url")]
		public string CollaborationServerUrl
		{
			get { return _collaborationServerUrl; }
			set { _collaborationServerUrl = value; }
		}

		/// <summary>
		/// The element set's identifier on the collaboration server.
		/// </summary>
		[XmlElement("ServerMetadataElementSetID")]
		public long ServerMetadataElementSetID
		{
			get { return _serverMetadataElementSetID; }
			set { _serverMetadataElementSetID = value; }
		}

		/// <summary>
		/// When the server was last asked for a newer element set.
		/// </summary>
		[XmlElement("LastCheckedDate")]
		public DateTime LastCheckedDate
		{
			get { return _lastCheckedDate; }
			set { _lastCheckedDate = value; }
		}

		/// <summary>
		/// The file the project was loaded from or last saved to; null for a project never saved.
		/// </summary>
		[XmlIgnore]
		public string ProjectFilePath
		{
			get { return _projectFilePath; }
		}

		#endregion

		#region Methods

		public static Project Load(string file)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Project));
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			using (XmlReader reader = XmlReader.Create(file, readerSettings))
			{
				Project project = (Project)serializer.Deserialize(reader);
				project._projectFilePath = file;
				return project;
			}
		}

		/// <summary>
		/// Saves to the file the project came from.
		/// </summary>
		public void Save()
		{
			Save(_projectFilePath);
		}

		public void Save(string file)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Project));
			using (XmlWriter writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
			{
				serializer.Serialize(writer, this);
			}
			_projectFilePath = file;
		}

		#endregion
	}
}
