using System;
using System.Text;
using System.Configuration;
using System.IO;


namespace pelnovel
{
    /// <summary>
    /// This class saves given application settings to the config file.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Default storage file used by the parameterless constructor; the other constructor
        /// replaces it.
        /// </summary>
        private string myFileName = StringTableLoader.GetString(10968);
        private Configuration myConfig = null;
        private bool myPointSeparator = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public Settings()
        {
            // The separator is sampled once here, so a culture change later in the process is not
            // picked up by this instance.
            setNumberFormat();
        }

        /// <summary>
        /// Constructor. Uses the given file as a storage.
        /// </summary>
        /// <param name="file"></param>
        public Settings(string file)
        {
            myFileName = file;
            setNumberFormat();
        }

        /// <summary>
        /// Gets/sets application configuration file name
        /// </summary>
        public string FileName
        {
            get
            {
                return myFileName;
            }
            set
            {
                myFileName = value;
            }
        }

        /// <summary>
        /// Opens the given configuration file as a Configuration object
        /// </summary>
        public void Open()
        {
            try
            {
                ExeConfigurationFileMap ecfm = new ExeConfigurationFileMap();
                ExeConfigurationFileMap configFile = ecfm;
                string filename = myFileName;

                configFile.ExeConfigFilename = filename;
                myConfig = ConfigurationManager.OpenMappedExeConfiguration(ecfm,
                    ConfigurationUserLevel.None);
            }
            catch (Exception) // Open failed, maybe file was deformed
            {
                // Recovery deletes the unreadable file and reopens, letting the configuration
                // system start from an empty file; if the file does not exist nothing is retried
                // and myConfig stays as it was.
                try
                {
                    if (File.Exists(myFileName))
                    {
                        File.Delete(myFileName);
                        // Recurses only after a successful delete, so a second failure finds no
                        // file and stops.
                        Open();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes given value to the configuration file
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Value to be written</param>
        public void Write(string name, string value)
        {
            SetValue(name, value);
        }

        /// <summary>
        /// Writes given value to the configuration file
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Value to be written</param>
        public void Write(string name, int value)
        {
            SetValue(name, value.ToString());
        }

        /// <summary>
        /// Writes given value to the configuration file
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Value to be written</param>
        public void Write(string name, bool value)
        {
            SetValue(name, value.ToString());
        }

        /// <summary>
        /// Writes given value to the configuration file
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Value to be written</param>
        public void Write(string name, double value)
        {
            SetValue(name, numberToString(value));
        }

        /// <summary>
        /// Saves the configuration file 
        /// </summary>
        public void Save()
        {
            // The configuration has not been opened so don't do anything
            if (myConfig == null)
                return;

            try
            {
                // If saving throws, the fallback reopens and saves again without a guard, so a
                // second failure propagates to the caller, and a reopen that fails leaves myConfig
                // unchanged.
                myConfig.Save();
            }
            catch
            {
                // Keep the values written so far so the reopened configuration still holds them.
                string[] keys = myConfig.AppSettings.Settings.AllKeys;
                string[] values = new string[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                    values[i] = myConfig.AppSettings.Settings[keys[i]].Value;
                // Something peculiar has happened to the configuration file so try to fix it.
                Open();
                for (int i = 0; i < keys.Length; i++)
                    SetValue(keys[i], values[i]);
                // Finally we have a fresh and proper configuration file we can save
                myConfig.Save();
            }
        }

        /// <summary>
        /// Reads given name from the configuration file.
        /// </summary>
        /// <param name="name">Name of the attribute to be read from the configuration file</param>
        /// <param name="defaultValue">Default value to be returned, if the name was not found from the configuration file.</param>
        /// <returns></returns>
        public string Read(string name, string defaultValue)
        {
            return GetValue(name, defaultValue);
        }

        public int Read(string name, int defaultValue)
        {
            // A stored value that is not a valid integer makes Int32.Parse throw; the default
            // applies only when the key is absent.
            return Int32.Parse(GetValue(name, defaultValue.ToString()));
        }

        public bool Read(string name, bool defaultValue)
        {
            // Boolean.Parse accepts the "True"/"False" text that bool.ToString writes,
            // case-insensitively, and throws on anything else.
            return Boolean.Parse(GetValue(name, defaultValue.ToString()));
        }

        public double Read(string name, double defaultValue)
        {
            // The default goes through numberToString so it parses back the same way a stored
            // value does.
            return stringToNumber(GetValue(name, numberToString(defaultValue)));
        }

        /// <summary>
        /// Writes given name and value
        /// </summary>
        /// <param name="name">Name of the attribute to be written to the configuration file</param>
        /// <param name="value">Value of the attribute to be written to the configuration file</param>
        private void SetValue(string name, string value)
        {
            // Writes before Open succeeds are silently dropped.
            if (myConfig == null)
                return;

            KeyValueConfigurationElement element = myConfig.AppSettings.Settings[name];
            // Updates an existing key in place so a name never appears twice in appSettings.
            if (element == null)
                myConfig.AppSettings.Settings.Add(name, value);
            else
                element.Value = value;
        }

        /// <summary>
        /// Gets the value from the configuration file
        /// </summary>
        /// <param name="name">Name of the attribute to be read from the configuration file</param>
        /// <param name="defaultValue">Default value to be returned, if the name was not found from the configuration file.</param>
        /// <returns>Value of the given attribute</returns>
        private string GetValue(string name, string defaultValue)
        {
            // Before Open, every read returns its default.
            if (myConfig == null)
                return defaultValue;

            KeyValueConfigurationElement element = myConfig.AppSettings.Settings[name];
            if (element != null)
                return element.Value;

            return defaultValue;
        }

        private void setNumberFormat()
        {
            // Builds 0.1 (scale 1) so the character at index 1 is the current culture's decimal
            // separator, e.g. "0,1" gives ','.
            string sample = new decimal(1, 0, 0, false, 1).ToString();
            char separator = sample[1];
            // Only a comma switches on conversion; any other separator leaves values stored
            // exactly as the culture formats them.
            if (separator == ',')
                myPointSeparator = true;
        }

        private string numberToString(double value)
        {
            // Formats with the current culture, so under a comma culture 2.5 becomes "2,5" and is
            // rewritten to "2.5" below.
            string ans = value.ToString();
            if (myPointSeparator)
                ans = ans.Replace(',', '.');
            return ans;
        }

        private double stringToNumber(string value)
        {
            // Reverses numberToString: "2.5" becomes "2,5" so Double.Parse under the comma culture
            // reads it as 2.5 rather than failing or misreading it.
            if (myPointSeparator)
                value = value.Replace('.', ',');
            return Double.Parse(value);
        }

    }
}
