/*
 * Reads and writes Word document properties by opening the storage's local copy in one Word
 * instance shared across the process, calling Documents.Open, Save and Close by reflection.
 * OpenDocument must succeed before the property getters or SaveDocument are used. It handles
 * protected files by retrying with stored passwords, then prompting, and it records the passwords
 * that worked. InnerOpen turns a wrong-password COM error into false so the open loops can retry,
 * and CloseDocument discards unsaved changes and clears the reference.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EldaRen.Controls;
using metalib.Documents;
using MT = Microsoft.Office.Interop.Word;

namespace metalib.Parsers
{
    /// <summary>
    /// Opens Word documents through late-bound COM calls on one Word instance shared by every
    /// parser; the twin of ExcelDocumentParser.
    /// </summary>
    internal class WordDocumentParser : OfficeDocumentParser
    {
        /// <summary>
        /// COM error Word reports for a wrong password; InnerOpen returns false for it and rethrows
        /// any other error.
        /// </summary>
        private const int ERROR_PASSWORD = unchecked((int)0x800A1520);
        /// <summary>
        /// Null before OpenDocument and after CloseDocument; the property getters and SaveDocument
        /// dereference it directly.
        /// </summary>
        private MT.Document _wordDocument;

        public WordDocumentParser(OfficeDocument document) : base(document)
        {
        }

        protected override object BuiltInDocumentProperties
        {
            get { return _wordDocument.BuiltInDocumentProperties; }
        }

        protected override object CustomDocumentProperties
        {
            get { return _wordDocument.CustomDocumentProperties; }
        }

        /// <summary>
        /// Tries the stored passwords first, then asks for the open password and then for the
        /// write password, as the Excel parser does. Cancelling either dialog throws
        /// OperationCanceledException.
        /// </summary>
        protected override void OpenDocument()
        {
            // Reopening first closes the previous document without saving, so any changes not yet
            // saved are lost.
            if (null != _wordDocument)
                CloseDocument();

            string path = Document.Storage.LocalCopyPath;
            // Passwords are keyed by the local path, with the suffix :w for the write password,
            // and the same keys are written back at the end.
            object openPassword = OfficeDocPwdManager.GetDocumentPassword(path);
            object writePassword = OfficeDocPwdManager.GetDocumentPassword(path + ":w");

            // Fast path: the stored passwords are tried with the document opened read-write; only
            // a password error falls through to prompting.
            if (!InnerOpen(path, openPassword, writePassword, false))
            {
                // Opening read-only with no write password tests only the open password. Each
                // failure shows the dialog and retries with the newly entered password.
                while (!InnerOpen(path, openPassword, Missing.Value, true))
                {
                    OfficeDocumentPasswordForm passwordForm = new OfficeDocumentPasswordForm(Document.Storage.Url.LocalPath);
                    if (passwordForm.ShowDialog() == DialogResult.OK)
                        openPassword = passwordForm.Password;
                    else
                        throw new OperationCanceledException(string.Format("Open document '{0}' canceled", Document.Storage.Url.LocalPath));
                }
                // The read-only document only proved the open password, so it is closed before the
                // read-write attempt.
                CloseDocument();

                // The open password is now known to work, so any further password errors are met
                // by asking for the write password.
                while (!InnerOpen(path, openPassword, writePassword, false))
                {
                    OfficeWritePasswordForm passwordForm = new OfficeWritePasswordForm(Document.Storage.Url.LocalPath);
                    if (passwordForm.ShowDialog() == DialogResult.OK)
                        writePassword = passwordForm.Password;
                    else
                        throw new OperationCanceledException(string.Format("Open document '{0}' canceled", Document.Storage.Url.LocalPath));
                }
            }
            // Reached only after an open has succeeded, so both values are ones Word accepted.
            // When no password was needed, they are stored exactly as they were read.
            OfficeDocPwdManager.RegisterDocumentPassword(path, openPassword);
            OfficeDocPwdManager.RegisterDocumentPassword(path + ":w", writePassword);
        }

        protected override void SaveDocument()
        {
            // A late-bound Save with no arguments writes the document back to the file it was
            // opened from, which is the local copy.
            _wordDocument.GetType().InvokeMember(
                "Save", BindingFlags.InvokeMethod, null, _wordDocument, new object[] { }, new CultureInfo("en-US"));
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        protected override void CloseDocument()
        {
            object missing = Missing.Value;
            // The Close arguments are SaveChanges set to false, with OriginalFormat and
            // RouteDocument left unspecified.
            _wordDocument.GetType().InvokeMember(
                "Close", BindingFlags.InvokeMethod, null, _wordDocument,
                new object[] { false, missing, missing }, new CultureInfo("en-US"));
            _wordDocument = null;
        }

        private bool InnerOpen(string localCopyPath, object passwordOpen, object passwordEdit, bool asReadOnly)
        {
            object missing = Missing.Value;
            // Positional arguments to Documents.Open.
            object[] args = new object[] {
                localCopyPath, // FileName
                false, // ConfirmConversions
                asReadOnly, // ReadOnly
                false, // AddToRecentFiles
                passwordOpen, // PasswordDocument
                missing, // PasswordTemplate
                missing, // Revert
                passwordEdit, // WritePasswordDocument
                missing // WritePasswordTemplate
                };
            try
            {
                MT.Documents documents = ApplicationHolder.Instance.WordApplication.Documents;
                _wordDocument = (MT.Document)documents.GetType().InvokeMember(
                    "Open", BindingFlags.InvokeMethod, null, documents, args, new CultureInfo("en-US"));
                return true;
            }
            catch (Exception ex)
            {
                // InvokeMember wraps errors from the called method in a TargetInvocationException,
                // so the COM error code is found on InnerException. Any other failure, including a
                // failure to start Word, is rethrown wrapped.
                if (ex.InnerException is COMException && ((COMException)ex.InnerException).ErrorCode == ERROR_PASSWORD)
                    return false;
                throw new Exception("Open word document error", ex);
            }
        }

        /// <summary>
        /// The one Word instance, started on first use and quit when the application exits.
        /// </summary>
        private class ApplicationHolder
        {
            /// <summary>
            /// Guards creation so that concurrent first callers share one Word instance.
            /// </summary>
            private static readonly object _instanceLock = new object();
            private static ApplicationHolder _instance;
            private readonly MT.ApplicationClass _wordApplication;

            private ApplicationHolder()
            {
                _wordApplication = new MT.ApplicationClass();
                System.Windows.Forms.Application.ApplicationExit += delegate { _wordApplication.Quit(); };
            }

            public static ApplicationHolder Instance
            {
                get
                {
                    lock (_instanceLock)
                    {
                        if (null == _instance)
                            _instance = new ApplicationHolder();
                    }
                    // Read outside the lock; once set, the instance is never replaced, so every
                    // later read sees the same object.
                    return _instance;
                }
            }

            public MT.ApplicationClass WordApplication
            {
                get { return _wordApplication; }
            }
        }
    }
}
