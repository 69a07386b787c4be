using System;
using System.Reflection;
using System.Windows.Forms;
using EldaRen.Resources;
using LogicNP.CryptoLicensing;

namespace EldaRen.Forms
{
	/// <summary>
	/// Help > About: product name, version, the developer lines and the licence state.
	/// </summary>
	public partial class AboutBox : Form
	{
		#region Constructors

		public AboutBox()
		{
			InitializeComponent();
			FillTexts();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Everything is read from the executing assembly's attributes and the string resources.
		/// </summary>
		private void FillTexts()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			Version version = assembly.GetName().Version;

			Text = "About " + Application.ProductName;
			labelProductName.Text = Application.ProductName;
			labelVersion.Text = string.Format(Resource.AboutVersionFormatString, version.Major, version.Minor, version.Build);

			// The format string is written for HTML ("<br>" between the lines); a label takes
			// line breaks instead.
			string developedBy = string.Format(Resource.AboutFormatString,
				GetAttributeText<AssemblyCompanyAttribute>(assembly, a => a.Company),
				GetAttributeText<AssemblyCopyrightAttribute>(assembly, a => a.Copyright),
				GetAttributeText<AssemblyDescriptionAttribute>(assembly, a => a.Description));
			labelDeveloper.Text = developedBy.Replace("<br>", Environment.NewLine).Trim();

			// The licence state is what the licensing library reports for the stored licence: a
			// loaded licence that is not an evaluation is activated, anything else has expired.
			CryptoLicense license = new CryptoLicense(LicenseStorageMode.ToRegistry, "<CRYPTOLICENSING_VALIDATION_KEY>");
			labelLicense.Text = (license.Load() && !license.IsEvaluationLicense()) ? Resource.ActivationActivated : Resource.ActivationTrialExpired;
		}

		/// <summary>
		/// The text of an assembly attribute, or an empty string when the assembly lacks it.
		/// </summary>
		private static string GetAttributeText<T>(Assembly assembly, Func<T, string> text) where T : Attribute
		{
			T attribute = (T)Attribute.GetCustomAttribute(assembly, typeof(T));
			return (attribute != null) ? text(attribute) : string.Empty;
		}

		#endregion
	}
}
