namespace metalib
{
    using System;

    /// <summary>
    /// The outcome of validating one element of a document, with the fix the program can apply.
    /// A missing element is described by a new element carrying the suggested value.
    /// </summary>
    public class MetadataElementValidationResult
    {
        #region Fields

        private readonly IMetadataElement _element;
        private readonly Uri _documentUrl;
        private readonly ValidationErrorSeverity _severity;
        private readonly ValidationErrorClass _errorClass;
        private readonly object _errorMessageParameter;
        private readonly FixAction _fixAction;
        private string _defaultLanguage;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A missing mandatory element, with the value to add it with (null when none is known).
        /// </summary>
        public MetadataElementValidationResult(string elementName, string defaultValue, string elementType, Uri documentUrl, Language language, ValidationErrorSeverity severity, ValidationErrorClass errorClass)
            : this(elementName, defaultValue, elementType, documentUrl, language, severity, errorClass, null)
        {
        }

        /// <summary>
        /// A missing recommended element.
        /// </summary>
        public MetadataElementValidationResult(string elementName, string elementType, Uri documentUrl, Language language, ValidationErrorSeverity severity, ValidationErrorClass errorClass)
            : this(elementName, null, elementType, documentUrl, language, severity, errorClass, null)
        {
        }

        /// <summary>
        /// A finding on an element of the document.
        /// </summary>
        public MetadataElementValidationResult(IMetadataElement element, ValidationErrorSeverity severity, ValidationErrorClass errorClass)
            : this(element, severity, errorClass, null)
        {
        }

        /// <summary>
        /// A finding on an element of the document; errorMessageParameter goes into the message,
        /// e.g. the length limit.
        /// </summary>
        public MetadataElementValidationResult(IMetadataElement element, ValidationErrorSeverity severity, ValidationErrorClass errorClass, object errorMessageParameter)
            : this(element, new Uri(element.DocumentUrl), severity, errorClass, errorMessageParameter, null)
        {
        }

        /// <summary>
        /// An element described by name; the suggested value is defaultValue and
        /// errorMessageParameter is e.g. the invalid value found.
        /// </summary>
        public MetadataElementValidationResult(string elementName, string defaultValue, string elementType, Uri documentUrl, Language language, ValidationErrorSeverity severity, ValidationErrorClass errorClass, object errorMessageParameter)
            : this(CreateElement(elementName, defaultValue, elementType, documentUrl, language), documentUrl, severity, errorClass, errorMessageParameter, defaultValue)
        {
        }

        private MetadataElementValidationResult(IMetadataElement element, Uri documentUrl, ValidationErrorSeverity severity, ValidationErrorClass errorClass, object errorMessageParameter, string defaultValue)
        {
            _element = element;
            _documentUrl = documentUrl;
            _severity = severity;
            _errorClass = errorClass;
            _errorMessageParameter = errorMessageParameter;
            _fixAction = GetFixAction(errorClass, defaultValue);
        }

        #endregion Constructors

        #region Properties

        public IMetadataElement Element
        {
            get { return _element; }
        }

        public Uri DocumentUrl
        {
            get { return _documentUrl; }
        }

        public ValidationErrorSeverity Severity
        {
            get { return _severity; }
        }

        public ValidationErrorClass ErrorClass
        {
            get { return _errorClass; }
        }

        public object ErrorMessageParameter
        {
            get { return _errorMessageParameter; }
        }

        public FixAction FixAction
        {
            get { return _fixAction; }
        }

        /// <summary>
        /// The element set's language, shown for elements that have none of their own.
        /// </summary>
        public string DefaultLanguage
        {
            get { return _defaultLanguage; }
            set { _defaultLanguage = value; }
        }

        public string Language
        {
            get { return _element.Language != null ? _element.Language.Name : _defaultLanguage; }
        }

        #endregion Properties

        #region Private methods

        private static IMetadataElement CreateElement(string elementName, string value, string elementType, Uri documentUrl, Language language)
        {
            NewMetadataElement element = new NewMetadataElement(documentUrl.AbsoluteUri, elementType);
            element.Name = elementName;
            element.Value = value;
            element.Language = language;
            return element;
        }

        /// <summary>
        /// Missing elements are added and superfluous ones removed; an invalid value is replaced
        /// when the controlled list offers exactly one value, otherwise it must be edited by hand.
        /// </summary>
        private static FixAction GetFixAction(ValidationErrorClass errorClass, string defaultValue)
        {
            switch (errorClass)
            {
                case ValidationErrorClass.Complied:
                    return FixAction.None;
                case ValidationErrorClass.MissingMandatoryElement:
                case ValidationErrorClass.MissingRecommendedElement:
                    return FixAction.Add;
                case ValidationErrorClass.DuplicatedElement:
                case ValidationErrorClass.DepricatedElement:
                case ValidationErrorClass.UnknownElement:
                    return FixAction.Remove;
                case ValidationErrorClass.InvalidValue:
                    return defaultValue != null ? FixAction.Repair : FixAction.Edit;
                default:
                    return FixAction.Edit;
            }
        }

        #endregion Private methods
    }
}
