/*
 * Checks a licence serial kept in the current user's registry before the program runs. The serial
 * is decoded with a repeating key string and its fields are checked against this machine's volume
 * serial, an optional expiry date and a list of accepted program names. ObtainPermission drives
 * the flow: it loads the names from SecretProgramNameString, tries the stored serial and, if that
 * fails, starts a thread that shows SerialNumberDialog and rechecks the serial typed in. A passing
 * typed serial is written back to the registry with a set of warning flags. Licences with an
 * expiry date trigger at most one warning per day, taken from one of three bands before expiry;
 * the day is recorded so later calls that day return early. Results come back through the bool
 * return and the returnMessage text.
 */
namespace pelnovel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// Singleton holding licence state between calls: settings the host assigns before
    /// ObtainPermission, the serial last read or entered, and the message explaining the last
    /// outcome.
    /// </summary>
    public class Security
    {
        /// <summary>
        /// Set by CheckSerialNumber to explain the last result; the dialog thread shows it in a
        /// message box when it is not empty, and callers can read it after ObtainPermission
        /// returns.
        /// </summary>
        public string returnMessage;
        private static string defaultLicenceFileName;
        private static Security instance;
        private static string registryKeyPath;
        private static Settings settings;
        private PrivoRix localization;
        private string licenceFileName;
        private string serialNumber;
        private string note;
        private bool persistNote;
        private bool persistProgramName;
        private bool persistVersionNumber;
        /// <summary>
        /// Names a decoded serial may list. Each ObtainPermission call adds the names from
        /// SecretProgramNameString, and only Reset empties the list, so repeated calls add
        /// duplicates; duplicates do not change matching.
        /// </summary>
        private List<string> programNames;
        private string publicProgramName;
        private string publicVersionNumber;
        private string secretProgramNameString;
        private string secretVersionNumberString;
        /// <summary>
        /// Non-null only while the dialog thread is showing the entry form; ShowSerialNumberDialog
        /// uses it to bring an open form forward instead of opening a second one.
        /// </summary>
        private SerialNumberDialog serialNumberDialog;
        /// <summary>
        /// Each of these arrays holds two string-table entries that are always passed together to
        /// localization.GetText, and its result is the text shown.
        /// </summary>
        private string[] volumeIdText;
        private string[] dayText;
        private string[] daysText;
        private string[] licenceExpiresText;
        private string[] invalidSerialText;
        private string[] expiryWarningText;
        private string[] daysRemainingText;
        private string[] licenceExpiredText;
        private string[] serialFormatText;
        private string[] contactText;
        private string[] licenceValidText;

        /// <summary>
        /// Used only to read the volume serial number; the volume name and file system name buffers
        /// are filled but never read.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);

        /// <summary>
        /// Loads the paired message texts, then Reset clears all per-check settings; PrivoRix is
        /// created last, which works because Reset does not touch it.
        /// </summary>
        private Security()
        {
            this.serialNumber = string.Empty;
            this.serialNumberDialog = null;
            string[] textArray1 = new string[] { StringTableLoader.GetString(11071), StringTableLoader.GetString(11010) };
            this.volumeIdText = textArray1;
            this.dayText = new string[] { StringTableLoader.GetString(11039), StringTableLoader.GetString(11028) };
            this.daysText = new string[] { StringTableLoader.GetString(11112), StringTableLoader.GetString(11110) };
            this.licenceExpiresText = new string[] { StringTableLoader.GetString(11131), StringTableLoader.GetString(11435) };
            this.invalidSerialText = new string[] { StringTableLoader.GetString(11393), StringTableLoader.GetString(11501) };
            this.expiryWarningText = new string[] { StringTableLoader.GetString(11511), StringTableLoader.GetString(11265) };
            this.daysRemainingText = new string[] { StringTableLoader.GetString(11355), StringTableLoader.GetString(11703) };
            this.licenceExpiredText = new string[] { StringTableLoader.GetString(11758), StringTableLoader.GetString(11722) };
            this.serialFormatText = new string[] { StringTableLoader.GetString(11741), StringTableLoader.GetString(11547) };
            this.contactText = new string[] { StringTableLoader.GetString(11599), StringTableLoader.GetString(11955) };
            this.licenceValidText = new string[] { StringTableLoader.GetString(12013), StringTableLoader.GetString(11991) };
            this.Reset();
            this.localization = new PrivoRix("");
        }

        /// <summary>
        /// Creates the single instance on the first call and returns the same one afterwards; the
        /// private constructor stops other code from making more.
        /// </summary>
        public static Security GetInstance()
        {
            if (instance == null)
            {
                instance = new Security();
            }
            return instance;
        }

        public bool ObtainPermission()
        {
            return this.ObtainPermission(true);
        }

        /// <summary>
        /// Returns true only when a serial stored in the registry passes CheckSerialNumber. When it
        /// fails and showWindows is true, the entry dialog starts on a separate thread and this
        /// method still returns false, so a serial typed in later is seen only by a future call
        /// that reads it from the registry. Any exception is swallowed and also yields false.
        /// </summary>
        public bool ObtainPermission(bool showWindows)
        {
            bool flag = false;
            this.serialNumber = string.Empty;
            this.returnMessage = string.Empty;
            try
            {
                // SecretProgramNameString must be set before this call; an empty string splits
                // into a single empty name.
                string[] names = this.secretProgramNameString.Split(new char[] { ';' });
                this.programNames.AddRange(names);
                // A missing key or value gives false here, and the empty serial set above stays in
                // place.
                if (this.ReadSerialNumberFromRegistry())
                {
                    flag = this.CheckSerialNumber(this.serialNumber, showWindows);
                }
                if (!flag && showWindows)
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(this.ShowSerialNumberDialog));
                    thread.Start(showWindows);
                    flag = false;
                }
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Clears everything callers configure, so a new set of program names and persistence
        /// choices can be applied before the next ObtainPermission.
        /// </summary>
        public void Reset()
        {
            this.persistProgramName = false;
            this.persistVersionNumber = false;
            this.persistNote = false;
            this.licenceFileName = string.Empty;
            this.secretProgramNameString = string.Empty;
            this.secretVersionNumberString = string.Empty;
            this.publicProgramName = string.Empty;
            this.publicVersionNumber = string.Empty;
            this.note = string.Empty;
            this.returnMessage = string.Empty;
            this.programNames = new List<string>();
            this.serialNumber = string.Empty;
        }

        /// <summary>
        /// The decoded serial is a ';'-separated list. The last field is a machine key, the one
        /// before it is an expiry date or a fixed no-expiry string, and every field before those is
        /// a program name. For example, three fields give one name at index 0, the date field at
        /// index 1 and the key at index 2. The key is checked first, then the expiry, then the
        /// names, and the first accepted name returns true.
        /// </summary>
        private bool CheckSerialNumber(string encodedSerial, bool showWindows)
        {
            try
            {
                string str = this.DecodeSerialNumber(encodedSerial);
                string[] strArray = str.Split(new char[] { ';' });
                // Two or fewer fields skip to the format message at the end. A non-numeric, short
                // or out-of-range date throws and lands in the catch with the invalid-serial
                // message.
                if (strArray.Length > 2)
                {
                    // The expected key is built from fixed string-table program and version names
                    // rather than from programNames, so this step ties the serial to the disk, not
                    // to a product.
                    if (!this.IsValidKey(StringTableLoader.GetString(11802), StringTableLoader.GetString(11798), strArray[strArray.Length - 1]))
                    {
                        this.returnMessage = this.localization.GetText(this.invalidSerialText[0], this.invalidSerialText[1]);
                        return false;
                    }
                    // MaxValue stays in both dates when no expiry is present; hasExpiry records
                    // whether they were actually filled.
                    DateTime today = DateTime.MaxValue;
                    DateTime expiry = DateTime.MaxValue;
                    bool hasExpiry = false;
                    if (strArray[strArray.Length - 2] != StringTableLoader.GetString(11796))
                    {
                        today = NetworkClock.GetToday();
                        int[] numArray = new int[3];
                        // The date field is read as day.month.year separated by dots; fewer than
                        // three parts throws IndexOutOfRangeException, which is caught below.
                        string[] strArray2 = strArray[strArray.Length - 2].Split(new char[] { '.' });
                        for (int i = 0; i < 3; i++)
                        {
                            numArray[i] = Convert.ToInt32(strArray2[i]);
                        }
                        expiry = new DateTime(numArray[2], numArray[1], numArray[0]);
                        // Both values are dates at midnight and only a strictly later today fails,
                        // so the expiry day itself is still accepted.
                        if (today > expiry)
                        {
                            this.returnMessage = this.localization.GetText(this.licenceExpiredText[0], this.licenceExpiredText[1]) + StringTableLoader.GetString(11875) + strArray[strArray.Length - 2];
                            return false;
                        }
                        hasExpiry = true;
                    }
                    for (int num = 0; num < strArray.Length - 2; num++)
                    {
                        bool found = false;
                        foreach (string name in this.programNames)
                        {
                            if (name.CompareTo(strArray[num]) == 0)
                            {
                                found = true;
                                break;
                            }
                        }
                        // A field equal to a fixed string-table entry is accepted even when it is
                        // not in programNames.
                        if (found || strArray[num] == StringTableLoader.GetString(11873))
                        {
                            // Messages are set only when showWindows is true, so a silent check
                            // leaves returnMessage empty on success.
                            if (hasExpiry && showWindows)
                            {
                                this.returnMessage = this.localization.GetText(this.licenceExpiresText[0], this.licenceExpiresText[1]) + StringTableLoader.GetString(11875) + strArray[strArray.Length - 2];
                                // Any exception thrown while preparing the warnings reaches the
                                // catch below and turns this success into a false result.
                                this.CheckExpiryWarnings(today, expiry);
                            }
                            else if (showWindows)
                            {
                                this.returnMessage = this.localization.GetText(this.licenceValidText[0], this.licenceValidText[1]);
                            }
                            return true;
                        }
                    }
                    // No listed name matched; returnMessage keeps the empty value its callers set,
                    // so no reason is shown.
                    return false;
                }
            }
            catch (Exception)
            {
                this.returnMessage = this.localization.GetText(this.invalidSerialText[0], this.invalidSerialText[1]);
                return false;
            }
            this.returnMessage = this.localization.GetText(this.serialFormatText[0], this.serialFormatText[1]);
            return false;
        }

        /// <summary>
        /// Builds the expected key from the volume serial of the drive the program starts from and
        /// the character sum of the upper-cased programName plus the first character of
        /// versionNumber, then compares it with key regardless of case. Any failure returns false,
        /// for example an adjusted serial with fewer than four digits, which makes Substring throw.
        /// </summary>
        private bool IsValidKey(string programName, string versionNumber, string key)
        {
            DirectoryInfo directory = new DirectoryInfo(Application.StartupPath);
            bool valid = false;
            string root = directory.Root.ToString();
            // Only the first character of the root path, the drive letter, is kept;
            // GetVolumeSerialNumber appends the rest.
            string drive = root[0].ToString();
            try
            {
                uint volumeSerial = this.GetVolumeSerialNumber(drive);
                // Unsigned subtraction wraps: a volume serial of 0, which GetVolumeSerialNumber
                // returns on failure, becomes 4294965332.
                uint adjusted = volumeSerial - 1964u;
                // factor is the last four decimal digits times 7; for an adjusted value of
                // 4294965332 that is 5332 * 7 = 37324.
                int factor = int.Parse(adjusted.ToString().Substring(adjusted.ToString().Length - 4, 4)) * 7;
                programName = programName.ToUpper();
                string seed = programName + versionNumber.Substring(0, 1);
                int sum = 0;
                for (int i = 0; i < seed.Length; i++)
                {
                    sum += seed[i];
                }
                // adjusted is a uint while factor and sum are ints, so first is computed as a long
                // and can go negative before formatting. second uses factor / 7, which gives the
                // four digits back, so with 5332 it is 21328 + 5 * sum.
                string first = (adjusted - factor - 3 * sum).ToString(StringTableLoader.GetString(11894));
                string second = (factor / 7 * 4 + 5 * sum).ToString(StringTableLoader.GetString(11892));
                // Both halves are joined with a hyphen, and both sides of the comparison are
                // upper-cased so letters match regardless of case.
                string expected = (first + "-" + second).ToUpper();
                if (expected.CompareTo(key.ToUpper()) == 0)
                {
                    valid = true;
                }
            }
            catch
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Decodes with a shift over printable characters: each output is the input character minus
        /// the matching key character plus 62, brought into 32..125 by adding or subtracting 94
        /// once. For example, input 'A' (65) with key character 'A' gives 62, '&gt;'; input ' '
        /// (32) with key 'z' (122) gives -28, wrapped to 66, 'B'. Non-printable input can stay out
        /// of range, and a negative value makes Convert.ToChar throw, which CheckSerialNumber
        /// catches.
        /// </summary>
        private string DecodeSerialNumber(string encoded)
        {
            string keyText = StringTableLoader.GetString(11851);
            string str = "";
            for (int i = 0; i < encoded.Length; i++)
            {
                int num3 = encoded[i] + 94 - keyText[i % keyText.Length] - 32;
                if (num3 < 32)
                {
                    num3 = num3 + 126 - 32;
                }
                else if (num3 >= 126)
                {
                    num3 = num3 - 126 + 32;
                }
                str = str + Convert.ToChar(num3);
            }
            return str;
        }

        private bool LicenceFileExists()
        {
            return File.Exists(this.GetLicenceFilePath());
        }

        private string GetLicenceFilePath()
        {
            string filename = Application.StartupPath + StringTableLoader.GetString(11865) + this.GetLicenceFileName();
            return filename;
        }

        private string GetLicenceFileName()
        {
            if (this.licenceFileName.Length == 0)
            {
                this.licenceFileName = defaultLicenceFileName;
            }
            return this.licenceFileName;
        }

        /// <summary>
        /// Sets both the name used to build the licence path and the file name of the shared static
        /// Settings object.
        /// </summary>
        public string LicenceFileName
        {
            set
            {
                this.licenceFileName = value;
                settings.FileName = value;
            }
        }

        public string Note
        {
            get { return this.note; }
            set { this.note = value; }
        }

        public bool PersistNote
        {
            set { this.persistNote = value; }
        }

        public bool PersistProgramName
        {
            set { this.persistProgramName = value; }
        }

        public bool PersistVersionNumber
        {
            set { this.persistVersionNumber = value; }
        }

        public string PublicProgramName
        {
            get { return this.publicProgramName; }
            set { this.publicProgramName = value; }
        }

        public string PublicVersionNumber
        {
            get { return this.publicVersionNumber; }
            set { this.publicVersionNumber = value; }
        }

        /// <summary>
        /// Holds ';'-separated program names that ObtainPermission splits into programNames.
        /// </summary>
        public string SecretProgramNameString
        {
            set { this.secretProgramNameString = value; }
        }

        public string SecretVersionNumberString
        {
            set { this.secretVersionNumberString = value; }
        }

        /// <summary>
        /// Days are whole days from today to expiry, truncated. More than one day uses the plural
        /// text; otherwise the singular text is used with an extra string-table entry appended,
        /// because the conditional operator binds more loosely than +. For example, 10 days gives
        /// the plural form, while 1 or 0 gives the singular.
        /// </summary>
        private string GetRemainingDaysText(DateTime today, DateTime expiry)
        {
            TimeSpan span = expiry - today;
            int days = (int)span.TotalDays;
            object[] parts = new object[5];
            parts[0] = this.localization.GetText(this.daysRemainingText[0], this.daysRemainingText[1]);
            parts[1] = StringTableLoader.GetString(11875);
            parts[2] = days;
            parts[3] = StringTableLoader.GetString(11875);
            parts[4] = days > 1 ? this.localization.GetText(this.daysText[0], this.daysText[1]) : this.localization.GetText(this.dayText[0], this.dayText[1]) + StringTableLoader.GetString(11871);
            return string.Concat(parts);
        }

        /// <summary>
        /// Returns the serial of the volume whose root is the drive letter plus a string-table
        /// suffix. The serial starts at 0 and only the API fills it, so 0 comes back when the call
        /// throws or does not fill it.
        /// </summary>
        private uint GetVolumeSerialNumber(string path)
        {
            uint volumeSerialNumber = 0;
            uint maximumComponentLength = 0;
            StringBuilder builder = new StringBuilder(0x100);
            uint fileSystemFlags = 0;
            StringBuilder builder2 = new StringBuilder(0x100);
            path = path + StringTableLoader.GetString(11869);
            try
            {
                long result = GetVolumeInformation(path, builder, (uint)builder.Capacity, ref volumeSerialNumber, ref maximumComponentLength, ref fileSystemFlags, builder2, (uint)builder2.Capacity);
            }
            catch
            {
                volumeSerialNumber = 0;
            }
            return volumeSerialNumber;
        }

        private bool ReadLicenceFile()
        {
            string path = this.GetLicenceFilePath();
            settings.FileName = path;
            if (!File.Exists(path))
            {
                return false;
            }
            settings.Open();
            this.serialNumber = settings.Read(StringTableLoader.GetString(11856), "");
            return true;
        }

        /// <summary>
        /// Reads the serial string from registryKeyPath under HKEY_CURRENT_USER. A missing key
        /// makes OpenSubKey return null and the next call throw, a non-string value fails the cast,
        /// and a missing value reads as null; each of these returns false.
        /// </summary>
        private bool ReadSerialNumberFromRegistry()
        {
            bool flag = false;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKeyPath);
                this.serialNumber = (string)key.GetValue(StringTableLoader.GetString(12207));
                if (this.serialNumber == null)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        private bool WriteLicenceFile()
        {
            settings.FileName = this.GetLicenceFilePath();
            settings.Open();
            if (this.persistProgramName)
            {
                settings.Write(StringTableLoader.GetString(12198), this.publicProgramName);
            }
            if (this.persistVersionNumber)
            {
                settings.Write(StringTableLoader.GetString(12210), this.publicVersionNumber);
            }
            settings.Write(StringTableLoader.GetString(11856), this.serialNumber);
            if (this.persistNote)
            {
                settings.Write(StringTableLoader.GetString(12170), this.note);
            }
            settings.Save();
            return true;
        }

        /// <summary>
        /// Creates the key if needed, writes the current serialNumber again next to one named flag,
        /// and reports success; DisableWarning uses it to store false for a warning band.
        /// </summary>
        private bool WriteRegistryFlag(bool value, string name)
        {
            bool flag = false;
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyPath);
                key.SetValue(StringTableLoader.GetString(12207), this.serialNumber);
                key.SetValue(name, value);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Stores the serial, sets four flags to the same value and writes today's date into the
        /// value CheckExpiryWarnings reads as the last warning day, so no expiry warning appears
        /// again that day. SetValue stores the bool as text, which CheckExpiryWarnings reads back
        /// with Convert.ToBoolean.
        /// </summary>
        private bool WriteRegistryFlags(bool value)
        {
            bool flag = false;
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyPath);
                key.SetValue(StringTableLoader.GetString(12207), this.serialNumber);
                key.SetValue(StringTableLoader.GetString(12175), value);
                key.SetValue(StringTableLoader.GetString(12191), value);
                key.SetValue(StringTableLoader.GetString(12261), value);
                key.SetValue(StringTableLoader.GetString(12238), value);
                key.SetValue(StringTableLoader.GetString(12240), DateTime.Today.ToString(StringTableLoader.GetString(12090)));
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Runs on the thread started by ObtainPermission, with showWindows boxed as its argument.
        /// It shows the last failure reason, then the modal entry form; on OK it rechecks the typed
        /// serial, and only a passing serial is kept and written to the registry. The field is
        /// cleared afterwards so a later call can open the form again.
        /// </summary>
        private void ShowSerialNumberDialog(object showWindows)
        {
            try
            {
                // A form already open from an earlier call is brought forward instead of opening a
                // new one.
                if (this.serialNumberDialog != null)
                {
                    try
                    {
                        this.serialNumberDialog.BringToFront();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.serialNumberDialog = new SerialNumberDialog();
                    if (this.returnMessage != "")
                    {
                        MessageBox.Show(this.returnMessage);
                    }
                    this.serialNumberDialog.ShowDialog();
                    if (this.serialNumberDialog.DialogResult == DialogResult.OK)
                    {
                        this.returnMessage = "";
                        // CheckSerialNumber may itself start expiry warnings before the registry
                        // write below runs.
                        if (this.CheckSerialNumber(this.serialNumberDialog.SerialNumber, (bool)showWindows))
                        {
                            this.serialNumber = this.serialNumberDialog.SerialNumber;
                            this.WriteRegistryFlags(true);
                        }
                        if (this.returnMessage != "")
                        {
                            MessageBox.Show(this.returnMessage);
                        }
                    }
                    this.serialNumberDialog = null;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.ToString());
            }
            Environment.ExitCode = 0;
        }

        private void DisableWarning(string warningType)
        {
            this.WriteRegistryFlag(false, warningType);
        }

        /// <summary>
        /// Packs the arguments into an ArrayList in a fixed order that ShowExpiryWarning unpacks by
        /// index, then shows the dialog on its own thread so the calling check is not blocked.
        /// </summary>
        private void ShowExpiryWarningAsync(DateTime today, DateTime expiry, string message, string warningType)
        {
            try
            {
                ArrayList arguments = new ArrayList();
                arguments.Add(today);
                arguments.Add(expiry);
                arguments.Add(message);
                arguments.Add(warningType);
                Thread thread = new Thread(new ParameterizedThreadStart(this.ShowExpiryWarning));
                thread.Start(arguments);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects four items in the order today, expiry, message and warning type. When the
        /// dialog's CheckShow is true after it closes, that warning band is turned off through
        /// DisableWarning.
        /// </summary>
        private void ShowExpiryWarning(object state)
        {
            ArrayList arguments = state as ArrayList;
            MessageBoxDialog dialog = new MessageBoxDialog();
            dialog.MessageText = this.GetRemainingDaysText((DateTime)arguments[0], (DateTime)arguments[1]);
            dialog.EmailText = arguments[2] as string;
            dialog.TypeOfWarning = arguments[3] as string;
            dialog.ShowDialog();
            if (!dialog.CheckShow)
            {
                return;
            }
            this.DisableWarning(dialog.TypeOfWarning);
        }

        /// <summary>
        /// Called only for licences with an expiry date. It builds a message holding the adjusted
        /// volume serial and the factor that IsValidKey uses. If a warning day is already stored
        /// for today it does nothing more; otherwise it stores today and picks one band by distance
        /// to expiry: 14 to 30 days, 7 to 14 days, or 7 days or less. A boundary goes to the
        /// farther band, so exactly 14 days falls in the first band and exactly 7 in the second; an
        /// expiry 10 days away selects the middle band.
        /// </summary>
        private void CheckExpiryWarnings(DateTime today, DateTime expiry)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKeyPath);
            DateTime in30Days = today.AddDays(30d);
            DateTime in14Days = today.AddDays(14d);
            DateTime in7Days = today.AddDays(7d);
            DirectoryInfo directory = new DirectoryInfo(Application.StartupPath);
            string root = directory.Root.ToString();
            string drive = root[0].ToString();
            uint volumeSerial = this.GetVolumeSerialNumber(drive);
            uint adjusted = volumeSerial - 1964u;
            int factor = int.Parse(adjusted.ToString().Substring(adjusted.ToString().Length - 4, 4)) * 7;
            string[] parts = new string[10];
            parts[0] = this.localization.GetText(this.expiryWarningText[0], this.expiryWarningText[1]);
            parts[1] = StringTableLoader.GetString(11875);
            parts[2] = Environment.NewLine;
            parts[3] = this.localization.GetText(this.volumeIdText[0], this.volumeIdText[1]);
            parts[4] = StringTableLoader.GetString(11875);
            parts[5] = adjusted.ToString();
            parts[6] = StringTableLoader.GetString(12081);
            parts[7] = factor.ToString();
            parts[8] = Environment.NewLine;
            parts[9] = this.localization.GetText(this.contactText[0], this.contactText[1]);
            string message = string.Concat(parts);
            string lastShown = string.Empty;
            try
            {
                lastShown = (string)key.GetValue(StringTableLoader.GetString(12240));
            }
            catch
            {
                lastShown = string.Empty;
            }
            // The date uses the same string-table format as WriteRegistryFlags, so an exact string
            // match means a warning day was already recorded today.
            string todayText = DateTime.Today.ToString(StringTableLoader.GetString(12090));
            if (lastShown == todayText)
            {
                return;
            }
            try
            {
                // Today is stored before a band is chosen, so this check runs once a day even when
                // no band applies or the band is turned off.
                key.SetValue(StringTableLoader.GetString(12240), todayText);
            }
            catch
            {
            }
            if (in30Days >= expiry && in14Days <= expiry)
            {
                // A band shows when its flag reads as true or has never been written.
                // Convert.ToBoolean on a null string gives false, which is why the separate null
                // test is needed. A stored value other than true or false text throws out to
                // CheckSerialNumber.
                if (Convert.ToBoolean((string)key.GetValue(StringTableLoader.GetString(12238))) || key.GetValue(StringTableLoader.GetString(12238)) == null)
                {
                    this.ShowExpiryWarningAsync(today, expiry, message, StringTableLoader.GetString(12238));
                }
            }
            else if (in14Days >= expiry && in7Days <= expiry)
            {
                if (Convert.ToBoolean((string)key.GetValue(StringTableLoader.GetString(12191))) || key.GetValue(StringTableLoader.GetString(12191)) == null)
                {
                    this.ShowExpiryWarningAsync(today, expiry, message, StringTableLoader.GetString(12191));
                }
            }
            else if (in7Days >= expiry)
            {
                if (Convert.ToBoolean((string)key.GetValue(StringTableLoader.GetString(12261))) || key.GetValue(StringTableLoader.GetString(12261)) == null)
                {
                    this.ShowExpiryWarningAsync(today, expiry, message, StringTableLoader.GetString(12261));
                }
            }
        }

        /// <summary>
        /// Runs before the class is first used and sets the default licence file name, the registry
        /// key path and the shared Settings object that all licence file reads and writes go
        /// through.
        /// </summary>
        static Security()
        {
            string str = StringTableLoader.GetString(12087);
            defaultLicenceFileName = str;
            registryKeyPath = StringTableLoader.GetString(12035);
            settings = new Settings(defaultLicenceFileName);
        }

        private static class NetworkClock
        {
            private const int ServerAttempts = 2;
            private static string[] timeServers;

            /// <summary>
            /// Returns the local machine's date at midnight, so expiry comparisons work in whole
            /// days and follow the system clock.
            /// </summary>
            public static DateTime GetToday()
            {
                return DateTime.Today;
            }

            private static DateTime QueryTimeServer(string host)
            {
                string str;
                StreamReader reader;
                try
                {
                    reader = new StreamReader(new TcpClient(host, 13).GetStream());
                    str = reader.ReadToEnd();
                    reader.Close();
                }
                catch (Exception)
                {
                    return DateTime.MinValue;
                }
                if (str.Substring(38, 9) != StringTableLoader.GetString(12053))
                {
                    return DateTime.MinValue;
                }
                if (str.Substring(30, 1) != StringTableLoader.GetString(10884))
                {
                    return DateTime.MinValue;
                }
                int julianDay = int.Parse(str.Substring(1, 5));
                int year = int.Parse(str.Substring(7, 2));
                int month = int.Parse(str.Substring(10, 2));
                int day = int.Parse(str.Substring(13, 2));
                int hour = int.Parse(str.Substring(16, 2));
                int minute = int.Parse(str.Substring(19, 2));
                int second = int.Parse(str.Substring(22, 2));
                if (julianDay < 15020)
                {
                    return DateTime.MinValue;
                }
                if (julianDay > 51544)
                {
                    year += 2000;
                }
                else
                {
                    year += 1900;
                }
                return new DateTime(year, month, day, 0, 0, 0);
            }

            static NetworkClock()
            {
                string[] servers = new string[13];
                servers[0] = StringTableLoader.GetString(12131);
                servers[1] = StringTableLoader.GetString(12159);
                servers[2] = StringTableLoader.GetString(12107);
                servers[3] = StringTableLoader.GetString(12101);
                servers[4] = StringTableLoader.GetString(12119);
                servers[5] = StringTableLoader.GetString(8353);
                servers[6] = StringTableLoader.GetString(8368);
                servers[7] = StringTableLoader.GetString(8322);
                servers[8] = StringTableLoader.GetString(8351);
                servers[9] = StringTableLoader.GetString(8424);
                servers[10] = StringTableLoader.GetString(8421);
                servers[11] = StringTableLoader.GetString(8438);
                servers[12] = StringTableLoader.GetString(8385);
                timeServers = servers;
            }
        }
    }
}
