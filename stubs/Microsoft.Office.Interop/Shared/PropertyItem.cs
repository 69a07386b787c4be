// Stand-in for Office DocumentProperty: one built-in or custom property, used late-bound.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Shared
{
    /// <summary>
    /// One document property (Name, Value, Delete). Values are kept as .NET values of the
    /// property's kind (string, int, double, bool, DateTime); the file is written on Save.
    /// </summary>
    internal class PropertyItem
    {
        #region Fields

        private readonly PropertyCollection _owner;
        private readonly string _name;
        private Type _kind;
        private object _value;

        #endregion

        #region Construction

        public PropertyItem(PropertyCollection owner, string name, object value, Type kind)
        {
            _owner = owner;
            _name = name;
            _value = value;
            _kind = kind;
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Reading a built-in property the file does not have throws, as in Office. A value set is
        /// converted to the property's kind (current culture); a custom property whose new value
        /// does not convert becomes a text property, a built-in one throws.
        /// </summary>
        public object Value
        {
            get
            {
                if (_value == null)
                    throw new COMException("The document property " + _name + " has no value.");
                return _value;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                try
                {
                    _value = Convert.ChangeType(value, _kind, CultureInfo.CurrentCulture);
                }
                catch (Exception) when (!_owner.IsBuiltIn)
                {
                    _value = Convert.ToString(value, CultureInfo.CurrentCulture);
                    _kind = typeof(string);
                }
            }
        }

        /// <summary>
        /// The value, or null for a built-in property the file does not have.
        /// </summary>
        internal object RawValue
        {
            get { return _value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes a custom property (built-in ones cannot be deleted).
        /// </summary>
        public void Delete()
        {
            if (_owner.IsBuiltIn)
                throw new NotSupportedException("Built-in document properties cannot be deleted.");
            _owner.Items.Remove(this);
        }

        #endregion
    }
}
