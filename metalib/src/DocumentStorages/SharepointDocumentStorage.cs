/*
 * Represents one SharePoint list item as a document storage, working through the Lists.asmx web
 * service and through plain HTTP requests to the document's own URL. CreateLocalCopy fetches the
 * list schema into ListXml and the item row into ItemXml. When the item has a file, it also
 * downloads that file to a temp file, and later steps read those two XML nodes. UpdateMetaTags
 * records pending field changes in UpdatedValues, and ExtractMetaTags prefers those values over
 * the fetched row. Save uploads the file under a checkout, then writes the pending fields in one
 * Update batch, checking the item out online first when the list requires it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Security;
using System.Web;
using System.Xml;
using System.Web.Services.Protocols;
using System.Text.RegularExpressions;
using metalib.DocumentStorages.Sharepoint;

namespace metalib.DocumentStorages
{
    public class SharepointDocumentStorage : BaseDocumentStorage
	{
        private Uri serverUri;

        /// <summary>
        /// Turns escaped internal names back into display text by replacing each _xHHHH_ sequence
        /// with the UTF-16 character it encodes. For example, in "Due_x0020_Date" the code "0020"
        /// parses as 0x20, whose two bytes decode to a space, giving "Due Date". The pattern
        /// accepts only digits and lowercase a-f, so a sequence written with uppercase hex is left
        /// unchanged.
        /// </summary>
        internal static string DecodeSharepointFieldName(string fullName)
		{
			Regex regex = new Regex("_x(?<code>(\\d|[a-f]){4})_");

			return regex.Replace(fullName, delegate(Match m) {
				string code = m.Groups["code"].Value;
				ushort codePoint = ushort.Parse(code, System.Globalization.NumberStyles.HexNumber);

				byte[] bytes = BitConverter.GetBytes(codePoint);
				return Encoding.Unicode.GetString(bytes);
			});
		}

		public SharepointDocumentStorage(SharepointListItem listItem) : 
				base(new Uri(new Uri(listItem.List.Web.Url), listItem.List.Title + "/" + listItem.Title))
		{ 
			ListItem = listItem;
		}

        public Uri ServerUri
        {
            get { return serverUri; }
            private set { serverUri = value; }
        }
        /// <summary>
        /// Set only by the constructor. Every service URL, credential and list name used below is
        /// read through it.
        /// </summary>
        private SharepointListItem currentListItem;
		public SharepointListItem ListItem 
        {
            get { return currentListItem; }
            private set { currentListItem = value; }
        }
        
        /// <summary>
        /// The GetListItems response for this item, filled by CreateLocalCopy. Download, check-out
        /// and check-in read the ows_ attributes of its row element.
        /// </summary>
        private XmlNode itemXml;
        internal XmlNode ItemXml
        {
            get { return itemXml; }
            private set { itemXml = value; }
        }

        /// <summary>
        /// The GetList response for the list, filled by CreateLocalCopy. It supplies the field
        /// definitions for VisibleFields and the RequireCheckout attribute.
        /// </summary>
        private XmlNode listXml;
        internal XmlNode ListXml
        {
            get { return listXml; }
            private set { listXml = value; }
        }

		protected override void CreateLocalCopy()
		{
			using (SharePointLists.Lists lists = new metalib.SharePointLists.Lists())
			{
                // Lists.asmx is resolved relative to the web URL, so the call goes to the site
                // that owns the list.
                lists.Url = new Uri(new Uri(ListItem.List.Web.Url), new Uri("_vti_bin/Lists.asmx", UriKind.Relative)).AbsoluteUri;
				lists.Credentials = ListItem.List.Web.Browser.Credentials;
				lists.PreAuthenticate = true;
				lists.CookieContainer = new CookieContainer();

                XmlElement queryOptions = null;
                XmlNode query = null;
                try
                {
                    ListXml = lists.GetList(ListItem.List.Name);

                    XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    query = xmlDoc.CreateNode(XmlNodeType.Element, "Query", "");
                    // The CAML query matches the item's ID column. The ID is escaped with
                    // SecurityElement.Escape so characters such as < or & cannot break the query
                    // XML.
                    query.InnerXml = "<Where><Eq><FieldRef Name=\"ID\"></FieldRef><Value Type=\"Counter\">" + SecurityElement.Escape(ListItem.Id) + "</Value></Eq></Where>";

                    queryOptions = xmlDoc.CreateElement("QueryOptions");
                    // Recursive scope lets the query find the item even when it sits in a folder
                    // of the list, and mandatory columns are returned along with the view's
                    // columns.
                    queryOptions.InnerXml = "<ViewAttributes Scope=\"Recursive\" /><IncludeMandatoryColumns>TRUE</IncludeMandatoryColumns>";


                    ItemXml = lists.GetListItems(ListItem.List.Name, null, query, null, null, queryOptions, null);
                }
                catch (Exception ex)
                {
                    // Whatever XML was built or fetched is attached to the exception so the
                    // failing call can be diagnosed.
                    if (ListXml != null)
                    {
                        ex.Data.Add("ListXml", ListXml.OuterXml);
                    }
                    if (ItemXml != null)
                    {
                        ex.Data.Add("ItemXml", ItemXml.OuterXml);
                    }
                    if (query != null)
                    {
                        ex.Data.Add("query", query.OuterXml);
                    }
                    if (queryOptions != null)
                    {
                        ex.Data.Add("queryOptions", queryOptions.OuterXml);
                    }
                    throw;
                }
			}

			// The base step runs only once both XML nodes are in place. DownloadDocument comes
			// after because it reads ItemXml.
			base.CreateLocalCopy();

			DownloadDocument();
		}

		private void DownloadDocument()
		{
			// The rowset prefix is read from the response rather than fixed, so the XPath matches
			// whatever prefix the server declared for #RowsetSchema.
			XmlNamespaceManager nsm = new XmlNamespaceManager(ItemXml.OwnerDocument.NameTable);
			string rowsetPrefix = ItemXml.GetPrefixOfNamespace("#RowsetSchema");
			nsm.AddNamespace(rowsetPrefix, "#RowsetSchema");

			XmlNode linkFilenameNode = ItemXml.SelectSingleNode("//" + rowsetPrefix + ":row/@ows_LinkFilename", nsm);
			// Only a row carrying ows_LinkFilename has a file to fetch. Otherwise FileRef and
			// LocalCopyPath are left as they were; if FileRef was never set, FileUri stays null,
			// so the checkout methods return at once and Save skips the upload.
			if (linkFilenameNode != null)
			{
				string xPath = "//" + rowsetPrefix + ":row/@ows_FileRef";

				XmlNode fileRefNode = ItemXml.SelectSingleNode(xPath, nsm);

				LocalCopyPath = Path.GetTempFileName();

				string fileRefValue = fileRefNode.Value;

				// Everything up to and including the first "#" is dropped, so "12;#Docs/a.docx"
				// becomes "Docs/a.docx". With no "#", IndexOf gives -1, the start index is 0 and
				// the whole value is kept.
				FileRef = fileRefValue.Substring(fileRefValue.IndexOf("#") + 1);

				HttpWebRequest downloadRequest = (HttpWebRequest)WebRequest.Create(FileUri);

				downloadRequest.Credentials = ListItem.List.Web.Browser.Credentials;
				downloadRequest.PreAuthenticate = true;
				downloadRequest.CookieContainer = new CookieContainer();

				using (WebResponse downloadResponse = downloadRequest.GetResponse())
				using (Stream strm = downloadResponse.GetResponseStream())
				using (FileStream file = File.OpenWrite(LocalCopyPath))
				{
					// Copies the response in 64 KiB chunks until Read returns 0 at the end of the
					// stream.
					byte[] buffer = new byte[65536];
					int read;

					while ((read = strm.Read(buffer, 0, buffer.Length)) > 0)
					{
						file.Write(buffer, 0, read);
					}
				}
			}
		}

		/// <summary>
		/// Releases the file's checkout. Save and UploadDocument call it when an update, upload or
		/// check-in fails after a checkout.
		/// </summary>
		private void UndoCheckOut()
		{
			if (FileUri == null)
			{
				return;
			}

			XmlNamespaceManager nsm = new XmlNamespaceManager(ItemXml.OwnerDocument.NameTable);
			string rowsetPrefix = ItemXml.GetPrefixOfNamespace("#RowsetSchema");
			nsm.AddNamespace(rowsetPrefix, "#RowsetSchema");

			using (SharePointLists.Lists lists = new metalib.SharePointLists.Lists())
			{
				string xPath = "//" + rowsetPrefix + ":row/@ows_Modified";
				XmlNode lastModifiedNode = ItemXml.SelectSingleNode(xPath, nsm);

				lists.Url = new Uri(new Uri(ListItem.List.Web.Url), new Uri("_vti_bin/Lists.asmx", UriKind.Relative)).AbsoluteUri;
				lists.Credentials = ListItem.List.Web.Browser.Credentials;
				lists.PreAuthenticate = true;
				lists.CookieContainer = new CookieContainer();

				lists.UndoCheckOut(FileUri.AbsoluteUri);
			}

		}

		/// <summary>
		/// Checks the file out through Lists.asmx, passing toLocal as "true" or "false" and the
		/// row's ows_Modified value. On failure, the list and item XML, the file URL and that value
		/// are attached to the exception before it is rethrown.
		/// </summary>
		private void CheckOut(bool toLocal)
		{
			if (FileUri == null)
			{
				return;
			}

			XmlNamespaceManager nsm = new XmlNamespaceManager(ItemXml.OwnerDocument.NameTable);
			string rowsetPrefix = ItemXml.GetPrefixOfNamespace("#RowsetSchema");
			nsm.AddNamespace(rowsetPrefix, "#RowsetSchema");

			using (SharePointLists.Lists lists = new metalib.SharePointLists.Lists())
			{
				string xPath = "//" + rowsetPrefix + ":row/@ows_Modified";
				XmlNode lastModifiedNode = ItemXml.SelectSingleNode(xPath, nsm);

				lists.Url = new Uri(new Uri(ListItem.List.Web.Url), new Uri("_vti_bin/Lists.asmx", UriKind.Relative)).AbsoluteUri;
				lists.Credentials = ListItem.List.Web.Browser.Credentials;
				lists.PreAuthenticate = true;
				lists.CookieContainer = new CookieContainer();

				try
				{
					lists.CheckOutFile(FileUri.AbsoluteUri, toLocal ? "true" : "false", lastModifiedNode.Value);
				}
				catch (Exception ex)
				{
					ex.Data.Add("ListXml", ListXml.OuterXml);
					ex.Data.Add("ItemXml", ItemXml.OuterXml);
					ex.Data.Add("FileUri", FileUri);
					ex.Data.Add("lastModifiedNode.Value", lastModifiedNode.Value);
					throw;
				}
			}

		}

		/// <summary>
		/// Checks the file back in with a fixed comment and check-in type "1". On failure, the list
		/// and item XML and the file URL are attached to the exception.
		/// </summary>
		private void CheckIn()
		{
			if (FileUri == null)
			{
				return;
			}

			XmlNamespaceManager nsm = new XmlNamespaceManager(ItemXml.OwnerDocument.NameTable);
			string rowsetPrefix = ItemXml.GetPrefixOfNamespace("#RowsetSchema");
			nsm.AddNamespace(rowsetPrefix, "#RowsetSchema");

			using (SharePointLists.Lists lists = new metalib.SharePointLists.Lists())
			{
				string xPath = "//" + rowsetPrefix + ":row/@ows_Modified";
				XmlNode lastModifiedNode = ItemXml.SelectSingleNode(xPath, nsm);

				lists.Url = new Uri(new Uri(ListItem.List.Web.Url), new Uri("_vti_bin/Lists.asmx", UriKind.Relative)).AbsoluteUri;
				lists.Credentials = ListItem.List.Web.Browser.Credentials;
				lists.PreAuthenticate = true;
				lists.CookieContainer = new CookieContainer();

				try
				{
					lists.CheckInFile(FileUri.AbsoluteUri, "Saved from EldaRen", "1");
				}
				catch (Exception ex)
				{
					ex.Data.Add("ListXml", ListXml.OuterXml);
					ex.Data.Add("ItemXml", ItemXml.OuterXml);
					ex.Data.Add("FileUri", FileUri);
					throw;
				}

			}
		}

        private string fileRef;
        public string FileRef
        {
            get { return fileRef; }
            set { fileRef = value; }
        }
		/// <summary>
		/// Absolute document URL, resolved against the browser's server URL. It is null until
		/// FileRef is set, and each checkout method treats null as no file and returns.
		/// </summary>
		private Uri FileUri
		{
			get
			{
				if (FileRef == null)
				{
					return null;
				}

				return new Uri(ListItem.List.Web.Browser.ServerUrl, FileRef);
			}
		}

        /// <summary>
        /// Pending field changes keyed by internal field name: null marks a deleted field, and ""
        /// marks the old field of a rename. While this is non-null, ExtractMetaTags reads from it
        /// instead of the server row; Save sends it, then resets it to null.
        /// </summary>
        private Dictionary<string, string> updatedValues;
        public Dictionary<string, string> UpdatedValues
        {
            get { return updatedValues; }
            set { updatedValues = value; }
        }

		public override void Save()
		{
			// The file goes up first, under its own check-out and check-in, before the field
			// values are written.
			if (FileRef != null)
			{
				UploadDocument();
			}

			// Must save via list because it has all fields
			using (SharePointLists.Lists lists = new metalib.SharePointLists.Lists())
			{
                lists.Url = new Uri(new Uri(ListItem.List.Web.Url), new Uri("_vti_bin/Lists.asmx", UriKind.Relative)).AbsoluteUri;
				lists.Credentials = ListItem.List.Web.Browser.Credentials;
				lists.PreAuthenticate = true;
				lists.CookieContainer = new CookieContainer();

				string methodText = "<Method ID='1' Cmd='Update'></Method>";
				
				XmlDocument containerDoc = new XmlDocument();

				XmlElement elBatch = containerDoc.CreateElement("Batch");
				// OnError=Continue tells the server to go on past a failing command. This batch
				// holds a single Update method carrying the ID, the file URL and every pending
				// value.
				elBatch.SetAttribute("OnError", "Continue");
                
				elBatch.InnerXml = methodText;
				XmlNode methodNode = elBatch.FirstChild;

				XmlElement elId = containerDoc.CreateElement("Field");
				elId.SetAttribute("Name", "ID");

				// The ID field identifies the item. When a file exists, the FileRef field below
				// holds its absolute file URL as well.
				elId.InnerText = ListItem.Id;

				methodNode.AppendChild(elId);

				if (FileRef != null)
				{
					XmlElement elFileRef = containerDoc.CreateElement("Field");
					elFileRef.SetAttribute("Name", "FileRef");
					elFileRef.InnerText = ListItem.List.Web.Browser.ServerUrl.AbsoluteUri.TrimEnd('/') + '/' + FileRef;
					methodNode.AppendChild(elFileRef);
				}

				if (UpdatedValues != null)
				{
					foreach (KeyValuePair<string, string> kvp in UpdatedValues)
					{
						XmlElement elProperty = containerDoc.CreateElement("Field");
						elProperty.SetAttribute("Name", kvp.Key);
						elProperty.InnerText = kvp.Value;
						methodNode.AppendChild(elProperty);
					}
				}

				try
				{
					// When the list requires checkout, the item is checked out online before
					// UpdateListItems. A failure here happens before any checkout succeeds, so no
					// undo is attempted.
					if (RequireOnlineCheckout)
					{
						CheckOut(false);
					}
				}
				catch (Exception ex)
				{
					ex.Data["ListXml"] = ListXml.OuterXml;
					ex.Data["ItemXml"] = ItemXml.OuterXml;
					ex.Data["elBatch"] = elBatch.OuterXml;
					throw;
				}

				try
				{
					lists.UpdateListItems(ListItem.List.Name, elBatch);

					// Check-in follows only a successful update. A failure in either step undoes
					// the checkout so the item is not left checked out.
					if (RequireOnlineCheckout)
					{
						CheckIn();
					}
				}
				catch (Exception ex)
				{
					if (RequireOnlineCheckout)
					{
						UndoCheckOut();
					}

					ex.Data["ListXml"] = ListXml.OuterXml;
					ex.Data["ItemXml"] = ItemXml.OuterXml;
					ex.Data["elBatch"] = elBatch.OuterXml;
					throw;
				}
			}

			// Clearing the pending values makes ExtractMetaTags read the server row again.
			UpdatedValues = null;

			LocalCopyCreated = false;
		}

		private bool RequireOnlineCheckout
		{
			// True only when the list schema's RequireCheckout attribute is exactly "True".
			get { return ListXml.Attributes["RequireCheckout"].Value == "True"; }
		}

		private void UploadDocument()
		{
			if (FileRef != null)
			{
				// This checkout runs outside the try, so if it fails there is nothing to undo.
				// Once it succeeds, any later failure undoes it.
				CheckOut(true);

				try
				{
					HttpWebRequest uploadRequest = (HttpWebRequest)WebRequest.Create(FileUri);

					uploadRequest.Credentials = ListItem.List.Web.Browser.Credentials;
					uploadRequest.PreAuthenticate = true;
					uploadRequest.CookieContainer = new CookieContainer();
					// Sends the local copy as the body of an HTTP PUT to the document's own URL.
					uploadRequest.Method = "PUT";
					uploadRequest.ContentType = "text/plain";

					using (Stream strm = uploadRequest.GetRequestStream())
					using (FileStream file = File.OpenRead(LocalCopyPath))
					{
						byte[] buffer = new byte[65536];
						int read;

						while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
						{
							strm.Write(buffer, 0, read);
						}
					}

					// GetResponse sends the request and raises HTTP failures as exceptions. The
					// response is closed at once because only success matters.
					WebResponse resp = uploadRequest.GetResponse();
					resp.Close();

					CheckIn();
				}
				catch (Exception)
				{
					// A failed upload or check-in undoes the checkout, and Save fails with it.
					UndoCheckOut();
					throw;
				}
			}

		}

		public override bool CanBeNavigated
		{
			get
			{
				return false;
			}
		}

		public override bool IsElementTypeSupported(string elementType)
		{
			// Adds SharePoint fields to whatever element types the base storage supports.
			if (elementType == "SharePoint")
			{
				return true;
			}

			return base.IsElementTypeSupported(elementType);
		}

		public override MetadataTagsContainer ExtractMetaTags()
		{
			List<IMetadataElement> elementList;

			// Pending values win over the server row, so callers see tags that were edited but not
			// yet saved.
			if (UpdatedValues != null)
			{
				elementList = ExtractMetaTagsFromLocalCopyValues();
			}
			else
			{
				elementList = ExtractMetaTagsFromItem();
			}

			return new MetadataTagsContainer(elementList, MetadataTagsContainer.MetaElementsType.Sharepoint);
		}

		public override void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
		{
			// Rebuilds UpdatedValues in three passes: deleted SharePoint tags become null, renamed
			// tags are resolved to a visible field, then every current tag writes its value. A
			// later write replaces an earlier one for the same key, so a tag that was both deleted
			// and kept ends with its new value.
			Dictionary<string, string> updatedValues = new Dictionary<string, string>();

			foreach (IMetadataElement el in deletedMetaTags)
			{
				if (el.ElementType != "SharePoint")
				{
					continue;
				}

				SharepointMetadataElement sharepointElement = el as SharepointMetadataElement;
				if (sharepointElement != null)
				{
					updatedValues[sharepointElement.FullName] = null;
				}
			}

			foreach (IMetadataElement el in metaTags)
			{
				if (el.ElementType != "SharePoint")
				{
					continue;
				}

				SharepointMetadataElement sharepointElement = el as SharepointMetadataElement;
				if (sharepointElement != null)
				{
					// A rename shows as Name differing from the decoded FullName. If Name matches
					// a visible field, the old field is set to "" and the element is repointed to
					// the matched field. If nothing matches, Name is reset to the decoded
					// FullName, which cancels the rename.
					if (sharepointElement.Name != DecodeSharepointFieldName(sharepointElement.FullName))
					{
						string fullName = EncodeSharepointFieldName(sharepointElement.Name);

						// The name changed so we will delete the old one and create a new one
						if (!string.IsNullOrEmpty(fullName))
						{
							updatedValues[sharepointElement.FullName] = "";
							sharepointElement.FullName = fullName;
						}
						else
						{
							sharepointElement.Name = DecodeSharepointFieldName(sharepointElement.FullName);
						}
					}
				}
			}

			// Only create new ones after renamed columns are deleted
			foreach (IMetadataElement el in metaTags)
			{
				if (el.ElementType != "SharePoint")
				{
					continue;
				}

				SharepointMetadataElement sharepointElement = el as SharepointMetadataElement;
				if (sharepointElement != null)
				{
					updatedValues[sharepointElement.FullName] = sharepointElement.Value;
					continue;
				}

				// SharePoint tags that are not SharepointMetadataElement instances are mapped by
				// display name, and a name with no visible field is dropped.
				string fullName = EncodeSharepointFieldName(el.Name);
				if (fullName != null)
				{
					updatedValues[fullName] = el.Value;
				}
			}

			UpdatedValues = updatedValues;
		}

		private List<IMetadataElement> ExtractMetaTagsFromItem()
		{
			List<IMetadataElement> result = new List<IMetadataElement>();

			// Starts from all visible fields. Each one found as an ows_ attribute on the row is
			// taken with its value and removed from the list. Those left over are added afterwards
			// with an empty value, so every visible field appears once.
			List<string> names = new List<string>(VisibleFields);
			XmlNode itemData = LoadItem();

			XmlNamespaceManager nsm = new XmlNamespaceManager(itemData.OwnerDocument.NameTable);
			string nsPrefix = itemData.GetPrefixOfNamespace("#RowsetSchema");
			nsm.AddNamespace(nsPrefix, "#RowsetSchema");

			XmlNode rowNode = itemData.SelectSingleNode("//" + nsPrefix + ":row", nsm);

			foreach (XmlAttribute attr in rowNode.Attributes)
			{
				string name = attr.Name;

				if (name.StartsWith("ows_"))
				{
					name = name.Substring("ows_".Length);
				}

				if (names.Contains(name))
				{
					string displayName = DecodeSharepointFieldName(name);
					string value = attr.Value;

					SharepointMetadataElement newElement = new SharepointMetadataElement(name, displayName, value, WebUtility.UrlDecode(Url.AbsoluteUri));
					result.Add(newElement);
					names.Remove(name);
				}
			}

			foreach (string name in names)
			{
				string displayName = DecodeSharepointFieldName(name);

				SharepointMetadataElement newElement = new SharepointMetadataElement(name, displayName, "", WebUtility.UrlDecode(Url.AbsoluteUri));
				result.Add(newElement);
			}

			return result;
		}

		private List<IMetadataElement> ExtractMetaTagsFromLocalCopyValues()
		{
			List<IMetadataElement> result = new List<IMetadataElement>();

			foreach (KeyValuePair<string, string> kvp in UpdatedValues)
			{
				// Null entries mark deleted fields and are skipped. An empty string, left by a
				// rename, still yields a tag.
				if (kvp.Value != null)
				{
					SharepointMetadataElement newElement = new SharepointMetadataElement(kvp.Key, DecodeSharepointFieldName(kvp.Key), kvp.Value, WebUtility.UrlDecode(Url.AbsoluteUri));
					result.Add(newElement);
				}
			}

			return result;
		}

		/// <summary>
		/// Maps a display name back to an internal name by decoding each visible field and
		/// comparing case-insensitively. The first match wins, and null means no visible field
		/// matches.
		/// </summary>
		internal string EncodeSharepointFieldName(string name)
		{
			foreach (string visibleField in VisibleFields)
			{
				string fullNameOfField = DecodeSharepointFieldName(visibleField);
				if (string.Equals(fullNameOfField, name, StringComparison.OrdinalIgnoreCase))
				{
					return visibleField;
				}
			}

			return null;
		}

		/// <summary>
		/// Internal names taken from the Name attribute of the list's Field definitions. Hidden
		/// fields, the _Hidden group, read-only fields and Attachments fields are filtered out by
		/// XPath, and FileLeafRef is removed afterwards. The list is rebuilt from ListXml on every
		/// read.
		/// </summary>
		public List<string> VisibleFields
		{
			get
			{
				XmlNode listInfo = LoadList();

				XmlNamespaceManager nsm = new XmlNamespaceManager(listInfo.OwnerDocument.NameTable);
				// Field elements in the GetList result are in the Lists service namespace, so the
				// XPath needs the sp prefix bound to it.
				nsm.AddNamespace("sp", SharePointLists.Lists.ServiceNamespace);

				XmlNodeList fieldNodes = listInfo.SelectNodes("sp:Fields/sp:Field[(not (@Hidden='TRUE')) and "
							+ "(not (@Group='_Hidden')) and (not (@ReadOnly='TRUE')) "
							+ "and (not (@Type='Attachments'))]", nsm);

				List<string> fieldNames = new List<string>(fieldNodes.Count);

				foreach (XmlNode node in fieldNodes)
				{
					string internalName = node.Attributes["Name"].Value;
					if (internalName != "FileLeafRef")
					{
						fieldNames.Add(node.Attributes["Name"].Value);
					}
				}

				return fieldNames;
			}
		}

		internal XmlNode LoadItem()
		{
			// Calls EnsureLocalCopyCreated before returning ItemXml. ExtractMetaTagsFromItem reads
			// the row through this method rather than the property.
			EnsureLocalCopyCreated();

			return ItemXml;
		}

		internal XmlNode LoadList()
		{
			// VisibleFields reads the schema through this method, so EnsureLocalCopyCreated is
			// called before ListXml is used.
			EnsureLocalCopyCreated();

			return ListXml;
		}
    }
}
