// Stand-in for the property storage of Excel/Word: reads and writes a file's document properties through NPOI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using NPOI;
using NPOI.HPSF;
using NPOI.OpenXml4Net.OPC;
using NPOI.OpenXmlFormats;
using NPOI.POIFS.FileSystem;
using OoxmlCustomProperties = NPOI.CustomProperties;
using CustomProperties = NPOI.HPSF.CustomProperties;

namespace Microsoft.Office.Interop.Shared
{
    /// <summary>
    /// The built-in and custom properties of one file, read when it is opened and written back by
    /// <see cref="Save"/>. OLE2 files (.xls/.doc) keep them in the SummaryInformation and
    /// DocumentSummaryInformation property sets (HPSF), OOXML packages (.xlsx/.docx) in the core,
    /// extended and custom property parts. The format is told from the file's first bytes.
    /// </summary>
    internal class PropertyFile
    {
        #region Fields

        private const long OLE2_SIGNATURE = unchecked((long)0xE11AB1A1E011CFD0);

        /// <summary>
        /// Office built-in name, then where it is kept in an OLE2 file and in an OOXML package, as
        /// "set.property" of NPOI's objects: S SummaryInformation, D DocumentSummaryInformation,
        /// C core properties, E extended properties; "-" where the format has no such property.
        /// </summary>
        private static readonly string[] _builtInMap =
        {
            "Title S.Title C.Title", "Subject S.Subject C.Subject", "Author S.Author C.Creator",
            "Keywords S.Keywords C.Keywords", "Comments S.Comments C.Description",
            "Template S.Template E.Template", "Last author S.LastAuthor C.LastModifiedByUser",
            "Revision number S.RevNumber C.Revision", "Application name S.ApplicationName E.Application",
            "Last print date S.LastPrinted C.LastPrinted", "Creation date S.CreateDateTime C.Created",
            "Last save time S.LastSaveDateTime C.Modified", "Number of pages S.PageCount E.Pages",
            "Number of words S.WordCount E.Words", "Number of characters S.CharCount E.Characters",
            "Security S.Security E.DocSecurity", "Category D.Category C.Category",
            "Format D.PresentationFormat E.PresentationFormat", "Manager D.Manager E.Manager",
            "Company D.Company E.Company", "Number of bytes D.ByteCount -", "Number of lines D.LineCount E.Lines",
            "Number of paragraphs D.ParCount E.Paragraphs", "Number of slides D.SlideCount E.Slides",
            "Number of notes D.NoteCount E.Notes", "Number of hidden Slides D.HiddenCount E.HiddenSlides",
            "Number of multimedia clips D.MMClipCount E.MMClips", "Hyperlink base - E.HyperlinkBase",
            "Number of characters (with spaces) D.CharCountWithSpaces E.CharactersWithSpaces",
            "Content type D.ContentType C.ContentType", "Content status D.ContentStatus C.ContentStatus",
            "Language D.Language -", "Document version D.DocumentVersion -"
        };

        private readonly string _path;
        private readonly bool _readOnly;
        private readonly int _passwordError;
        private readonly PropertyCollection _builtIn = new PropertyCollection(true);
        private readonly PropertyCollection _custom = new PropertyCollection(false);

        #endregion

        #region Construction

        /// <summary>
        /// Reads the properties of the file. An encrypted file throws a COMException with
        /// passwordError, the code the host program gives for a wrong password.
        /// </summary>
        public PropertyFile(string path, bool readOnly, int passwordError)
        {
            _path = Path.GetFullPath(path);
            _readOnly = readOnly;
            _passwordError = passwordError;
            Sync(false);
        }

        #endregion

        #region Properties

        public PropertyCollection BuiltIn
        {
            get { return _builtIn; }
        }

