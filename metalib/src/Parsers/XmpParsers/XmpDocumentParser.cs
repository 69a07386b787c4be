/*
 * Reads and writes the XMP metadata of a document's local copy through CsXmpToolkit.
 * ExtractMetaTags opens the file read-only, walks the properties of each namespace in
 * SupportedSchemaNamespaces, turns simple values and array items into metadata elements and hands
 * them to the base parser. UpdateMetaTags keeps only XMP-type elements, writes and deletes them in
 * a read-write session, saves, and then passes the unfiltered lists to the base class. The _xmp
 * field holds whichever session is open, and GetArrayItemsCount reads through it, so it works only
 * inside such a session.
 */
using System;
using System.Collections.Generic;
using SE.Halligang.CsXmpToolkit.Schemas;
using SE.Halligang.CsXmpToolkit;
using metalib.Documents;
using System.Reflection.Emit;

namespace metalib.Parsers.XmpParsers
{
	/// <summary>
	/// Provides basic functionality for parsing XMP documents.
	/// </summary>
	internal abstract class XmpDocumentParser: BaseDocumentParser
	{
		#region Fileds.

		/// <summary>
		/// Replaced by each extract or update call and disposed at that call's end; it does not
		/// stay open between calls.
		/// </summary>
		private Xmp _xmp;

		#endregion

		#region Constructor.

		protected XmpDocumentParser(XmpDocument xmpDocument)
			: base(xmpDocument)
		{
		}

		#endregion

		#region Properties.

		public XmpDocument Document
		{
			get
			{
				// The constructor only accepts an XmpDocument, which is what makes this cast
				// valid.
				return (XmpDocument)base.Document;
			}
			private set
			{
				base.Document = value;
			}
		}

		#endregion

		#region BaseDocumentParser members.

