/*
 * Checks document metadata elements against an element set and collects every outcome, whether
 * error, warning or success, in one result object. ValidateMetadata drops HTML elements whose
 * language differs from the set, groups the rest by document URL and calls
 * ValidateDocumentMetadata once for each requested URL, even one without elements. For each
 * document, elements of types the set doesn't define are removed. The rest are grouped by name and
 * type under a comparer whose case rule depends on the first element. The groups are then checked
 * for missing required and recommended entries, duplicates, deprecated or unknown names, length
 * limits and controlled-list values, and elements that pass every check are recorded as complied.
 */
using System;
using System.Collections.Generic;
using metalib.Settings;

namespace metalib
{
    /// <summary>
    /// Validates metadata elements of documents against an element set.
    /// </summary>
    public class MetadataValidator
    {
        /// <summary>
        /// Decides whether elements of the given type are validated for the given document.
        /// </summary>
        public delegate bool ElementTypeFilter(string elementType, Uri documentUri);

        /// <summary>
        /// Validates the metadata of the given documents.
        /// </summary>
        public static MetadataValidationResult ValidateMetadata(IList<IMetadataElement> elements, MetadataElementSet elementSet, IList<Uri> documentUrls, MetaDataValidateRules validateRules, ElementTypeFilter elementTypeFilter)
        {
            // Copying the input keeps the caller's list unchanged by the RemoveAll below.
            List<IMetadataElement> filteredElements = new List<IMetadataElement>(elements);
            // HTML elements in another language than the element set are not validated.
            filteredElements.RemoveAll(el => el.ElementType == "HTML" && el.Language != null && !elementSet.Language.Equals(el.Language));

            MetadataValidationResult result = new MetadataValidationResult();
            // Elements whose URL is not in documentUrls are grouped but never validated, since the
            // loop below walks documentUrls only.
            Dictionary<Uri, List<IMetadataElement>> elementsByDocument = DocumentMetadataManager.GroupElementsByDocumentUrl(filteredElements);

            foreach (Uri documentUrl in documentUrls)
            {
                List<IMetadataElement> documentElements;
                // A listed document with no elements is still validated with an empty list, so
                // each mandatory element it lacks is reported as missing.
                if (!elementsByDocument.TryGetValue(documentUrl, out documentElements))
                {
                    documentElements = new List<IMetadataElement>();
                }
                ValidateDocumentMetadata(documentUrl, documentElements, elementSet, result, validateRules, elementTypeFilter);
            }

            // The default language is set on every entry, success entries included, only after all
            // documents are done.
            result.ValidationErrors.ForEach(el => el.DefaultLanguage = elementSet.Language.Name);
            return result;
        }

        private static void ValidateDocumentMetadata(Uri documentUrl, List<IMetadataElement> elements, MetadataElementSet elementSet, MetadataValidationResult result, MetaDataValidateRules validateRules, ElementTypeFilter elementTypeFilter)
        {
            // The URL is recorded before any check, so it is listed as validated even when the
            // document yields no entries.
            result.ValidatedDocumentsUrls.Add(documentUrl);
            // Must run before the comparer is chosen and the elements are grouped, because the
            // comparer looks at the first remaining element. The removal is done in place on the
            // list passed in.
            FilterOutExistingElementWithUnknownTypes(elements, elementSet);

            IEqualityComparer<NameAndType> elementComparer = GetElementNameComparer(elements, validateRules);
            Dictionary<NameAndType, List<IMetadataElement>> elementsByElementName = GroupElementsByNameAndType(elements, elementComparer);

            ValidateRequiredElements(documentUrl, elementSet, result, elementsByElementName, elementTypeFilter);
            ValidateRecommendedElements(documentUrl, elementSet, result, elementsByElementName, elementTypeFilter);
            List<IMetadataElement> invalidExistingElements = ValidateExistingElements(documentUrl, elementSet, result, elementsByElementName);
            // The invalid list from the previous step decides which elements get a complied entry,
            // so this call has to come last.
            AddCompliantElementsResults(documentUrl, result, elements, invalidExistingElements);
        }

