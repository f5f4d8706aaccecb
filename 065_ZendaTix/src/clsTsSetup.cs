using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace ZendaTix
{
    /// <summary>
    /// Setup settings of the installation - version, zip name and language.
    /// </summary>
    public class clsTsSetup
    {
        private FileInfo _iniFile;

        private string _registerVersion;
        private string _versionZipName;
        private int _language;


        // kernel32 is not there under Mono: the stand-in Kernel32Ini reads the INI text.
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath) { return Kernel32Ini.Kernel32.GetPrivateProfileString(section, key, def, retVal, size, filePath); }

        // kernel32 is not there under Mono: the stand-in Kernel32Ini writes the INI text.
        private static long WritePrivateProfileString(string Section, string Key, string Value, string FilePath) { return Kernel32Ini.Kernel32.WritePrivateProfileString(Section, Key, Value, FilePath); }


        /// <summary>
        /// Register version of tekla.
        /// </summary>
        public string RegisterVersion 
        {
            get { return _registerVersion; }
        }

        /// <summary>
        /// Version zip name.
        /// </summary>
        public string VersionZipName
        {
            get { return _versionZipName; }
        }

        /// <summary>
        /// Language setting of the installation.
        /// </summary>
        public int Language 
        { 
            get { return _language;} 
        }


        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="fullPathIniFile">The full path of the ini file.</param>
        public clsTsSetup(string fullPathIniFile)
        {
            // Combine with one argument returns that path unchanged.
            var fullpath = Path.Combine(fullPathIniFile);
            _iniFile = new FileInfo(fullpath);
        }


        /// <summary>
        /// Read from custom ini file and return the value stored in key.
        /// </summary>
        /// <param name="section">Ini file section.</param>
        /// <param name="key">Ini file key.</param>
        /// <returns>The value stored on that key.</returns>
        private string Read(string section, string key)
        {
            StringBuilder retVal = new StringBuilder(255);
            // The value is capped at 254 characters by the 255-size buffer; a missing key returns
            // the empty default.
            int length = GetPrivateProfileString(section, key, "", retVal, 255, _iniFile.FullName);
            return retVal.ToString();
        }


        /// <summary>
        /// Write to custom ini file.
        /// </summary>
        /// <param name="key">Ini file key.</param>
        /// <param name="value">The value to write.</param>
        /// <param name="section">Ini file section.</param>
        private void Write(string key, string value, string section = null)
        {
            // The Win32 API removes the key when value is null, and the whole section when key is
            // null.
            WritePrivateProfileString(section, key, value, _iniFile.FullName);
        }

        /// <summary>
        /// Delete the section from the custom ini file.
        /// </summary>
        /// <param name="section">Ini file section.</param>
        private void DeleteSection(string section = null)
        {
            // A null key tells the API to delete the named section.
            Write(null, null, section);
        }

        /// <summary>
        /// Check if the key exist in the section of the custom ini file.
        /// </summary>
        /// <param name="key">Ini file key.</param>
        /// <param name="section">Ini file section.</param>
        /// <returns>True if key exists.</returns>
        private bool KeyExists(string key, string section = null)
        {
            // A key holding an empty value cannot be told apart from a missing key.
            return Read(section, key).Length > 0;
        }

        /// <summary>
        /// Method for reading the Ts Setup file.
        /// Use section 'ENVIRONMENT', keys 'RegisterVersion', 'VersionZipName' and 'Language'.
        /// </summary>
        public bool ReadTsSetup()
        {
            bool success = true;
            try
            {
                if (_iniFile.Exists)
                {
                    _registerVersion = Read("ENVIRONMENT", "RegisterVersion");
                    _versionZipName = Read("ENVIRONMENT", "VersionZipName");
                    int lang = 1;
                    // A missing or non-numeric Language entry falls back to 1.
                    if (int.TryParse(Read("ENVIRONMENT", "Language"), out lang))
                    {
                        _language = lang;
                    }
                    else
                    {
                        _language = 1;
                    }
                }
                else
                {
                    success = false;
                    // This throw is caught just below and rethrown, so a missing file never
                    // returns false; the method either returns true or throws.
                    throw new FileNotFoundException(clsInfo.Localize("albl_FileNotFound"), _iniFile.FullName);
                }

            }
            catch (Exception e)
            {
                success = false;
                // Rethrowing with "throw e" resets the stack trace to this point.
                throw e;
            }

            return success;
        }


        /// <summary>
        /// Method for writing on Ts Setup file.
        /// </summary>
        /// <param name="key">Ini section key.</param>
        /// <param name="value">The value to write.</param>
        /// <param name="section">Ini file section.</param>
        public bool WriteTsSetup(string key, string value, string section)
        {
            bool success = true;
            try
            {
                if (_iniFile.Exists)
                {
                    // The API result is ignored, so a failed write still returns true.
                    Write(key, value, section);
                }
                else
                {
                    success = false;
                    throw new FileNotFoundException(clsInfo.Localize("albl_FileNotFound"), _iniFile.FullName);
                }
            }
            catch (Exception e)
            {
                success = false;
                throw e;
            }

            return success;
        }


    }
}