		public override MetadataTagsContainer ExtractMetaTags()
		{
			this._xmp = Xmp.FromFile
			(
				this.Document.Storage.LocalCopyPath,
				XmpFileMode.ReadOnly
			);

			List<IMetadataElement> foundMetadataElements = new List<IMetadataElement>();

			foreach (string schemaNs in this.SupportedSchemaNamespaces)
			{
				// Each child yielded here supplies a namespace, which is then walked a second time
				// at its own level to reach the properties.
				XmpIterator schemaIter = new XmpIterator
				(
					this._xmp.XmpCore,
					schemaNs,
					"",
					IteratorMode.JustChildren
				);

				IMetadataElement foundMetadataElement = null;
				string propertySchemaNs, propertyName, propertyData, itemPath, arrayItemValue;
				PropertyFlags propertyFlags, itemFlags;

				while (schemaIter.Next(out propertySchemaNs, out propertyName, out propertyData, out propertyFlags))
				{
					XmpIterator propIter = new XmpIterator
					(
						this._xmp.XmpCore,
						propertySchemaNs,
						"",
						IteratorMode.JustChildren
					);

					// The out variables are shared with the outer loop, so each outer Next call
					// overwrites what this loop left in them.
					while (propIter.Next(out propertySchemaNs, out propertyName, out propertyData, out propertyFlags))
					{
						if ((propertyFlags & PropertyFlags.IsArray) == PropertyFlags.IsArray)
						{
							// Xmp property contains array of values or structs.
							if ((propertyFlags & PropertyFlags.IsArrayAlternate) == PropertyFlags.IsArrayAlternate)
							{
								// Xmp property contains alternate array of values.
								// Values are ordered by the language qualifier values.
								XmpIterator arrIter = new XmpIterator
								(
									this._xmp.XmpCore,
									propertySchemaNs,
									propertyName,
									IteratorMode.JustChildren
								);

								// Xmp array index counting starts from 1.
								int i = 1;

								// The path out-parameter receives the item path used for the
								// qualifier lookup, and the item's value lands in arrayItemValue.
								while (arrIter.Next(out propertySchemaNs, out itemPath, out arrayItemValue, out itemFlags))
								{
									string qualifierValue;
									PropertyFlags qualOptions;

									// Reads the xml:lang qualifier of the current item;
									// CreateByName below turns it into a Language, and a value
									// that matches no culture yields None.
									this._xmp.XmpCore.GetQualifier
									(
										propertySchemaNs,
										itemPath,
										"http://www.w3.org/XML/1998/namespace",
										"lang",
										out qualifierValue,
										out qualOptions
									);

									// The element keeps the item's own flags, not the array's,
									// along with its 1-based position, so an update can address
									// the same item again.
									foundMetadataElement = new XmpArrayItemMetaDataElement
									(
										i,
										arrayItemValue,
										propertySchemaNs,
										propertyName,
										itemFlags,
										this.Document.Storage.Url.ToString(),
										this.Document.Storage.DocumentProperties
									);

									foundMetadataElement.Language = Language.CreateByName(qualifierValue);

									foundMetadataElements.Add(foundMetadataElement);

									i++;
								}

								// Each alternate item was already added inside the loop, so this
								// skips the shared add at the bottom.
								continue;
							}
							else
							{
								string itemValue;
								PropertyFlags itemProps;

								// Only item 1 of an ordered or unordered array is read; in a bag
								// of three keywords, only the first becomes an element.
								this._xmp.XmpCore.GetArrayItem
								(
									propertySchemaNs,
									propertyName,
									1,
									out itemValue,
									out itemProps
								);

								if ((itemProps & (PropertyFlags.IsStruct | PropertyFlags.IsArray)) != 0)
								{
									// Struct and array items are not supported.
									continue;
								}

								// The array's flags, which include IsArray, are stored rather than
								// the item's, so this element passes the flag filter during an
								// update.
								foundMetadataElement = new XmpArrayItemMetaDataElement
								(
									1,
									itemValue,
									propertySchemaNs,
									propertyName,
									propertyFlags,
									this.Document.Storage.Url.ToString(),
									this.Document.Storage.DocumentProperties
								);
							}
						}
						else
						{
							// Xmp property contains single value.
							if ((propertyFlags & PropertyFlags.IsStruct) == PropertyFlags.IsStruct)
							{
								// Struct properties are skipped entirely.
								continue;
							}

							foundMetadataElement = new XmpSimpleValueMetaDataElement
							(
								propertyData,
								propertySchemaNs,
								propertyName,
								propertyFlags,
								this.Document.Storage.Url.ToString(),
								this.Document.Storage.DocumentProperties
							);
						}

						if (foundMetadataElement != null)
						{
							foundMetadataElements.Add(foundMetadataElement);
						}
					}
				}
			}

			// The file is closed before the base class builds the tag container.
			this._xmp.Dispose();
			return base.ExtractMetaTags(foundMetadataElements, MetadataTagsContainer.MetaElementsType.Office);
		}

		public override void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
		{
			List<IMetadataElement> updatedMetaTags = new List<IMetadataElement>(metaTags);
			updatedMetaTags.RemoveAll
			(
				delegate(IMetadataElement el)
				{
					// Keeps elements whose ElementType is empty or exactly "XML/RDF"; any other
					// type is written only by the base call below.
					return !string.IsNullOrEmpty(el.ElementType) && el.ElementType != "XML/RDF";
				}
			);

			List<IMetadataElement> deletedMetaTagsList = new List<IMetadataElement>(deletedMetaTags);
			deletedMetaTagsList.RemoveAll
			(
				delegate(IMetadataElement el)
				{
					return !string.IsNullOrEmpty(el.ElementType) && el.ElementType != "XML/RDF";
				}
			);

			// The XMP write runs first, and the base class then receives the original, unfiltered
			// lists.
			this.UpdateMetaTagsImpl(updatedMetaTags, deletedMetaTagsList);
			base.UpdateMetaTags(metaTags, deletedMetaTags);
		}

