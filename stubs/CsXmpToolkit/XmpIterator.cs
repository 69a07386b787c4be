// Stand-in for CsXmpToolkit XmpIterator: walks the direct children of a node of the XMP data model.
using System.Collections.Generic;
using XmpCore;

namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// Yields the schemas (schemaNs ""), the top-level properties of a schema (propName "") or
    /// the items of an array, as (schema, path, value, flags).
    /// </summary>
    public class XmpIterator
    {
        #region Fields.

        private readonly List<string[]> _nodes = new List<string[]>();
        private readonly List<PropertyFlags> _flags = new List<PropertyFlags>();
        private int _position;

        #endregion

        #region Constructor.

        /// <summary>
        /// Takes a snapshot of the children, so the model may change while iterating.
        /// </summary>
        public XmpIterator(XmpCore core, string schemaNs, string propName, IteratorMode mode)
        {
            IXmpMeta meta = core.Meta;

            if (!string.IsNullOrEmpty(schemaNs) && !string.IsNullOrEmpty(propName))
            {
                IXmpProperty array = meta.GetProperty(schemaNs, propName);
                int count = array != null && array.Options.IsArray ? meta.CountArrayItems(schemaNs, propName) : 0;

                for (int i = 1; i <= count; i++)
                {
                    IXmpProperty item = meta.GetArrayItem(schemaNs, propName, i);
                    Add(schemaNs, string.Format("{0}[{1}]", propName, i), item.Value, XmpCore.ToFlags(item.Options));
                }

                return;
            }

            List<string> schemas = new List<string>();

            // XmpCore lists every node of the tree; top-level ones have a path without '/' or '['.
            foreach (IXmpPropertyInfo info in meta.Properties)
            {
                // Schema nodes come with a null path.
                string path = info.Path ?? "";

                if (string.IsNullOrEmpty(info.Namespace) || path.IndexOfAny(new char[] { '/', '[' }) >= 0)
                {
                    continue;
                }

                if (string.IsNullOrEmpty(schemaNs) && !schemas.Contains(info.Namespace))
                {
                    schemas.Add(info.Namespace);
                    Add(info.Namespace, "", "", PropertyFlags.None);
                }
                else if (info.Namespace == schemaNs && path.Length > 0)
                {
                    Add(schemaNs, path, info.Value, XmpCore.ToFlags(info.Options));
                }
            }
        }

        #endregion

        #region Methods.

        /// <summary>
        /// Moves to the next child; false once all were returned.
        /// </summary>
        public bool Next(out string schemaNs, out string propPath, out string propValue, out PropertyFlags options)
        {
            bool found = _position < _nodes.Count;
            string[] node = found ? _nodes[_position] : new string[3];
            schemaNs = node[0];
            propPath = node[1];
            propValue = node[2];
            options = found ? _flags[_position++] : PropertyFlags.None;
            return found;
        }

        private void Add(string schemaNs, string path, string value, PropertyFlags flags)
        {
            _nodes.Add(new string[] { schemaNs, path, value });
            _flags.Add(flags);
        }

        #endregion
    }
}
