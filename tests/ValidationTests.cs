/*
 * Runs metalib's MetadataValidator over hand-made HTML meta elements against a small four-element
 * set and checks each finding's class, severity, fix, parameter, document and language.
 * CreateElementSet builds a new set for every call, and Validate passes it together with one fixed
 * document URL and a case rule. Each test reads the findings from ValidationErrors, which also
 * holds Complied entries for elements that pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using metalib;
using metalib.Settings;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Validation of a document's elements against an element set, as the metadata grid runs it.
    /// </summary>
    public class ValidationTests
    {
        private static readonly Uri Document = new Uri("file:///tmp/page.htm");

        /// <summary>
        /// title is mandatory with a 5-character limit, creator mandatory with the one-item list
        /// "Ann", subject recommended from "art" or "law", and old optional but deprecated.
        /// </summary>
        private static MetadataElementSet CreateElementSet()
        {
            MetadataElementSet set = new MetadataElementSet();
            set.Language = new Language { ISO639Code = "eng", Name = "English" };
            set.Elements.Add(new MetadataElement { Name = "title", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, Editor = new MetadataElementEditor { MaxLength = 5 } });
            set.Elements.Add(new MetadataElement { Name = "creator", RecommendationLevel = MetadataElementRecommendationLevel.Mandatory, ControlledList = new ControlledList { Items = { "Ann" } } });
            set.Elements.Add(new MetadataElement { Name = "subject", RecommendationLevel = MetadataElementRecommendationLevel.Recommended, ControlledList = new ControlledList { Items = { "art", "law" } } });
            set.Elements.Add(new MetadataElement { Name = "old", RecommendationLevel = MetadataElementRecommendationLevel.Optional, IsDepricated = true });
            return set;
        }

        private static HtmlMetaElement Element(string name, string value)
        {
            return new HtmlMetaElement(Document.AbsoluteUri) { Name = name, Content = value };
        }

        private static MetadataValidationResult Validate(bool caseSensitive, params IMetadataElement[] elements)
        {
            // The second rule argument sets case sensitivity; the callback returns true for every
            // type and URL.
            return MetadataValidator.ValidateMetadata(elements, CreateElementSet(), new[] { Document }, new MetaDataValidateRules(false, caseSensitive), (type, url) => true);
        }

        [Fact]
        public void EachRuleReportsItsFindingWithItsFix()
        {
            // "Too long" has 8 characters against the limit of 5; "music" is outside subject's
            // list; the second subject repeats the element; colour is not in the set; creator is
            // missing.
            MetadataValidationResult result = Validate(false, Element("title", "Too long"), Element("subject", "music"), Element("subject", "art"), Element("old", "x"), Element("colour", "red"));

            var findings = result.ValidationErrors.Select(r => Tuple.Create(r.Element.Name, r.Element.Value, r.ErrorClass, r.Severity, r.FixAction)).ToList();
            // The missing creator is reported with the one list value, "Ann", and an Add fix.
            Assert.Contains(Tuple.Create("creator", "Ann", ValidationErrorClass.MissingMandatoryElement, ValidationErrorSeverity.Error, FixAction.Add), findings);
            Assert.Contains(Tuple.Create("title", "Too long", ValidationErrorClass.ContentTooLarge, ValidationErrorSeverity.Error, FixAction.Edit), findings);
            // The invalid subject finding carries no value; the rejected value is its message
            // parameter, "music".
            Assert.Contains(Tuple.Create("subject", (string)null, ValidationErrorClass.InvalidValue, ValidationErrorSeverity.Error, FixAction.Edit), findings);
            Assert.Contains(Tuple.Create("subject", "art", ValidationErrorClass.DuplicatedElement, ValidationErrorSeverity.Error, FixAction.Remove), findings);
            Assert.Contains(Tuple.Create("old", "x", ValidationErrorClass.DepricatedElement, ValidationErrorSeverity.Warning, FixAction.Remove), findings);
            Assert.Contains(Tuple.Create("colour", "red", ValidationErrorClass.UnknownElement, ValidationErrorSeverity.Error, FixAction.Remove), findings);
            // The ContentTooLarge parameter is the limit, 5, not the value's length.
            Assert.Equal(5, result.ValidationErrors.Single(r => r.ErrorClass == ValidationErrorClass.ContentTooLarge).ErrorMessageParameter);
            Assert.Equal("music", result.ValidationErrors.Single(r => r.ErrorClass == ValidationErrorClass.InvalidValue).ErrorMessageParameter);
            Assert.All(result.ValidationErrors, r => Assert.Equal(Document, r.DocumentUrl));
            Assert.All(result.ValidationErrors, r => Assert.Equal("English", r.Language));
        }

        [Fact]
        public void ValueOutsideAOneItemListIsRepairedWithThatItem()
        {
            // "Bob" is outside creator's one-item list; title "T" is 1 character, within the limit
            // of 5.
            MetadataValidationResult result = Validate(false, Element("creator", "Bob"), Element("title", "T"));

            MetadataElementValidationResult invalid = result.ValidationErrors.Single(r => r.ErrorClass == ValidationErrorClass.InvalidValue);
            Assert.Equal(FixAction.Repair, invalid.FixAction);
            // Repair puts the list's only item, "Ann", into the element's value.
            Assert.Equal("Ann", invalid.Element.Value);
            Assert.Equal(ValidationErrorClass.Complied, result.ValidationErrors.Single(r => r.Element.Name == "title").ErrorClass);
        }

        [Fact]
        public void HtmlNamesFollowTheHtmlCaseRule()
        {
            // With case ignored, "TITLE" matches the title element; with case kept, it is unknown.
            Assert.Contains(Validate(false, Element("TITLE", "T")).ValidationErrors, r => r.Element.Name == "TITLE" && r.ErrorClass == ValidationErrorClass.Complied);
            Assert.Contains(Validate(true, Element("TITLE", "T")).ValidationErrors, r => r.Element.Name == "TITLE" && r.ErrorClass == ValidationErrorClass.UnknownElement);
        }
    }
}
