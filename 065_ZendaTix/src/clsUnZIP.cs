/*
 * Extracts every entry of a ZIP archive into a new, randomly named folder under the system temp
 * path using DotNetZip, and reports each entry to a progress form. The caller builds it with the
 * archive, the progress form and the main window, calls UnZip, then reads ExtractTempDir to find
 * the extracted files. Before each entry the main window's Processing flag is checked, so clearing
 * it stops extraction early.
 */
using System;
using System.IO;
using Ionic.Zip;

namespace ZendaTix
{
    public class clsUnZIP
    {
        private frmMain _parent;
        private frmProgress _frmProgress;
        private FileInfo _zipFileName;
        /// <summary>
        /// Null until UnZip runs CreateTemporaryDirectory.
        /// </summary>
        private DirectoryInfo _extractTempDir;

        public clsUnZIP(FileInfo zipFileName, frmProgress frmProgress, frmMain parent)
        {
            _zipFileName = zipFileName;
            _parent = parent;
            _frmProgress = frmProgress;
        }

        public DirectoryInfo ExtractTempDir { get => _extractTempDir; }

        void CreateTemporaryDirectory()
        {
            string tempDirectory = System.IO.Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            _extractTempDir = Directory.CreateDirectory(tempDirectory);
        }

        /// <summary>
        /// Returns true when all entries are extracted and false when cancelled; a missing archive
        /// or any extraction error is thrown to the caller.
        /// </summary>
        public bool UnZip()
        {
            bool retVal = true;
            ZipFile _zip = new ZipFile();

            try
            {
                // The folder is created before the existence check, so it remains even when the
                // archive is missing.
                CreateTemporaryDirectory();

                if (_zipFileName.Exists)
                {
                    _zip = Ionic.Zip.ZipFile.Read(_zipFileName.FullName);
                    _frmProgress.CurrentJobTitle = string.Format("{0} {1}", clsInfo.Localize("albl_ExtractingFile"), _zipFileName.Name);
                    int _totalItemsToProcess = _zip.Count;
                    foreach (ZipEntry zipEntry in _zip)
                    {
                        if (!_parent.Processing)
                        {
                            // Entries already extracted stay in the temp folder.
                            retVal = false;
                            break;
                        }
                        // A file of the same name already in the folder is replaced without
                        // prompting.
                        zipEntry.Extract(_extractTempDir.FullName, ExtractExistingFileAction.OverwriteSilently);
                        _frmProgress.CurrentJobText = string.Format("... {0}", zipEntry.FileName.Replace("/", "\\"));
                        _frmProgress.MakeSubStep(_totalItemsToProcess);
                    }
                }
                else
                {
                    retVal = false;
                    throw new FileNotFoundException(clsInfo.Localize("albl_FileNotFound"), _zipFileName.FullName);
                }
            }
            catch (Exception ex)
            {
                retVal = false;
                throw ex;
            }
            finally
            {
                // Runs on success, cancellation and error alike, releasing the archive.
                _zip.Dispose();
            }

            return retVal;
        }
    }
}
