/*
 * Holds a list of SharePoint server entries and the index of the last one selected, and converts
 * them to and from XML strings. Load reads the XML with DTDs ignored and no resolver, and Save
 * writes this object back to a string. Clone copies each server entry.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using metalib;
using metalib.DocumentStorages.Sharepoint;
using System.Xml;
using System.Xml.Serialization;

namespace EldaRen.Components.Sharepoint
{
	[XmlRoot]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class SharepointServersSettings : ICloneable
	{
		private List<SharepointServerInfo> _servers = new List<SharepointServerInfo>();

		[XmlArray]
		[XmlArrayItem(typeof (SharepointServerInfo))]
		public List<SharepointServerInfo> Servers
		{
			// There is no setter, so XmlSerializer fills this existing list by adding items to it.
			get { return _servers; }
		}

		private int _lastSelectedServerIndex = -1;

		[XmlElement("LastSelectedServerIndex")]
		public int LastSelectedServerIndex
		{
			// The stored value is capped at the last valid index. With 2 servers and a stored 5,
			// this returns 1. With no servers, it returns -1.
			get { return Math.Min(_lastSelectedServerIndex, Servers.Count - 1); }
			set { _lastSelectedServerIndex = value; }
		}

		public static SharepointServersSettings Load(string xmlString)
		{
			XmlSerializer serializer = new XmlSerializer(typeof (SharepointServersSettings));
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			using (StringReader sr = new StringReader(xmlString))
			using (XmlReader reader = XmlReader.Create(sr, readerSettings))
			{
				try
				{
					return (SharepointServersSettings) serializer.Deserialize(reader);
				}
				catch (InvalidOperationException e)
				{
					// Only failures that wrap an XmlException return fresh default settings. Any
					// other deserialization error is rethrown.
					if (e.InnerException != null && e.InnerException is XmlException)
					{
						return new SharepointServersSettings();
					}
					throw;
				}
			}
		}

		public string Save()
		{
			XmlSerializer serializer = new XmlSerializer(typeof (SharepointServersSettings));

			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb))
			{
				serializer.Serialize(sw, this);
			}
			return sb.ToString();
		}

		public object Clone()
		{
			SharepointServersSettings copy = new SharepointServersSettings();
			// Because each entry is cloned, edits to the copy leave this list untouched. The
			// selected index is not copied, so the copy keeps its default of -1.
			copy._servers = Servers.ConvertAll<SharepointServerInfo>(delegate(SharepointServerInfo target)
			{
				return (SharepointServerInfo) target.Clone();
			});

			return copy;
		}
	}
}
