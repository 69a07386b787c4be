// Stand-in for Microsoft ExceptionMessageBox: ExceptionMessageBox, a modal WinForms Form showing an exception.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>
    /// Modal box that shows an exception's message, the details of its inner exception and two
    /// custom buttons; <see cref="CustomDialogResult"/> tells which one closed it.
    /// </summary>
    public class ExceptionMessageBox
    {
        #region Fields

        private readonly Exception _exception;
        private string _button1Text = "OK";
        private string _button2Text = "Cancel";

        #endregion

        #region Constructors

        public ExceptionMessageBox(Exception exception)
        {
            _exception = exception;
        }

        #endregion

        #region Properties

        /// <summary>Only Button1 exists: the first button is the default (Enter).</summary>
        public ExceptionMessageBoxDefaultButton DefaultButton { get; set; }

        /// <summary>Only Error exists: the box shows the error icon.</summary>
        public ExceptionMessageBoxSymbol Symbol { get; set; }

        /// <summary>Only Custom exists: the box shows the two buttons named by <see cref="SetButtonText"/>.</summary>
        public ExceptionMessageBoxButtons Buttons { get; set; }

        /// <summary>Result for a box that is not shown; this stand-in always shows it, so the value is only kept.</summary>
        public DialogResult DefaultDialogResult { get; set; }

        /// <summary>Button that closed the box after <see cref="Show"/>.</summary>
        public ExceptionMessageBoxDialogResult CustomDialogResult { get; private set; }

        #endregion

        #region Methods

        /// <summary>Sets the captions of the two custom buttons.</summary>
        public void SetButtonText(string button1Text, string button2Text)
        {
            _button1Text = button1Text;
            _button2Text = button2Text;
        }

        /// <summary>
        /// Shows the box modally. Returns OK for the first button, Cancel for the second (or Esc,
        /// or the close box).
        /// </summary>
        public DialogResult Show(IWin32Window owner)
        {
            using (Form form = new Form())
            {
                form.Text = string.IsNullOrEmpty(_exception.Source) ? Application.ProductName : _exception.Source;
                form.ClientSize = new Size(480, 280);
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

                PictureBox symbol = new PictureBox { Image = SystemIcons.Error.ToBitmap(), Dock = DockStyle.Left, Width = 56, SizeMode = PictureBoxSizeMode.CenterImage };
                Label message = new Label { Text = _exception.Message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
                Panel top = new Panel { Dock = DockStyle.Top, Height = 64 };
                top.Controls.Add(message);
                top.Controls.Add(symbol);

                Exception detail = _exception.InnerException ?? _exception;
                TextBox details = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = detail.ToString() };

                Button button1 = new Button { Text = _button1Text, DialogResult = DialogResult.OK, AutoSize = true };
                Button button2 = new Button { Text = _button2Text, DialogResult = DialogResult.Cancel, AutoSize = true };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                buttons.Controls.Add(button2);
                buttons.Controls.Add(button1);

                form.Controls.Add(details);
                form.Controls.Add(top);
                form.Controls.Add(buttons);
                form.AcceptButton = button1;
                form.CancelButton = button2;
                form.ActiveControl = button1;

                DialogResult result = form.ShowDialog(owner);
                this.CustomDialogResult = result == DialogResult.OK ? ExceptionMessageBoxDialogResult.Button1 : ExceptionMessageBoxDialogResult.Button2;
                return result;
            }
        }

        #endregion
    }
}
