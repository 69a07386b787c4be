// Refusing stand-in for LogicNP CryptoLicensing: CryptoLicense, which never loads, accepts, makes or stores a licence.
namespace LogicNP.CryptoLicensing
{
    /// <summary>
    /// Licence object that always refuses: nothing loads, no code or key is accepted, nothing is
    /// saved and the evaluation never continues.
    /// </summary>
    public class CryptoLicense
    {
        #region Constructors

        /// <summary>The validation key is not used: no licence can pass it.</summary>
        public CryptoLicense(LicenseStorageMode storageMode, string validationKey)
        {
            this.StorageMode = storageMode;
        }

        #endregion

        #region Properties

        /// <summary>Kept only; no licence service is contacted.</summary>
        public string LicenseServiceURL { get; set; }

        /// <summary>Kept in memory only; never validated as a licence.</summary>
        public string LicenseCode { get; set; }

        /// <summary>Kept only; <see cref="Save"/> writes nowhere.</summary>
        public LicenseStorageMode StorageMode { get; set; }

        #endregion

        #region Methods

        /// <summary>Always false: there is no stored licence.</summary>
        public bool Load()
        {
            return false;
        }

        /// <summary>Stores nothing.</summary>
        public void Save()
        {
        }

        /// <summary>Shows the dialog (which only says no evaluation is available) and returns false: stop.</summary>
        public bool ShowEvaluationInfoDialog(EvaluationInfoDialog dialog)
        {
            dialog.ShowDialog();
            return false;
        }

        /// <summary>Always false: there is no evaluation licence.</summary>
        public bool IsEvaluationLicense()
        {
            return false;
        }

        #endregion
    }
}
