/*
 * Reads and writes an Office document's built-in and custom properties through late-bound COM
 * property collections, and subclasses supply those collections plus the open, close and save
 * steps. Both reads and writes open the document first and close it in a finally block, so it is
 * released even when a step throws. Reading merges the built-in and then the custom properties
 * into one element list. Writing sets matching built-ins first, then updates or deletes the
 * existing custom properties, adds the names left over, saves, and finally updates the storage's
 * own record. A nested static registry keeps passwords by document key behind a lock.
 */
using System;
using System.Collections.Generic;
using metalib.Documents;
using Microsoft.VisualBasic.CompilerServices;

namespace metalib.Parsers
{
    internal abstract class OfficeDocumentParser : BaseDocumentParser
    {
        public OfficeDocumentParser(OfficeDocument document) : base(document)
        {
        }

        /// <summary>
        /// Hides the base property and casts its value, so it throws if the base document is not an
        /// OfficeDocument.
        /// </summary>
        public new OfficeDocument Document
        {
            get { return (OfficeDocument)base.Document; }
            private set { base.Document = value; }
        }

        public override MetadataTagsContainer ExtractMetaTags()
        {
            OpenDocument();

            List<IMetadataElement> listMetadataElement = new List<IMetadataElement>();
            try
            {
                // Built-ins are read first, so a custom property that shares a built-in's name is
                // dropped by the duplicate check below.
                ExtractMetaTagsFromProperties(listMetadataElement, BuiltInDocumentProperties, false);
                ExtractMetaTagsFromProperties(listMetadataElement, CustomDocumentProperties, true);
            }
            finally
            {
                CloseDocument();
            }

            // Runs only after the document is closed, and passes the collected list to the base
            // overload tagged as Office elements.
            return ExtractMetaTags(listMetadataElement, MetadataTagsContainer.MetaElementsType.Office);
        }

        private void ExtractMetaTagsFromProperties(List<IMetadataElement> elements, object documentProperties, bool isCustomProperties)
        {
            foreach (OfficeDocumentProperty documentProperty in ConvertComDocumentPropertiesToList(documentProperties))
            {
                try
                {
                    // The first property with a given name wins, and properties with a null name
                    // or value are skipped; any failure while reading one property skips just that
                    // property.
                    if (documentProperty.Name != null && documentProperty.Value != null && !elements.Exists(el => el.Name == documentProperty.Name))
                        elements.Add(new OfficeMetadataElement(documentProperty.Name, documentProperty.Value, Document.Storage.Url.ToString(), Document.Storage.DocumentProperties, isCustomProperties));
                }
                catch
                {
                }
            }
        }

        public override void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
        {
            OpenDocument();
            try
            {
                // Only elements whose type is "Microsoft Office" take part, and a later element
                // with the same name overwrites an earlier one.
                var newValues = ConvertToValuesDictionary(metaTags);
                var propertiesToSave = new List<string>(newValues.Keys);

                // Built-ins must run before the custom pass, because each built-in they set is
                // removed from propertiesToSave; otherwise it would also be added as a custom
                // property.
                SaveBuiltInProperties(newValues, propertiesToSave);
                SaveCustomProperties(newValues, propertiesToSave);

                SaveDocument();
            }
            finally
            {
                CloseDocument();
            }

            // Reached only if no step threw, since an exception passes through the finally block
            // and skips this storage update.
            Document.Storage.UpdateMetaTags(metaTags, deletedMetaTags);
        }

        private void SaveCustomProperties(Dictionary<string, string> newValues, List<string> propertiesToSave)
        {
            UpdateExistingCustomProperties(newValues, propertiesToSave);
            SaveNewCustomProperties(newValues, propertiesToSave);
        }

        private void SaveNewCustomProperties(Dictionary<string, string> newValues, List<string> propertiesToSave)
        {
            foreach (string propertyName in propertiesToSave)
            {
                // Every leftover name becomes a new string-typed custom property that is not
                // linked to content, added by named arguments through a late-bound call.
                NewLateBinding.LateCall(CustomDocumentProperties, null, "Add", new object[] {propertyName, false, MsoDocProperties.String, newValues[propertyName]}, new string[] { "Name", "LinkToContent", "Type", "Value" }, new Type[0], new bool[4], false);
            }
        }