        private static void FilterOutExistingElementWithUnknownTypes(List<IMetadataElement> elements, MetadataElementSet elementSet)
        {
            // Collects the distinct element types of the set; an element whose type isn't among
            // them is dropped with no result entry.
            List<string> knownElementTypes = new List<string>();
            foreach (MetadataElement element in elementSet.Elements)
            {
                if (!knownElementTypes.Contains(element.ElementType))
                {
                    knownElementTypes.Add(element.ElementType);
                }
            }
            elements.RemoveAll(el => !knownElementTypes.Contains(el.ElementType));
        }

        private static void ValidateRequiredElements(Uri documentUrl, MetadataElementSet elementSet, MetadataValidationResult result, Dictionary<NameAndType, List<IMetadataElement>> elementsByElementName, ElementTypeFilter elementTypeFilter)
        {
            foreach (MetadataElement element in elementSet.MandatoryElements)
            {
                // The caller's filter can exclude an element type per document; an excluded
                // mandatory element is never reported missing.
                if (!elementTypeFilter(element.ElementType, documentUrl))
                {
                    continue;
                }

                NameAndType key = new NameAndType(element);
                // The lookup uses the dictionary's comparer, so with case-insensitive names a
                // present "title" satisfies a required "Title" of the same type.
                if (!elementsByElementName.ContainsKey(key))
                {
                    string defaultValue = GetDefaultValueForElement(element);
                    result.ValidationErrors.Add(new MetadataElementValidationResult(element.Name, defaultValue, element.ElementType, documentUrl, elementSet.Language, ValidationErrorSeverity.Error, ValidationErrorClass.MissingMandatoryElement));
                }
            }
        }

        private static string GetDefaultValueForElement(MetadataElement element)
        {
            // A controlled list with exactly one item supplies a suggested value. For example,
            // items ["en"] yield "en", while an empty list or one with two items yields null.
            if (element.ControlledList != null && element.ControlledList.Items.Count == 1)
            {
                return element.ControlledList.Items[0];
            }
            return null;
        }

        private static void ValidateRecommendedElements(Uri documentUrl, MetadataElementSet elementSet, MetadataValidationResult result, Dictionary<NameAndType, List<IMetadataElement>> elementsByElementName, ElementTypeFilter elementTypeFilter)
        {
            foreach (MetadataElement element in elementSet.RecommendedElements)
            {
                if (!elementTypeFilter(element.ElementType, documentUrl))
                {
                    continue;
                }

                // Same presence rule as for mandatory elements, but a miss is only a warning and
                // carries no suggested value.
                if (!elementsByElementName.ContainsKey(new NameAndType(element)))
                {
                    result.ValidationErrors.Add(new MetadataElementValidationResult(element.Name, element.ElementType, documentUrl, elementSet.Language, ValidationErrorSeverity.Warning, ValidationErrorClass.MissingRecommendedElement));
                }
            }
        }

        private static List<IMetadataElement> ValidateExistingElements(Uri documentUrl, MetadataElementSet elementSet, MetadataValidationResult result, Dictionary<NameAndType, List<IMetadataElement>> elementsByElementName)
        {
            List<IMetadataElement> invalidElements = new List<IMetadataElement>();
            List<MetadataElement> repeatableElements = elementSet.RepeatableElements;
            List<MetadataElement> deprecatedElements = elementSet.DepricatedElements;
            // Reusing the grouping comparer makes definition lookups follow the same case rule as
            // the grouping itself.
            IEqualityComparer<NameAndType> comparer = elementsByElementName.Comparer;

            foreach (KeyValuePair<NameAndType, List<IMetadataElement>> elementsGroup in elementsByElementName)
            {
                NameAndType groupKey = elementsGroup.Key;
                // Matches a set definition against the group key: the name goes through the chosen
                // comparer and the type must match exactly.
                Predicate<MetadataElement> matchesGroup = element => comparer.Equals(new NameAndType(element), groupKey);

                // Duplicated elements that are not allowed to repeat
                if (elementsGroup.Value.Count > 1 && repeatableElements.Find(matchesGroup) == null)
                {
                    // For example, two "Keywords" elements in one document form a group of two;
                    // unless a repeatable definition matches "Keywords", both get a
                    // DuplicatedElement error.
                    foreach (IMetadataElement element in elementsGroup.Value)
                    {
                        result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Error, ValidationErrorClass.DuplicatedElement));
                    }
                    invalidElements.AddRange(elementsGroup.Value);
                }

