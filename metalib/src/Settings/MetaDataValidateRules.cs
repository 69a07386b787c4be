namespace metalib.Settings
{
    /// <summary>
    /// Case rules for comparing element names during validation, one for HTML documents and one
    /// for all other documents.
    /// </summary>
    public class MetaDataValidateRules
    {
        private readonly bool _caseSensitiveNonHtmlDocs;
        private readonly bool _caseSensitiveHtmlDocs;

        public MetaDataValidateRules(bool caseSensitiveNonHtmlDocs, bool caseSensitiveHtmlDocs)
        {
            _caseSensitiveNonHtmlDocs = caseSensitiveNonHtmlDocs;
            _caseSensitiveHtmlDocs = caseSensitiveHtmlDocs;
        }

        public bool CaseSensitiveNonHtmlDocs
        {
            get { return _caseSensitiveNonHtmlDocs; }
        }

        public bool CaseSensitiveHtmlDocs
        {
            get { return _caseSensitiveHtmlDocs; }
        }
    }
}