        public PropertyCollection Custom
        {
            get { return _custom; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the built-in values that are set and all custom properties (replacing the file's
        /// custom properties) into the file; the rest of the file is kept as it is.
        /// </summary>
        public void Save()
        {
            if (_readOnly)
                throw new COMException("The document was opened read-only.");
            Sync(true);
        }

        /// <summary>
        /// Opens the file's property sets and either loads the collections from them or writes
        /// the collections into them and the file.
        /// </summary>
        private void Sync(bool save)
        {
            byte[] data = File.ReadAllBytes(_path);
            object[] sets;
            Action commit;
            bool ole2 = data.Length >= 8 && BitConverter.ToInt64(data, 0) == OLE2_SIGNATURE;
            if (ole2)
            {
                POIFSFileSystem fileSystem = new POIFSFileSystem(new MemoryStream(data));
                DirectoryNode root = fileSystem.Root;
                if (IsEncrypted(root))
                    throw new COMException("The document is password protected.", _passwordError);
                SummaryInformation summary = (SummaryInformation)ReadPropertySet(root, SummaryInformation.DEFAULT_STREAM_NAME)
                    ?? PropertySetFactory.CreateSummaryInformation();
                DocumentSummaryInformation docSummary = (DocumentSummaryInformation)ReadPropertySet(root, DocumentSummaryInformation.DEFAULT_STREAM_NAME)
                    ?? PropertySetFactory.CreateDocumentSummaryInformation();
                sets = new object[] { summary, docSummary };
                CustomProperties custom = docSummary.CustomProperties;
                if (save)
                {
                    custom = new CustomProperties();
                    foreach (PropertyItem item in _custom.Items)
                        Put(custom, "Put", item.Name, item.RawValue);
                    docSummary.CustomProperties = custom;
                }
                else if (custom != null)
                {
                    // Kept in the file's order (by property id).
                    List<CustomProperty> found = new List<CustomProperty>();
                    foreach (CustomProperty property in custom.Values)
                        found.Add(property);
                    found.Sort((a, b) => a.ID.CompareTo(b.ID));
                    foreach (CustomProperty property in found)
                        LoadCustom(property.Name, property.Value);
                }
                commit = delegate
                {
                    summary.Write(root, SummaryInformation.DEFAULT_STREAM_NAME);
                    docSummary.Write(root, DocumentSummaryInformation.DEFAULT_STREAM_NAME);
                    using (FileStream stream = File.Create(_path))
                        fileSystem.WriteFileSystem(stream);
                };
            }
            else
            {
                OPCPackage package = OPCPackage.Open(new MemoryStream(data));
                POIXMLProperties properties = new POIXMLProperties(package);
                sets = new object[] { properties.CoreProperties, properties.ExtendedProperties.GetUnderlyingProperties() };
                OoxmlCustomProperties custom = properties.CustomProperties;
                List<CT_Property> list = custom.GetUnderlyingProperties().GetPropertyList();
                if (save)
                {
                    list.Clear();
                    foreach (PropertyItem item in _custom.Items)
                    {
                        Put(custom, "AddProperty", item.Name, item.RawValue);
                        if (item.RawValue is DateTime)
                        {
                            CT_Property added = custom.GetProperty(item.Name);
                            added.ItemElementName = ItemChoiceType.filetime;
                            added.Item = item.RawValue;
                        }
                    }
                }
                else
                {
                    foreach (CT_Property property in list)
                        LoadCustom(property.name, property.Item);
                }
                commit = delegate
                {
                    properties.Commit();
                    using (FileStream stream = File.Create(_path))
                        package.Save(stream);
                };
            }

            foreach (string entry in _builtInMap)
            {
                string[] parts = entry.Split(' ');
                string name = string.Join(" ", parts, 0, parts.Length - 2);
                string target = parts[parts.Length - (ole2 ? 2 : 1)];
                if (target == "-")
                    continue;
                object set = target[0] == 'S' || target[0] == 'C' ? sets[0] : sets[1];
                PropertyInfo property = set.GetType().GetProperty(target.Substring(2));
                PropertyInfo specified = set.GetType().GetProperty(property.Name + "Specified");
                if (save)
                {
                    PropertyItem item = _builtIn.Find(name);
                    if (item.RawValue == null)
                        continue;
                    property.SetValue(set, item.RawValue, null);
                    if (specified != null)
                        specified.SetValue(set, true, null);
                }
                else
                {
                    object value = property.GetValue(set, null);
                    // HPSF returns 0 for a number the set does not hold and then flags WasNull; the
                    // OOXML extended properties flag a number they hold with ...Specified.
                    if ((specified != null && !(bool)specified.GetValue(set, null))
                        || (set is PropertySet && ((PropertySet)set).WasNull))
                        value = null;
                    Type kind = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    _builtIn.Items.Add(new PropertyItem(_builtIn, name, value, kind));
                }
            }

            if (save)
                commit();
        }

        private void LoadCustom(string name, object value)
        {
            if (value != null)
                _custom.Items.Add(new PropertyItem(_custom, name, value, value.GetType()));
        }

        /// <summary>
        /// Calls target.method(name, value) with the overload taking the value's type, or the
        /// string overload (value as text) when there is none.
        /// </summary>
        private static void Put(object target, string method, string name, object value)
        {
            MethodInfo put = target.GetType().GetMethod(method, new Type[] { typeof(string), value.GetType() })
                ?? target.GetType().GetMethod(method, new Type[] { typeof(string), typeof(string) });
            Type valueType = put.GetParameters()[1].ParameterType;
            put.Invoke(target, new object[] { name, Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture) });
        }

        private static PropertySet ReadPropertySet(DirectoryNode root, string name)
        {
            return root.HasEntry(name) ? PropertySetFactory.Create(root, name) : null;
        }

        /// <summary>
        /// True for an encrypted OOXML package (EncryptedPackage stream), a .doc whose FIB has
        /// fEncrypted set, or a .xls whose BOF record is followed by FILEPASS.
        /// </summary>
        private static bool IsEncrypted(DirectoryNode root)
        {
            if (root.HasEntry("EncryptedPackage"))
                return true;
            if (root.HasEntry("WordDocument"))
            {
                DocumentInputStream stream = root.CreateDocumentInputStream("WordDocument");
                stream.Skip(10);
                return (stream.ReadUShort() & 0x0100) != 0;
            }
            string book = root.HasEntry("Workbook") ? "Workbook" : root.HasEntry("Book") ? "Book" : null;
            if (book != null)
            {
                DocumentInputStream stream = root.CreateDocumentInputStream(book);
                stream.Skip(2);
                stream.Skip(stream.ReadUShort());
                return stream.ReadUShort() == 0x002F;
            }
            return false;
        }

        #endregion
    }
}
