// Refusing stand-in for LogicNP CryptoLicensing: EvaluationInfoDialog, a Form that only says no evaluation is available.
using System.Drawing;
using System.Windows.Forms;

namespace LogicNP.CryptoLicensing
{
    /// <summary>
    /// Evaluation dialog of the refusing licence: tells the user that no licence or evaluation is
    /// available and offers only Close.
    /// </summary>
    public class EvaluationInfoDialog : Form
    {
        #region Fields

        private readonly Label _message;

        #endregion

        #region Constructors

        public EvaluationInfoDialog(CryptoLicense license)
        {
            _message = new Label { Dock = DockStyle.Fill, Padding = new Padding(12) };
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            this.Controls.Add(_message);
            this.Controls.Add(close);
            this.AcceptButton = this.CancelButton = close;
            this.ClientSize = new Size(380, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion

        #region Properties

        /// <summary>Product named in the dialog.</summary>
        public new string ProductName { get; set; }

        /// <summary>Where a licence can be bought; shown in the dialog.</summary>
        public string PurchaseURL { get; set; }

        #endregion

        #region Methods

        protected override void OnLoad(System.EventArgs e)
        {
            this.Text = this.ProductName;
            _message.Text = "No licence or evaluation is available for " + this.ProductName
                + ". A licence can be bought at " + this.PurchaseURL + ".";
            base.OnLoad(e);
        }

        #endregion
    }
}