                // Depricated elements
                if (elementsGroup.Value.Count > 0 && deprecatedElements.Find(matchesGroup) != null)
                {
                    // Deprecated elements get only a warning, but they still count as invalid, so
                    // they receive no complied entry.
                    foreach (IMetadataElement element in elementsGroup.Value)
                    {
                        result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Warning, ValidationErrorClass.DepricatedElement));
                    }
                    invalidElements.AddRange(elementsGroup.Value);
                }

                // Unknown elements
                if (elementsGroup.Value.Count > 0 && elementSet.Elements.Find(matchesGroup) == null)
                {
                    foreach (IMetadataElement element in elementsGroup.Value)
                    {
                        result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Error, ValidationErrorClass.UnknownElement));
                        invalidElements.AddRange(elementsGroup.Value);
                    }
                }

                // Value length
                MetadataElement elementDefinition = elementSet.Elements.Find(matchesGroup);
                // Uses the same predicate as the unknown-element check, so the definition is null
                // exactly for the groups just reported as unknown.
                if (elementsGroup.Value.Count > 0 && elementDefinition != null)
                {
                    MetadataElementEditor editor = elementDefinition.Editor;
                    if (editor != null)
                    {
                        foreach (IMetadataElement element in elementsGroup.Value)
                        {
                            // Lengths are counted in characters.
                            if (editor.MaxLength.HasValue && element.Value.Length > editor.MaxLength.Value)
                            {
                                // For example, with MaxLength 10 a 12-character value gets
                                // ContentTooLarge carrying the limit 10. The two limits are tested
                                // separately, so one element can get both entries.
                                result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Error, ValidationErrorClass.ContentTooLarge, editor.MaxLength.Value));
                                invalidElements.Add(element);
                            }
                            if (editor.MinLength.HasValue && element.Value.Length < editor.MinLength.Value)
                            {
                                result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Error, ValidationErrorClass.ContentTooSmall, editor.MinLength.Value));
                                invalidElements.Add(element);
                            }
                        }
                    }
                }

                // Values outside the controlled list
                ControlledList controlledList = elementSet.FindControlledListForElement(elementsGroup.Key.Name, elementsGroup.Key.ElementType);
                // An empty controlled list is treated like no list, so any value passes.
                if (controlledList != null && controlledList.Items.Count > 0)
                {
                    // Membership is tested with string CompareTo, which is culture-sensitive,
                    // rather than with the name comparer chosen for grouping.
                    List<IMetadataElement> invalidValueElements = elementsGroup.Value.FindAll(
                        element => !controlledList.Items.Exists(valueFromControlledList => element.Value.CompareTo(valueFromControlledList) == 0));

                    foreach (IMetadataElement element in invalidValueElements)
                    {
                        string defaultValue = null;
                        if (controlledList.Items.Count == 1)
                        {
                            // As for missing mandatory elements, a single-item list offers its
                            // only item as the replacement value.
                            defaultValue = controlledList.Items[0];
                        }
                        // The URI is rebuilt from the element's own DocumentUrl string, and the
                        // element's language is used here instead of the set's.
                        result.ValidationErrors.Add(new MetadataElementValidationResult(element.Name, defaultValue, element.ElementType, new Uri(element.DocumentUrl), element.Language, ValidationErrorSeverity.Error, ValidationErrorClass.InvalidValue, element.Value));
                    }
                    invalidElements.AddRange(invalidValueElements);
                }
            }

            return invalidElements;
        }

        private static void AddCompliantElementsResults(Uri documentUrl, MetadataValidationResult result, IList<IMetadataElement> elements, IList<IMetadataElement> invalidExistingElements)
        {
            // Works on a copy so the document's element list stays intact.
            List<IMetadataElement> compliantElements = new List<IMetadataElement>(elements);
            foreach (IMetadataElement invalidElement in invalidExistingElements)
            {
                // List.Remove drops the first equal entry and returns false when none is left, so
                // an element listed as invalid more than once is removed once and the repeats do
                // nothing.
                compliantElements.Remove(invalidElement);
            }

            foreach (IMetadataElement element in compliantElements)
            {
                // Complied entries go into ValidationErrors with Success severity, so that list
                // holds passing elements too.
                result.ValidationErrors.Add(new MetadataElementValidationResult(element, ValidationErrorSeverity.Success, ValidationErrorClass.Complied));
            }
        }

        private static Dictionary<NameAndType, List<IMetadataElement>> GroupElementsByNameAndType(IEnumerable<IMetadataElement> metadata, IEqualityComparer<NameAndType> elementComparer)
        {
            // Keys are compared only through elementComparer, because NameAndType itself defines
            // no equality.
            Dictionary<NameAndType, List<IMetadataElement>> groups = new Dictionary<NameAndType, List<IMetadataElement>>(elementComparer);
            foreach (IMetadataElement element in metadata)
            {
                NameAndType key = new NameAndType(element);
                List<IMetadataElement> group;
                if (!groups.TryGetValue(key, out group))
                {
                    group = new List<IMetadataElement>();
                    groups.Add(key, group);
                }
                group.Add(element);
            }
            return groups;
        }

        private static IEqualityComparer<NameAndType> GetElementNameComparer(IList<IMetadataElement> elements, MetaDataValidateRules validateRules)
        {
            StringComparer nameComparer;
            // The first element decides the case rule for all names of the document; in a mixed
            // list only the kind of elements[0] counts.
            if (elements.Count > 0)
            {
                if (elements[0] is HtmlMetaElement)
                {
                    nameComparer = GetElementNameComparer(validateRules.CaseSensitiveHtmlDocs);
                }
                else
                {
                    nameComparer = GetElementNameComparer(validateRules.CaseSensitiveNonHtmlDocs);
                }
            }
            else
            {
                // With no elements nothing is grouped, so this choice only affects lookups of
                // required and recommended names, and those all miss anyway.
                nameComparer = StringComparer.CurrentCultureIgnoreCase;
            }
            return new NameAndTypeComparer(nameComparer);
        }

        private static StringComparer GetElementNameComparer(bool caseSensitive)
        {
            // Both options compare in the current culture, so results can differ between machines
            // with different culture settings.
            return caseSensitive ? StringComparer.CurrentCulture : StringComparer.CurrentCultureIgnoreCase;
        }

        /// <summary>
        /// Key pairing an element name with its type; its equality comes only from
        /// NameAndTypeComparer.
        /// </summary>
        private class NameAndType
        {
            public NameAndType(string name, string elementType)
            {
                Name = name;
                ElementType = elementType;
            }

            public NameAndType(MetadataElement element)
                : this(element.Name, element.ElementType)
            {
            }

            public NameAndType(IMetadataElement element)
                : this(element.Name, element.ElementType)
            {
            }

            public string Name { get; set; }

            public string ElementType { get; set; }
        }

        private class NameAndTypeComparer : IEqualityComparer<NameAndType>
        {
            public NameAndTypeComparer(StringComparer nameComparer)
            {
                NameComparer = nameComparer;
            }

            private StringComparer NameComparer { get; set; }

            public bool Equals(NameAndType x, NameAndType y)
            {
                bool namesEqual = NameComparer.Equals(x.Name, y.Name);
                // Types must match exactly, while names follow the chosen comparer; "Title" and
                // "title" of one type are equal only under the case-insensitive one.
                return x.ElementType == y.ElementType && namesEqual;
            }

            public int GetHashCode(NameAndType obj)
            {
                // Hashing only the name is consistent with Equals, since equal keys have names
                // that are equal under the same comparer. Keys with the same name but different
                // types share a hash, and Equals tells them apart.
                return NameComparer.GetHashCode(obj.Name);
            }
        }
    }
}
