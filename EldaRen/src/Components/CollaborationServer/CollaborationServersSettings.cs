/*
 * Holds the list of collaboration servers and converts it to and from an XML string with
 * XmlSerializer. Load parses the text with DTDs ignored and no resolver, and Save writes the same
 * shape that Load reads back. Clone builds a new instance with its own list, filled with a clone
 * of each server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace EldaRen.Components.CollaborationServer
{
	/// <summary>
	/// The collaboration servers the user works with, kept in the settings as XML.
	/// </summary>
	[XmlRoot]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class CollaborationServersSettings : ICloneable
	{
		private List<CollaborationServerInfo> _servers = new List<CollaborationServerInfo>();

		[XmlArray]
		[XmlArrayItem(typeof(CollaborationServerInfo))]
		public List<CollaborationServerInfo> Servers
		{
			get { return _servers; }
			set { _servers = value; }
		}

		/// <summary>
		/// Reads the list saved by Save; text that is not such XML gives null.
		/// </summary>
		public static CollaborationServersSettings Load(string xmlString)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CollaborationServersSettings));
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			// Null input is read as empty text, which fails as XML, so it returns null instead of
			// throwing.
			using (StringReader sr = new StringReader(xmlString ?? ""))
			using (XmlReader reader = XmlReader.Create(sr, readerSettings))
			{
				try
				{
					return (CollaborationServersSettings)serializer.Deserialize(reader);
				}
				catch (InvalidOperationException e)
				{
					// XmlSerializer wraps parse errors in InvalidOperationException; only
					// malformed XML gives null, and every other failure is rethrown.
					if (e.InnerException is XmlException)
					{
						return null;
					}
					throw;
				}
			}
		}

		public string Save()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CollaborationServersSettings));
			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb))
			{
				serializer.Serialize(sw, this);
			}
			return sb.ToString();
		}

		public object Clone()
		{
			CollaborationServersSettings copy = new CollaborationServersSettings();
			// The copy gets a separate list, so adding or removing servers in it leaves this
			// instance's list unchanged.
			copy._servers = Servers.ConvertAll<CollaborationServerInfo>(server => (CollaborationServerInfo)server.Clone());
			return copy;
		}
	}
}
