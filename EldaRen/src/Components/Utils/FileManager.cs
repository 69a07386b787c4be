/*
 * Wraps a Windows Forms open or save dialog and reads whole text files into memory. The
 * constructor builds only one dialog, picked by isOpening, with a web-page filter or a project XML
 * filter picked by isProject. OpenFile reads either a given path or one picked in the open dialog.
 * It stores the path and the text, which the FileName and FileContents properties return.
 * DeleteFile removes a file if it exists and reports failures to the console.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace EldaRen.Components.Utils
{
    public class FileManager
    {
        #region public methods

        /// <summary>
        /// This constructor creates no dialog, so calls to OpenFile must then pass a path.
        /// </summary>
        public FileManager()
        { }

        /// <param name="isOpening">
        ///     Specifies whether file manager is needed for opening or for saving
        /// </param>
        public FileManager(bool isOpening, bool isProject)
        {
            // Only the dialog for the chosen direction is created, and the other field stays null.
            if (isOpening)
            {
                m_openFileDialog = new OpenFileDialog();

                if (isProject)
                {
                    this.m_openFileDialog.Filter = ProjectOpenFilter;
                    this.m_openFileDialog.Title = ProjectOpenCaption;
                }
                else
                {
                    this.m_openFileDialog.Filter = FileOpenFilter;
                    this.m_openFileDialog.Title = FileOpenCaption;
                }

                this.m_openFileDialog.FilterIndex = 2;
                
                // The open dialog rejects names that don't exist, so OpenFile only gets an
                // existing file from it.
                this.m_openFileDialog.CheckFileExists = true;
                this.m_openFileDialog.CheckPathExists = true;
                this.m_openFileDialog.AddExtension = true;
            }
            else
            {
                m_saveFileDialog = new SaveFileDialog();

                if (isProject)
                {
                    this.m_saveFileDialog.Filter = ProjectOpenFilter;
                    this.m_saveFileDialog.Title = ProjectSaveCaption;
                }
                else
                {
                    this.m_saveFileDialog.Filter = FileOpenFilter;
                    this.m_saveFileDialog.Title = FileSaveCaption;
                }

                this.m_saveFileDialog.FilterIndex = 2;

                // The save dialog accepts new file names but still requires an existing folder.
                this.m_saveFileDialog.CheckFileExists = false;
                this.m_saveFileDialog.CheckPathExists = true;
                this.m_saveFileDialog.AddExtension = true;
            }
        }

        /// <summary>
        /// Object method used for open specified file.
        /// </summary>
        public void OpenFile(String fileName)
        {
            // Text is gathered here and copied into the fields at the end, whichever branch ran.
            StringBuilder contents = new StringBuilder();

            FileStream stream = null;

            String openedPath = fileName;

            // A null name means ask the user. This needs the instance to have been built with
            // isOpening true, since only then is the open dialog set.
            if (fileName == null)
            {
                if (this.m_openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    stream = (FileStream)this.m_openFileDialog.OpenFile();

                    if (stream != null)
                    {
                        openedPath = this.m_openFileDialog.FileName;

                        StreamReader reader = new StreamReader(stream);

                        contents.Append(reader.ReadToEnd());

                        reader.Close();
                        stream.Close();
                    }
                }
                else
                {
                    // The assignments after the branches overwrite these, so a cancel ends with
                    // FileName null and FileContents an empty string.
                    m_fileContents = null;
                    m_fileNamePath = null;
                }
            }
            else
            {
                try
                {
                    // FileMode.Open fails if the file is missing. The catch blocks then print the
                    // message, and the method still records the given path with empty contents.
                    stream = new FileStream(fileName, FileMode.Open);

                    StreamReader reader = new StreamReader(stream);

                    contents.Append(reader.ReadToEnd());

                    reader.Close();
                    stream.Close();
                }
                catch (System.UnauthorizedAccessException unauthorizedEx)
                {
                    Console.WriteLine(unauthorizedEx.Message);
                }

                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Closes the stream when opening succeeded but reading threw before the Close
                    // calls above.
                    if (stream != null)
                        stream.Close();
                }
            }
            m_fileNamePath = openedPath;
            m_fileContents = contents.ToString();
        }

        public void SaveFile(String fileName)
        {
        }


        public void DeleteFile(string fileName)
        {
            try
            {
                // A missing file is a no-op rather than an error. Other failures, such as access
                // denied or the file being in use, are printed and swallowed.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                else
                {
                     // If file not exist, do nothing 
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
        }

        public void RecycleFile(string fileName, string RecycleBinPath)
        {
        }


        #endregion

        #region public properties

        /// <summary>
        /// Property which returns name of opened file.
        /// </summary>
        public string FileName
        {
            get
            {
                return m_fileNamePath;
            }
        }

        /// <summary>
        /// Property which returns content of opened file.
        /// </summary>
        public string FileContents
        {
            get
            {
                return m_fileContents;
            }
        }

        #endregion

        #region private fields

        private OpenFileDialog m_openFileDialog;
        private SaveFileDialog m_saveFileDialog;

        private string FileOpenFilter = "All Formats|*.html;*.htm;*.shtml;*.asp;*.jsp;";                 
                                                                                                          
        private string ProjectOpenFilter = "All Projects|*.xml";

        private string FileOpenCaption = "Open a file";
        private string ProjectOpenCaption = "Open a project";
        private string FileSaveCaption = "Save file as";
        private string ProjectSaveCaption = "Save project as";

        private string m_fileNamePath;
        private string m_fileContents;

        #endregion

    }
}
