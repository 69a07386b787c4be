// Stand-in for Office DocumentProperties (BuiltinDocumentProperties/CustomDocumentProperties), used late-bound.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Shared
{
    /// <summary>
    /// A document's built-in or custom property collection. Callers reach it late-bound
    /// (InvokeMember or NewLateBinding), so the public members carry Office's names, including
    /// the parameter names of <see cref="Add"/>.
    /// </summary>
    internal class PropertyCollection
    {
        #region Fields

        private readonly bool _isBuiltIn;
        private readonly List<PropertyItem> _items = new List<PropertyItem>();

        #endregion

        #region Construction

        public PropertyCollection(bool isBuiltIn)
        {
            _isBuiltIn = isBuiltIn;
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// The property at a 1-based position, or with a name (case-insensitive).
        /// </summary>
        public PropertyItem this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name == null)
                    return _items[Convert.ToInt32(Index) - 1];
                PropertyItem item = Find(name);
                if (item == null)
                    throw new ArgumentException("No document property named " + name + ".");
                return item;
            }
        }

        internal List<PropertyItem> Items
        {
            get { return _items; }
        }

        internal bool IsBuiltIn
        {
            get { return _isBuiltIn; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a custom property, replacing one of the same name. Type is an Office
        /// msoPropertyType code (1 Number, 2 Boolean, 3 Date, 4 String, 5 Float) or an enum whose
        /// value name ends in one of those words; Value is converted to it. Linked properties are
        /// not supported.
        /// </summary>
        public PropertyItem Add(string Name, bool LinkToContent, object Type, object Value)
        {
            if (_isBuiltIn || LinkToContent)
                throw new NotSupportedException("Only unlinked custom properties can be added.");
            string typeName = Type is Enum ? Type.ToString() : new[] { "", "Number", "Boolean", "Date", "String", "Float" }[Convert.ToInt32(Type)];
            System.Type kind = typeof(string);
            if (typeName.EndsWith("Number"))
                kind = typeof(int);
            else if (typeName.EndsWith("Boolean"))
                kind = typeof(bool);
            else if (typeName.EndsWith("Date"))
                kind = typeof(DateTime);
            else if (typeName.EndsWith("Float"))
                kind = typeof(double);
            PropertyItem item = new PropertyItem(this, Name, null, kind);
            item.Value = Value;
            _items.RemoveAll(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));
            _items.Add(item);
            return item;
        }

        internal PropertyItem Find(string name)
        {
            return _items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
