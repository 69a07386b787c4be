/*
 * Starts the desktop application. Main takes an optional startup project path from the first
 * argument, hooks global exception handlers, upgrades and applies saved settings, and restricts
 * server certificates to those without policy errors. It then runs DockForm, kept in the static
 * _mainForm, and saves settings once that form closes. Exceptions reaching the handlers go either
 * to an ExceptionMessageBox, which can lead on to a submission dialog, or to the logger, depending
 * on the ShowExceptionMode setting. CheckActivation loads or seeds a registry-stored license and
 * cancels startup if the evaluation dialog fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using LogicNP.CryptoLicensing;
using EldaRen.Forms;
using EldaRen.Utilities;

namespace EldaRen.App
{
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    using Microsoft.SqlServer.MessageBox;

    using metalib;

	class EntryPoint
	{
      #region Methods
		#region Public Methods
      #endregion

		#region Private Methods
    // Startup form
    private static DockForm _mainForm;

        [STAThread]
      static void Main(string[] args)
      {
          // Only the first argument is used. A missing file shows a message, but startup carries
          // on with no startup project.
          if (args.Length > 0)
          {
              ValidateAndSetStartupProjectFile(args[0]);
          }

          // Set up top level exception handlers so we can debug any unexpected errors:    
         AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
         // Both handlers are attached before any form exists, so exceptions raised on the UI
         // thread during Application.Run reach HandleException.
         Application.ThreadException += Application_ThreadException;
        
         // Migrate last settings
         EnsureSettingsUpgraded();
         
         Application.EnableVisualStyles();

         Application.DoEvents();

         // Accept only server certificates that pass validation
         ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            // Setting the culture of the interface 
            SetInterfaceCulture();

         // Kept static so CollaborationServerChanged can reach the form; the field is null until
         // this line runs.
         _mainForm = new DockForm();
         
         // Blocks until the main form closes.
         Application.Run(_mainForm);

         // Reached only when Run returns, so the upgrade flag and any other setting changes
         // persist only through a normal exit.
         SaveSettings();
      }

      private static void ValidateAndSetStartupProjectFile(string startupProjectFile)
      {
          // File.Exists also returns false for a null or empty path, and those cases get the same
          // not-found message.
          if (File.Exists(startupProjectFile))
          {
              ApplicationContext.StartupProjectPath = startupProjectFile;
          }
          else
          {
              MessageBox.Show(string.Format(Resources.Resource.StartupProjectFileNotFound, startupProjectFile));
          }
      }

      private static void SetInterfaceCulture()
      {
          // Setting the culture of the interface
          Thread.CurrentThread.CurrentCulture =
              Thread.CurrentThread.CurrentUICulture =
              System.Globalization.CultureInfo.CreateSpecificCulture(Properties.Settings.Default.InterfaceLanguage);
      }

      private static void SaveSettings()
      {
          // Mono writes a setting that still holds its default as an empty value, which the next
          // start then reads instead of the default: every setting is set to its value first.
          foreach (System.Configuration.SettingsProperty property in Properties.Settings.Default.Properties)
          {
              Properties.Settings.Default[property.Name] = Properties.Settings.Default[property.Name];
          }
          //save settings extensions
          Properties.Settings.Default.Save();
      }

      private static void EnsureSettingsUpgraded()
      {
          // The flag marks a one-time migration. Upgrade pulls values from the previous version's
          // settings, and the flag stops it from repeating once SaveSettings has stored it at
          // exit.
          if (!Properties.Settings.Default.SettingsUpgraded)
          {
              Properties.Settings.Default.Upgrade();
              Properties.Settings.Default.SettingsUpgraded = true;
          }
      }

      private static void CheckActivation()
      {
         string devConfigDataKey = "<CRYPTOLICENSING_VALIDATION_KEY>";
         CryptoLicense lic = new CryptoLicense(LicenseStorageMode.ToRegistry, devConfigDataKey);

         lic.LicenseServiceURL = "http://activate.licensing.example/Service.asmx";
         // A false result means no license is stored yet. A fixed code is then saved so the
         // evaluation check below has a license to work on.
         bool loaded = lic.Load();

         if (!loaded)
         {
            lic.LicenseCode = "<LICENSE_CODE>";

            lic.Save(); // Can optionally call Activate here, but it requires a network call to occur.
         }

         bool valid = ValidateLicenseEval(lic);

         // A passing license is saved to the registry again. A failing one throws
         // OperationCanceledException, which ends startup with no error message.
         if (valid)
         {
            lic.StorageMode = LicenseStorageMode.ToRegistry;
            lic.Save();
         }
         else
         {
            // Abort startup without reporting an error.
            throw new OperationCanceledException();
         }
      }

      private static bool ValidateLicenseEval(CryptoLicense license)
      {
         // Show evaluation dialog, if allowed
         EvaluationInfoDialog dlgEvalInfo = new EvaluationInfoDialog(license);

         dlgEvalInfo.ProductName = "EldaRen";
         dlgEvalInfo.PurchaseURL = "https://www.vendor.example/buy";
         dlgEvalInfo.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
         
         // A false return from the evaluation dialog makes the whole check fail.
         if (!license.ShowEvaluationInfoDialog(dlgEvalInfo))
            return false;

         if (license.IsEvaluationLicense())
         {
         }

         return true;
      }
					#endregion
		#endregion

       #region Handle Exceptions 
      private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
      {
          HandleException(e.Exception);
      }


      private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
      {
          // ExceptionObject is typed as object, so any thrown value that is not an Exception is
          // not handled here.
          if (e.ExceptionObject is Exception)
          {
              HandleException((Exception)e.ExceptionObject);
          }

      }

      private static void HandleException(Exception ex)
      {
          // Any mode other than these two leaves the exception unreported.
          switch (Properties.Settings.Default.ShowExceptionMode)
          {
              case ShowExceptionMode.InExceptionWindow:
                  ShowExceptionForm(ex);
                  break;
              case ShowExceptionMode.InGeneralWindow:
                  WriteToGeneralWnd(ex);
                  break;
          }
      }

      private static void WriteToGeneralWnd(Exception ex)
      {
          // Only the message is written, with no stack trace; the empty line separates entries.
          ApplicationContext.Logger.WriteLogLine("An error occurred during the operation: " + ex.Message);
          ApplicationContext.Logger.WriteLogLine();
      }

      private static void ShowExceptionForm(Exception origEx)
      {
          // The wrapper gives the box a fixed headline and keeps the original exception as its
          // inner detail.
          ApplicationException wrappedException = new ApplicationException("The action failed.", origEx) { Source = Application.ProductName };
          ExceptionMessageBox exceptionBox = new ExceptionMessageBox(wrappedException);

          exceptionBox.SetButtonText("Submit", "Cancel");

          exceptionBox.DefaultButton = ExceptionMessageBoxDefaultButton.Button1;
          exceptionBox.Symbol = ExceptionMessageBoxSymbol.Error;
          // Custom buttons make the box use the labels from SetButtonText, and the choice is then
          // read from CustomDialogResult rather than DialogResult.
          exceptionBox.Buttons = ExceptionMessageBoxButtons.Custom;
          exceptionBox.DefaultDialogResult = DialogResult.OK;

          // Shown with no owner window; execution continues only after the box closes.
          exceptionBox.Show(null);
          switch (exceptionBox.CustomDialogResult)
          {
              // Button1 carries the first label passed to SetButtonText, so it is Submit.
              case ExceptionMessageBoxDialogResult.Button1: // Submit Button
                  SubmitException(origEx);
                  break;
              case ExceptionMessageBoxDialogResult.Button2: //Cancel Button
                  break;
          }
      }

      private static void SubmitException(Exception ex)
      {
          SubmitExceptionForm dialog = new SubmitExceptionForm();
          DialogResult submitResult = dialog.ShowDialog();

          if (submitResult == DialogResult.OK)
          {    
              // The sender's email and comments from the dialog travel with the exception details.
              ServerProcessing processing = new ServerProcessing(new ExceptionInfo(ex, Application.ProductName)
              {
                  Email = dialog.Email,
                  UserComments = dialog.Comments
              });
              // Both handlers are subscribed before HandleProcessing so that a result raised
              // during that call is not missed.
              processing.ProcessingCompleted += OnProcessingCompleted;
              processing.ProcessingFailed += OnProcessingFailed;

              processing.HandleProcessing();
          }
      }

      private static void OnProcessingFailed(object sender, ProcessingFailedEvent args)
      {
          // Failures are shown to the user, while the completion handler takes no action.
          MessageBox.Show(args.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }


      private static void OnProcessingCompleted(object sender, ProcessingCompletedEvent args)
      {

      }

      #endregion

      private static void Application_Idle(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Update the _mainForm server selections. 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      public static void CollaborationServerChanged(object sender, EventArgs e)
      {
          // Any exception is swallowed, including one from a null _mainForm when this runs before
          // Main creates the form.
          try
          {
              _mainForm.UpdateServerComboBoxes();
          }
          catch
          {
          }
      }

      private void PreInitComponents()
      {

      }
   }
} // End of EldaRen.App namespace
