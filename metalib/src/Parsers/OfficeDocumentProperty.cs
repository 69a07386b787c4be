using System.Reflection;

namespace metalib.Parsers
{
    /// <summary>
    /// One document property of an Office document, reached late-bound. Reading the value of a
    /// built-in property the document does not have throws.
    /// </summary>
    internal class OfficeDocumentProperty
    {
        private readonly object _comDocumentProperty;

        public OfficeDocumentProperty(object comDocumentProperty)
        {
            _comDocumentProperty = comDocumentProperty;
        }

        public string Name
        {
            get { return (string)Invoke("Name", BindingFlags.GetProperty); }
        }

        public object Value
        {
            get { return Invoke("Value", BindingFlags.GetProperty); }
            set { Invoke("Value", BindingFlags.SetProperty, value); }
        }

        public void Delete()
        {
            Invoke("Delete", BindingFlags.InvokeMethod);
        }

        private object Invoke(string name, BindingFlags flags, params object[] args)
        {
            return _comDocumentProperty.GetType().InvokeMember(name, flags, null, _comDocumentProperty, args);
        }
    }
}
