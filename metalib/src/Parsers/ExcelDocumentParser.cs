/*
 * Opens, saves and closes Excel workbooks for an Office document through one shared Excel
 * instance, making each Workbooks.Open, Save and Close call late-bound with en-US culture.
 * OpenDocument first tries the passwords remembered for the local copy. If that fails, it asks for
 * an open password until a read-only open succeeds, then for a write password until a read-write
 * open succeeds, and remembers both. InnerOpen turns one COM error into a false result so these
 * loops can retry. Excel starts on first use and quits when the Windows Forms application exits.
 */
using System;
using System.Reflection;
using MT = Microsoft.Office.Interop.Excel;
using metalib.Documents;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EldaRen.Controls;

namespace metalib.Parsers
{
    internal class ExcelDocumentParser : OfficeDocumentParser
    {
        /// <summary>
        /// The COM error code that InnerOpen reports as false, which triggers a password prompt,
        /// instead of rethrowing.
        /// </summary>
        private const int ERROR_OPEN_DOC = unchecked((int)0x800A03EC);
        private MT.ApplicationClass _application;
        private MT.Workbook _ExcelDocument;

        public ExcelDocumentParser(OfficeDocument document) : base(document)
        {
        }

        private MT.ApplicationClass Application
        {
            get { return _application; }
            set { _application = value; }
        }

        private MT.Workbook ExcelDocument
        {
            get { return _ExcelDocument; }
            set { _ExcelDocument = value; }
        }

        protected override object BuiltInDocumentProperties
        {
            get { return ExcelDocument.BuiltinDocumentProperties; }
        }

        protected override object CustomDocumentProperties
        {
            get { return ExcelDocument.CustomDocumentProperties; }
        }

        protected override void OpenDocument()
        {
            // Any workbook already open is closed first.
            if (null != ExcelDocument)
                CloseDocument();

            object openPassword = OfficeDocPwdManager.GetDocumentPassword(Document.Storage.LocalCopyPath);
            // The write password is kept under the local path with ":w" appended, apart from the
            // open password for the same file.
            object writePassword = OfficeDocPwdManager.GetDocumentPassword(Document.Storage.LocalCopyPath + ":w");

            if (!InnerOpen(Document.Storage.LocalCopyPath, openPassword, writePassword, false))
            {
                // A read-only open with no write password checks only the open password. Each
                // cancel aborts with OperationCanceledException.
                while (!InnerOpen(Document.Storage.LocalCopyPath, openPassword, Missing.Value, true))
                {
                    OfficeDocumentPasswordForm passwordForm = new OfficeDocumentPasswordForm(Document.Storage.Url.LocalPath);
                    if (passwordForm.ShowDialog() == DialogResult.OK)
                        openPassword = passwordForm.Password;
                    else
                        throw new OperationCanceledException(string.Format("Open document '{0}' canceled", Document.Storage.Url.LocalPath));
                }
                // Closes the read-only workbook so it can be reopened for editing with the write
                // password.
                CloseDocument();


                while (!InnerOpen(Document.Storage.LocalCopyPath, openPassword, writePassword, false))
                {
                    OfficeWritePasswordForm passwordForm = new OfficeWritePasswordForm(Document.Storage.Url.LocalPath);
                    if (passwordForm.ShowDialog() == DialogResult.OK)
                        writePassword = passwordForm.Password;
                    else
                        throw new OperationCanceledException(string.Format("Open document '{0}' canceled", Document.Storage.Url.LocalPath));
                }
            }
            // Stored after success so the next OpenDocument for the same local copy tries these
            // passwords first.
            OfficeDocPwdManager.RegisterDocumentPassword(Document.Storage.LocalCopyPath, openPassword);
            OfficeDocPwdManager.RegisterDocumentPassword(Document.Storage.LocalCopyPath + ":w", writePassword);
        }

        protected override void SaveDocument()
        {
            CultureInfo enUsCulture = new CultureInfo("en-US");
            ExcelDocument.GetType().InvokeMember(
                "Save", BindingFlags.InvokeMethod, null, ExcelDocument, new object[] {}, enUsCulture);
        }

        protected override void CloseDocument()
        {
            object missing = Missing.Value;
            CultureInfo enUsCulture = new CultureInfo("en-US");
            // The first argument false closes the workbook without saving, so SaveDocument must
            // run first to keep changes.
            ExcelDocument.GetType().InvokeMember(
                "Close", BindingFlags.InvokeMethod, null, ExcelDocument,
                new object[] { false, missing, missing }, enUsCulture);
            ExcelDocument = null;
        }

        private bool InnerOpen(string localCopyPath, object passwordOpen, object passwordEdit, bool asReadOnly)
        {
            object missing = Missing.Value;
            object[] args = new object[] {
                localCopyPath, // filename
                missing, // updateLinks,
                asReadOnly, // readOnly
                missing, // format
                passwordOpen, // password
                passwordEdit, // writePassword
                false, // IgnoreReadOnlyRecommended
                missing, // Origin
                missing, // Delimiter
                missing, // Editable
                missing, // Notify
                missing, // Converter
                false, // AddToMru
                true, // Local
                missing // CorruptLoad
                };
            try
            {
                CultureInfo enUsCulture = new CultureInfo("en-US");
                ExcelDocument = (MT.Workbook)ApplicationHolder.Instance.ExcelApplication.Workbooks.GetType().InvokeMember(
                "Open", BindingFlags.InvokeMethod, null, ApplicationHolder.Instance.ExcelApplication.Workbooks, args, enUsCulture);
                return true;
            }
            catch (Exception ex)
            {
                // InvokeMember wraps errors from Excel in TargetInvocationException, hence the
                // InnerException check. Only this one COM code returns false; any other error is
                // rethrown wrapped.
                if (ex.InnerException is COMException && ((COMException)ex.InnerException).ErrorCode == ERROR_OPEN_DOC)
                    return false;
                throw new Exception("Open excel document error", ex);
            }
        }

        private class ApplicationHolder
        {
            private static object _instanceLock = new object();
            private static ApplicationHolder _instance;

            public static ApplicationHolder Instance
            {
                get
                {
                    // Double-checked locking: the lock is taken only while no instance exists, and
                    // the second check stops two threads from each starting Excel.
                    if (null == _instance)
                    {
                        lock (_instanceLock)
                        {
                            if (null == _instance)
                                _instance = new ApplicationHolder();
                        }
                    }
                    return ApplicationHolder._instance;
                }
            }

            private MT.ApplicationClass _ExcelApplication;

            public MT.ApplicationClass ExcelApplication
            {
                get { return _ExcelApplication; }
                private set { _ExcelApplication = value; }
            }

            private ApplicationHolder()
            {
                StartExcelApplication();
                // Ties Excel's lifetime to the application, since nothing else here calls Quit on
                // the shared instance.
                System.Windows.Forms.Application.ApplicationExit += Application_ApplicationExit;
            }

            void Application_ApplicationExit(object sender, EventArgs e)
            {
                ExcelApplication.Quit();
            }

            private void StartExcelApplication()
            {
                ExcelApplication = new MT.ApplicationClass();
            }
        }
    }
}
