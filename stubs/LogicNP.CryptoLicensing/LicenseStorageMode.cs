// Refusing stand-in for LogicNP CryptoLicensing: the LicenseStorageMode enum (nothing is ever stored).
namespace LogicNP.CryptoLicensing
{
    /// <summary>Where a licence would be kept.</summary>
    public enum LicenseStorageMode
    {
        /// <summary>The registry (never written by this stand-in).</summary>
        ToRegistry
    }
}