		private void UpdateMetaTagsImpl(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
		{
			this._xmp = Xmp.FromFile(this.Document.Storage.LocalCopyPath, XmpFileMode.ReadWrite);

			foreach (IMetadataElement el in metaTags)
			{
				// Simple values are written directly with the options they were read with.
				if (el is XmpSimpleValueMetaDataElement)
				{
					XmpSimpleValueMetaDataElement svEl = (XmpSimpleValueMetaDataElement)el;
					_xmp.XmpCore.SetProperty(svEl.XmpSchemaNS, svEl.Name, svEl.Value, svEl.XmpOptions);
					continue;
				}

				XmpArrayItemMetaDataElement arrEl;

				if ((arrEl = el as XmpArrayItemMetaDataElement) == null)
				{
					// A non-XMP element becomes a Dublin Core alternate-array item with index 0,
					// and index 0 always leads to the append branch below.
					arrEl = new XmpArrayItemMetaDataElement
					(
						0,
						el.Value,
						RdfMetadataTagsContainer.DublinCoreNamespaceUri,
						el.Name,
						PropertyFlags.IsArrayAlternate | PropertyFlags.IsQualifier,
						el.DocumentUrl,
						el.DocumentProperties
					);

					arrEl.Language = el.Language;
				}

				const PropertyFlags ValidFlags = PropertyFlags.IsArray
					 | PropertyFlags.IsArrayAlternate
					 | PropertyFlags.IsArrayOrdered
					 | PropertyFlags.IsQualifier;

				// An element with none of these four flags is skipped and not written.
				if ((arrEl.XmpOptions & ValidFlags) == 0)
				{
					continue;
				}

				// Updates in place when the index is positive and the item exists; for example,
				// index 2 in a three-item array.
				if (!(arrEl.ItemIndex <= 0 || !this._xmp.XmpCore.DoesArrayItemExist(arrEl.XmpSchemaNS, arrEl.Name, arrEl.ItemIndex)))
				{
					string itemLanguage;
					PropertyFlags itemLanguageFlags;

					// The existing xml:lang is read before the value is overwritten, so it can be
					// kept.
					_xmp.XmpCore.GetQualifier(arrEl.XmpSchemaNS, string.Format("{0}[{1}]", arrEl.Name, arrEl.ItemIndex), "http://www.w3.org/XML/1998/namespace", "lang", out itemLanguage, out itemLanguageFlags);
					_xmp.XmpCore.SetArrayItem(arrEl.XmpSchemaNS, arrEl.Name, arrEl.ItemIndex, arrEl.Value, PropertyFlags.None);

					// The item keeps the xml:lang it has in the file (x-default too, which no
					// Language names) unless another language was chosen for it.
					Language fileLanguage = Language.CreateByName(itemLanguage);

					// Trace: the file has "eng" and German is chosen, so the two languages differ
					// and the code becomes "deu". If the file has "deu" and German is chosen, or
					// the file value matches no culture, the file value stays.
					if (arrEl.Language != null && (itemLanguage == null || !(fileLanguage.Equals(Language.None) || fileLanguage.Equals(arrEl.Language))))
					{
						itemLanguage = arrEl.Language.ISO639Code;
					}

					// The language is written back only when the element's options include
					// IsQualifier.
					if ((arrEl.XmpOptions & PropertyFlags.IsQualifier) != 0)
					{
						_xmp.XmpCore.SetQualifier
						(
							arrEl.XmpSchemaNS,
							string.Format("{0}[{1}]", arrEl.Name, arrEl.ItemIndex),
							"http://www.w3.org/XML/1998/namespace",
							"lang",
							itemLanguage,
							PropertyFlags.None
						);
					}
				}
				else if (_xmp.XmpCore.DoesArrayItemExist(arrEl.XmpSchemaNS, arrEl.Name, 1) && (arrEl.ItemIndex != 0))
				{
					// A positive index that is missing while item 1 exists is set directly;
					// arrEl.Language must be non-null here.
					_xmp.XmpCore.SetArrayItem(arrEl.XmpSchemaNS, arrEl.Name, arrEl.ItemIndex, arrEl.Value, PropertyFlags.None);

					_xmp.XmpCore.SetQualifier
					(
						arrEl.XmpSchemaNS,
						string.Format("{0}[{1}]", arrEl.Name, arrEl.ItemIndex),
						"http://www.w3.org/XML/1998/namespace",
						"lang",
						arrEl.Language.ISO639Code,
						PropertyFlags.None
					);
				}
				else
				{
					// Reached for index 0, or when the array has no item 1; the array is created
					// as an alternate array if needed.
					_xmp.XmpCore.AppendArrayItem(arrEl.XmpSchemaNS, arrEl.Name, PropertyFlags.IsArrayAlternate, arrEl.Value, PropertyFlags.None);
					// The appended item is last, so its index equals the count.
					arrEl.ItemIndex = this.GetArrayItemsCount(arrEl.XmpSchemaNS, arrEl.Name);

					// arrEl.Language must be non-null here, as in the branch above.
					_xmp.XmpCore.SetQualifier
					(
						arrEl.XmpSchemaNS,
						string.Format("{0}[{1}]", arrEl.Name, arrEl.ItemIndex),
						"http://www.w3.org/XML/1998/namespace",
						"lang",
						arrEl.Language.ISO639Code,
						PropertyFlags.None
					);
				}
			}

			// Array items to delete are grouped by property name so each array can be processed in
			// index order.
			Dictionary<string, List<XmpArrayItemMetaDataElement>> arrayItemsToDelete =
				new Dictionary<string, List<XmpArrayItemMetaDataElement>>();
			List<IMetadataElement> updatedMetaTags = new List<IMetadataElement>(metaTags);
		   
			// Every deleted element must be an XMP element.
			foreach (XmpMetaDataElement el in deletedMetaTags)
			{
				if (el is XmpSimpleValueMetaDataElement)
				{
					_xmp.XmpCore.DeleteProperty(el.XmpSchemaNS, el.Name);
					continue;
				}

				// This cast throws if a deleted element is neither a simple value nor an array
				// item.
				XmpArrayItemMetaDataElement arrEl = (XmpArrayItemMetaDataElement)el;

				// Items with index 0 or less are skipped for deletion.
				if (arrEl.ItemIndex > 0)
				{
					// A name's group is created only when an updated element has the same name;
					// once the group exists, every later item with that name joins it.
					IMetadataElement updatedMetaTagFound = updatedMetaTags.Find
					(
						delegate(IMetadataElement knownElement)
						{
							return arrEl.Name == knownElement.Name;
						}
					);

					if (updatedMetaTagFound != null)
					{
						if (!arrayItemsToDelete.ContainsKey(arrEl.Name))
						{
							arrayItemsToDelete.Add(arrEl.Name, new List<XmpArrayItemMetaDataElement>());
						}
					}

					if (arrayItemsToDelete.ContainsKey(arrEl.Name))
					{
						arrayItemsToDelete[arrEl.Name].Add(arrEl);
					}
				}
			}

			foreach (string arrayName in arrayItemsToDelete.Keys)
			{
				List<XmpArrayItemMetaDataElement> arrayItemsList = arrayItemsToDelete[arrayName];

				// Sorting is performed to correctly delete array items (so starting form items with maximal index value).
				arrayItemsList.Sort
				(
					delegate(XmpArrayItemMetaDataElement item1, XmpArrayItemMetaDataElement item2)
					{
						// Sorting is descending. Example: deleting items 1 and 3 from [a,b,c] in
						// ascending order would shift c to index 2, so index 3 would no longer
						// exist.
						return item2.ItemIndex.CompareTo(item1.ItemIndex);
					}
				);

				foreach (XmpArrayItemMetaDataElement el in arrayItemsList)
				{
					this._xmp.XmpCore.DeleteArrayItem(el.XmpSchemaNS, el.Name, el.ItemIndex);
				}
			}

			// Changes are saved to the local copy before the session is released.
			this._xmp.Save();
			this._xmp.Dispose();
		}

		private int GetArrayItemsCount(string schema, string propName)
		{
			// Requires an open _xmp. The schema parameter is reused as an out variable, and the
			// result is the number of direct children of the property.
			XmpIterator iter = new XmpIterator(this._xmp.XmpCore, schema, propName, IteratorMode.JustChildren);

			string pathName, propertyValue;
			PropertyFlags propertyFlags;

			int itemsCount = 0;

			while (iter.Next(out schema, out pathName, out propertyValue, out propertyFlags))
			{
				itemsCount++;
			}

			return itemsCount;
		}

		#endregion

		public virtual string[] SupportedSchemaNamespaces
		{
			get
			{
				// The default is a single empty namespace; a new array is built on every call.
				return new string[] { "" };
			}
		}
	}
}
