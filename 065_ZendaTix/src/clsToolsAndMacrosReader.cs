using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ZendaTix
{
    /// <summary>
    /// This class is for reading tools and macros configuration file.
    /// It can be used with section that contain lines with:
    ///     - String and Boolean
    ///     - Boolean only
    /// </summary>
    public class clsToolsAndMacrosReader
    {
        /// <summary>
        /// GetPrivateProfileSections API method to read .ini file.
        /// </summary>
        // kernel32 is not there under Mono: the stand-in Kernel32Ini reads the section.
        private static int GetPrivateProfileSection(string lpAppName, Byte[] lpszReturnBuffer, int nSize, string lpFileName) { return Kernel32Ini.Kernel32.GetPrivateProfileSection(lpAppName, lpszReturnBuffer, nSize, lpFileName); }
        /// <summary>
        /// The main parent form.
        /// </summary>
        private frmMain _parent;
        /// <summary>
        /// Setup settings of the installation.
        /// </summary>
        private clsTsSetup _tsSetup;

        #region == public properties ==
        /// <summary>
        /// The list of CPP Macro from the ini file.
        /// </summary>
        public Dictionary<string, bool> CppMacros { get { return _cppMacros; } }

        /// <summary>
        /// The list of DotNet Plugins from the ini file.
        /// Plugin names get the .dll extension.
        /// </summary>
        public Dictionary<string, bool> DotNetPlugins { get { return _dotnetPlugins; } }

        /// <summary>
        /// The list of DotNet Tools from the ini file.
        /// Tool names get the .cs extension.
        /// </summary>
        public Dictionary<string, bool> DotNetTools { get { return _dotnetTools; } }
        #endregion

        #region  == private fields ==
        /// <summary>
        /// Custom list of CPP Macros from the ini file.
        /// </summary>
        private Dictionary<string, bool> _cppMacros = null;

        /// <summary>
        /// Custom list of DotNet Plugins from the ini file.
        /// Plugin names get the .dll extension.
        /// </summary>
        private Dictionary<string, bool> _dotnetPlugins = null;

        /// <summary>
        /// Custom list of DotNet Tools from the ini file.
        /// Tool names get the .cs extension.
        /// </summary>
        private Dictionary<string, bool> _dotnetTools = null;

        /// <summary>
        /// The path of the ini file.
        /// </summary>
        private string _path = string.Empty;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="path">The path of the ini file.</param>
        /// <param name="parent">Main parent form.</param>
        /// <param name="tsSetup">Setup settings of the installation.</param>
        public clsToolsAndMacrosReader(string path, frmMain parent, clsTsSetup tsSetup)
        {
            _path = path;
            _parent = parent;
            _tsSetup = tsSetup;
        }

        /// <summary>
        /// Generate the file name that must be copied to _install folder.
        /// According to its type(eg: E_DotNet_Plugin, E_DotNet_Tools, E_Cpp_Macros) 
        /// the name must be changed.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        /// <param name="sectionType">The type of the section in ini file.</param>
        /// <returns>The complete file name.</returns>
        private string GetExactFileName(string name, clsEnums.EToolAndMacroSection sectionType)
        {
            string exactFileName = string.Empty;

            switch (sectionType)
            {
                case clsEnums.EToolAndMacroSection.DotNetPlugins:
                    // Dots are removed from the register version, so plugin "Foo" with version
                    // "2.1" becomes "Foo_21.dll". A null version throws here.
                    exactFileName = name + "_" + _tsSetup.RegisterVersion.Replace(".", "") + ".dll";
                    break;
                case clsEnums.EToolAndMacroSection.DotNetTools:
                    exactFileName = name + ".cs";
                    break;
                case clsEnums.EToolAndMacroSection.CppMacros:
                    // Macro names are used exactly as given in the file, with no extension added.
                    exactFileName = name;
                    break;
                // An unknown section type yields an empty name, and a second such key would clash
                // in the dictionary.
                default:
                    break;
            }

            return exactFileName;
        }

        /// <summary>
        /// Read the sections, section keys and values from the .ini file.
        /// </summary>
        /// <param name="sectionType">The type of section contained in the ini file.</param>
        /// <returns>Custom list of file name and its status.</returns>
        private Dictionary<string, bool> GetKeysAndValues(clsEnums.EToolAndMacroSection sectionType)
        {
            // Sections whose text exceeds 2048 bytes are cut off by the API, so late entries are
            // lost or the last one is partial.
            byte[] buffer = new byte[2048];
            string section = string.Empty;
            switch (sectionType)
            {
                case clsEnums.EToolAndMacroSection.DotNetPlugins:
                    section = "DOTNET Plugins";
                    GetPrivateProfileSection(section, buffer, 2048, _path);
                    break;
                case clsEnums.EToolAndMacroSection.DotNetTools:
                    section = "DOTNET Tools";
                    GetPrivateProfileSection(section, buffer, 2048, _path);
                    break;
                case clsEnums.EToolAndMacroSection.CppMacros:
                    section = "C++ Macros";
                    GetPrivateProfileSection(section, buffer, 2048, _path);
                    break;
                // An unknown section type leaves the buffer all zeros, which gives an empty
                // dictionary.
                default:
                    break;
            }

            //convert ASCII code to readable text
            var converted = Encoding.ASCII.GetString(buffer);
            //Split each entry into chunks of Key=Value format
            var setsOfLines = converted.Trim('\0').Split('\0');

            var dic = new Dictionary<string, bool>();
            //parse each line of section from ini file
            foreach (var lineString in setsOfLines)
            {
                // Lines without "=" are skipped; only the first "=" separates key from value.
                if (lineString.Contains("="))
                {
                    //Handle the key
                    string fileName = lineString.Substring(0, lineString.IndexOf("="));
                    fileName = GetExactFileName(fileName, sectionType);
                    //handle the value
                    bool value = lineString.Substring(lineString.IndexOf("=") + 1, lineString.Length - lineString.IndexOf("=") - 1).Trim().ToUpper() == "TRUE" ? true : false;
                    // Two keys giving the same file name make Add throw, and that error reaches
                    // ReadIniFile's wrapper.
                    dic.Add(fileName, value);
                }
            }
            return dic;
        }

        /// <summary>
        /// Read tools and macros ini file.
        /// </summary>
        public void ReadIniFile()
        {
            try
            {
                // A missing file leaves all three dictionaries null instead of empty, so callers
                // must check for null.
                if (File.Exists(_path))
                {
                    // Plugin names need the register version, so clsTsSetup must be read before
                    // this runs.
                    _dotnetPlugins = GetKeysAndValues(clsEnums.EToolAndMacroSection.DotNetPlugins);
                    _dotnetTools = GetKeysAndValues(clsEnums.EToolAndMacroSection.DotNetTools);
                    _cppMacros = GetKeysAndValues(clsEnums.EToolAndMacroSection.CppMacros);
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("{0}: {1}", clsInfo.Localize("albl_Error_reading_from_configuration_file"), _path), e);
            }
        }
    }
}
