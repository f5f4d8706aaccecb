/*
 * Reverses an installation of the CS library into up to two product installations, a Full one and
 * a Campus one, and then removes the installer's own traces. Uninstall reads each target's
 * installation and environments folders from InstallPath.ini. It deletes from those folders every
 * file that the newFiles tree placed there and that is still unchanged, then copies the saved
 * originals back from the backupData tree. UninstallComplete, a separate entry point, strips the
 * registered toolbar entries from the user's ribbon files, deletes the Programs and Features entry
 * and empties the installer folder except the running executable. Both report through the shared
 * main form, whose Processing flag halts copying once cleared, and through the progress form,
 * which is advanced once per file. Locked or protected files are reported and skipped; other
 * exceptions clear Processing and are rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Ionic.Zip;
using System.Linq;

namespace ZendaTix
{
    /// <summary>
    /// Holds no state of its own beyond the three collaborators given to the constructor; every
    /// path is derived again from _tsSetup.RegisterVersion, the installer directory and
    /// InstallPath.ini on each call.
    /// </summary>
    public class clsUninstall
    {
        /// <summary>
        /// Progress window that receives the job title, the current file path and one sub-step per
        /// processed file.
        /// </summary>
        private frmProgress _frmProgress;
        /// <summary>
        /// Main form shared with the caller: its Processing flag is read by CopyAll to stop early
        /// and cleared here on failure, and its ErrorFilesAndDirectories list collects paths that
        /// could not be deleted or copied.
        /// </summary>
        private frmMain _parent;
        /// <summary>
        /// Source of RegisterVersion, which names the ini sections, the newFiles and backupData
        /// subfolders, the version subfolder under each target path and, with " Learning" appended,
        /// the Campus key.
        /// </summary>
        private clsTsSetup _tsSetup;

        /// <summary>
        /// Only stores the references; nothing is read from them until Uninstall or
        /// UninstallComplete runs.
        /// </summary>
        public clsUninstall(frmProgress frmProgress, frmMain parent, clsTsSetup tsSetup)
        {
            _frmProgress = frmProgress;
            _parent = parent;
            _tsSetup = tsSetup;
        }

        #region Methods
        /// <summary>
        /// Runs the two file phases in order: first delete installed files for each target, then
        /// restore backed-up originals, because a restored original must not be removed by the
        /// delete pass. Returns true when both phases finish, false when a restore copy stops
        /// early, and rethrows any exception after clearing _parent.Processing.
        /// </summary>
        public bool Uninstall()
        {
            // Starts true and gates each phase; it becomes false only when a restore step returns
            // false or an exception is caught.
            bool outVal = true;
            Dictionary<string, string> dicTeklaVersion = null;
            Dictionary<string, string> dicTeklaEnvironments = null;

            _parent.LogWriter.WriteLineLog(string.Format("Uninstallation process started - Action: {0}, Date: {1}, Time: {2}", clsEnums.EAction.Uninstall.ToString(), DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            // When Program.IsInstalled is false nothing is touched on disk and the method falls
            // through to the else branch.
            if (Program.IsInstalled)
            {
                #region Begin uninstallation
                try
                {
                    // Names in this set are skipped by the delete and restore passes; lookups use
                    // lowercased file names, so entries must be added in lower case, as the one
                    // here is.
                    HashSet<string> exceptionFileList = new HashSet<string>();

                    exceptionFileList.Add(Path.GetFileName("applications.inp"));

                    // The ini file is taken from the WindowsInstallerPath backupData folder, while
                    // the newFiles and backupData trees walked below are found next to the running
                    // executable.
                    string iniInstallPath = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");

                    // Yields a dictionary with at most one entry, keyed by RegisterVersion, and
                    // empty when the ini has no installation path for that version; the key's
                    // presence is what enables the Full target below.
                    dicTeklaVersion = GetInstalTeklaVersionAndPath(_tsSetup.RegisterVersion, iniInstallPath);
                    // Same one-entry shape, holding the environments path; the bitmaps, help and
                    // environments destinations later index it directly and throw
                    // KeyNotFoundException when it is empty.
                    dicTeklaEnvironments = GetInstalTeklaVersionAndEnvironments(dicTeklaVersion, clsEnums.ETeklaType.Full, this._tsSetup.RegisterVersion, iniInstallPath);

                    // The Campus target uses the same ini file under the key RegisterVersion + "
                    // Learning"; for RegisterVersion "V" the section is "V Learning".
                    Dictionary<string, string> dicTeklaCampusVersion = GetInstalTeklaCampusVersionAndPath(GetTeklaCampusVersion(), iniInstallPath);
                    Dictionary<string, string> dicTeklaCampusEnvironments = GetInstalTeklaVersionAndEnvironments(dicTeklaCampusVersion, clsEnums.ETeklaType.Campus, GetTeklaCampusVersion(), iniInstallPath);

                    // Each installed target is announced with its installation path and then its
                    // version string.
                    if (dicTeklaVersion.ContainsKey(this._tsSetup.RegisterVersion))
                    {
                        _parent.WriteMessage(dicTeklaVersion[this._tsSetup.RegisterVersion], clsEnums.EMessageType.Info);
                        _parent.WriteMessage(this._tsSetup.RegisterVersion, clsEnums.EMessageType.Info);
                    }
                    if (dicTeklaCampusVersion.ContainsKey(this.GetTeklaCampusVersion()))
                    {
                        _parent.WriteMessage(dicTeklaCampusVersion[this.GetTeklaCampusVersion()], clsEnums.EMessageType.Info);
                        _parent.WriteMessage(this.GetTeklaCampusVersion(), clsEnums.EMessageType.Info);
                    }

                    // All three directories are resolved from the executable's folder, so the
                    // uninstaller must run from the folder that holds its newFiles and backupData
                    // trees.
                    DirectoryInfo installerDi = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                    DirectoryInfo backupDataDi = new DirectoryInfo(Path.Combine(installerDi.FullName, "backupData"));
                    DirectoryInfo newFilesDi = new DirectoryInfo(Path.Combine(installerDi.FullName, "newFiles"));

                    // Four steps are counted for each target that has an ini entry, giving a total
                    // of 0, 4 or 8; with both targets present SetProgressBar receives 8.
                    int totalJobStep = 0;
                    if (dicTeklaVersion.ContainsKey(this._tsSetup.RegisterVersion))
                    {
                        totalJobStep += 4;  // Check for existing application in Full Tekla, Delete CS files, Copy original values, Clean registry
                    }
                    if (dicTeklaCampusVersion.ContainsKey(this.GetTeklaCampusVersion()))
                    {
                        totalJobStep += 4;
                    }

                    // set progress bar total step count
                    _frmProgress.SetProgressBar(totalJobStep);


                    _parent.WriteMessage(clsInfo.Localize("albl_DeletingFiles"), clsEnums.EMessageType.Info);
                    _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_DeletingFiles");

                    // The same ini path as iniInstallPath, read again for the executable checks.
                    string iniInstallPathTemp = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");

                    // These are the raw installation paths for each target, used only to locate
                    // the executables below.
                    string full_Tekla_Version = clsInstall.ReadFromIniFile(this._tsSetup.RegisterVersion, "InstallationPath", iniInstallPathTemp);
                    string campus_Tekla_Version = clsInstall.ReadFromIniFile(this.GetTeklaCampusVersion(), "InstallationPath", iniInstallPathTemp);

                    // The executable sits at installation path, RegisterVersion, nt, bin; for
                    // installation path "P" and version "V" that is
                    // P\V\nt\bin\TeklaStructures.exe. The Campus check also uses RegisterVersion
                    // as the version folder.
                    string tsExePath = Path.Combine(full_Tekla_Version, this._tsSetup.RegisterVersion, "nt", "bin", "TeklaStructures.exe");
                    string campusPath = Path.Combine(campus_Tekla_Version, this._tsSetup.RegisterVersion, "nt", "bin", "TeklaStructures.exe");

                    // A target whose executable is missing is skipped entirely by both the delete
                    // and the restore routines, even when the ini lists it.
                    bool tsExeExists = File.Exists(tsExePath);
                    bool campusExeExists = File.Exists(campusPath);

                    #region Deleting CS Library file

                    // Delete phase: removes the files that the installation added or replaced.
                    if (outVal)
                    {
                        try
                        {
                            // Both routines see every newFiles subfolder, and each acts only when
                            // the folder name exactly matches its own dictionary key (default
                            // case-sensitive comparison); for version "V", folder "V" is handled
                            // by the Full routine and "V Learning" by the Campus routine.
                            foreach (DirectoryInfo newFilesSubDir in newFilesDi.GetDirectories())
                            {
                                UninstallFullTekla(tsExeExists, dicTeklaVersion, dicTeklaEnvironments, newFilesSubDir, exceptionFileList);

                                UninstallTeklaCampus(campusExeExists, dicTeklaCampusVersion, dicTeklaCampusEnvironments, newFilesSubDir, exceptionFileList);
                            }
                        }
                        catch(Exception ex)
                        {
                            // The rethrown exception is caught again by the outer handler, which
                            // repeats these steps and rethrows to the caller.
                            outVal = false;
                            _parent.Processing = false;
                            throw ex;
                        }
                    }
                    #endregion

                    #region Recovery original files

                    // Restore phase: copies the saved originals back over the locations cleared
                    // above.
                    if (outVal)
                    {
                        _parent.WriteMessage(clsInfo.Localize("albl_CopyingFiles"), clsEnums.EMessageType.Info);
                        _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_CopyingFiles");

                        // Counts every file under backupData at any depth, including files of a
                        // target that is skipped; this single total is passed to every CopyAll
                        // call as the progress denominator.
                        int totalFilesCount = backupDataDi.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;
                        foreach (var backupSubDir in backupDataDi.GetDirectories())
                        {
                            // A false result comes from CopyAll when Processing was cleared or a
                            // destination folder could not be created, and it ends the restore
                            // loop for all remaining subfolders.
                            outVal = RestoreFullTekla(tsExeExists, dicTeklaVersion, dicTeklaEnvironments, backupSubDir, exceptionFileList, totalFilesCount);
                            if (!outVal) break;

                            outVal = RestoreTeklaCampus(campusExeExists, dicTeklaCampusVersion, dicTeklaCampusEnvironments, backupSubDir, exceptionFileList, totalFilesCount);
                            if (!outVal) break;
                        }
                    }
                    #endregion

                    #region Finalizing uninstallation

                    // The progress form is marked complete whether or not the restore finished;
                    // only a false result also clears Processing.
                    _frmProgress.SetComplete();
                    if (!outVal)
                        _parent.Processing = false;
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception from reading the ini, walking the trees or a non-IO failure
                    // inside the routines ends here; Processing is cleared so the main form leaves
                    // its busy state before the caller sees the exception.
                    outVal = false;
                    _parent.Processing = false;
                    throw ex;
                }
                #endregion
            }
            else
            {
                // Nothing was installed, so only the flag is cleared and a log line written;
                // outVal is still true and is returned as such.
                _parent.Processing = false;
                _parent.LogWriter.WriteLineLog("CS Library is not uninstalled");
            }
            return outVal;
        }

        /// <summary>
        /// Undoes the registration side of the installation in a fixed order: ribbon toolbar
        /// entries, then the Programs and Features key, then the installer folder contents. A
        /// failure in any step skips the later steps, clears Processing, logs and rethrows.
        /// </summary>
        public bool UninstallComplete()
        {
            bool outVal = true;
            try
            {
                DirectoryInfo installerDirectory = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                #region Clean UI and registry
                if (outVal)
                {
                    // Logged before the toolbar step, which runs first inside this block.
                    _parent.LogWriter.WriteLineLog("Cleaning registry");

                    _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_CleaningRegistry");
                    _frmProgress.CurrentJobText = string.Empty;

                    _parent.WriteMessage(clsInfo.Localize("albl_CleaningRegistry"), clsEnums.EMessageType.Info);

                    // 1. Rentalin ToolBar
                    UninstallRentalinToolBar();

                    // 2. Remove entry from "Programs and Features"
                    RemoveFromProgramsAndFeatures();

                    // 3. Clean Uninstaller files
                    CleanUninstallerFiles(installerDirectory);
                }
                #endregion

                if (!outVal)
                {
                    _parent.Processing = false;
                    _parent.LogWriter.WriteLineLog("Uninstallation CS Library is not completed");
                }
            }
            catch (Exception ex)
            {
                // An exception from the toolbar XML, the registry or a non-IO deletion failure
                // lands here; files already deleted by CleanUninstallerFiles stay deleted.
                outVal = false;
                _parent.Processing = false;

                _parent.LogWriter.WriteLineLog("Uninstallation CS Library is not completed");

                throw ex;
            }

            return outVal;
        }

        /// <summary>
        /// Returns a dictionary with one entry, version string to installation path, or an empty
        /// one when the ini value for tsVersion is null or empty; the caller tests for the key
        /// rather than for a null result.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaCampusVersionAndPath(string tsVersion, string iniInstallPath)
        {
            // This list required to show user which version can uninstall... 
            Dictionary<string, string> _teklaAndPath = new Dictionary<string, string>();

            try
            {
                // The version string is used as the ini section, so the Campus key must match the
                // section name exactly, including the " Learning" suffix.
                string folderPath = clsInstall.ReadFromIniFile(tsVersion, "InstallationPath", iniInstallPath);

                // An empty value leaves the dictionary empty, which later disables every step for
                // this target.
                if (!string.IsNullOrEmpty(folderPath))
                {
                    _teklaAndPath.Clear();
                    _teklaAndPath.Add(tsVersion, folderPath);
                }
            }
            catch (Exception ex)
            {
                // The partly built dictionary is cleared before the exception propagates; the
                // caller never receives it.
                _teklaAndPath.Clear();
                throw ex;
            }
            return _teklaAndPath;
        }

        /// <summary>
        /// Reads the EnvironmentsPath value for tsVersion and returns it as a one-entry dictionary
        /// keyed by tsVersion, or an empty dictionary when the value is null or empty. The result
        /// depends only on tsVersion and iniInstallPath.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaVersionAndEnvironments(Dictionary<string, string> dicVersion, clsEnums.ETeklaType teklaType, string tsVersion, string iniInstallPath)
        {
            Dictionary<string, string> _teklaAndEnvPath = new Dictionary<string, string>();
            try
            {
                // For the Full target the caller passes RegisterVersion; for Campus it passes the
                // " Learning" string, so both targets read their own sections.
                string folderPath = clsInstall.ReadFromIniFile(tsVersion, "EnvironmentsPath", iniInstallPath);

                if (!string.IsNullOrEmpty(folderPath))
                {
                    _teklaAndEnvPath.Clear();
                    _teklaAndEnvPath.Add(tsVersion, folderPath);
                }
            }
            catch (Exception ex)
            {
                _teklaAndEnvPath.Clear();
                throw ex;
            }

            return _teklaAndEnvPath;
        }

        /// <summary>
        /// Same lookup as the Campus variant but called with RegisterVersion; the single entry maps
        /// that version to its installation path.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaVersionAndPath(string tsVersion, string iniInstallPath)
        {
            // This list required to show user which version can uninstall... 
            Dictionary<string, string> _teklaAndPath = new Dictionary<string, string>();
            List<Tuple<string, string, string, string>> _teklaVersionList = new List<Tuple<string, string, string, string>>();
            try
            {
                // The resulting value becomes the base for every non-bitmaps, non-help data
                // destination during delete and restore.
                string folderPath = clsInstall.ReadFromIniFile(tsVersion, "InstallationPath", iniInstallPath);

                if (!string.IsNullOrEmpty(folderPath))
                {
                    _teklaAndPath.Clear();
                    _teklaAndPath.Add(tsVersion, folderPath);
                }
            }
            catch (Exception ex)
            {
                _teklaAndPath.Clear();
                throw ex;
            }
            return _teklaAndPath;
        }

        /// <summary>
        /// Empties the installer folder: every subfolder is deleted, then every top-level file
        /// except the running executable. Locked or access-denied items are recorded and reported;
        /// any other failure stops the sweep and propagates.
        /// </summary>
        private void CleanUninstallerFiles(DirectoryInfo installerDirectory)
        {
            try
            {
                List<string> ignoreFiles = new List<string>();

                
                // The running executable cannot delete its own file, so its name, lowercased, is
                // excluded; comparison below also lowercases, so casing differences still match.
                ignoreFiles.Add(Path.GetFileName(Application.ExecutablePath).ToLower());

                // Subfolders go first, which removes the newFiles, backupData and any other trees
                // before the loose files are handled.
                foreach (DirectoryInfo subDir in installerDirectory.GetDirectories())
                {
                    try
                    {
                        Tools.ForceDeleteDirectory(subDir);
                    }
                    catch (Exception ex)
                    {
                        // IOException and UnauthorizedAccessException mean the folder is in use or
                        // protected: the path is added to ErrorFilesAndDirectories, a localized
                        // error is shown, and the loop moves to the next folder.
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            _parent.ErrorFilesAndDirectories.Add(subDir.FullName);

                            StringBuilder message = new StringBuilder();
                            message.Clear();
                            message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_directory"));
                            message.AppendFormat(" {0}", subDir.FullName);
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                            _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                        }
                        else
                            throw ex;
                    }
                }
                // Only files directly in the installer folder are handled here; their subfolders
                // are already gone.
                foreach (FileInfo subFile in installerDirectory.GetFiles())
                {
                    // For an executable named "Setup.exe", a file listed as "SETUP.EXE" is also
                    // kept, because both sides are lowercased before comparison.
                    if (!ignoreFiles.Contains(subFile.Name.ToLower()))
                    {
                        try
                        {
                            Tools.ForceDeleteFile(subFile);
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                _parent.ErrorFilesAndDirectories.Add(subFile.FullName);

                                StringBuilder message = new StringBuilder();
                                message.Clear();
                                message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                                message.AppendFormat(" {0}", subFile.FullName);
                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                            }
                            else
                                throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Recursively copies source into target, overwriting existing files, and returns false as
        /// soon as Processing is found cleared or the target folder cannot be created. Each file,
        /// copied, skipped or failed, advances the progress form once against totalFilesCount;
        /// files whose lowercased names are in exceptionFiles are skipped unless exceptionFiles is
        /// null.
        /// </summary>
        private bool CopyAll(DirectoryInfo source, DirectoryInfo target, HashSet<string> exceptionFiles, int totalFilesCount)
        {
            bool outVal = true;

            // Checked on entry so a cleared flag stops each recursive call before it creates any
            // folder.
            if (!_parent.Processing)
            {
                outVal = false;
                return outVal;
            }

            try
            {
                // The target may already exist from the caller or from CreateSubdirectory; it is
                // created only when missing.
                if (!Directory.Exists(target.FullName))
                {
                    try
                    {
                        Directory.CreateDirectory(target.FullName);
                    }
                    catch (Exception ex)
                    {
                        // A folder that cannot be created is reported but not added to
                        // ErrorFilesAndDirectories, and returning false stops the caller's loop as
                        // well.
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            StringBuilder message = new StringBuilder();
                            message.Clear();
                            message.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                            message.AppendFormat(" {0}", target.FullName);
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                            _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);

                            outVal = false;
                            return outVal;
                        }
                        else
                            throw ex;
                    }
                }

                _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_CopyingFiles");

                string copyfile = string.Empty;
                // Files are copied before subfolders, so a cancel during the file loop leaves
                // nested folders untouched.
                foreach (FileInfo fi in source.GetFiles())
                {
                    // Re-checked per file so cancellation takes effect between files rather than
                    // only between folders.
                    if (!_parent.Processing)
                    {
                        outVal = false;
                        break;
                    }

                    try
                    {
                        // A null set means copy everything; the environments restore passes null,
                        // so exception names apply only to data folders.
                        if (exceptionFiles == null)
                        {
                            copyfile = Path.Combine(target.FullName, fi.Name);
                            fi.CopyTo(copyfile, true);
                        }
                        else
                        {
                            // Names are lowercased before lookup, so the set must hold lowercase
                            // entries.
                            if (!exceptionFiles.Contains(fi.Name.ToLower()))
                            {
                                copyfile = Path.Combine(target.FullName, fi.Name);
                                fi.CopyTo(copyfile, true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A locked or protected target file is recorded by its destination path
                        // and reported, and copying continues with the next file; other exceptions
                        // propagate.
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            _parent.ErrorFilesAndDirectories.Add(copyfile);

                            StringBuilder message = new StringBuilder();
                            message.Clear();
                            message.Append(clsInfo.Localize("albl_The_process_cannot_copy_the_file"));
                            message.AppendFormat(" {0}", copyfile);
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Copying_skipped"));

                            _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                        }
                        else
                            throw ex;
                    }
                    // Progress shows the source path, and the sub-step is counted even when the
                    // file was skipped or failed, keeping the step count aligned with the file
                    // total.
                    _frmProgress.CurrentJobText = fi.FullName;
                    _frmProgress.MakeSubStep(totalFilesCount);
                }
                // Subfolders are processed after files, depth-first, and a false result from any
                // of them ends the loop and is returned.
                foreach (DirectoryInfo subSource in source.GetDirectories())
                {
                    // CreateSubdirectory returns the existing folder when it is already present,
                    // so a repeated restore over the same tree does not fail here.
                    DirectoryInfo newTarget = target.CreateSubdirectory(subSource.Name);
                    outVal = CopyAll(subSource, newTarget, exceptionFiles, totalFilesCount);
                    if (!outVal)
                        break;
                }
            }
            catch (Exception ex)
            {
                outVal = false;
                throw ex;
            }
            return outVal;
        }
        
        /// <summary>
        /// Builds the Campus key by appending " Learning" to RegisterVersion after a space;
        /// RegisterVersion "V" gives "V Learning". This string names the ini section, the newFiles
        /// and backupData subfolder, and the dictionary key.
        /// </summary>
        private string GetTeklaCampusVersion()
        {
            try
            {
                return string.Format("{0} {1}", this._tsSetup.RegisterVersion, "Learning");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes folderPath and any of its descendants that end up empty, working bottom-up.
        /// Folders still holding files are kept, and locked folders are reported and skipped.
        /// </summary>
        private void RemoveEmptyFolders(string folderPath)
        {
            // Children are handled first so that a parent emptied by their removal can be deleted
            // in the same call.
            string[] folders = Directory.GetDirectories(folderPath);
            if (folders.Length > 0)
                foreach (string folder in folders)
                    RemoveEmptyFolders(folder);

            // Queried again after recursion because child folders may have just been removed; if A
            // holds only an empty folder B, B is deleted first, then A is found empty and deleted
            // too. The starting folder itself is deleted when empty.
            if ((Directory.GetDirectories(folderPath).Length == 0) && (Directory.GetFiles(folderPath).Length == 0))
            {
                try
                {
                    Tools.ForceDeleteDirectory(folderPath);
                }
                catch (Exception ex)
                {
                    // A folder that cannot be removed is recorded and reported; its parent then
                    // still has a child and is kept.
                    if (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        _parent.ErrorFilesAndDirectories.Add(folderPath);

                        StringBuilder message = new StringBuilder();
                        message.Clear();
                        message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_directory"));
                        message.AppendFormat(" {0}", folderPath);
                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                        _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                    }
                    else
                        throw ex;
                }
            }
        }

        /// <summary>
        /// Deletes the program's key, named by clsConstants.installGUID, from the machine-wide
        /// Uninstall list. A missing Uninstall key or a failed deletion becomes an exception with a
        /// localized message.
        /// </summary>
        private void RemoveFromProgramsAndFeatures()
        {
            RegistryKey rKey = null;
            // Choosing the 64-bit view on a 64-bit OS reaches the native Uninstall key even from a
            // 32-bit process, which otherwise would be redirected to the WOW6432Node copy.
            if (Environment.Is64BitOperatingSystem)
            {
                rKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                rKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            }

            // Opening the key for writing under HKEY_LOCAL_MACHINE requires write permission
            // there; the key handle is disposed when the block ends.
            using (RegistryKey k = rKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", true))
            {
                // A null key means the Uninstall path does not exist in the chosen view; this
                // exception is not wrapped.
                if (k == null)
                    throw new Exception(clsInfo.Localize("albl_Uninstall_registry_key_not_found"));

                try
                {
                    // DeleteSubKey throws ArgumentException when the subkey is missing, so
                    // existence is checked first and an absent entry is treated as already
                    // removed.
                    if (k.OpenSubKey(clsConstants.installGUID, false) != null)
                        k.DeleteSubKey(clsConstants.installGUID);
                }
                catch (Exception ex)
                {
                    // The original exception is kept as the inner exception, for example an
                    // InvalidOperationException when the subkey still has child keys.
                    throw new Exception(clsInfo.Localize("albl_An_error_occurred_writing_uninstall_information_to_the_registry"), ex);
                }
            }
        }
        
        /// <summary>
        /// Copies the Full target's backup back into place when its executable exists and the
        /// backup subfolder name equals RegisterVersion. Data subfolders bitmaps and help go under
        /// the environments path, other data subfolders under the installation path, and
        /// environments under the environments path; returns false when a copy stops early.
        /// </summary>
        private bool RestoreFullTekla(bool tsExeExists, Dictionary<string, string> dicTeklaVersion, Dictionary<string, string> dicTeklaEnvironments, DirectoryInfo backupSubDir, HashSet<string> exceptionFileList, int totalFilesCount)
        {
            bool outVal = true;

            // Without the executable nothing is restored and true is returned, so the caller
            // continues with the Campus target.
            if (tsExeExists)
            {
                // Exact, case-sensitive match against the single dictionary key; any other backup
                // subfolder is ignored by this routine.
                if (dicTeklaVersion.ContainsKey(backupSubDir.Name))
                {
                    _parent.LogWriter.WriteLineLog("Recovery original files Tekla Structures");

                    // Only the data and environments folders are recognized; any other folder
                    // under the version backup is left unused.
                    foreach (DirectoryInfo subSubDir in backupSubDir.GetDirectories())
                    {
                        // The folder name is lowercased and compared with "data", so "Data" and
                        // "DATA" also match.
                        if (subSubDir.Name.ToLower().Equals("data".ToLower()))
                        {
                            string destinationForData = string.Empty;
                            foreach (DirectoryInfo subDir in subSubDir.GetDirectories())
                            {
                                // For environments path "E", installation path "P" and version
                                // "V": bitmaps goes to E\V\bitmaps, help to E\V\help, and a folder
                                // named macros to P\V\macros.
                                switch (subDir.Name.ToLower())
                                {
                                    case "bitmaps":
                                        destinationForData = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "bitmaps");
                                        break;
                                    case "help":
                                        destinationForData = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "help");
                                        break;
                                    default:
                                        destinationForData = Path.Combine(dicTeklaVersion[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, subDir.Name);
                                        break;
                                }

                                DirectoryInfo destinationDataDi = new DirectoryInfo(destinationForData);
                                // The folder is created ahead of CopyAll so a creation failure is
                                // reported here; CopyAll then tries again and returns false if it
                                // still fails.
                                if (!destinationDataDi.Exists)
                                {
                                    try
                                    {
                                        destinationDataDi.Create();
                                    }
                                    catch (Exception ex)
                                    {
                                        // The message names the folder and continues to CopyAll
                                        // rather than skipping it.
                                        if (ex is IOException || ex is UnauthorizedAccessException)
                                        {
                                            StringBuilder message = new StringBuilder();
                                            message.Clear();
                                            message.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                            message.AppendFormat(" {0}", destinationDataDi.FullName);
                                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                            _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                        }
                                        else
                                            throw ex;
                                    }
                                }

                                // The exception list applies to data subfolders, so listed names
                                // such as applications.inp are not restored over current files.
                                outVal = CopyAll(subDir, destinationDataDi, exceptionFileList, totalFilesCount);
                                if (!outVal) break;
                            }
                        }
                        else if (subSubDir.Name.ToLower().Equals("environments".ToLower()))
                        {
                            // The whole backup environments tree maps to E\V\environments, with E
                            // being the environments path and V being RegisterVersion.
                            string desEnvironments = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "environments");
                            DirectoryInfo destinationDataDi = new DirectoryInfo(desEnvironments);
                            // No exception list is passed, so every backed-up environments file is
                            // copied back.
                            outVal = CopyAll(subSubDir, destinationDataDi, null, totalFilesCount);
                            if (!outVal)
                                break;
                        }

                        if (!outVal)
                            break;
                    }
                }
            }

            return outVal;
        }
        
        /// <summary>
        /// Same restore as RestoreFullTekla, but driven by the Campus dictionaries and executable
        /// flag; the backup subfolder must be named RegisterVersion + " Learning".
        /// </summary>
        private bool RestoreTeklaCampus(bool campusExeExists, Dictionary<string, string> dicTeklaCampusVersion,Dictionary<string, string> dicTeklaCampusEnvironments, DirectoryInfo backupSubDir, HashSet<string> exceptionFileList, int totalFilesCount)
        {
            bool outVal = true;

            if (campusExeExists)
            {
                // Only the backupData subfolder named like the Campus key is taken by this
                // routine.
                if (dicTeklaCampusVersion.ContainsKey(backupSubDir.Name))
                {
                    _parent.LogWriter.WriteLineLog("Recovery original files Tekla Campus");

                    foreach (DirectoryInfo subSubDir in backupSubDir.GetDirectories())
                    {
                        if (subSubDir.Name.ToLower().Equals("data".ToLower()))
                        {
                            string destinationForData = string.Empty;
                            foreach (DirectoryInfo subDir in subSubDir.GetDirectories())
                            {
                                switch (subDir.Name.ToLower())
                                {
                                    case "bitmaps":
                                        // The dictionaries are indexed with the Campus key, but
                                        // the version folder inside the paths is plain
                                        // RegisterVersion; for version "V" and Campus environments
                                        // path "C", bitmaps goes to C\V\bitmaps.
                                        destinationForData = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "bitmaps");
                                        break;
                                    case "help":
                                        destinationForData = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "help");
                                        break;
                                    default:
                                        destinationForData = Path.Combine(dicTeklaCampusVersion[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, subDir.Name);
                                        break;
                                }

                                DirectoryInfo destinationDataDi = new DirectoryInfo(destinationForData);
                                if (!destinationDataDi.Exists)
                                {
                                    try
                                    {
                                        destinationDataDi.Create();
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex is IOException || ex is UnauthorizedAccessException)
                                        {
                                            StringBuilder message = new StringBuilder();
                                            message.Clear();
                                            message.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                            message.AppendFormat(" {0}", destinationDataDi.FullName);
                                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                            message.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                            _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                        }
                                        else
                                            throw ex;
                                    }
                                }

                                outVal = CopyAll(subDir, destinationDataDi, exceptionFileList, totalFilesCount);
                                if (!outVal)
                                    break;
                            }
                        }
                        else if (subSubDir.Name.ToLower().Equals("environments".ToLower()))
                        {
                            // Environments for Campus go to the Campus environments path, then
                            // RegisterVersion, then environments, copied without an exception
                            // list.
                            string desEnvironments = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "environments");
                            DirectoryInfo destinationDataDi = new DirectoryInfo(desEnvironments);
                            outVal = CopyAll(subSubDir, destinationDataDi, null, totalFilesCount);
                            if (!outVal)
                                break;
                        }

                        if (!outVal) break;
                    }
                }
            }

            return outVal;
        }

        /// <summary>
        /// Removes the toolbar entries this program registered from the model and drawing ribbon
        /// menu files of the current user. Nothing happens when the ribbon folder for this version
        /// does not exist.
        /// </summary>
        private void UninstallRentalinToolBar()
        {
            try
            {
                string localUserAppDataPath = Application.LocalUserAppDataPath.Split(new string[] { "Local" }, StringSplitOptions.RemoveEmptyEntries)[0];

                // The version folder drops every dot from RegisterVersion, so "1.2" becomes "12".
                DirectoryInfo teklaRibbonDi = new DirectoryInfo(string.Concat(localUserAppDataPath, "Local\\Trimble\\TeklaStructures\\", this._tsSetup.RegisterVersion.Replace(".", ""), "\\UI\\Ribbons\\"));
                if (teklaRibbonDi.Exists)
                {
                    // The two ribbon files are built as FileInfo objects without checking
                    // existence; UpdateTeklasToolbars skips a file that is not there.
                    FileInfo menuFileInfo = new FileInfo(Path.Combine(teklaRibbonDi.FullName, "albl_up_Full--main_menu.xml"));
                    FileInfo drawMenuFileInfo = new FileInfo(Path.Combine(teklaRibbonDi.FullName, "albl_up_Full--edit_draw_menu.xml"));

                    // Each ribbon file is paired with a registration file under
                    // WindowsInstallerPath\reg whose name embeds the dotless version, for example
                    // CS_Model_Toolbars_TS12.xml for version "1.2"; the drawing file follows the
                    // same pattern.
                    string regMenuFullPath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format("CS_Model_Toolbars_TS{0}.xml", this._tsSetup.RegisterVersion.Replace(".", "")));
                    UpdateTeklasToolbars(menuFileInfo, regMenuFullPath);

                    regMenuFullPath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format("CS_Drawing_Toolbars_TS{0}.xml", this._tsSetup.RegisterVersion.Replace(".", "")));
                    UpdateTeklasToolbars(drawMenuFileInfo, regMenuFullPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the files that the Full installation copied from newFiles, mapping each newFiles
        /// path onto its destination with the same folder rules as the restore. A destination file
        /// is removed only when it still matches the newFiles copy, and empty folders left behind
        /// are pruned after each mapped folder.
        /// </summary>
        private void UninstallFullTekla(bool tsExeExists, Dictionary<string, string> dicTeklaVersion,Dictionary<string, string> dicTeklaEnvironments, DirectoryInfo newFilesSubDir, HashSet<string> exceptionFileList)
        {
            if (tsExeExists)
            {
                // Only the newFiles subfolder whose name equals RegisterVersion is processed; all
                // checks are exact string matches.
                if (dicTeklaVersion.ContainsKey(newFilesSubDir.Name))
                {
                    foreach (DirectoryInfo subSubDir in newFilesSubDir.GetDirectories())
                    {
                        if (subSubDir.Name.ToLower().Equals("data".ToLower()))
                        {
                            _parent.LogWriter.WriteLineLog("Uninstallation CS Library from Tekla Structures - Data");

                            string destinationForData = string.Empty;

                            // One total is counted per data folder, covering all files at any
                            // depth, and every sub-step below is reported against it.
                            int totalFilesCount = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;
                            foreach (DirectoryInfo subDir in subSubDir.GetDirectories())
                            {
                                // Uses the same destination rules as RestoreFullTekla, so each
                                // deleted file sits exactly where the restore will later write its
                                // original.
                                switch (subDir.Name.ToLower())
                                {
                                    case "bitmaps":
                                        destinationForData = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "bitmaps");
                                        break;
                                    case "help":
                                        destinationForData = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "help");
                                        break;
                                    default:
                                        destinationForData = Path.Combine(dicTeklaVersion[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, subDir.Name);
                                        break;
                                }

                                DirectoryInfo destinationDataDi = new DirectoryInfo(destinationForData);

                                // Recursive listing, so files in nested folders are mapped by
                                // their relative path below subDir.
                                var allFiles = subDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).ToList();

                                foreach (var file in allFiles)
                                {
                                    // Maps the source path to the destination by replacing the
                                    // subDir prefix, with both lowercased. For subDir "X\macros"
                                    // and destination "P\V\macros", "X\macros\a\f.txt" becomes
                                    // "p\v\macros\a\f.txt"; Windows paths ignore case, so the
                                    // lowercased path still finds the file.
                                    var str = file.FullName.ToLower().Replace(subDir.FullName.ToLower(), destinationDataDi.FullName.ToLower());
                                    var fileToUninstall = new FileInfo(str);
                                    // Combining a single path returns it unchanged, so the
                                    // progress text is the destination file path.
                                    _frmProgress.CurrentJobText = System.IO.Path.Combine( new string [] { fileToUninstall.FullName});
                                    // Checked on the lowercased destination name, so a listed file
                                    // such as applications.inp is never deleted.
                                    if (!exceptionFileList.Contains(fileToUninstall.Name.ToLower()))
                                    {
                                        // A missing destination file is skipped. An existing one
                                        // is deleted only when its last-write time and length both
                                        // equal the newFiles copy, so a file changed after
                                        // installation is left in place.
                                        if (fileToUninstall.Exists)
                                        {
                                            // Ne diramo ono ko nije azurirano...
                                            if (file.LastWriteTime == fileToUninstall.LastWriteTime && file.Length == fileToUninstall.Length)
                                            {
                                                try
                                                {
                                                    Tools.ForceDeleteFile(fileToUninstall);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A file in use or protected is recorded and
                                                    // reported, and the loop continues; other exceptions
                                                    // end the whole uninstall.
                                                    if (ex is IOException || ex is UnauthorizedAccessException)
                                                    {
                                                        _parent.ErrorFilesAndDirectories.Add(fileToUninstall.FullName);

                                                        StringBuilder message = new StringBuilder();
                                                        message.Clear();
                                                        message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                                                        message.AppendFormat(" {0}", fileToUninstall.FullName);
                                                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                                        _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                                    }
                                                    else
                                                        throw ex;
                                                }
                                            }
                                        }
                                    }
                                    // Advanced for every listed file, including skipped and
                                    // missing ones, so the count reaches the folder's total.
                                    _frmProgress.MakeSubStep(totalFilesCount);
                                }
                                // Prunes empty folders under this destination, and the destination
                                // itself if it ends up empty; folders holding other files survive.
                                this.RemoveEmptyFolders(destinationDataDi.FullName);
                            }
                        }
                        else if (subSubDir.Name.ToLower().Equals("environments".ToLower()))
                        {
                            _parent.LogWriter.WriteLineLog("Uninstallation CS Library from Tekla Structures - Environments");
                            // The environments tree is counted and walked as a whole rather than
                            // per subfolder.
                            int totalFilesCount = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;

                            // Destination is the environments path, then RegisterVersion, then
                            // environments.
                            string desEnvironments = Path.Combine(dicTeklaEnvironments[this._tsSetup.RegisterVersion], this._tsSetup.RegisterVersion, "environments");
                            DirectoryInfo destinationDataDi = new DirectoryInfo(desEnvironments);
                            var allFiles = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).ToList();

                            foreach (var file in allFiles)
                            {
                                // The same lowercase prefix replacement as the data branch,
                                // applied with the environments folder as the prefix.
                                var str = file.FullName.ToLower().Replace(subSubDir.FullName.ToLower(), destinationDataDi.FullName.ToLower());
                                var fileToUninstall = new FileInfo(str);
                                _frmProgress.CurrentJobText = System.IO.Path.Combine(new string[] { fileToUninstall.FullName });
                                // This branch has no exception-list check; every existing
                                // destination file whose time and length match its newFiles copy
                                // is deleted.
                                if (fileToUninstall.Exists)
                                {
                                    // Ne diramo ono ko nije azurirano...
                                    if (file.LastWriteTime == fileToUninstall.LastWriteTime && file.Length == fileToUninstall.Length)
                                    {
                                        try
                                        {
                                            Tools.ForceDeleteFile(fileToUninstall);
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex is IOException || ex is UnauthorizedAccessException)
                                            {
                                                _parent.ErrorFilesAndDirectories.Add(fileToUninstall.FullName);

                                                StringBuilder message = new StringBuilder();
                                                message.Clear();
                                                message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                                                message.AppendFormat(" {0}", fileToUninstall.FullName);
                                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                                _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                            }
                                            else
                                                throw ex;
                                        }
                                    }
                                }
                                // One sub-step per listed file, counted against the environments
                                // total.
                                _frmProgress.MakeSubStep(totalFilesCount);
                            }
                            // Only empty folders under the environments destination are removed,
                            // including that folder itself when empty.
                            this.RemoveEmptyFolders(destinationDataDi.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Campus counterpart of UninstallFullTekla: same matching, deletion and pruning rules,
        /// using the Campus dictionaries, executable flag and the newFiles subfolder named
        /// RegisterVersion + " Learning".
        /// </summary>
        private void UninstallTeklaCampus(bool campusExeExists, Dictionary<string, string> dicTeklaCampusVersion, Dictionary<string, string> dicTeklaCampusEnvironments, DirectoryInfo newFilesSubDir, HashSet<string> exceptionFileList)
        {
            if (campusExeExists)
            {
                // Exact match against the Campus key, so a newFiles folder named plain
                // RegisterVersion is left to the Full routine.
                if (dicTeklaCampusVersion.ContainsKey(newFilesSubDir.Name))
                {
                    foreach (DirectoryInfo subSubDir in newFilesSubDir.GetDirectories())
                    {
                        if (subSubDir.Name.ToLower().Equals("data".ToLower()))
                        {
                            _parent.LogWriter.WriteLineLog("Uninstallation CS Library from Tekla Campus - Data");

                            string destinationForData = string.Empty;

                            int totalFilesCount = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;
                            foreach (DirectoryInfo subDir in subSubDir.GetDirectories())
                            {
                                switch (subDir.Name.ToLower())
                                {
                                    case "bitmaps":
                                        // The Campus key selects the base path, while the version
                                        // folder inside it is plain RegisterVersion, matching the
                                        // Campus restore paths.
                                        destinationForData = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "bitmaps");
                                        break;
                                    case "help":
                                        destinationForData = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "help");
                                        break;
                                    default:
                                        destinationForData = Path.Combine(dicTeklaCampusVersion[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, subDir.Name);
                                        break;
                                }

                                DirectoryInfo destinationDataDi = new DirectoryInfo(destinationForData);

                                var allFiles = subDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).ToList();

                                foreach (var file in allFiles)
                                {
                                    // Maps the newFiles path to the Campus destination by
                                    // lowercase prefix replacement, as in the Full routine.
                                    var str = file.FullName.ToLower().Replace(subDir.FullName.ToLower(), destinationDataDi.FullName.ToLower());
                                    var fileToUninstall = new FileInfo(str);
                                    _frmProgress.CurrentJobText = System.IO.Path.Combine(new string[] { fileToUninstall.FullName });
                                    // Names in the exception list are kept, compared on the
                                    // lowercased destination name.
                                    if (!exceptionFileList.Contains(fileToUninstall.Name.ToLower()))
                                    {
                                        // Deleted only if the file exists and its last-write time
                                        // and length both equal the newFiles copy.
                                        if (fileToUninstall.Exists)
                                        {
                                            // Ne diramo ono ko nije azurirano...
                                            if (file.LastWriteTime == fileToUninstall.LastWriteTime && file.Length == fileToUninstall.Length)
                                            {
                                                try
                                                {
                                                    Tools.ForceDeleteFile(fileToUninstall);
                                                }
                                                catch (Exception ex)
                                                {
                                                    if (ex is IOException || ex is UnauthorizedAccessException)
                                                    {
                                                        _parent.ErrorFilesAndDirectories.Add(fileToUninstall.FullName);

                                                        StringBuilder message = new StringBuilder();
                                                        message.Clear();
                                                        message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                                                        message.AppendFormat(" {0}", fileToUninstall.FullName);
                                                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                                        message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                                        _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                                    }
                                                    else
                                                        throw ex;
                                                }
                                            }
                                        }
                                    }
                                    _frmProgress.MakeSubStep(totalFilesCount);
                                }
                                // Removes folders under this Campus destination that are empty
                                // after deletion.
                                this.RemoveEmptyFolders(destinationDataDi.FullName);
                            }
                        }
                        else if (subSubDir.Name.ToLower().Equals("environments".ToLower()))
                        {
                            _parent.LogWriter.WriteLineLog("Uninstallation CS Library from Tekla Campus - Environments");
                            int totalFilesCount = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).Length;

                            // Campus environments destination: Campus environments path,
                            // RegisterVersion, environments.
                            string desEnvironments = Path.Combine(dicTeklaCampusEnvironments[this.GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "environments");
                            DirectoryInfo destinationDataDi = new DirectoryInfo(desEnvironments);
                            var allFiles = subSubDir.GetFiles("*.*", System.IO.SearchOption.AllDirectories).ToList();

                            foreach (var file in allFiles)
                            {
                                var str = file.FullName.ToLower().Replace(subSubDir.FullName.ToLower(), destinationDataDi.FullName.ToLower());
                                var fileToUninstall = new FileInfo(str);
                                _frmProgress.CurrentJobText = System.IO.Path.Combine(new string[] { fileToUninstall.FullName });
                                // As in the Full environments branch, no exception-list check
                                // applies; only existence and the time-and-length match decide
                                // deletion.
                                if (fileToUninstall.Exists)
                                {
                                    // Ne diramo ono ko nije azurirano...
                                    if (file.LastWriteTime == fileToUninstall.LastWriteTime && file.Length == fileToUninstall.Length)
                                    {
                                        try
                                        {
                                            Tools.ForceDeleteFile(fileToUninstall);
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex is IOException || ex is UnauthorizedAccessException)
                                            {
                                                _parent.ErrorFilesAndDirectories.Add(fileToUninstall.FullName);

                                                StringBuilder message = new StringBuilder();
                                                message.Clear();
                                                message.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                                                message.AppendFormat(" {0}", fileToUninstall.FullName);
                                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                                message.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                                _parent.WriteMessage(message.ToString(), clsEnums.EMessageType.Error);
                                            }
                                            else
                                                throw ex;
                                        }
                                    }
                                }
                                _frmProgress.MakeSubStep(totalFilesCount);
                            }
                            this.RemoveEmptyFolders(destinationDataDi.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes from the user's ribbon XML every top-level entry whose Header attribute equals
        /// the Header of an entry in the registration XML, then saves the ribbon file over itself.
        /// Only the first matching entry per registered Header is removed.
        /// </summary>
        private void UpdateTeklasToolbars(FileInfo teklaActualToolbars, string regFileFullPath)
        {
            if (teklaActualToolbars.Exists)
            {
                XmlDocument actualToolbarsXml = new XmlDocument();
                // A null resolver stops the loader from fetching external resources, such as a
                // referenced DTD, while parsing.
                actualToolbarsXml.XmlResolver = null;

                // Both files are read whole; a missing registration file makes File.ReadAllText
                // throw, ending UninstallComplete.
                actualToolbarsXml.LoadXml(File.ReadAllText(teklaActualToolbars.FullName));
                XmlDocument registerToolbarsXml = new XmlDocument();
                registerToolbarsXml.XmlResolver = null;
                registerToolbarsXml.LoadXml(File.ReadAllText(regFileFullPath));

                // LastChild is the last top-level node, which is the root element when nothing
                // follows it in the file; matching runs over its direct children only.
                foreach (XmlNode regNode in registerToolbarsXml.LastChild.ChildNodes)
                {
                    XmlNode teklaEquvalent = null;
                    // A registered node without a Header attribute throws here, outside the inner
                    // try, and aborts the update.
                    string regValue = regNode.Attributes["Header"].Value; 

                    foreach (XmlNode teklaNode in actualToolbarsXml.LastChild.ChildNodes)
                    {
                        try
                        {
                            // Ribbon nodes lacking a Header attribute throw here and are skipped
                            // by the empty catch, so comments or attribute-less elements do not
                            // stop the search.
                            var actualValue = teklaNode.Attributes["Header"].Value;
                            if (actualValue == regValue)
                            {
                                teklaEquvalent = teklaNode;
                                break;
                            }
                        }
                        catch
                        { }
                    }
                    // Removal happens after the inner loop ends, so the collection being
                    // enumerated is not modified mid-iteration.
                    if (teklaEquvalent != null)
                    {
                        actualToolbarsXml.LastChild.RemoveChild(teklaEquvalent);
                    }
                }
                // The file is rewritten even when no entry matched.
                actualToolbarsXml.Save(teklaActualToolbars.FullName);
            }
        }

        #endregion
    }
}
