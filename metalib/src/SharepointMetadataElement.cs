namespace metalib
{
    /// <summary>
    /// A column of a SharePoint list item. FullName is the field's internal name, Name its decoded
    /// display form.
    /// </summary>
    public class SharepointMetadataElement : BaseMetadataElement
    {
        private string _fullName;

        public SharepointMetadataElement(string fullName, string name, string value, string documentUrl)
            : base(documentUrl, null)
        {
            _fullName = fullName;
            Name = name;
            Value = value;
        }

        public override string ElementType
        {
            get { return "SharePoint"; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
    }
}
