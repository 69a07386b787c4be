// Stand-in for DevExpress.XtraGrid.Views.Base ColumnView: layout persistence and the rows exported.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        #region Layout
        /// <summary>
        /// Writes the columns' visibility, position and width and the sort as XML; the stream
        /// is left open at its end.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("GridLayout");
                foreach (GridColumn column in _columns._list)
                {
                    writer.WriteStartElement("Column");
                    writer.WriteAttributeString("Name", column.Name ?? string.Empty);
                    writer.WriteAttributeString("FieldName", column.FieldName ?? string.Empty);
                    writer.WriteAttributeString("VisibleIndex", XmlConvert.ToString(column._visibleIndex));
                    writer.WriteAttributeString("Width", XmlConvert.ToString(column._width));
                    // Only one sort column is kept and written here, so a layout carries at most
                    // one sorted column; in DevExpress several columns can be sorted at once, each
                    // with its own sort index.
                    if (column == _sortColumn)
                    {
                        writer.WriteAttributeString("Sort", _sortDescending ? "Descending" : "Ascending");
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Applies a layout written by SaveLayoutToStream to the columns it names (by Name, else
        /// FieldName). Text that is not such XML throws XmlException.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            _sortColumn = null;
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Column"))
            {
                string name = element.GetAttribute("Name");
                GridColumn column = _columns._list.Find(delegate(GridColumn c) { return name.Length > 0 && c.Name == name; })
                    ?? _columns[element.GetAttribute("FieldName")];
                if (column == null)
                {
                    continue;
                }
                column._visibleIndex = XmlConvert.ToInt32(element.GetAttribute("VisibleIndex"));
                column._width = XmlConvert.ToInt32(element.GetAttribute("Width"));
                if (element.HasAttribute("Sort"))
                {
                    _sortColumn = column;
                    _sortDescending = element.GetAttribute("Sort") == "Descending";
                }
            }
            SyncColumns();
            Rebuild();
        }
        #endregion

        #region Export
        /// <summary>
        /// The visible columns' captions followed by the display texts of the rows shown.
        /// </summary>
        internal List<string[]> ExportTable(out int[] widths)
        {
            List<GridColumn> columns = VisibleColumns();
            widths = columns.ConvertAll(delegate(GridColumn column) { return column._width; }).ToArray();
            List<string[]> table = new List<string[]>();
            table.Add(columns.ConvertAll(delegate(GridColumn column) { return column.DisplayCaption ?? string.Empty; }).ToArray());
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                int row = handle;
                table.Add(columns.ConvertAll(delegate(GridColumn column) { return GetRowCellDisplayText(row, column); }).ToArray());
            }
            return table;
        }
        #endregion
    }
}
