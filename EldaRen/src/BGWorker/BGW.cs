namespace EldaRen.BGWorker
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    using metalib.MetadataServer;

    using EldaRen;
    using ApplicationContext = EldaRen.ApplicationContext;
    using EldaRen.Crypto;
    using metalib;

    /// <summary>
    /// Each public call shows a modal progress dialog while one BackgroundWorker does the server
    /// request; the field values persist across calls on the same instance.
    /// </summary>
    public class BGW : IDisposable
    {
        /// <summary>
        /// Class will handle all background worker requests 
        /// </summary>
        #region Private Fields
        private int progress = 25;
        /// <summary>
        /// Stays true after a cancel and is never reset, so later calls on the same instance still
        /// report Cancelled.
        /// </summary>
        private bool _cancelled = false;
        private BackgroundWorker worker;

        //Process control 
        private ProcessingDialog _processingDialog;
        #endregion
        #region Public Methods
        public void GetElementSetByID(Int64 id)
        {
            // A new dialog and worker are made per call and replace the fields, so CancelProcess
            // and UpdateProgressValue act on the latest operation only.
            _processingDialog = new ProcessingDialog();
            _processingDialog.Cancel += CancelProcess;
            _processingDialog.ShowInTaskbar = true;
            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, args) =>
            {
                // sleep for a while to prevent event-flooding 
                Thread.Sleep(1500);

                // Cancellation is checked once, after the sleep; once the request has started it
                // cannot be cancelled.
                if (worker.CancellationPending)
                {
                    // do not forget to set the Cancel property of the event to true 
                    // to show cancellation 
                    args.Cancel = true;
                }
                else
                {
                    progress++;

                    // Retrieve a meta-data element set with all objects  
                    MetadataService mdService = CreateMetadataService(ApplicationContext.CollabServerSelection.Url);
                    try
                    {
                        // The stored password is kept encrypted and decrypted only for the call.
                        ApplicationContext.ElementSetSelection = mdService.GetElementSetByID(
                         ApplicationContext.CollabServerSelection.Username,
                         PasswordCrypto.DecryptStringAES(ApplicationContext.CollabServerSelection.Password), id);
                    }
                    catch
                    {
                        // no response from server
                        ApplicationContext.ElementSetSelection = null;
                        // This runs on the worker thread, so the box has no owner and may appear
                        // behind the progress dialog.
                        MessageBox.Show("Error no response from server.");
                    }

                    // Save Meta-Element Set
                    MetadataElementSet.SaveServerMES(ApplicationContext.ElementSetSelection);

                    // Update the process
                    _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                }
            };
            // The completed handler runs on the thread that started the worker, which has no
            // message loop yet when RunWorkerAsync is called, so Invoke is used to reach the
            // dialog. The dialog ends through its DialogResult: Close is ignored while another
            // modal window (such as the update offer's message box) is open over it.
            worker.RunWorkerCompleted += (s, args) =>
            {
                // cleanup 
                progress = 10;
                _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                _processingDialog.DialogResult = DialogResult.OK;
            };

            worker.RunWorkerAsync();
            _processingDialog.ShowDialog();
            _processingDialog.Dispose();
        }

        /// <summary>
        /// Gets the names of all meta-data element sets on the server
        /// </summary>
        public bool GetElementSetsNames()
        {
            bool isSuccess = true;

            // No server selected, or no URL, fails at once without showing a dialog.
            if (ApplicationContext.CollabServerSelection == null)
                return false;
            if (string.IsNullOrEmpty(ApplicationContext.CollabServerSelection.Url))
                return false;

            _processingDialog = new ProcessingDialog();
            _processingDialog.Cancel += CancelProcess;
            _processingDialog.ShowInTaskbar = true;

            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, args) =>
            {
                // sleep for a while to prevent event-flooding 
                Thread.Sleep(1500);

                if (worker.CancellationPending)
                {
                    // do not forget to set the Cancel property of the event to true 
                    // to show cancellation 
                    args.Cancel = true;
                }
                else
                {
                    progress = progress + 25;
                    _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));

                    // Retrieve a list of all meta-data element sets with OID references
                    metalib.MetadataServer.MetadataService mdService = CreateMetadataService(ApplicationContext.CollabServerSelection.Url);
                    try
                    {
                        ApplicationContext.ElementSetNameSelection = mdService.GetElementSetsNames(
                         ApplicationContext.CollabServerSelection.Username,
                         PasswordCrypto.DecryptStringAES(ApplicationContext.CollabServerSelection.Password));

                        // Save Meta-Element Set list
                        MetadataElementSet.SaveMESList(ApplicationContext.ElementSetNameSelection);

                        // Update the process
                        _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                    }
                    catch (Exception)
                    {
                        // no response from server
                        MessageBox.Show("Error no response from server.");
                        isSuccess = false;
                    }

                }
            };
            worker.RunWorkerCompleted += (s, args) =>
            {
                // cleanup 
                if (progress < 100) progress += 25;
                _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                _processingDialog.DialogResult = DialogResult.OK;
            };

            worker.RunWorkerAsync();
            _processingDialog.ShowDialog();
            _processingDialog.Dispose();

            return isSuccess;
        }

        /// <summary>
        ///  Tests the EldaRen Collaboration Server's switch, based on the input user name and password 
        /// </summary>
        public bool TestServerConnectivity(string url, string username, string password)
        {
            bool isSuccess = false;

            if (string.IsNullOrEmpty(url))
                return false;

            _processingDialog = new ProcessingDialog();
            _processingDialog.Cancel += CancelProcess;
            _processingDialog.ShowInTaskbar = true;
            _processingDialog.lblStatus.Text = "Testing connectivity with EldaRen Collaboration Server";

            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, args) =>
            {
                // sleep for a while to prevent event-flooding 
                Thread.Sleep(1500);

                if (worker.CancellationPending)
                {
                    // do not forget to set the Cancel property of the event to true 
                    // to show cancellation 
                    args.Cancel = true;
                }
                else
                {
                    progress = progress + 25;
                    _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));

                    metalib.MetadataServer.MetadataService mdService = CreateMetadataService(url);
                    try
                    {
                        // The password is passed as given, unlike the other calls, which decrypt
                        // the stored one.
                        isSuccess = mdService.TestServerConnectivity(username, password);

                        // Update the process
                        _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                    }
                    catch (Exception)
                    {
                        // Any failure, including an unreachable server, is reported only as false,
                        // with no message.
                        isSuccess = false;
                    }

                }
            };
            worker.RunWorkerCompleted += (s, args) =>
            {
                // cleanup 
                if (progress < 100) progress += 25;
                _processingDialog.Invoke(new UpdateProgressDelegate(UpdateProgressValue));
                _processingDialog.DialogResult = DialogResult.OK;
            };

            worker.RunWorkerAsync();
            _processingDialog.ShowDialog();
            _processingDialog.Dispose();

            return isSuccess;
        }
        #endregion

        #region Private Methods
        public void UpdateProgressValue()
        {
            // Progress can be pushed before the dialog's handle exists; the check skips those
            // updates.
            if (_processingDialog.IsHandleCreated)
            {
                _processingDialog.ProgressValue = progress;
            }
        }

        private void CancelProcess(object sender, System.EventArgs e)
        {
            // Sets the cancel request; DoWork only sees it if it arrives before the sleep ends.
            worker.CancelAsync();
            _cancelled = true;
        }
        #endregion

        #region Public Properties
        public bool Cancelled
        {
            get { return _cancelled; }
        }
        #endregion

        #region Factory Methods
        public static MetadataService CreateMetadataService(string url)
        {
            MetadataService service = new MetadataService();
            service.Url = url;
            if (!service.Url.EndsWith("MetadataService.asmx", StringComparison.OrdinalIgnoreCase))
            {
                service.Url = service.Url.TrimEnd(new char[] { '/', '\\' }) + "/MetadataService.asmx";
            }
            return service;
        }

        #endregion

        #region Disposing
        public void Dispose()
        {
            // Only the last worker is disposed; workers from earlier calls were replaced in the
            // field.
            if (worker != null)
                worker.Dispose();
        }
        #endregion Disposing

        #region Progress Bar utilities

        public delegate void UpdateProgressDelegate();

        #endregion
    }
}
