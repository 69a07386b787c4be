// Stand-in for the DevExpress grid printing (XtraPrinting): prints a view's visible rows through System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Printing
{
    /// <summary>
    /// The print document of a grid: the caption row, then the display texts of the rows shown, as
    /// a table across the page's margins; columns keep the proportions of their widths, rows that
    /// do not fit go on the next page under the captions again. Page settings are kept between prints.
    /// </summary>
    internal sealed class GridPrinter
    {
        #region Fields
        private readonly PrintDocument _document = new PrintDocument();
        private readonly Func<ColumnView> _view;
        private List<string[]> _table;
        private int[] _widths;
        private int _next;
        #endregion

        #region Constructors
        internal GridPrinter(Func<ColumnView> view)
        {
            _view = view;
            _document.DocumentName = "Grid";
            _document.BeginPrint += delegate
            {
                _table = _view() != null ? _view().ExportTable(out _widths) : new List<string[]>();
                _next = 1;
            };
            _document.PrintPage += PrintPage;
        }
        #endregion

        #region Methods
        /// <summary>The print dialog, then the printer.</summary>
        internal void Print(IWin32Window owner)
        {
            CheckPrinter();
            // Mono's dialog leaves its status controller on the document, with which the preview
            // would print to the printer: the document gets its own back.
            PrintController controller = _document.PrintController;
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = _document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    _document.Print();
                }
            }
            _document.PrintController = controller;
        }

        internal void ShowPrintPreview(IWin32Window owner)
        {
            CheckPrinter();
            PrintController controller = _document.PrintController;
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = _document;
                // Mono's preview prints nothing from its print button (the first of its ToolBar) and
                // leaves its preview controller on the document: print with the document's own.
                foreach (ToolBar bar in dialog.Controls.OfType<ToolBar>())
                {
                    bar.ButtonClick += (sender, e) =>
                    {
                        if (bar.Buttons.IndexOf(e.Button) == 0)
                        {
                            PrintController preview = _document.PrintController;
                            _document.PrintController = controller;
                            _document.Print();
                            _document.PrintController = preview;
                        }
                    };
                }
                dialog.ShowDialog(owner);
            }
            _document.PrintController = controller;
        }

        internal void ShowPageSetup(IWin32Window owner)
        {
            CheckPrinter();
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = _document;
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Without a printer no page has a size: the same InvalidPrinterException the framework
        /// throws when printing, raised before any dialog opens.
        /// </summary>
        private void CheckPrinter()
        {
            if (!_document.PrinterSettings.IsValid)
            {
                throw new InvalidPrinterException(_document.PrinterSettings);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono places text in the device's unit whatever the page unit: on the printer that is the
            // point (72 to the inch; the margins are in hundredths), in the preview the hundredth.
            float scale = 1f;
            if (!_document.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                scale = 0.72f;
            }
            RectangleF bounds = new RectangleF(e.MarginBounds.X * scale, e.MarginBounds.Y * scale, e.MarginBounds.Width * scale, e.MarginBounds.Height * scale);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                // As high as the text is drawn (on Mono's printer higher than the font's height).
                float lineHeight = e.Graphics.MeasureString("Ag", font).Height + 4;
                float total = 0;
                foreach (int width in _widths ?? new int[0])
                {
                    total += Math.Max(width, 1);
                }
                float y = bounds.Top;
                bool captions = true;
                while (captions || (_next < _table.Count && y + lineHeight <= bounds.Bottom))
                {
                    string[] row = captions ? _table[0] : _table[_next++];
                    float x = bounds.Left;
                    for (int i = 0; i < row.Length; i++)
                    {
                        float width = bounds.Width * Math.Max(_widths[i], 1) / total;
                        RectangleF cell = new RectangleF(x, y, width, lineHeight);
                        e.Graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                        e.Graphics.DrawString(row[i], captions ? bold : font, Brushes.Black, RectangleF.Inflate(cell, -2, -2), new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                        x += width;
                    }
                    y += lineHeight;
                    captions = false;
                }
            }
            e.HasMorePages = _next < _table.Count;
        }
        #endregion
    }
}