        /// <summary>
        /// With the values Author and Tag, where Author is a built-in, propertiesToSave holds only
        /// Tag here; a custom Tag is updated, and a custom Old is deleted, as is a custom Author.
        /// </summary>
        private void UpdateExistingCustomProperties(Dictionary<string, string> newValues, List<string> propertiesToSave)
        {
            List<OfficeDocumentProperty> deletedProperties = new List<OfficeDocumentProperty>();
            foreach (OfficeDocumentProperty documentProperty in ConvertComDocumentPropertiesToList(CustomDocumentProperties))
            {
                if (propertiesToSave.Contains(documentProperty.Name))
                {
                    try
                    {
                        // Removed first, as for the built-ins: a value that cannot be set is not
                        // added again as a new custom property.
                        propertiesToSave.Remove(documentProperty.Name);
                        documentProperty.Value = newValues[documentProperty.Name];
                    }
                    catch
                    {
                    }
                }
                else
                {
                    deletedProperties.Add(documentProperty);
                }
            }

            // Deletion waits until the loop ends so it does not change the COM collection while
            // its items are still being walked.
            foreach (OfficeDocumentProperty documentProperty in deletedProperties)
            {
                documentProperty.Delete();
            }
        }

        private void SaveBuiltInProperties(Dictionary<string, string> newValues, List<string> propertiesToSave)
        {
            foreach (OfficeDocumentProperty documentProperty in ConvertComDocumentPropertiesToList(BuiltInDocumentProperties))
            {
                try
                {
                    string propertyName = documentProperty.Name;
                    if (newValues.TryGetValue(propertyName, out var value))
                    {
                        propertiesToSave.Remove(propertyName);
                        documentProperty.Value = value;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Skips elements of any other type, so those names are never written and any matching
        /// custom property is deleted.
        /// </summary>
        private static Dictionary<string, string> ConvertToValuesDictionary(IEnumerable<IMetadataElement> metaTags)
        {
            var result = new Dictionary<string, string>();
            foreach (IMetadataElement element in metaTags)
            {
                if (element.ElementType == "Microsoft Office")
                {
                    result[element.Name] = element.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// COM property collections are indexed from 1, so a Count of 3 reads Item(1), Item(2) and
        /// Item(3).
        /// </summary>
        public List<OfficeDocumentProperty> ConvertComDocumentPropertiesToList(object documentProperties)
        {
            int propertiesCount = Convert.ToInt32(GetPropertyValue(documentProperties, "Count"));
            var result = new List<OfficeDocumentProperty>(propertiesCount);

            for (int i = 1; i <= propertiesCount; i++)
            {
                object comDocumentProperty = GetPropertyValue(documentProperties, "Item", i);
                result.Add(new OfficeDocumentProperty(comDocumentProperty));
            }

            return result;
        }

        public static object GetPropertyValue(object source, string name, params object[] parameters)
        {
            // Reads a property by name through reflection, and any parameters become index
            // arguments, such as the item number for Item.
            return source.GetType().InvokeMember(name, System.Reflection.BindingFlags.GetProperty, null, source, parameters);
        }

        protected abstract object BuiltInDocumentProperties { get; }
        protected abstract object CustomDocumentProperties { get; }

        protected abstract void OpenDocument();

        protected abstract void CloseDocument();

        protected abstract void SaveDocument();

        #region Nested Types

        protected class OfficeDocPwdManager
        {
            #region Methods

            /// <summary>
            /// Gives back a fixed non-empty string, not null, when no password is registered for
            /// the key.
            /// </summary>
            public static object GetDocumentPassword(string docKey)
            {
                // The dictionary is static and shared by all instances, so every access takes the
                // same lock.
                lock (DocPasswords)
                {
                    if (DocPasswords.TryGetValue(docKey, out var pwd))
                        return pwd;
                    return "badpassword";
                }
            }

            public static void RegisterDocumentPassword(string docKey, object password)
            {
                // Registering a key again replaces its earlier password.
                lock (DocPasswords)
                    DocPasswords[docKey] = password;
            }

            public static void UnregisterDocumentPassword(string docKey)
            {
                lock (DocPasswords)
                    if (DocPasswords.ContainsKey(docKey))
                        DocPasswords.Remove(docKey);
            }

            #endregion Methods

            #region Fields

            private static Dictionary<string, object> DocPasswords = new Dictionary<string, object>();

            #endregion Fields
        }

        #endregion Nested Types
    }
}
