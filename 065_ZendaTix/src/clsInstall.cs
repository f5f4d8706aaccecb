/*
 * Installs or repairs a package of environment files, data files and toolbar groups into a full
 * and a "Learning" installation of a target application, saving what it overwrites first.
 * Install() locates each installation (from the registry on Install, otherwise from
 * backupData\InstallPath.ini) and extracts the package zips to temporary folders. It merges the
 * country folders into the environments tree, then runs backup, copy, toolbar update and Programs
 * and Features registration in that order. All methods share the main form's installer folder,
 * log, Processing cancel flag and ErrorFilesAndDirectories list, and report to the progress form.
 */
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ZendaTix
{
    /// <summary>
    /// An instance is tied to one progress form, one main form and one setup description; the
    /// static registry and INI helpers can be called without an instance.
    /// </summary>
    public class clsInstall
    {
        #region " PRIVATE PROPERTIES "

        /// <summary>
        /// Progress form: receives the job title and current file text during copies and one
        /// MakeSubStep per file against the total passed in, and is closed through the main form's
        /// Invoke when no installation is found.
        /// </summary>
        private frmProgress _frmProgress;
        /// <summary>
        /// Main form: supplies WindowsInstallerPath (the root for the zips and the backupData,
        /// newFiles and reg folders), LogWriter, the Processing flag that every copy loop checks to
        /// stop early, the ErrorFilesAndDirectories list where skipped paths collect, and the
        /// install option flags.
        /// </summary>
        private frmMain _parent;

        #region " INI FILE VARIABLE "

        /// <summary>
        /// Reader of CS_Tools_and_macros.ini in the installer folder. Its DotNetTools map filters
        /// the environments copy, and its DotNetPlugins and CppMacros maps filter the data copy.
        /// Each map is keyed by file name, with a flag saying whether that file is installed.
        /// </summary>
        private clsToolsAndMacrosReader _toolsAndMacros;
        /// <summary>
        /// Setup description. RegisterVersion is the version key for registry lookups, INI
        /// sections, backup folder names and the version folder inside each installation.
        /// VersionZipName names the data zip.
        /// </summary>
        private clsTsSetup _tsSetup;

        #endregion

        #endregion

        #region " DLL IMPORT "

        // kernel32 is not there under Mono: the stand-in Kernel32Ini reads the INI text.
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath) { return Kernel32Ini.Kernel32.GetPrivateProfileString(section, key, def, retVal, size, filePath); }

        // kernel32 is not there under Mono: the stand-in Kernel32Ini writes the INI text.
        private static long WritePrivateProfileString(string Section, string Key, string Value, string FilePath) { return Kernel32Ini.Kernel32.WritePrivateProfileString(Section, Key, Value, FilePath); }

        #endregion

        #region " CONSTRUCTOR "

        /// <summary>
        /// The tools-and-macros INI is read here, before Install can run, so its maps are filled
        /// when CopyAll needs them. Anything the reader throws leaves the instance unconstructed,
        /// and the log line is only written after the read returns.
        /// </summary>
        public clsInstall(frmProgress frmProgress, frmMain parent, clsTsSetup tsSetup)
        {
            _frmProgress = frmProgress;
            _parent = parent;
            _tsSetup = tsSetup;

            string fileNameCs_Tools = Path.Combine(_parent.WindowsInstallerPath, ("CS_Tools_and_macros.ini"));
            _toolsAndMacros = new clsToolsAndMacrosReader(fileNameCs_Tools, _parent,_tsSetup);

            _toolsAndMacros.ReadIniFile();

            _parent.LogWriter.WriteLineLog("Read configuration INI file");
        }

        #endregion

        #region " STATIC FUNCTION "

        /// <summary>
        /// Returns the Learning installation's folder keyed by a version string. For any action but
        /// Install, it reads only InstallationPath under section tsVersion of the INI, giving one
        /// entry, or an empty dictionary when the value is empty. For Install, it scans the
        /// Uninstall registry key for entries whose DisplayName equals the fixed Learning name and
        /// which have an InstallLocation.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaCampusVersionAndPath(string tsVersion,string iniInstallPath, clsEnums.EAction action, clsLogWriter logWriter)
        {
            //2018 Learning - path
            Dictionary<string, string> dicInstallTekla = new Dictionary<string, string>();

            try
            {
                // Non-Install actions never touch the registry here; they depend on
                // BackupTeklaCampus having written the INI during an earlier Install.
                if (action != clsEnums.EAction.Install)
                {
                    string tsInstallPathFromIni = ReadFromIniFile(tsVersion, "InstallationPath", iniInstallPath);
                    if (!string.IsNullOrEmpty(tsInstallPathFromIni))
                    {
                        dicInstallTekla.Clear();
                        dicInstallTekla.Add(tsVersion, tsInstallPathFromIni);
                    }
                }
                else
                {
                    //Find install path from registry
                    RegistryKey localKey = null;

                    // The Learning lookup always uses the 32-bit registry view, whatever the OS
                    // bitness, unlike the full-version path lookup.
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    localKey = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
                    if (localKey != null)
                    {
                        foreach (string subkeyName in localKey.GetSubKeyNames())
                        {
                            RegistryKey subkey = localKey.OpenSubKey(subkeyName);

                            if (subkey != null)
                            {
                                // Missing DisplayName or InstallLocation values become empty
                                // strings, so the regex test below never sees null.
                                string version = subkey.GetValue("DisplayName") == null ? string.Empty : subkey.GetValue("DisplayName").ToString();
                                string installPath = subkey.GetValue("InstallLocation") == null ? string.Empty : subkey.GetValue("InstallLocation").ToString();

                                // Anchored at both ends and case-insensitive, so only a
                                // DisplayName equal to the literal text matches; \z rejects even a
                                // trailing newline, and names with extra words are ignored.
                                string patternLearning = @"^Tekla Structures Learning\z";
                                Regex regexLearning = new Regex(patternLearning, RegexOptions.IgnoreCase);

                                if (regexLearning.IsMatch(version))
                                {

                                    // A matching entry without an InstallLocation value is
                                    // dropped.
                                    if (subkey.GetValue("InstallLocation") != null)
                                    {
                                        // The key is rebuilt from the first three characters of
                                        // DisplayVersion. A DisplayVersion starting "211" gives
                                        // "211", then "21" + "." + "1" + " Learning" = "21.1
                                        // Learning", the same form GetTeklaCampusVersion builds
                                        // from RegisterVersion "21.1". A missing or shorter
                                        // DisplayVersion makes Substring throw, which the outer
                                        // catch rethrows.
                                        string versionConvert = subkey.GetValue("DisplayVersion") == null ? string.Empty : subkey.GetValue("DisplayVersion").ToString().Substring(0, 3);
                                        versionConvert = string.Format("{0}.{1} Learning", versionConvert.Substring(0, 2), versionConvert.Substring(2));

                                        // Two matching entries that produce the same key make Add
                                        // throw ArgumentException, which also ends the whole
                                        // lookup through the outer catch.
                                        dicInstallTekla.Add(versionConvert, installPath);
                                    }
                                }
                            }
                        }

                    }

                }
                
            }
            catch (Exception ex)
            {
                // The caller gets the exception and never a partial dictionary; clearing only
                // affects this local result.
                dicInstallTekla.Clear();
                throw ex;
            }

            //print dictionary to log start
            if (logWriter != null)
            {
                // Logging happens only when the lookup succeeded. Install passes null here, so
                // these helpers write nothing during an install.
                logWriter.WriteLineLog("List START (all installed Tekla Campus from registry)");
                logWriter.WriteDictionary(dicInstallTekla);
                logWriter.WriteLineLog("List END");
            }
                
            //print dictionary to log end

            return dicInstallTekla;
        }

        /// <summary>
        /// Maps each version key of dicVersion to the EnvDir value read from
        /// "&lt;key&gt;\setup\Common" under the Structures Environments registry key. Non-Install
        /// actions instead return EnvironmentsPath from the INI and ignore dicVersion. The Full
        /// type reads the 64-bit view on a 64-bit OS, and the Campus type always reads the 32-bit
        /// view. An empty dicVersion gives an empty result.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaVersionAndEnvironments(Dictionary<string, string> dicVersion, clsEnums.ETeklaType teklaType, string tsVersion, string iniInstallPath, clsEnums.EAction action, clsLogWriter logWriter)
        {
            //2017 i - path
            Dictionary<string, string> dicInstallEnvironments = new Dictionary<string, string>();

            try
            {
                if (action != clsEnums.EAction.Install)
                {
                    string tsEnvironmentsPathFromIni = ReadFromIniFile(tsVersion, "EnvironmentsPath", iniInstallPath);
                    if (!string.IsNullOrEmpty(tsEnvironmentsPathFromIni))
                    {
                        dicInstallEnvironments.Clear();
                        dicInstallEnvironments.Add(tsVersion, tsEnvironmentsPathFromIni);
                    }
                }
                else
                {
                    //Find Tekla environmenth path from registry

                    RegistryKey localKey = null;
                    RegistryKey localMachine = null;

                    if (teklaType == clsEnums.ETeklaType.Full)
                    {
                        if (Environment.Is64BitOperatingSystem) { localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64); }
                        else { localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32); }
                    }
                    else
                    {
                        localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    }

                    // First pass, under the Wow6432Node path. Each key gets at most one entry, and
                    // the keys come from a dictionary, so Add cannot meet a duplicate here.
                    localKey = localMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Tekla\Structures Environments");

                    if (localKey != null)
                    {
                        foreach (string key in dicVersion.Keys)
                        {
                            string subkeyTeklaName = string.Format(@"{0}\setup\Common", key);
                            RegistryKey subkeyTekla = localKey.OpenSubKey(subkeyTeklaName);

                            if (subkeyTekla != null)
                            {
                                // A missing EnvDir value is stored as an empty string. Later
                                // Path.Combine calls then build paths relative to the working
                                // directory instead of failing here.
                                string environmentePath = subkeyTekla.GetValue("EnvDir") == null ? string.Empty : subkeyTekla.GetValue("EnvDir").ToString();
                                dicInstallEnvironments.Add(key, environmentePath);
                            }
                            else
                            {
                                // Fallback when no subkey is named exactly after the key: take the
                                // first subkey whose name contains the key. Full excludes names
                                // containing "Learning", and Campus requires it. For example, key
                                // "21.1" with subkeys "21.0" and "21.1 update" selects index 1.
                                int keyNumber = -1;
                                if (teklaType == clsEnums.ETeklaType.Full)
                                { 
                                    keyNumber = Array.FindIndex(localKey.GetSubKeyNames(), x => (x.Contains(key) && !x.Contains("Learning")));
                                   
                                }
                                else { keyNumber = Array.FindIndex(localKey.GetSubKeyNames(), x => (x.Contains(key) && x.Contains("Learning")));
                                    
                                }
                                
                                if (keyNumber >= 0) 
                                {
                                    // GetSubKeyNames is called again and indexed with the position
                                    // found above, relying on both calls returning the names in
                                    // the same order.
                                    string subkeyTeklaName2 = string.Format(@"{0}\setup\Common", localKey.GetSubKeyNames()[keyNumber]);
                                    RegistryKey subkeyTekla2 = localKey.OpenSubKey(subkeyTeklaName2);
                                    if (subkeyTekla2 != null)
                                    {
                                        string environmentePath = subkeyTekla2.GetValue("EnvDir") == null ? string.Empty : subkeyTekla2.GetValue("EnvDir").ToString();
                                        dicInstallEnvironments.Add(key, environmentePath);
                                    }
                                }
                            }
                        }
                    }

                    // Second pass, under the path without Wow6432Node, run only when the first
                    // pass found nothing for any key. It adds one more exact try on "<key> RC"
                    // before the substring search. If the first pass found even one key, the keys
                    // it missed are not retried here.
                    if (dicInstallEnvironments.Count == 0)
                    {
                        //One more trying to read s ENV path from registry
                        localKey = localMachine.OpenSubKey(@"SOFTWARE\Tekla\Structures Environments");
                        if (localKey != null)
                        {
                            foreach (string key in dicVersion.Keys)
                            {
                                string subkeyTeklaName = string.Format(@"{0}\setup\Common", key);
                                RegistryKey subkeyTekla = localKey.OpenSubKey(subkeyTeklaName);
                                if (subkeyTekla == null) 
                                { 
                                    // Example: key "21.1" with no "21.1" subkey tries "21.1
                                    // RC\setup\Common" next.
                                    subkeyTeklaName = string.Format(@"{0} RC\setup\Common", key);
                                    subkeyTekla = localKey.OpenSubKey(subkeyTeklaName);
                                }

                                if (subkeyTekla != null)
                                {
                                    string environmentePath = subkeyTekla.GetValue("EnvDir") == null ? string.Empty : subkeyTekla.GetValue("EnvDir").ToString();
                                    dicInstallEnvironments.Add(key, environmentePath);

                                }
                                else
                                {
                                    int keyNumber = -1;
                                    if (teklaType == clsEnums.ETeklaType.Full)
                                    {
                                        keyNumber = Array.FindIndex(localKey.GetSubKeyNames(), x => (x.Contains(key) && !x.Contains("Learning")));

                                    }
                                    else
                                    {
                                        keyNumber = Array.FindIndex(localKey.GetSubKeyNames(), x => (x.Contains(key) && x.Contains("Learning")));
                                    }

                                    if (keyNumber >= 0)
                                    {
                                        string subkeyTeklaName2 = string.Format(@"{0}\setup\Common", localKey.GetSubKeyNames()[keyNumber]);
                                        RegistryKey subkeyTekla2 = localKey.OpenSubKey(subkeyTeklaName2);
                                        if (subkeyTekla2 != null)
                                        {
                                            string environmentePath = subkeyTekla2.GetValue("EnvDir") == null ? string.Empty : subkeyTekla2.GetValue("EnvDir").ToString();
                                            dicInstallEnvironments.Add(key, environmentePath);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // As in the other lookups, a failure empties the local result and rethrows to
                // Install, whose own catch rethrows again.
                dicInstallEnvironments.Clear();
                throw ex;
            }

            //print dictionary to log start
            if (logWriter != null)
            {
                logWriter.WriteLineLog("List Environmenth START (all installed Tekla Structures from registry)");
                logWriter.WriteDictionary(dicInstallEnvironments);
                logWriter.WriteLineLog("List Environmenth END");
            }
            //print dictionary to log end
            return dicInstallEnvironments;

        }

        /// <summary>
        /// Finds the full installation for tsVersion and returns at most one entry: the version
        /// word taken from the chosen DisplayName, mapped to that entry's InstallLocation.
        /// Non-Install actions read InstallationPath from the INI as the other lookups do. On
        /// Install, every matching Uninstall entry is collected as (DisplayName, InstallLocation,
        /// InstallDate, priority), and the best one is kept.
        /// </summary>
        public static Dictionary<string, string> GetInstalTeklaVersionAndPath(string tsVersion, string iniInstallPath, clsEnums.EAction action, clsLogWriter logWriter)
        {
            //2017 i - version
            //2017 i - path
            Dictionary<string, string> dicInstallTekla = new Dictionary<string, string>();

            //Tekla Structures 2017i Service Pack 4.0 Beta / x86
            //Tekla Structures 2017i Service Pack 5.0 / x86
            //Tekla Structures 2017i Service Pack 5.0 / x64
            //Tekla Structures 2017i Service Pack 4.0 Release Candidate / x86
            //Tekla Structures 2017i Service Pack 4.0 / x86
            //Tekla Structures 2017i Service Pack 4.0 Release Candidate / x64
            //Tekla Structures 2017i Service Pack 4.0 / x64
            List<Tuple<string, string, string,string>> tsInstalationList = new List<Tuple<string, string, string, string>>();

            try
            {
                if (action != clsEnums.EAction.Install)
                {
                    string tsInstallPathFromIni = ReadFromIniFile(tsVersion, "InstallationPath", iniInstallPath);
                    if (logWriter != null)
                    {
                        logWriter.WriteLineLog(string.Format("tsInstallPathFromIni: {0}", tsInstallPathFromIni));
                    }
                    
                    // An empty INI value, as on a machine where no Install has run, leaves the
                    // dictionary empty, which Install treats as not installed.
                    if (!string.IsNullOrEmpty(tsInstallPathFromIni))
                    {
                        dicInstallTekla.Clear();
                        dicInstallTekla.Add(tsVersion, tsInstallPathFromIni);
                        if (logWriter != null)
                        {
                            logWriter.WriteLineLog(string.Format("ADD to dic: tsVersion = {0}, tsInstallPathFromIni = {1}", tsVersion, tsInstallPathFromIni));
                        }
                        
                    }
                }
                else
                {
                    //Find install path from registry
                    RegistryKey localKey = null;

                    // The native view is used, so on a 64-bit OS entries written in the 64-bit
                    // branch are seen, while entries only in the 32-bit branch are not.
                    if (Environment.Is64BitOperatingSystem) 
                    { 
                        localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        if (logWriter != null)
                        {
                            logWriter.WriteLineLog("64 bit Operating System");
                        }
                    }
                    else 
                    { 
                        localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        if (logWriter != null)
                        {
                            logWriter.WriteLineLog("32 bit Operating System");
                        }
                    }

                    localKey = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
                    
                    if (localKey != null)
                    {
                        if (logWriter != null)
                        {
                            logWriter.WriteLineLog("localKey is not NULL");
                        }
                        foreach (string subkeyName in localKey.GetSubKeyNames())
                        {
                            if (logWriter != null)
                            {
                                logWriter.WriteLineLog(string.Format("subkeyName: {0}", subkeyName));
                            }
                            // An error while reading one subkey is logged and only that entry is
                            // skipped; the scan continues with the next subkey.
                            try
                            {
                                
                                RegistryKey subkey = localKey.OpenSubKey(subkeyName);

                                if (subkey != null)
                                {
                                    string version = subkey.GetValue("DisplayName") == null ? string.Empty : subkey.GetValue("DisplayName").ToString();

                                    if (logWriter != null)
                                    {
                                        logWriter.WriteLog(string.Format("Version: {0} ", version));
                                    }

                                    string installPath = subkey.GetValue("InstallLocation") == null ? string.Empty : subkey.GetValue("InstallLocation").ToString();
                                    if (logWriter != null)
                                    {
                                        logWriter.WriteLog(string.Format("InstallLocation: {0} ", installPath));
                                    }

                                    // InstallDate is kept as raw text and is only compared as a
                                    // string in the sort below.
                                    string installDate = subkey.GetValue("InstallDate") == null ? string.Empty : subkey.GetValue("InstallDate").ToString();
                                    if (logWriter != null)
                                    {
                                        logWriter.WriteLog(string.Format("InstallDate: {0} ", installDate));
                                    }

                                    // Lower priority wins in the sort below. The tests run in
                                    // order, so a name containing both "Beta" and "/ x86", like
                                    // the first sample above, gets 4, not 1. A sample ending "5.0
                                    // / x64" with neither marker gets 1, and a name with no marker
                                    // and no architecture gets 2.
                                    string priority = string.Empty;
                                    if (version.Contains("Beta"))
                                    {
                                        priority = "4";
                                    }
                                    else if (version.Contains("Release Candidate"))
                                    {
                                        priority = "3";
                                    }
                                    else if (version.Contains("x86") || version.Contains("x64"))
                                    {
                                        priority = "1";
                                    }
                                    else
                                    {
                                        priority = "2";
                                    }
                                    if (logWriter != null)
                                    {
                                        logWriter.WriteLineLog(string.Format("Priority: {0}", priority));
                                    }
                                    
                                    // The pattern only tests the start of the name. The unescaped
                                    // dot matches any character, so a four-digit year such as
                                    // "2017i" after the fixed prefix matches as "20", "1" and then
                                    // the digit "7".
                                    string patternTeskla = @"^Tekla Structures [0-9][0-9].[0-9]";
                                    string patternRentalin = @"^Tekla Structures [0-9][0-9].[0-9] Rentalin Library";

                                    Regex regex = new Regex(patternTeskla, RegexOptions.IgnoreCase);
                                    Regex regexCS = new Regex(patternRentalin, RegexOptions.IgnoreCase);

                                    bool isMatchT = regex.IsMatch(version);
                                    bool isMatchCS = regexCS.IsMatch(version);

                                    // Excludes this library's own Programs and Features entry,
                                    // which CreateUninstallerToProgramsAndFeatures names "Tekla
                                    // Structures <n> Rentalin Library" and would otherwise also
                                    // match.
                                    if (isMatchT && !isMatchCS)
                                    {
                                        Tuple<string, string, string, string> newTuple = new Tuple<string, string, string, string>(version, installPath, installDate, priority);
                                        tsInstalationList.Add(newTuple);
                                        if (logWriter != null)
                                        {
                                            logWriter.WriteLog("ADD Tuple: ");
                                            logWriter.WriteTuple(newTuple);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (logWriter != null)
                                {
                                    logWriter.WriteLineLog(string.Format("EXCEPTION: {0}", ex.Message));
                                    logWriter.WriteLineLog(string.Format("EXCEPTION ToString(): {0}", ex.ToString()));
                                }
                            }

                        }


                        //print dictionary to log start
                        if (logWriter != null)
                        {
                            logWriter.WriteLineLog("List START (all installed Tekla Structures from registry)");
                            logWriter.WriteListOfTuple(tsInstalationList);
                            logWriter.WriteLineLog("List END");
                        }
                        
                        //print dictionary to log end

                        //Find install from list 
                        tsInstalationList.RemoveAll(x => !x.Item1.Contains(tsVersion));
                        // Only candidates whose DisplayName contains tsVersion, and whose
                        // InstallLocation holds the executable under <tsVersion>\nt\bin, survive.
                        // An entry whose files are gone fails the File.Exists test.
                        tsInstalationList.RemoveAll(x => !File.Exists(Path.Combine(x.Item2, tsVersion, "nt", "bin", "TeklaStructures.exe")));
                        // InstallDate is compared as a string, descending. For yyyyMMdd values,
                        // the format this class writes itself, this puts the newest first, and an
                        // empty date sorts last. Ties go to the lower priority, so between equal
                        // dates the priority "1" entry is chosen over the priority "4" one.
                        var tsInstalationByPriority = tsInstalationList.OrderByDescending(x => x.Item3).ThenBy(x => x.Item4).ToList();

                        if (tsInstalationByPriority.Count > 0)
                        {
                            // The key is the first word after the prefix. A name whose remainder
                            // is "2017i Service Pack 5.0 / x64" is trimmed to that text, then cut
                            // at the first space, giving "2017i". Install only proceeds when this
                            // key equals RegisterVersion.
                            string teklaVersion = tsInstalationByPriority[0].Item1.Replace("Tekla Structures", "").Trim();
                            int firstSpasePosition = teklaVersion.IndexOf(" ");
                            string teklaVersionString = teklaVersion.Substring(0, firstSpasePosition == -1 ? teklaVersion.Length : firstSpasePosition);
                            string installLoc = tsInstalationByPriority[0].Item2;
                            if (!dicInstallTekla.ContainsKey(teklaVersionString))
                            {
                                dicInstallTekla.Add(teklaVersionString, installLoc);
                            }
                            
                        }
                    }

                }

                
            }
            catch (Exception ex)
            {
                // Anything thrown outside the per-subkey try, such as a failure in the filters or
                // the sort, is logged together with the dictionary, which is then cleared, and the
                // exception is rethrown.
                if (logWriter != null)
                {
                    logWriter.WriteLineLog(string.Format("GENERAL EXCEPTION: {0}", ex.Message));
                    logWriter.WriteLineLog(string.Format("GENERAL EXCEPTION ToString(): {0}", ex.ToString()));

                //print dictionary to log start
                    logWriter.WriteLineLog("Dictionary Start");
                    logWriter.WriteDictionary(dicInstallTekla);
                    logWriter.WriteLineLog("Dictionary End");
                }

                dicInstallTekla.Clear();
                throw ex;
            }

           

            return dicInstallTekla;
        }

        /// <summary>
        /// Reads one value into a 255-character buffer. The empty default is what comes back when
        /// the file, section or key is absent, and callers treat that as not recorded. The catch
        /// only rethrows.
        /// </summary>
        public static string ReadFromIniFile(string section, string key, string fullPath)
        {
            try
            {
                StringBuilder sb = new StringBuilder(255);
                GetPrivateProfileString(section, key, string.Empty, sb, 255, fullPath);

                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates the folder and an empty file first, so the profile writer always has an existing
        /// target; existing files are not recreated. fullPath needs a directory part, since an
        /// empty GetDirectoryName result makes CreateDirectory throw.
        /// </summary>
        public static void WriteToIniFile(string section, string key, string value, string fullPath)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fullPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                }

                var file = new System.IO.FileInfo(fullPath);
                if (!file.Exists)
                {
                    file.Create().Close();
                }
                WritePrivateProfileString(section, key, value, file.FullName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region " FUNCTION "

        /// <summary>
        /// Runs the whole Install or Repair and returns true only when every stage succeeded;
        /// another action takes its paths from the INI. The stages run in a fixed order, and each
        /// false result returns at once, leaving the later stages undone. Exceptions from any stage
        /// reach the caller after status is set to false.
        /// </summary>
        public bool Install(clsEnums.EAction action)
        {
            bool status = false;

            clsUnZIP unZipCsEnvironments = null;
            clsUnZIP unZipCsCountryEnvironments = null;
            clsUnZIP unZipCsData = null;

            try
            {
                _parent.LogWriter.WriteLineLog(string.Format("Installation process started - Action: {0}, Date: {1}, Time: {2}", action.ToString(), DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));

                // The INI records, per version section, the install and environments paths found
                // by the registry scan during Install; Repair and other actions read them back
                // instead of scanning.
                string iniInstallPath = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");
                
                _parent.LogWriter.WriteLineLog(string.Format("iniInstallPath: {0}", iniInstallPath));

                // All four lookups get a null log writer, so only the summary lines below reach
                // the log.
                Dictionary<string, string> dicTsVersionInstallPath = GetInstalTeklaVersionAndPath(_tsSetup.RegisterVersion, iniInstallPath, action, null);

                _parent.LogWriter.WriteLineLog("Found Tekla version in registry");
                _parent.LogWriter.WriteDictionary(dicTsVersionInstallPath);

                // The environments lookup is keyed by whatever versions the path lookup found, so
                // on Install an empty path result gives an empty environments result.
                Dictionary<string, string> dicTsVersionTeklaEnvironmenth = GetInstalTeklaVersionAndEnvironments(dicTsVersionInstallPath, clsEnums.ETeklaType.Full, _tsSetup.RegisterVersion, iniInstallPath, action, null);
                _parent.LogWriter.WriteLineLog("Found Tekla environmenth in registry");
                _parent.LogWriter.WriteDictionary(dicTsVersionTeklaEnvironmenth);

                // The Learning lookups use the key "<RegisterVersion> Learning", such as "21.1
                // Learning", both as INI section and as the expected dictionary key.
                Dictionary<string, string> dicTsCampusVersionInstallPath = GetInstalTeklaCampusVersionAndPath(GetTeklaCampusVersion(), iniInstallPath, action, null);
                _parent.LogWriter.WriteLineLog("Found Tekla Campus version");
                _parent.LogWriter.WriteDictionary(dicTsCampusVersionInstallPath);

                Dictionary<string, string> dicTsCampusVersionTeklaEnvironmenth = GetInstalTeklaVersionAndEnvironments(dicTsCampusVersionInstallPath,clsEnums.ETeklaType.Campus, GetTeklaCampusVersion(), iniInstallPath, action, null);
                _parent.LogWriter.WriteLineLog("Found Tekla Campus environmenth");
                _parent.LogWriter.WriteDictionary(dicTsCampusVersionTeklaEnvironmenth);

                string iniInstallPathFullTekla = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");
                _parent.LogWriter.WriteLineLog(string.Format("Full path INI: {0}", iniInstallPathFullTekla));

                // This is read whatever the action. On a first Install the INI has no entry yet,
                // so installPathIni is empty, tsExeFullPath becomes a path relative to the working
                // directory, and tsExeExists is tested against that.
                string installPathIni = ReadFromIniFile(_tsSetup.RegisterVersion, "InstallationPath", iniInstallPathFullTekla);
                _parent.LogWriter.WriteLineLog(string.Format("Tekla Install path from INI: {0}", installPathIni));

                string installPathCampusIni = ReadFromIniFile(GetTeklaCampusVersion(), "InstallationPath", iniInstallPathFullTekla);
                _parent.LogWriter.WriteLineLog(string.Format("Tekla Campus Install path from INI: {0}", installPathCampusIni));

                string tsExeFullPath = Path.Combine(installPathIni, _tsSetup.RegisterVersion, "nt", "bin", "TeklaStructures.exe");
                _parent.LogWriter.WriteLineLog(string.Format("Tekla EXE path from INI: {0}", tsExeFullPath));

                bool tsExeExists = File.Exists(tsExeFullPath);

                // The Learning executable path uses the Learning install folder with the plain
                // RegisterVersion subfolder, the same layout as the full version.
                string tsExeFullPathCampus = Path.Combine(installPathCampusIni, _tsSetup.RegisterVersion, "nt", "bin", "TeklaStructures.exe");
                _parent.LogWriter.WriteLineLog(string.Format("Tekla Campus EXE path from INI: {0}", tsExeFullPathCampus));

                bool tsExeExistsCampus = File.Exists(tsExeFullPathCampus);

                _parent.LogWriter.WriteLineLog(string.Format("CONDITIONS: Action = {0}, Tekla EXE path from INI exists = {1}, Tekla Campus EXE path from INI exists = {2}", action.ToString(), File.Exists(tsExeFullPath).ToString(), tsExeExistsCampus.ToString()));

                // Repair needs at least one executable at its recorded place. With neither
                // present, it reports an error and stops before extracting anything.
                if (action == clsEnums.EAction.Repair && !tsExeExists && !tsExeExistsCampus)
                {
                    status = false;

                    string tsPathLocation = string.Empty;

                    // The reported location prefers the full version. The Learning path is set
                    // first and then overwritten whenever the full version has an INI entry; with
                    // neither entry, the message shows an empty location.
                    if (!string.IsNullOrEmpty(installPathCampusIni))
                    {
                        tsPathLocation = tsExeFullPathCampus;
                    }
                    
                    if (!string.IsNullOrEmpty(installPathIni))
                    {
                        tsPathLocation = tsExeFullPath;
                    }
                    
                    status = false;

                    StringBuilder msg = new StringBuilder();
                    msg.Append(clsInfo.Localize("albl_TeklaStructures"));
                    msg.AppendFormat(" {0}", _tsSetup.RegisterVersion);
                    msg.AppendFormat(" {0}: {1}", clsInfo.Localize("albl_NotInstaledAtExpectedPath"), tsPathLocation);

                    _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                    return status;

                }

                // At least one installation must be found under its expected key; otherwise the
                // else branch tells the user and returns false.
                if (dicTsVersionInstallPath.ContainsKey(_tsSetup.RegisterVersion) || dicTsCampusVersionInstallPath.ContainsKey(GetTeklaCampusVersion()))
                {
                    _parent.LogWriter.WriteLineLog("Tekla Structures or Tekla Campus is installed");

                    bool tsIsInstalled = dicTsVersionInstallPath.ContainsKey(_tsSetup.RegisterVersion);
                    bool campusIsInstalled = dicTsCampusVersionInstallPath.ContainsKey(GetTeklaCampusVersion());

                    if (tsIsInstalled)
                    {
                        _parent.WriteMessage(dicTsVersionInstallPath[_tsSetup.RegisterVersion], clsEnums.EMessageType.Info);
                        _parent.WriteMessage(_tsSetup.RegisterVersion, clsEnums.EMessageType.Info);
                    }
                    if (campusIsInstalled)
                    {
                        _parent.WriteMessage(dicTsCampusVersionInstallPath[GetTeklaCampusVersion()], clsEnums.EMessageType.Info);
                        _parent.WriteMessage(GetTeklaCampusVersion(), clsEnums.EMessageType.Info);
                    }

                    _parent.WriteMessage(clsInfo.Localize("albl_CopyingZip"), clsEnums.EMessageType.Info);

                    // Steps are counted before any extraction, from which installations exist, the
                    // action, and whether the country zip is present; see GetProgresStepCount.
                    int progresStepCount = GetProgresStepCount(tsIsInstalled, campusIsInstalled, action);

                    _frmProgress.SetProgress(progresStepCount);

                    //Environaments
                    string filePathNameCsEnvironments = Path.Combine(_parent.WindowsInstallerPath, "environments.zip");
                    FileInfo fileCsEnvironments = new FileInfo(filePathNameCsEnvironments);

                    _parent.WriteMessage(string.Format("{0} {1}", clsInfo.Localize("albl_ExtractingFile"), fileCsEnvironments.Name), clsEnums.EMessageType.Info);

                    _parent.LogWriter.WriteLineLog("Start process extract ZIP files ENVIRONMENTS to temporary directory");

                    // Each clsUnZIP extracts one zip into its own temporary folder, exposed as
                    // ExtractTempDir. A false result ends the install before anything is copied
                    // into an installation.
                    unZipCsEnvironments = new clsUnZIP(fileCsEnvironments, _frmProgress, _parent);
                    status = unZipCsEnvironments.UnZip();

                    if (!status) { return status; }

                    _parent.LogWriter.WriteLineLog(string.Format("End process extract ZIP files ENVIRONMENTS to temporary directory: {0} is {1}", unZipCsEnvironments.ExtractTempDir.FullName, status.ToString()));

                    //Country Environaments
                    string filePathNameCsCountryEnvironments = Path.Combine(_parent.WindowsInstallerPath, clsConstants.fileNameCountryEnvironmentsZip);
                    FileInfo fileCsCountryEnvironments = new FileInfo(filePathNameCsCountryEnvironments);

                    //if country environment file not exists, it doesn't matter
                    if (fileCsCountryEnvironments.Exists)
                    {
                        _parent.WriteMessage(string.Format("{0} {1}", clsInfo.Localize("albl_ExtractingFile"), fileCsCountryEnvironments.Name), clsEnums.EMessageType.Info);

                        _parent.LogWriter.WriteLineLog("Start process extract ZIP files COUNTRY ENVIRONMENTS to temporary directory");

                        unZipCsCountryEnvironments = new clsUnZIP(fileCsCountryEnvironments, _frmProgress, _parent);
                        status = unZipCsCountryEnvironments.UnZip();

                        if (!status) { return status; }

                        _parent.LogWriter.WriteLineLog(string.Format("End process extract ZIP files COUNTRY ENVIRONMENTS to temporary directory: {0} is {1}", unZipCsCountryEnvironments.ExtractTempDir.FullName, status.ToString()));
                    }



                    //Data
                    string filePathNameCsData = Path.Combine(_parent.WindowsInstallerPath, _tsSetup.VersionZipName + "." + "zip");
                    // The data zip is named by the setup description, for example VersionZipName
                    // "data211" gives data211.zip in the installer folder. Its files are opened
                    // later under a RegisterVersion folder inside the extract.
                    FileInfo fileCsData = new FileInfo(filePathNameCsData);

                    _parent.WriteMessage(string.Format("{0} {1}", clsInfo.Localize("albl_ExtractingFile"), fileCsData.Name), clsEnums.EMessageType.Info);

                    _parent.LogWriter.WriteLineLog("Start process extract ZIP files RENTALIN DATA to temporary directory");

                    unZipCsData = new clsUnZIP(fileCsData, _frmProgress, _parent);
                    status = unZipCsData.UnZip();

                    if (!status) { return status; }

                    _parent.LogWriter.WriteLineLog(string.Format("End process extract ZIP files RENTALIN DATA to temporary directory: {0} is {1}", unZipCsData.ExtractTempDir.FullName, status.ToString()));

                    //move country environments into environments

                    DirectoryInfo dirInfoEnvironmentsSource = unZipCsEnvironments.ExtractTempDir;
                    // This is null when no country zip was found, and MoveCountryEnvironments then
                    // does nothing.
                    DirectoryInfo dirInfoCountryEnvironmentsSource = unZipCsCountryEnvironments == null ? null : unZipCsCountryEnvironments.ExtractTempDir;
                    DirectoryInfo dirInfoCSDataSource = unZipCsData.ExtractTempDir;

                    // This must run before the backups and copies, because they count and copy
                    // files from the environments extract, which after this call holds the country
                    // folders.
                    status = MoveCountryEnvironments(dirInfoEnvironmentsSource, dirInfoCountryEnvironmentsSource);

                    if (!status) { return status; }

                    string backupPathDir = Path.Combine(_parent.WindowsInstallerPath, "backupData", _tsSetup.RegisterVersion);
                    string backupCampusPathDir = Path.Combine(_parent.WindowsInstallerPath, "backupData", GetTeklaCampusVersion());

                    bool tsBackupDirExists = Directory.Exists(backupPathDir);
                    bool campusBackupDirExists = Directory.Exists(backupCampusPathDir);

                    // Backups run before any copy, so the files about to be overwritten are still
                    // the installed ones when saved. These steps also write the INI entries that
                    // later Repair runs read.
                    status = BackupFullTekla(tsIsInstalled, tsExeExists, tsBackupDirExists, action, dicTsVersionInstallPath, dicTsVersionTeklaEnvironmenth, dirInfoCSDataSource, dirInfoEnvironmentsSource);

                    if (!status) { return status; }

                    status = BackupTeklaCampus(campusIsInstalled, tsExeExistsCampus, campusBackupDirExists, action, dicTsCampusVersionInstallPath, dicTsCampusVersionTeklaEnvironmenth, dirInfoCSDataSource, dirInfoEnvironmentsSource);

                    if (!status) { return status; }

                    // Copies run only after both backups succeeded. Each returns true without
                    // doing anything when its installation is absent or its action conditions do
                    // not hold.
                    status = InstallFullTekla(tsIsInstalled,tsExeExists, tsBackupDirExists, action, dicTsVersionInstallPath, dicTsVersionTeklaEnvironmenth, dirInfoCSDataSource, dirInfoEnvironmentsSource, dirInfoCountryEnvironmentsSource);

                    if (!status) { return status; }

                    status = InstallTeklaCampus(campusIsInstalled, tsExeExistsCampus,campusBackupDirExists, action, dicTsCampusVersionInstallPath, dicTsCampusVersionTeklaEnvironmenth, dirInfoCSDataSource, dirInfoEnvironmentsSource, dirInfoCountryEnvironmentsSource);

                    if (!status) { return status; }

                    // The toolbar step runs only when the full version was found, and after the
                    // copies. CopyAll may already have removed unselected tools from the
                    // installer's toolbar XML files that this step reads.
                    if (tsIsInstalled)
                    {
                        InstallRentalinToolBar(dicTsVersionTeklaEnvironmenth, dicTsCampusVersionTeklaEnvironmenth);
                    }

                    // The Programs and Features entry is written on every run that reaches this
                    // point, Repair included; an existing entry is reopened, so reruns overwrite
                    // its values.
                    CreateUninstallerToProgramsAndFeatures();

                    // Only the environments and data extract folders are deleted here; the country
                    // extract's subfolders were moved into the environments folder earlier.
                    bool tempDirsDeleted = DeleteTemporaryDir(dirInfoEnvironmentsSource);

                    bool dataEnvironmentsDeleted = DeleteTemporaryDir(dirInfoCSDataSource);

                    // The message appears only if both deletions succeeded; any failure has
                    // already been reported by DeleteTemporaryDir.
                    if (tempDirsDeleted & dataEnvironmentsDeleted)
                    {
                        _parent.WriteMessage(clsInfo.Localize("albl_DeletingTempFiles"), clsEnums.EMessageType.Info);
                    }
                }
                else
                {
                    // The progress form is closed through the main form's Invoke, so the close
                    // runs on that form's thread. The message box is shown only when the progress
                    // form had a window handle, while the log line below is always written.
                    if (_frmProgress.IsHandleCreated)
                    {
                        _parent.Invoke((MethodInvoker)delegate { _frmProgress.Close(); });

                        status = false;

                        StringBuilder msg = new StringBuilder();
                        msg.Append(clsInfo.Localize("albl_TeklaStructures"));
                        msg.AppendFormat(" {0} ", _tsSetup.RegisterVersion);
                        msg.Append(clsInfo.Localize("albl_NotInstaled"));
                        msg.AppendLine();
                        msg.Append(clsInfo.Localize("albl_This_setup_will_exit"));

                        _parent.ShowMessageBox(msg.ToString(), clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
                    }

                    _parent.LogWriter.WriteLineLog("Tekla Structures not instaled at expected path. This setup will exit.");
                }

            }
            catch (Exception ex)
            {
                status = false;
                throw ex;
            }

            return status;
        }

        /// <summary>
        /// Prepares backupData\&lt;teklaVersion&gt;\&lt;subdir&gt; for copies of installed files,
        /// and newFiles\&lt;teklaVersion&gt;\&lt;subdir&gt; for copies of package files that have
        /// no installed counterpart, then fills them through BackupCopyAll. source is the installed
        /// folder, and backupInfoSource is the extracted package folder that mirrors it. Returns
        /// false when either folder cannot be created.
        /// </summary>
        private bool Backup(DirectoryInfo source, DirectoryInfo backupInfoSource, string subdirbBackupName, string teklaVersion, int totalBackupCount, clsEnums.EAction action)
        {
            bool status = true;

            try
            {
                DirectoryInfo dirInfoBackup = new DirectoryInfo(Path.Combine(_parent.WindowsInstallerPath, "backupData", teklaVersion, subdirbBackupName));
                DirectoryInfo dirInfoNewFiles = new DirectoryInfo(Path.Combine(_parent.WindowsInstallerPath, "newFiles", teklaVersion, subdirbBackupName));

                if (dirInfoBackup.Exists)
                {
                    // Only Install empties an existing backup folder, so it ends up holding just
                    // this run's copies; Repair and other actions keep what an earlier Install
                    // saved.
                    if (action == clsEnums.EAction.Install)
                    {
                        ClearDirectory(dirInfoBackup);                        
                    }
                }
                else
                {
	                {
                        try
                        {
                            dirInfoBackup.Create();
                        }
                        catch (Exception ex)
	                    {
                            // Only IO and access errors are turned into a message and a false
                            // result; anything else is rethrown and ends the install.
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                StringBuilder msg = new StringBuilder();
                                msg.Clear();
                                msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                msg.AppendFormat(" {0}", dirInfoBackup.FullName);
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                status = false;
                                return status;
                            }
                            else
                            {
                                throw ex;
                            }
                        }
	                }
                }

                if (dirInfoNewFiles.Exists)
                {
                    // Same rule as for the backup folder: only Install empties the existing
                    // newFiles folder.
                    if (action == clsEnums.EAction.Install)
                    {
                        ClearDirectory(dirInfoNewFiles);
                    }
                }
                else
                {
                    {
                        try
                        {
                            dirInfoNewFiles.Create();
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                StringBuilder msg = new StringBuilder();
                                msg.Clear();
                                msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                msg.AppendFormat(" {0}", dirInfoNewFiles.FullName);
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                status = false;
                                return status;
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                }

                status = BackupCopyAll(source, dirInfoBackup, backupInfoSource, dirInfoNewFiles, totalBackupCount, action);
                if (!status) { return status; }
            }
            catch (Exception ex)
            {
                status = false;
                throw ex;
            }

            return status;
        }

        /// <summary>
        /// Walks every file of the extracted package (backupInfo) and maps it onto the installed
        /// folder (source). If the installed file exists, Install copies it into target at the same
        /// relative path; other actions leave it alone. If it does not exist, the package file
        /// itself goes into newFiles. Example: package root C:\Tmp\env, installed root D:\App\env,
        /// package file C:\Tmp\env\common\a.xml gives d:\app\env\common\a.xml, which, if present,
        /// is copied to &lt;target&gt;\common\a.xml.
        /// </summary>
        private bool BackupCopyAll(DirectoryInfo source, DirectoryInfo target, DirectoryInfo backupInfo, DirectoryInfo newFiles, int totalFilesCount, clsEnums.EAction action)
        {

            bool status = true;

            // Processing is checked on entry and again for each file; once it is false, the method
            // returns false and the callers stop their chains.
            if (!_parent.Processing)
            {
                status = false;
                return status;
            }

            try
            {
                _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_BackupFiles");

                string sourceTempDir = source.FullName;
                // A missing installed folder gives an empty set, so every package file counts as
                // new and is copied into newFiles.
                var zipEntry = source.Exists ? source.GetFiles("*.*", SearchOption.AllDirectories).ToList() : new List<FileInfo>();
                var zipEntryFileNameList = (from i in zipEntry
                                            select i.FullName.ToLower()).ToList();

                // Installed paths are compared lowercased through this set, so a package file
                // matches an installed file that differs only in letter case.
                HashSet<string> hashFile = new HashSet<string>(zipEntryFileNameList);

                string backupInfoDirPath = backupInfo.FullName;
                var zipBackupEntry = backupInfo.GetFiles("*.*", SearchOption.AllDirectories).ToList();

                string tagetPath = target.FullName;
                foreach (var file in zipBackupEntry)
                {
                    if (!_parent.Processing)
                    {
                        status = false;
                        break;
                    }

                    // The root swap is case-sensitive on backupInfoDirPath, and the result is
                    // lowercased to match the set.
                    string currentFile = file.FullName.Replace(backupInfoDirPath, sourceTempDir).ToLower();

                    if (hashFile.Contains(currentFile))
                    {
                        if (action == clsEnums.EAction.Install)
                        {
                            // The lowercased relative part is kept, so backup copies can differ in
                            // letter case from the installed names.
                            string newFileFullName = currentFile.Replace(sourceTempDir.ToLower(), tagetPath);

                            string dirNameFileDestination = Path.GetDirectoryName(newFileFullName);

                            if (!Directory.Exists(dirNameFileDestination))
                            {
                                try
                                {
                                    Directory.CreateDirectory(dirNameFileDestination);
                                }
                                catch (Exception ex)
                                {
                                    if (ex is IOException || ex is UnauthorizedAccessException)
                                    {
                                        StringBuilder msg = new StringBuilder();
                                        msg.Clear();
                                        msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                        msg.AppendFormat(" {0}", dirNameFileDestination);
                                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                        _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                        // After a directory error this file is skipped entirely,
                                        // including its MakeSubStep call.
                                        continue;
                                    }
                                    else
                                    {
                                        throw ex;
                                    }
                                }
                            }
                            FileInfo fileInfo = new FileInfo(currentFile);

                            try
                            {
                                fileInfo.CopyTo(newFileFullName, true);
                            }
                            catch (Exception ex)
                            {
                                if (ex is IOException || ex is UnauthorizedAccessException)
                                {
                                    // A copy error on a locked or protected file is recorded in
                                    // ErrorFilesAndDirectories and reported, and the loop goes on
                                    // to the next file.
                                    _parent.ErrorFilesAndDirectories.Add(fileInfo.FullName);

                                    StringBuilder msg = new StringBuilder();
                                    msg.Clear();
                                    msg.Append(clsInfo.Localize("albl_The_process_cannot_copy_the_file"));
                                    msg.AppendFormat(" {0}", fileInfo.FullName);
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Copying_skipped"));

                                    _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                }
                                else
                                {
                                    throw ex;
                                }
                            }

                            _frmProgress.CurrentJobText = fileInfo.FullName;
                        }
                    }
                    else
                    {
                        //Copy to backup process

                        string newFilefullName = file.FullName.ToLower().Replace(backupInfoDirPath.ToLower(), newFiles.FullName); // newFiles keeps its case: Linux tells cases apart

                        string dirNameFileDestination = Path.GetDirectoryName(newFilefullName);

                        if (!Directory.Exists(dirNameFileDestination))
                        {
                            try
                            {
                                Directory.CreateDirectory(dirNameFileDestination);
                            }
                            catch (Exception ex)
                            {
                                if (ex is IOException || ex is UnauthorizedAccessException)
                                {
                                    StringBuilder msg = new StringBuilder();
                                    msg.Clear();
                                    msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                                    msg.AppendFormat(" {0}", dirNameFileDestination);
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                                    _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                    continue;
                                }
                                else
                                {
                                    throw ex;
                                }
                            }
                        }

                        try
                        {
                            file.CopyTo(newFilefullName, true);
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                _parent.ErrorFilesAndDirectories.Add(file.FullName);

                                StringBuilder msg = new StringBuilder();
                                msg.Clear();
                                msg.Append(clsInfo.Localize("albl_The_process_cannot_copy_the_file"));
                                msg.AppendFormat(" {0}", file.FullName);
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Copying_skipped"));

                                _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                            }
                            else
                            {
                                throw ex;
                            }
                        }

                        _frmProgress.CurrentJobText = file.FullName;
                    }

                    // One substep per package file, whether or not anything was copied, which
                    // matches the package file totals the callers pass in.
                    _frmProgress.MakeSubStep(totalFilesCount);
                }
            }
            catch (Exception ex)
            {
                status = false;
                throw ex;
            }
            return status;
        }

        /// <summary>
        /// Backs up the full installation on Install or Repair. It first records InstallationPath
        /// and EnvironmentsPath under the RegisterVersion section of the INI. It then backs up
        /// &lt;EnvDir&gt;\&lt;RegisterVersion&gt;\environments against the extracted environments,
        /// and each top-level data folder against its GetTargetDataPath target. Indexing the
        /// dictionaries throws KeyNotFoundException if the version has no path or environments
        /// entry.
        /// </summary>
        private bool BackupFullTekla(bool teklaIsInstalled, bool tsExeExists, bool tsBackupDirExists, clsEnums.EAction action, Dictionary<string, string> dicTeklaVersion, Dictionary<string, string> dicTeklaEnvironments, DirectoryInfo csDataUnZipDir, DirectoryInfo environmentsUnZipDir)
        {
            bool status = true;

            string iniInstallPath = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");

            // Other actions skip the backup and return true.
            if (action == clsEnums.EAction.Install || action == clsEnums.EAction.Repair)
            {
                if (teklaIsInstalled)
                {
                    status = false;

                    //Save install path to INI file
                    string tsPathBackupDir = Path.Combine(dicTeklaVersion[_tsSetup.RegisterVersion], _tsSetup.RegisterVersion);
                    // On Repair the dictionaries came from this same INI, so the same values are
                    // written back.
                    WriteToIniFile(_tsSetup.RegisterVersion, "InstallationPath", dicTeklaVersion[_tsSetup.RegisterVersion], iniInstallPath);

                    _parent.LogWriter.WriteLineLog("Start process Tekla Structures backup ENVIRONMENTH");

                    string environmenthPath = Path.Combine(dicTeklaEnvironments[_tsSetup.RegisterVersion], _tsSetup.RegisterVersion, "environments");
                    DirectoryInfo dirInfoEnvironmenthTarget = new DirectoryInfo(environmenthPath);
                    WriteToIniFile(_tsSetup.RegisterVersion, "EnvironmentsPath", dicTeklaEnvironments[_tsSetup.RegisterVersion], iniInstallPath);

                    // The total counts every file below the extract folder, so the per-file
                    // substeps in BackupCopyAll add up to one full step.
                    int totalFiles = environmentsUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    _parent.WriteMessage(string.Format("{0} {1}...", clsInfo.Localize("albl_BackupFiles"), _tsSetup.RegisterVersion), clsEnums.EMessageType.Info);
                    status = Backup(dirInfoEnvironmenthTarget, environmentsUnZipDir, "environments", _tsSetup.RegisterVersion, totalFiles, action);
                    _parent.LogWriter.WriteLineLog(string.Format("End process Tekla Structures backup ENVIRONMENTH: Status = {0}", status.ToString()));
                    if (!status) { return status; }

                    _parent.LogWriter.WriteLineLog("Start process Tekla Structures backup DATA");

                    DirectoryInfo dataUnZipDir = new DirectoryInfo(Path.Combine(csDataUnZipDir.FullName, _tsSetup.RegisterVersion));

                    string dataTargetPath = string.Empty;
                    // Counted over the whole data tree, so one total covers all the subfolders
                    // backed up in the loop.
                    int totalDataFiles = dataUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    foreach (DirectoryInfo di in dataUnZipDir.GetDirectories())
                    {
                        dataTargetPath = GetTargetDataPath(di, dicTeklaEnvironments, dicTeklaVersion, _tsSetup.RegisterVersion);
                        DirectoryInfo dataDirInfoTarget = new DirectoryInfo(dataTargetPath);
                        // Each data subfolder gets its own backup folder, such as data\bitmaps
                        // under backupData\<RegisterVersion>.
                        status = Backup(dataDirInfoTarget, di, Path.Combine("data", di.Name), _tsSetup.RegisterVersion, totalDataFiles, action);
                        if (!status) { return status; }
                    }

                    _parent.LogWriter.WriteLineLog(string.Format("End process Tekla Structures backup DATA: Status = {0}", status.ToString()));
                }
            }

            return status;
        }

        /// <summary>
        /// Same steps as BackupFullTekla for the Learning installation, under the
        /// "&lt;RegisterVersion&gt; Learning" INI section and backup folder. It runs on Install, or
        /// on Repair only when no Learning backup folder exists yet and the Learning executable was
        /// found.
        /// </summary>
        private bool BackupTeklaCampus(bool campusIsInstalled, bool campusExeExists, bool campusBackupDirExists, clsEnums.EAction action, Dictionary<string, string> dicTeklaCampusVersion, Dictionary<string, string> dicTeklaCampusEnvironments, DirectoryInfo csDataUnZipDir, DirectoryInfo environmentsUnZipDir)
        {
            bool status = true;

            string iniInstallPath = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");

            if (action == clsEnums.EAction.Install || (action == clsEnums.EAction.Repair && !campusBackupDirExists && campusExeExists))
            {
                if (campusIsInstalled)
                {
                    status = false;

                    //Save install path to INI file
                    string tsPathBackupDirCampus = Path.Combine(dicTeklaCampusVersion[GetTeklaCampusVersion()], _tsSetup.RegisterVersion);
                    WriteToIniFile(GetTeklaCampusVersion(), "InstallationPath", dicTeklaCampusVersion[GetTeklaCampusVersion()], iniInstallPath);

                    _parent.LogWriter.WriteLineLog("Start process Tekla Campus backup ENVIRONMENTH");

                    string environmenthPathCampus = Path.Combine(dicTeklaCampusEnvironments[GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "environments");
                    DirectoryInfo dirInfoEnvironmenthTargetCampus = new DirectoryInfo(environmenthPathCampus);
                    WriteToIniFile(GetTeklaCampusVersion(), "EnvironmentsPath", dicTeklaCampusEnvironments[GetTeklaCampusVersion()], iniInstallPath);

                    int totalFiles = environmentsUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    _parent.WriteMessage(string.Format("{0} {1}...", clsInfo.Localize("albl_BackupFiles"), GetTeklaCampusVersion()), clsEnums.EMessageType.Info);
                    // Always passes Install to Backup, so even on Repair the backup folders are
                    // emptied and the installed files are copied, filling a backup that did not
                    // exist before.
                    status = Backup(dirInfoEnvironmenthTargetCampus, environmentsUnZipDir, "environments", GetTeklaCampusVersion(), totalFiles, clsEnums.EAction.Install);
                    _parent.LogWriter.WriteLineLog(string.Format("End process Tekla Campus backup ENVIRONMENTH: Status = {0}", status.ToString()));
                    if (!status) { return status; }

                    _parent.LogWriter.WriteLineLog("Start process Tekla Campus Backup DATA");

                    DirectoryInfo dataUnZipDir = new DirectoryInfo(Path.Combine(csDataUnZipDir.FullName, _tsSetup.RegisterVersion));

                    string dataTargetPath = string.Empty;
                    int totalDataFiles = dataUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    foreach (DirectoryInfo di in dataUnZipDir.GetDirectories())
                    {
                        dataTargetPath = GetTargetDataPath(di, dicTeklaCampusEnvironments, dicTeklaCampusVersion, GetTeklaCampusVersion());
                        DirectoryInfo dataDirInfoTargetCampus = new DirectoryInfo(dataTargetPath);
                        status = Backup(dataDirInfoTargetCampus, di, Path.Combine("data", di.Name), GetTeklaCampusVersion(), totalDataFiles, clsEnums.EAction.Install);
                        if (!status) { return status; }
                    }

                    _parent.LogWriter.WriteLineLog(string.Format("End process Tekla Campus backup DATA: Status = {0}", status.ToString()));
                }
            }

            return status;
        }

        /// <summary>
        /// Empties a folder but keeps the folder itself: the top-level files first, then each
        /// subfolder removed whole. A file or subfolder that cannot be removed is recorded and
        /// reported, and the rest are still tried.
        /// </summary>
        private void ClearDirectory(DirectoryInfo directory)
        {
            foreach (FileInfo fi in directory.GetFiles())
            {
                try
                {
                   Tools.ForceDeleteFile(fi);
                }
                catch (Exception ex)
                {
                    if (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        _parent.ErrorFilesAndDirectories.Add(fi.FullName);

                        StringBuilder msg = new StringBuilder();
                        msg.Clear();
                        msg.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_file"));
                        msg.AppendFormat(" {0}", fi.FullName);
                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                        _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }

            foreach (DirectoryInfo dir in directory.GetDirectories())
            {
                try
                {
                    Tools.ForceDeleteDirectory(dir);
                }
                catch (Exception ex)
                {
                    if (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        _parent.ErrorFilesAndDirectories.Add(dir.FullName);

                        StringBuilder msg = new StringBuilder();
                        msg.Clear();
                        msg.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_directory"));
                        msg.AppendFormat(" {0}", dir.FullName);
                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                        msg.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                        _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Recursively copies source into target. Inside any "\rentalin\" folder an existing file
        /// is replaced only by a newer one; elsewhere existing files are always overwritten. Files
        /// switched off in installFileList are not copied, and their buttons are removed from the
        /// installer's toolbar XML. Returns false on cancel or when the target folder cannot be
        /// created.
        /// </summary>
        private bool CopyAll(DirectoryInfo source, DirectoryInfo target, Dictionary<string,bool> installFileList, int totalFilesCount)
        {

            bool status = true;

            // Cancel check before touching the target; each recursive call checks again for its
            // subfolder.
            if (!_parent.Processing)
            {
                status = false;
                return status;
            }

            try
            {
                // The target may not exist on a first install. A failure to create it ends this
                // branch with false, which the callers pass up.
                if (!Directory.Exists(target.FullName))
                {
                    try
                    {
                        Directory.CreateDirectory(target.FullName);
                    }
                    catch (Exception ex)
                    {
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.Clear();
                            msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                            msg.AppendFormat(" {0}", target.FullName);
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                            _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                            status = false;
                            return status;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }

                _frmProgress.CurrentJobTitle = clsInfo.Localize("albl_CopyingFiles");
                string tagetFile = string.Empty;
                foreach (FileInfo fi in source.GetFiles())
                {
                    if (!_parent.Processing)
                    {
                        status = false;
                        break;
                    }

                    tagetFile = Path.Combine(target.FullName, fi.Name);

                    // Reduces to: the target is missing, or it is outside a \rentalin\ folder, or
                    // the source is newer. For example, a package file dated March does not
                    // replace a \rentalin\ file dated April.
                    if (!File.Exists(tagetFile) || (File.Exists(tagetFile) && (!tagetFile.ToLower().Contains("\\rentalin\\"))) || (File.Exists(tagetFile) && tagetFile.ToLower().Contains("\\rentalin\\") && fi.LastWriteTime > File.GetLastWriteTime(tagetFile)))
                    {
                        // A file not listed in installFileList is always copied, and a listed file
                        // is copied only when its flag is true. Lookups use the bare file name, so
                        // the same name in different folders shares one flag.
                        if (!installFileList.ContainsKey(fi.Name) || (installFileList.ContainsKey(fi.Name) && installFileList[fi.Name]))
                        {
                            try
                            {
                                // The component catalog file is copied only when the main form's
                                // InstallComponentCatalog option is set; skipping it this way
                                // leaves the toolbars untouched.
                                if (fi.Name != "Rentalin_ComponentCatalog.ac.xml" || _parent.InstallComponentCatalog)
                                {
                                    fi.CopyTo(tagetFile, true);
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is IOException || ex is UnauthorizedAccessException)
                                {
                                    _parent.ErrorFilesAndDirectories.Add(tagetFile);

                                    StringBuilder msg = new StringBuilder();
                                    msg.Clear();
                                    msg.Append(clsInfo.Localize("albl_The_process_cannot_copy_the_file"));
                                    msg.AppendFormat(" {0}", tagetFile);
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Copying_skipped"));

                                    _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                }
                                else
                                {
                                    throw ex;
                                }
                            }
                        }
                        else 
                        {
                            if ((installFileList.ContainsKey(fi.Name) && !installFileList[fi.Name]))
                            {
                                //Delete pm from toolbar
                                string nameWithoutExtension = Path.GetFileNameWithoutExtension(fi.Name);
                                // Both the model and the drawing toolbar XML in the installer's
                                // reg folder are edited in place, named with the version's dots
                                // removed, so RegisterVersion "21.1" gives
                                // CS_Model_Toolbars_TS211.xml. These edits happen before
                                // InstallRentalinToolBar copies the groups into the user's
                                // ribbons.
                                string toolbarFilePath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format(@"CS_Model_Toolbars_TS{0}.xml", _tsSetup.RegisterVersion.Replace(".", "")));

                                RemoveNotInstalledToolFromToolbars(toolbarFilePath, nameWithoutExtension);

                                toolbarFilePath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format(@"CS_Drawing_Toolbars_TS{0}.xml", _tsSetup.RegisterVersion.Replace(".", "")));

                                RemoveNotInstalledToolFromToolbars(toolbarFilePath, nameWithoutExtension);
                            }
                        }
                    }

                    // Progress advances for every source file, including those not copied,
                    // matching the totals the callers counted.
                    _frmProgress.CurrentJobText = fi.FullName;
                    _frmProgress.MakeSubStep(totalFilesCount);
                }

                foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
                {
                    DirectoryInfo nextTargetSubDir = null;

                    try
                    {
                        // CreateSubdirectory returns the folder when it already exists. If it
                        // cannot be created, that subtree is skipped and the loop moves on to the
                        // next subfolder.
                        nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                    }
                    catch (Exception ex)
                    {
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.Clear();
                            msg.Append(clsInfo.Localize("albl_The_process_cannot_create_the_directory"));
                            msg.AppendFormat(" {0}", diSourceSubDir.FullName);
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Creating_skipped"));

                            _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                            continue;
                        }
                        else
                        {
                            throw ex;
                        }
                    }

                    status = CopyAll(diSourceSubDir, nextTargetSubDir,installFileList, totalFilesCount);
                    // A false from a subfolder, for example after cancelling, stops the remaining
                    // subfolders and is returned up the recursion.
                    if (!status) { break; }
                }
            }
            catch (Exception ex)
            {
                status = false;
                throw ex;
            }
            return status;
        }

        /// <summary>
        /// Registers the package in Programs and Features under clsConstants.installGUID, in the
        /// native registry view of HKLM, which needs write access there. A missing Uninstall key
        /// throws directly. Any failure while opening the entry or writing values is rethrown
        /// wrapped in a localized message, with the original as the inner exception.
        /// </summary>
        private void CreateUninstallerToProgramsAndFeatures()
        {
            RegistryKey localKey = null;
            
            if (Environment.Is64BitOperatingSystem)
            {
                localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

            }

            using (var uninstallKey = localKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true)) 
            {
                if (uninstallKey == null)
                {
                    throw new Exception(clsInfo.Localize("albl_Uninstall_registry_key_not_found"));
                }

                try
                {
                    RegistryKey key = null;

                    try
                    {
                        // An existing entry is reopened writable, so reinstalling updates its
                        // values instead of adding a second entry.
                        key = uninstallKey.OpenSubKey(clsConstants.installGUID, true) ?? uninstallKey.CreateSubKey(clsConstants.installGUID);

                        if (key == null)
                        {
                            throw new Exception(string.Format("{0} '{1}\\{2}'", clsInfo.Localize("albl_Unable_to_create_uninstaller"), @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", clsConstants.installGUID));
                        }

                        var assemblyInfo = GetType().Assembly;
                        var installVersion = assemblyInfo.GetName().Version;

                        // The uninstall command runs the installer's own executable from the
                        // installer folder with the -uwin argument, and the same path serves as
                        // the display icon.
                        string uninstallString = Path.Combine(_parent.WindowsInstallerPath, Path.GetFileName(Application.ExecutablePath));
                        
                        // The name is built from the assembly version. For example, 2017.1.x.x
                        // gives "Tekla Structures 2017i Rentalin Library" and 2018.0.x.x gives
                        // "Tekla Structures 2018 Rentalin Library". GetInstalTeklaVersionAndPath
                        // filters out this exact pattern.
                        key.SetValue("DisplayName", string.Format("Tekla Structures {0} Rentalin Library", (installVersion.Minor == 1) ? installVersion.ToString(1) + "i" : installVersion.ToString(1)));

                        
                        // ToString() gives all four version parts, so ApplicationVersion and
                        // DisplayVersion hold the full assembly version.
                        key.SetValue("ApplicationVersion", installVersion.ToString());
                        key.SetValue("Publisher", "Rentalin");
                        key.SetValue("DisplayIcon", uninstallString);
                        key.SetValue("DisplayVersion", installVersion.ToString());
                        key.SetValue("URLInfoAbout", "http://www.vendor.example");
                        key.SetValue("Contact", "info@vendor.example");
                        // yyyyMMdd is the form the string sort on InstallDate in
                        // GetInstalTeklaVersionAndPath orders by date.
                        key.SetValue("InstallDate", DateTime.Now.ToString("yyyyMMdd"));
                        key.SetValue("UninstallString", uninstallString + " -uwin");
                        // The language constant is cast to int and stored as a QWord value.
                        key.SetValue("Language", (int)clsConstants.installLanguage, RegistryValueKind.QWord);
                    }
                    finally
                    {
                        // Closed in finally, so the key handle is released even when a SetValue
                        // throws before the wrapping catch.
                        if (key != null)
                        {
                            key.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(clsInfo.Localize("albl_An_error_occurred_writing_uninstall_information_to_the_registry"), ex);
                }
            }
        }

        /// <summary>
        /// Deletes a temporary folder tree and returns true, or records and reports an IO or access
        /// error and returns false; other errors are rethrown.
        /// </summary>
        private bool DeleteTemporaryDir(DirectoryInfo tempDir)
        {
            bool status = true;
            try
            {
                Tools.ForceDeleteDirectory(tempDir);
                _parent.LogWriter.WriteLineLog(string.Format("Delete temporary directory: {0}", tempDir));
            }
            catch (Exception ex)
            {
                status = false;

                if (ex is IOException || ex is UnauthorizedAccessException)
                {
                    _parent.ErrorFilesAndDirectories.Add(tempDir.FullName);

                   
                    StringBuilder msg = new StringBuilder();
                    msg.Clear();
                    msg.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_directory"));
                    msg.AppendFormat(" {0}", tempDir.FullName);
                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                    msg.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                    _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                }
                else
                {
                    throw ex;
                }
            }
            return status;
        }

        /// <summary>
        /// Counts the progress steps: 2 to start, +1 when the country zip exists, +2 for each
        /// installation found, and +2 more for each on Install. Example: country zip present, both
        /// installations, Install gives 2 + 1 + 4 + 4 = 11; Repair with only the full version and
        /// no country zip gives 2 + 2 = 4.
        /// </summary>
        private int GetProgresStepCount(bool teklaIsInstalled, bool campusIsInstalled, clsEnums.EAction action)
        {
            int progresStepCount = 2;
            if (File.Exists(Path.Combine(_parent.WindowsInstallerPath, clsConstants.fileNameCountryEnvironmentsZip))) { progresStepCount++; } //country environaments

            if (teklaIsInstalled)
            {
                progresStepCount += 2;  //backup + delete temp

                if (action == clsEnums.EAction.Install)
                {
                    progresStepCount += 2; //delete backup dir + install
                }
            }
            
            if (campusIsInstalled)
            {
                progresStepCount += 2;  //backup + delete temp
                if (action == clsEnums.EAction.Install)
                {
                    progresStepCount += 2;  //delete backup dir + install
                }
            }

            return progresStepCount;
        }

        /// <summary>
        /// Maps a top-level data folder to its install target. "bitmaps" and "help", in any letter
        /// case, go under &lt;EnvDir&gt;\&lt;RegisterVersion&gt;\&lt;name&gt;; every other folder
        /// goes under &lt;InstallLocation&gt;\&lt;RegisterVersion&gt;\&lt;name&gt;. With
        /// InstallLocation D:\App\ and RegisterVersion 21.1, folder "nt" maps to D:\App\21.1\nt.
        /// teklaVersion only picks the dictionary entry; the version folder is always
        /// RegisterVersion.
        /// </summary>
        private string GetTargetDataPath(DirectoryInfo dirInfoDataSource, Dictionary<string, string> dicTeklaEnvironments, Dictionary<string, string> dicTeklaVersion, string teklaVersion)
        {
            string result = string.Empty;

            switch (dirInfoDataSource.Name.ToLower())
            {
                case "bitmaps":
                    result = Path.Combine(dicTeklaEnvironments[teklaVersion], _tsSetup.RegisterVersion, "bitmaps");
                    break;
                case "help":
                    result = Path.Combine(dicTeklaEnvironments[teklaVersion], _tsSetup.RegisterVersion, "help");
                    break;
                default:
                    result = Path.Combine(dicTeklaVersion[teklaVersion], _tsSetup.RegisterVersion, dirInfoDataSource.Name);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds the key the Learning lookups use as dictionary key, INI section and backup folder
        /// name: RegisterVersion "21.1" gives "21.1 Learning".
        /// </summary>
        private string GetTeklaCampusVersion()
        {
            try
            {
                return string.Format("{0} {1}", _tsSetup.RegisterVersion, "Learning");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Adds the package toolbar groups to the current user's model and drawing ribbon files
        /// when the main form's InstallRentalinToolbar option is set. Each file goes through
        /// UpdateTeklasToolbars with the matching reg XML from the installer, and the icons are
        /// prefixed with the full version's environments root.
        /// </summary>
        private void InstallRentalinToolBar(Dictionary<string, string> dicTeklaEnvironments, Dictionary<string, string> dicTeklaCampusEnvironmenth)
        {
            try
            {
                if (_parent.InstallRentalinToolbar)
                {
                    _parent.LogWriter.WriteLineLog("Install Rentalin ToolBar");

                    string initPath = Application.LocalUserAppDataPath.Split(new string[] { "Local" }, StringSplitOptions.RemoveEmptyEntries)[0];

                    // The folder name uses RegisterVersion without dots, so "21.1" gives 211. The
                    // folder is created when missing, so a default ribbon can be written into it.
                    DirectoryInfo teklaRibbonDir = new DirectoryInfo(initPath + @"Local\Trimble\TeklaStructures\" + _tsSetup.RegisterVersion.Replace(".", "") + @"\UI\Ribbons\");
                    if (!teklaRibbonDir.Exists)
                    {
                        teklaRibbonDir.Create();
                    }

                    FileInfo teklaMainMenuToolbarModel = new FileInfo(Path.Combine(teklaRibbonDir.FullName, "albl_up_Full--main_menu.xml"));
                    FileInfo teklaDrawingToolbarModel = new FileInfo(Path.Combine(teklaRibbonDir.FullName, "albl_up_Full--edit_draw_menu.xml"));

                    string toolbarFilePath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format(@"CS_Model_Toolbars_TS{0}.xml", _tsSetup.RegisterVersion.Replace(".", "")));
                    // EnvDir and RegisterVersion are joined without a separator, so D:\Env\ gives
                    // D:\Env\21.1; without a trailing backslash on EnvDir the two run together.
                    string toolbarsModelsPathPattern = (dicTeklaEnvironments[_tsSetup.RegisterVersion]) + _tsSetup.RegisterVersion;
                    string regDefaultFilePath = Path.Combine(_parent.WindowsInstallerPath, @"reg\albl_up_Full--main_menu.xml");

                    UpdateTeklasToolbars(teklaMainMenuToolbarModel, toolbarFilePath, regDefaultFilePath, toolbarsModelsPathPattern);

                    toolbarFilePath = Path.Combine(_parent.WindowsInstallerPath, "reg", string.Format(@"CS_Drawing_Toolbars_TS{0}.xml", _tsSetup.RegisterVersion.Replace(".", "")));
                    regDefaultFilePath = Path.Combine(_parent.WindowsInstallerPath, @"reg\albl_up_Full--edit_draw_menu.xml");

                    UpdateTeklasToolbars(teklaDrawingToolbarModel, toolbarFilePath, regDefaultFilePath, toolbarsModelsPathPattern);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the package into the full installation on Install, or on Repair when its
        /// executable exists at the INI path. The merged environments go into
        /// &lt;EnvDir&gt;\&lt;RegisterVersion&gt;\environments, filtered by DotNetTools. Each data
        /// folder goes to its GetTargetDataPath target, filtered by DotNetPlugins plus CppMacros.
        /// Returns true without copying when the installation is absent.
        /// </summary>
        private bool InstallFullTekla(bool teklaIsInstalled, bool tsExeExists, bool tsBackupDirExists, clsEnums.EAction action, Dictionary<string, string> dicTeklaVersion, Dictionary<string, string> dicTeklaEnvironments, DirectoryInfo csDataUnZipDir, DirectoryInfo environmentsUnZipDir, DirectoryInfo countryEnvironmentsUnZipDir)
        {
            bool status = true;

            if (action == clsEnums.EAction.Install || (action == clsEnums.EAction.Repair && tsExeExists))
            {
                if (teklaIsInstalled)
                {
                    status = false;

                    //Environaments
                    _parent.LogWriter.WriteLineLog("Start process copying to Tekla Structures ENVIRONMENTS");
                    string environmenthPath = Path.Combine(dicTeklaEnvironments[_tsSetup.RegisterVersion], _tsSetup.RegisterVersion, "environments");

                    DirectoryInfo dirInfoEnvironmenthTarget = new DirectoryInfo(environmenthPath);

                    _parent.WriteMessage(string.Format("{0} {1}...", clsInfo.Localize("albl_CopyDataToNewTeklaStructures"), _tsSetup.RegisterVersion), clsEnums.EMessageType.Info);

                    int totalFiles = environmentsUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    _parent.LogWriter.WriteLineLog(string.Format("Source: {0}", environmentsUnZipDir.FullName));
                    _parent.LogWriter.WriteLineLog(string.Format("Target: {0}", dirInfoEnvironmenthTarget.FullName));

                    // The environments copy uses only the tools map, so plugin and macro flags
                    // never block an environments file.
                    status = CopyAll(environmentsUnZipDir, dirInfoEnvironmenthTarget, _toolsAndMacros.DotNetTools, totalFiles);
                    _parent.LogWriter.WriteLineLog(string.Format("End process copying to Tekla Structures ENVIRONMENTS: Status = {0}", status.ToString()));


                    if (!status) { return status; }

                    //Data
                    _parent.LogWriter.WriteLineLog("Start process copying to Tekla Structures DATA");
                    DirectoryInfo dataUnZipDir = new DirectoryInfo(Path.Combine(csDataUnZipDir.FullName, _tsSetup.RegisterVersion));

                    string dataTargetPath = string.Empty;
                    int totalDataFiles = dataUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    foreach (DirectoryInfo di in dataUnZipDir.GetDirectories())
                    {
                        dataTargetPath = GetTargetDataPath(di, dicTeklaEnvironments, dicTeklaVersion, _tsSetup.RegisterVersion);
                        DirectoryInfo dataDirInfoTarget = new DirectoryInfo(dataTargetPath);

                        _parent.LogWriter.WriteLineLog(string.Format("Source: {0}", di.FullName));
                        _parent.LogWriter.WriteLineLog(string.Format("Target: {0}", dataDirInfoTarget.FullName));
                        // Plugins and macros are merged into one name map, rebuilt for each
                        // folder; ToDictionary throws ArgumentException if both maps hold the same
                        // file name.
                        Dictionary<string, bool> installFileList = _toolsAndMacros.DotNetPlugins.Concat(_toolsAndMacros.CppMacros).ToDictionary(x => x.Key, x => x.Value);
                        status = CopyAll(di, dataDirInfoTarget, installFileList, totalDataFiles);
                        // A false result, for example after cancelling, stops the remaining data
                        // folders and is returned.
                        if (!status) { break; }
                    }

                    _parent.LogWriter.WriteLineLog(string.Format("End process copying to Tekla Structures DATA: Status = {0}", status.ToString()));
                }
            }

            return status;
        }

        /// <summary>
        /// Same copy steps as InstallFullTekla for the Learning installation, keyed by
        /// "&lt;RegisterVersion&gt; Learning". It runs on Install, or on Repair when the Learning
        /// executable exists.
        /// </summary>
        private bool InstallTeklaCampus(bool campusIsInstalled, bool campusExeExists, bool campusBackupDirExists, clsEnums.EAction action, Dictionary<string, string> dicTeklaCampusVersion, Dictionary<string, string> dicTeklaCampusEnvironments, DirectoryInfo csDataUnZipDir, DirectoryInfo environmentsUnZipDir, DirectoryInfo countryEnvironmentsUnZipDir)
        {
            bool status = true;

            if (action == clsEnums.EAction.Install || (action == clsEnums.EAction.Repair && campusExeExists))
            {
                if (campusIsInstalled)
                {
                    status = false;

                    //Environaments
                    _parent.LogWriter.WriteLineLog("Start process copying to Tekla Campus ENVIRONMENTS");
                    // Inside the Learning environments root the version folder is still
                    // RegisterVersion, not the Learning key.
                    string environmenthPathCampus = Path.Combine(dicTeklaCampusEnvironments[GetTeklaCampusVersion()], _tsSetup.RegisterVersion, "environments");

                    DirectoryInfo dirInfoEnvironmenthTargetCampus = new DirectoryInfo(environmenthPathCampus);

                    _parent.WriteMessage(string.Format("{0} {1}...", clsInfo.Localize("albl_CopyDataToNewTeklaStructuresLearning"), _tsSetup.RegisterVersion), clsEnums.EMessageType.Info);

                    int totalFiles = environmentsUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    _parent.LogWriter.WriteLineLog(string.Format("Source: {0}", environmentsUnZipDir.FullName));
                    _parent.LogWriter.WriteLineLog(string.Format("Target: {0}", dirInfoEnvironmenthTargetCampus.FullName));

                    status = CopyAll(environmentsUnZipDir, dirInfoEnvironmenthTargetCampus, _toolsAndMacros.DotNetTools, totalFiles);
                    _parent.LogWriter.WriteLineLog(string.Format("End process copying to Tekla Campus ENVIRONMENTS: Status = {0}", status.ToString()));

                    if (!status) { return status; }

                    //Data
                    _parent.LogWriter.WriteLineLog("Start process copying to Tekla Campus DATA");
                    DirectoryInfo dataUnZipDir = new DirectoryInfo(Path.Combine(csDataUnZipDir.FullName, _tsSetup.RegisterVersion));

                    string dataTargetPath = string.Empty;
                    int totalDataFiles = dataUnZipDir.GetFiles("*.*", SearchOption.AllDirectories).Length;
                    foreach (DirectoryInfo di in dataUnZipDir.GetDirectories())
                    {
                        dataTargetPath = GetTargetDataPath(di, dicTeklaCampusEnvironments, dicTeklaCampusVersion, GetTeklaCampusVersion());
                        DirectoryInfo dataDirInfoTargetCampus = new DirectoryInfo(dataTargetPath);

                        _parent.LogWriter.WriteLineLog(string.Format("Source: {0}", di.FullName));
                        _parent.LogWriter.WriteLineLog(string.Format("Target: {0}", dataDirInfoTargetCampus.FullName));
                        Dictionary<string, bool> installFileList = _toolsAndMacros.DotNetPlugins.Concat(_toolsAndMacros.CppMacros).ToDictionary(x => x.Key, x => x.Value);
                        status = CopyAll(di, dataDirInfoTargetCampus,installFileList, totalDataFiles);
                        if (!status) { break; }
                    }

                    _parent.LogWriter.WriteLineLog(string.Format("End process copying to Tekla Campus DATA: Status = {0}", status.ToString()));
                }
            }

            return status;
        }

        /// <summary>
        /// Merges the country package into the extracted environments. Each top-level country
        /// folder first deletes the environments folder of the same name, compared ignoring case,
        /// and then all country folders are moved in. A country folder therefore replaces its
        /// namesake whole instead of merging files: if both contain "default", the environments
        /// copy is deleted and the country one takes its place. Null input does nothing and returns
        /// true.
        /// </summary>
        private bool MoveCountryEnvironments(DirectoryInfo environmentsUnZipDir, DirectoryInfo countryEnvironmentsUnZipDir)
        {
            bool status = true;

            if (countryEnvironmentsUnZipDir != null)
            {

                var environmental = (from i in environmentsUnZipDir.GetDirectories()
                                     select i).ToList();

                var environmentalCountry = (from i in countryEnvironmentsUnZipDir.GetDirectories()
                                            select i).ToList();

                foreach (var subDirTempCountryEnv in environmentalCountry)
                {
                    var currentDirFromEnv = environmental.FirstOrDefault(x => x.Name.ToLower() == subDirTempCountryEnv.Name.ToLower());
                    if (currentDirFromEnv != null)
                    {
                        try
                        {
                            Tools.ForceDeleteDirectory(currentDirFromEnv);
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                _parent.ErrorFilesAndDirectories.Add(currentDirFromEnv.FullName);

                                StringBuilder msg = new StringBuilder();
                                msg.Clear();
                                msg.Append(clsInfo.Localize("albl_The_process_cannot_delete_the_directory"));
                                msg.AppendFormat(" {0}", currentDirFromEnv.FullName);
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                                msg.AppendFormat(" {0}", clsInfo.Localize("albl_Deleting_skipped"));

                                _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                                status = false;
                                break;
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                }

                // Moving starts only after every deletion succeeded, so no move meets a namesake
                // still in place.
                if (!status) { return status; }

                var environmentsFromCountryEnvironments = (from i in countryEnvironmentsUnZipDir.GetDirectories()
                                                           select i).ToList();

                foreach (var env in environmentsFromCountryEnvironments)
                {
                    try
                    {
                        // The destination is the full target path, not its parent, so each country
                        // folder lands at <environments extract>\<folder name>.
                        Tools.ForceMoveDirectory(env, Path.Combine(environmentsUnZipDir.FullName, env.Name));

                    }
                    catch (Exception ex)
                    {
                        if (ex is IOException || ex is UnauthorizedAccessException)
                        {
                            // The first move failure is recorded and reported and ends the merge
                            // with false; the moves already done stay done.
                            _parent.ErrorFilesAndDirectories.Add(env.FullName);

                            StringBuilder msg = new StringBuilder();
                            msg.Clear();
                            msg.Append(clsInfo.Localize("albl_The_process_cannot_move_the_directory"));
                            msg.AppendFormat(" {0}", env.FullName);
                            msg.AppendFormat(" {0} {1}", clsInfo.Localize("albl_To"), environmentsUnZipDir.FullName);
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Because_it_is_being_used_by_another_process"));
                            msg.AppendFormat(" {0}", clsInfo.Localize("albl_Moving_skipped"));

                            _parent.WriteMessage(msg.ToString(), clsEnums.EMessageType.Error);
                            status = false;
                            break;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Removes one tool button from a toolbar XML file and re-lays out the group it came from.
        /// Only the first group holding a match changes, and in it only the first matching item.
        /// Every item examined needs Command, X and Y attributes, or .Value throws
        /// NullReferenceException.
        /// </summary>
        private void RemoveNotInstalledToolFromToolbars(string regFileFullPath, string nameWithoutExtension)
        {
            XmlDocument reg = new XmlDocument();
            // With no resolver, external resources referenced by the XML are not loaded.
            reg.XmlResolver = null;
            reg.LoadXml(File.ReadAllText(regFileFullPath));

            // LastChild is taken as the root element, so nothing such as a comment may follow the
            // root in the file.
            foreach (XmlNode subPath in reg.LastChild.ChildNodes)
            {
                XmlNode nodeForRemove = null;
                foreach (XmlNode item in subPath.ChildNodes)
                {
                    // Matching is by substring in either direction after stripping "Plugin.".
                    // Command "Plugin.MyTool" matches file name "MyTool" and also "MyToolExtra",
                    // and a command that strips to an empty string matches any name.
                    string pm = item.Attributes["Command"].Value.Replace("Plugin.", "");
                    if (pm.Contains(nameWithoutExtension) || nameWithoutExtension.Contains(pm))
                    {
                        nodeForRemove = item;
                        break;
                    }
                }

                if (nodeForRemove != null)
                {
                    subPath.RemoveChild(nodeForRemove);

                    //Change position
                    int X = 0;
                    int Y = 0;
                    // The remaining items are placed two per column, at (0,0), (0,2), (2,0),
                    // (2,2), (4,0) and so on, because Y steps by 2 and wraps to 0 at 4 while X
                    // then steps by 2.
                    foreach (XmlNode item in subPath.ChildNodes)
                    {
                        item.Attributes["X"].Value = X.ToString();
                        item.Attributes["Y"].Value = Y.ToString();

                        Y = Y + 2;
                        if (Y == 4) { X = X + 2; Y = 0; }

                    }
                    break;
                }
            }

            // The file is saved even when nothing matched, which rewrites it in XmlDocument's own
            // formatting.
            reg.Save(regFileFullPath);
        }

        /// <summary>
        /// Copies every group of the installer's toolbar XML (regFileFullPath) into the user's
        /// ribbon file, replacing any group with the same Header. A missing ribbon file is first
        /// created from a built-in default layout, chosen as model or drawing by the file name.
        /// </summary>
        private void UpdateTeklasToolbars(FileInfo teklaActualToolbars, string regFileFullPath, string regDefault, string pathBitmaps = "")
        {
            if (!teklaActualToolbars.Exists)
            {
                // The default layouts come from base64 constants and are decoded as UTF-8 text.
                byte[] data = Convert.FromBase64String(clsConstants.DefaultToolbarModel);
                if (teklaActualToolbars.Name.Contains("albl_up_Full--edit_draw_menu.xml"))
                {
                    data = Convert.FromBase64String(clsConstants.DefaultToolbarDrawing);
                }

                // The default's empty Format attribute is filled with RegisterVersion, such as
                // "21.1", by literal string replacement.
                File.WriteAllText(teklaActualToolbars.FullName, Encoding.UTF8.GetString(data, 0, data.Length).Replace("<Ribbon Format=\"\">", "<Ribbon Format=\"" + _tsSetup.RegisterVersion + "\">"));
            }

            //Open xml
            XmlDocument main = new XmlDocument();
            main.XmlResolver = null;
            main.LoadXml(File.ReadAllText(teklaActualToolbars.FullName));

            XmlDocument reg = new XmlDocument();
            reg.XmlResolver = null;
            reg.LoadXml(File.ReadAllText(regFileFullPath));

            // The reg document changes only in memory: icon paths are prefixed here, but the
            // installer's file is never saved, so each run starts from the bare icon names.
            foreach (XmlNode subPath in reg.LastChild.ChildNodes)
            {
                //Set real path for eatch bitmaps


                string typePath = @"\Environments\common\macros\";
                // Icon folder by group: model groups use ...\macros\modeling\, drawing groups
                // ...\macros\drawings\, and a group with Header CS_Plugins uses \bitmaps\. With
                // prefix D:\Env\21.1 and icon a.bmp in a model group, the icon becomes
                // D:\Env\21.1\Environments\common\macros\modeling\a.bmp.
                if (teklaActualToolbars.Name.Contains("albl_up_Full--edit_draw_menu.xml"))
                {
                    typePath = typePath + @"drawings\";
                }
                else
                {
                    typePath = typePath + @"modeling\";
                }

                if (subPath.Attributes["Header"].Value == "CS_Plugins")
                {
                    typePath = @"\bitmaps\";
                }

                // An empty prefix leaves the icon values as they are.
                if (pathBitmaps != string.Empty)
                {
                    foreach (XmlNode item in subPath.ChildNodes)
                    {
                        item.Attributes["Icon"].Value = pathBitmaps + typePath + item.Attributes["Icon"].Value;
                    }
                }
                //End

                XmlNode nodeForClean = null;

                string newSubPath = subPath.Attributes["Header"].Value;

                //Finding subnode for clear
                foreach (XmlNode item in main.LastChild.ChildNodes)
                {
                    // Groups in the ribbon file without a Header attribute throw on .Value and are
                    // skipped by the empty catch.
                    try
                    {
                        if (item.Attributes["Header"].Value == newSubPath)
                        {
                            nodeForClean = item;
                            break;
                        }

                    }
                    catch
                    { }
                }
                //Cleaning old subnode
                if (nodeForClean != null)
                {
                    // Only the first group with the same Header is removed, and the new one is
                    // appended at the end, so a replaced group moves to the end of the ribbon.
                    main.LastChild.RemoveChild(nodeForClean);
                }

                //Add to xml file new subnode with pm
                main.LastChild.AppendChild(main.ImportNode(subPath, true));
            }

            //Save xml file
            main.Save(teklaActualToolbars.FullName);
        }


        #endregion

    }
}
