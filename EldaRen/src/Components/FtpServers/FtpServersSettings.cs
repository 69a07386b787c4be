using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using metalib.DocumentStorages.Ftp;

namespace EldaRen.Components.FtpServers
{
	/// <summary>
	/// The FTP servers the user works with and the FTP log, kept in the settings as XML.
	/// </summary>
	[XmlRoot]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class FtpServersSettings : ICloneable
	{
		private List<FtpServerInfo> _servers = new List<FtpServerInfo>();
		private int _lastSelectedServerIndex = -1;
		private FtpLoggingInfo _ftpLogging = new FtpLoggingInfo();

		[XmlArray]
		[XmlArrayItem(typeof(FtpServerInfo))]
		public List<FtpServerInfo> Servers
		{
			get { return _servers; }
		}

		[XmlElement("LastSelectedServerIndex")]
		public int LastSelectedServerIndex
		{
			// A stored index beyond the list is capped to the last server.
			get { return Math.Min(_lastSelectedServerIndex, Servers.Count - 1); }
			set { _lastSelectedServerIndex = value; }
		}

		public FtpLoggingInfo FtpLogging
		{
			get { return _ftpLogging; }
			set { _ftpLogging = value; }
		}

		/// <summary>
		/// Reads the settings saved by Save; text that is not such XML gives empty settings.
		/// </summary>
		public static FtpServersSettings Load(string xmlString)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(FtpServersSettings));
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			using (StringReader sr = new StringReader(xmlString ?? ""))
			using (XmlReader reader = XmlReader.Create(sr, readerSettings))
			{
				try
				{
					return (FtpServersSettings)serializer.Deserialize(reader);
				}
				catch (InvalidOperationException e)
				{
					if (e.InnerException is XmlException)
					{
						return new FtpServersSettings();
					}
					throw;
				}
			}
		}

		public string Save()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(FtpServersSettings));
			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb))
			{
				serializer.Serialize(sw, this);
			}
			return sb.ToString();
		}

		public object Clone()
		{
			FtpServersSettings copy = new FtpServersSettings();
			copy._servers.AddRange(Servers);
			copy._lastSelectedServerIndex = _lastSelectedServerIndex;
			copy._ftpLogging = new FtpLoggingInfo(_ftpLogging.Logging, _ftpLogging.LogFilePath);
			return copy;
		}
	}
}
