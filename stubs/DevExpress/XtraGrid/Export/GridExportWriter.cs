// Stand-in for the DevExpress grid exporters: writes a view's visible rows as HTML, XLS, MHT, PDF, RTF, text or XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Export
{
    /// <summary>
    /// Writes the table of a view (captions, then the display texts of the rows shown) to a file.
    /// </summary>
    internal static class GridExportWriter
    {
        #region Fields
        internal const string Html = "html", Xls = "xls", Mht = "mht", Pdf = "pdf", Rtf = "rtf", Text = "txt", Xml = "xml";
        #endregion

        #region Methods
        internal static void Write(ColumnView view, string fileName, string format)
        {
            if (view == null)
            {
                return;
            }
            int[] widths;
            List<string[]> table = view.ExportTable(out widths);
            switch (format)
            {
                case Html:
                    File.WriteAllText(fileName, ToHtml(table), Encoding.UTF8);
                    break;
                case Mht:
                    File.WriteAllText(fileName, ToMht(table), Encoding.ASCII);
                    break;
                case Rtf:
                    File.WriteAllText(fileName, ToRtf(table, widths), Encoding.ASCII);
                    break;
                case Pdf:
                    File.WriteAllBytes(fileName, ToPdf(table, widths));
                    break;
                case Text:
                    StringBuilder text = new StringBuilder();
                    foreach (string[] row in table)
                    {
                        text.Append(string.Join("\t", Array.ConvertAll(row, delegate(string cell) { return OneLine(cell).Replace('\t', ' '); }))).Append("\r\n");
                    }
                    File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
                    break;
                default:
                    // In this stub, xls is written as an Excel 2003 XML workbook with every cell
                    // typed String, and any format not matched above, including xml, also ends up
                    // here. DevExpress's XLS export writes binary XLS files instead.
                    WriteXml(table, fileName, format == Xls);
                    break;
            }
        }
        #endregion

        #region Formats
        private static string ToHtml(List<string[]> table)
        {
            StringBuilder html = new StringBuilder("<!DOCTYPE html>\r\n<html>\r\n<head><meta charset=\"utf-8\"><title>Grid export</title></head>\r\n<body>\r\n<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\r\n");
            for (int i = 0; i < table.Count; i++)
            {
                html.Append("<tr>");
                foreach (string cell in table[i])
                {
                    html.Append(i == 0 ? "<th>" : "<td>").Append(WebUtility.HtmlEncode(cell)).Append(i == 0 ? "</th>" : "</td>");
                }
                html.Append("</tr>\r\n");
            }
            return html.Append("</table>\r\n</body>\r\n</html>\r\n").ToString();
        }

        /// <summary>
        /// The HTML page as a single-part MIME web archive.
        /// </summary>
        private static string ToMht(List<string[]> table)
        {
            const string boundary = "----=_GridExport_Part";
            return "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n"
                + "--" + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///export.htm\r\n\r\n"
                + Convert.ToBase64String(Encoding.UTF8.GetBytes(ToHtml(table)), Base64FormattingOptions.InsertLineBreaks)
                + "\r\n\r\n--" + boundary + "--\r\n";
        }

        /// <summary>
        /// An RTF table with a bold caption row; column widths follow the grid's.
        /// </summary>
        private static string ToRtf(List<string[]> table, int[] widths)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs18\r\n");
            for (int i = 0; i < table.Count; i++)
            {
                rtf.Append("\\trowd\\trgaph60");
                int right = 0;
                foreach (int width in widths)
                {
                    right += width * 15;
                    rtf.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(right);
                }
                rtf.Append("\r\n\\pard\\intbl");
                foreach (string cell in table[i])
                {
                    rtf.Append(i == 0 ? "{\\b " : "{").Append(RtfText(cell)).Append("}\\cell ");
                }
                rtf.Append("\\row\r\n");
            }
            return rtf.Append("}\r\n").ToString();
        }

        private static string RtfText(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    escaped.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    escaped.Append("\\line ");
                }
                else if (c > 127)
                {
                    escaped.Append("\\u").Append((int)(short)c).Append('?');
                }
                else if (c != '\r')
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// A landscape A4 PDF in Helvetica 8 pt: one line per row, cells at column positions
        /// scaled from the grid's widths, cut to fit; the caption row heads every page.
        /// </summary>
        private static byte[] ToPdf(List<string[]> table, int[] widths)
        {
            const float PageWidth = 842, PageHeight = 595, Margin = 36, LineHeight = 12;
            int linesPerPage = (int)((PageHeight - 2 * Margin) / LineHeight) - 1;
            float total = 0;
            foreach (int width in widths)
            {
                total += Math.Max(width, 1);
            }
            float scale = (PageWidth - 2 * Margin) / Math.Max(total, 1);
            List<string> contents = new List<string>();
            for (int first = 1; first == 1 || first < table.Count; first += linesPerPage)
            {
                StringBuilder page = new StringBuilder();
                float y = PageHeight - Margin;
                List<string[]> lines = new List<string[]>();
                lines.Add(table[0]);
                lines.AddRange(table.GetRange(first, Math.Min(linesPerPage, table.Count - first)));
                foreach (string[] line in lines)
                {
                    float x = Margin;
                    for (int i = 0; i < line.Length; i++)
                    {
                        float width = Math.Max(widths[i], 1) * scale;
                        string cell = OneLine(line[i]);
                        int fit = Math.Max(1, (int)(width / 4.5f));
                        if (cell.Length > fit)
                        {
                            cell = cell.Substring(0, Math.Max(fit - 3, 0)) + "...";
                        }
                        page.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 8 Tf {0:0.##} {1:0.##} Td ({2}) Tj ET\n", x, y, PdfText(cell));
                        x += width;
                    }
                    y -= LineHeight;
                }
                contents.Add(page.ToString());
            }
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < contents.Count; i++)
            {
                kids.Append(4 + 2 * i).Append(" 0 R ");
            }
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + contents.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < contents.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + contents[i].Length + " >>\nstream\n" + contents[i] + "endstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(1252).GetBytes(pdf.ToString());
        }

        /// <summary>
        /// A PDF string literal's text: Windows-1252 characters, with \, ( and ) escaped.
        /// </summary>
        private static string PdfText(string text)
        {
            // This stub's PDF uses the standard Helvetica font with WinAnsi encoding, so any
            // character outside Windows-1252 comes out as "?" through the replacement fallback.
            // DevExpress's PDF export embeds fonts instead.
            Encoding ansi = Encoding.GetEncoding(1252, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);
            return ansi.GetString(ansi.GetBytes(text)).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        /// <summary>
        /// XML of the rows (Rows/Row/one element per column), or an Excel 2003 XML workbook.
        /// </summary>
        private static void WriteXml(List<string[]> table, string fileName, bool workbook)
        {
            const string Sheet = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                if (workbook)
                {
                    writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                    writer.WriteStartElement("Workbook", Sheet);
                    writer.WriteAttributeString("xmlns", "ss", null, Sheet);
                    writer.WriteStartElement("Worksheet", Sheet);
                    writer.WriteAttributeString("Name", Sheet, "Sheet1");
                    writer.WriteStartElement("Table", Sheet);
                    foreach (string[] row in table)
                    {
                        writer.WriteStartElement("Row", Sheet);
                        foreach (string cell in row)
                        {
                            writer.WriteStartElement("Cell", Sheet);
                            writer.WriteStartElement("Data", Sheet);
                            writer.WriteAttributeString("Type", Sheet, "String");
                            writer.WriteString(cell);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    return;
                }
                writer.WriteStartElement("Rows");
                for (int r = 1; r < table.Count; r++)
                {
                    writer.WriteStartElement("Row");
                    for (int c = 0; c < table[r].Length; c++)
                    {
                        writer.WriteElementString(table[0][c].Length == 0 ? "Column" + c : XmlConvert.EncodeLocalName(table[0][c]), table[r][c]);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        private static string OneLine(string text)
        {
            return text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }
        #endregion
    }
}
