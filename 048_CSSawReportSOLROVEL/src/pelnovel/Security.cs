using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace pelnovel
{
	/// <summary>
	/// Singleton holding licence state. Serial, message and accepted names persist between calls on
	/// the single instance.
	/// </summary>
	public class Security
	{
		private string	licenceFileName;				// LicenceFileName
		private string	serialNumber = string.Empty;	// SerialNumber
		private string	note;							// Note
		private bool	persistNote;					// PersistNote
		private bool	persistProgramName;				// PersistProgramName
		private bool	persistVersionNumber;			// PersistVersionNumber
		private List<string>	otherVersions;			// arrOtherVersions
		private string	publicProgramName;				// PublicProgramName
		private string	publicVersionNumber;			// PublicVersionNumber
		private string	secretProgramName;				// SecretProgramNameString
		private string	secretVersionNumber;			// SecretVersionNumberString
		private PrivoRix	localization;			// language
		public string returnMessage;					// Return values to host application

        private static string settingsFileName = "Settings.xml";	// Name of the settings file
		private static Security instance = null;					// One and only instance of this singleton class
		private static string registryKeyPath = @"Software\Example\Licence";	// Registry key of the licence
		private SerialNumberDialog	serialNumberDialog = null;		// Dialog form for serial number entry
        private static Settings settings = new Settings(settingsFileName); // Settings manager

		/// <summary>
		/// Each pair is passed as the two arguments of localization.GetText.
		/// </summary>
		string[] codeLabelText = { "621", "DaysLeft" };
		string[] dayLeftText = { "619", "DayLeft" };
		string[] daysLeftText = { "620", "DaysLeft" };
		string[] licenceExpiredOnText = { "629", "YourTemporaryLicenceHasExpiredOn" };
		string[] readingLicenceErrorText = { "692", "ReadingLicenceFileError" };
		string[] temporaryLicenceText = {"628", "YourTemporaryLicence"};
		string[] licenceWillExpireInText = {"630", "YourTemporaryLicenceWillExpireIn"};
		string[] dateOverdueText = {"655", "TheDateInTheLicenceFileIsOverdue"};
		string[] invalidFormatText = {"654", "LicenceIsInvalidFormat"};
		string[] provideNumbersText = {"196", "PleaseProvideTheseNumbers"};
		string[] temporaryNotPermittedText = {"652", "TemporaryIsNotPermitted"};

		[DllImport("kernel32.dll")]
		static extern long GetVolumeInformation(
			string PathName,
			StringBuilder VolumeNameBuffer,
			UInt32 VolumeNameSize,
			ref UInt32 VolumeSerialNumber,
			ref UInt32 MaximumComponentLength,
			ref UInt32 FileSystemFlags,
			StringBuilder FileSystemNameBuffer,
			UInt32 FileSystemNameSize);

		/// <summary>
		/// Class constructor.
		/// </summary>
		private Security()
		{
			Reset();
			localization = new PrivoRix("");
		}

		/// <summary>
		/// Static method for returning the one and only exemplar of this singleton class.
		/// </summary> 
		public static Security GetInstance()
		{
			if (instance == null)
			{
				instance = new Security();
			}
			return instance;
		}

		/// <summary>
		/// Retrieves permission via permission dialog window.
		/// </summary>
		/// <returns>true in case of success</returns>
		public bool ObtainPermission()
		{
			return ObtainPermission(true);
		}

		/// <summary>
		/// Obtains or checks permission to run the program.
		/// </summary>
		/// <param name="showWindows">true if permission window is to be shown</param>
		/// <returns>true in case of success</returns>
		public bool ObtainPermission(bool showWindows)
		{
			bool myStatus = false;
			serialNumber = string.Empty;
			returnMessage = string.Empty;
			try
			{
				// Each ';'-separated part of the secret program name becomes an accepted product
				// name. Repeated calls append the list again, and duplicates do not change the
				// matching.
				string[] arr = secretProgramName.Split(new char[]{';'});
				this.otherVersions.AddRange(arr);
				if (ReadSettingsFromRegistry())
				{
					myStatus = CheckSerialNumber(serialNumber, showWindows);
				}
				if (!myStatus)
				{
					if (showWindows)
					{
						// The dialog runs on its own thread, so this call returns false at once. A
						// serial entered there only counts on a later call.
						int MainThread = Thread.CurrentThread.ManagedThreadId;
						Thread t = new Thread(new ParameterizedThreadStart(ShowSerialNumberDialog));
						t.Start(showWindows);
						myStatus = false;
					}
				}
			}
			catch
			{}
			return myStatus;
		}

		/// <summary>
		/// Resets the permission manager.
		/// </summary>
		public void Reset()
		{
			persistProgramName = false;
			persistVersionNumber = false;
			persistNote = false;
			licenceFileName = string.Empty;
			this.secretProgramName = string.Empty;
			secretVersionNumber = string.Empty;
			publicProgramName = string.Empty;
			publicVersionNumber = string.Empty;
			note = string.Empty;
			returnMessage = string.Empty;
			otherVersions = new List<string>();
			serialNumber = string.Empty;
		}

		/// <summary>
		/// Computes if serial number given as a parameter is valid and time limitted permission is able to be granted.
		/// </summary>
		/// <param name="mytempSerial">Serial number</param>
		/// <param name="bShow">Gives if there will be the informative messages for the user.</param>
		/// <returns>true if serial number is correct.</returns>
		private bool CheckSerialNumber(string mytempSerial, bool bShow)
		{
			string[] arrSerial;
			DateTime tmpStartTime;
			DateTime tmpEndTime;
			bool bTmpOk;
			try
			{
				// The decoded serial is ';'-separated: one or more product names, then a date or
				// "X", then the machine code last. Fewer than three fields falls through to the
				// invalid-format message.
				arrSerial = (DecodeSerial(mytempSerial)).Split(new char[]{';'});
				if (arrSerial.Length > 2)
				{
					bool bParam = VerifyMachineCode("cs_zero", "1", arrSerial[arrSerial.Length - 1]);
					if (!bParam)
					{
						returnMessage = localization.GetText(readingLicenceErrorText[0], readingLicenceErrorText[1]);
						return false;
					}
					tmpStartTime = DateTime.MaxValue;
					tmpEndTime = DateTime.MaxValue;
					bTmpOk = false;
					// "X" means no end date. Otherwise the field is day.month.year. Missing or
					// non-numeric parts throw and produce the reading-error message.
					if (arrSerial[arrSerial.Length - 2] != "X")
					{
						tmpStartTime = Clock.GetToday();
						int[] date = new int[3];
						string[] arrtmp = arrSerial[arrSerial.Length - 2].Split(new char[]{'.'});
						
						for(int i = 0; i < 3; i++)
						{
							date[i] = Convert.ToInt32(arrtmp[i]);
						}

						tmpEndTime = new DateTime(date[2], date[1], date[0]);
						// Today is compared at midnight, so the end date itself is still accepted.
						if (tmpStartTime > tmpEndTime)
						{
							returnMessage = localization.GetText(dateOverdueText[0], dateOverdueText[1]) + " " + arrSerial[arrSerial.Length - 2];
							return false;
						}
						bTmpOk = true;
					}
					// The first product field that equals an accepted name, or the literal "ALL",
					// grants permission. No match returns false without setting a message.
					for (int j = 0; j < arrSerial.Length - 2; j++)
					{
						bool bErr = false;
						foreach (string s in otherVersions)
						{
							if (s.CompareTo(arrSerial[j]) == 0)
							{
								bErr = true;
								break;
							}
						}
						if (bErr || arrSerial[j] == "ALL")
						{
						
							// Only a dated licence shown to the user triggers the expiration
							// warning check.
							if (bTmpOk && bShow)
							{
								returnMessage = localization.GetText(licenceExpiredOnText[0], licenceExpiredOnText[1]) + " " + arrSerial[arrSerial.Length - 2];
								CheckExpirationWarnings(tmpStartTime, tmpEndTime);
								return true;
							}
							if (bShow)
							{
								returnMessage = localization.GetText(temporaryNotPermittedText[0], temporaryNotPermittedText[1]);
							}
							return true;
						}
					}
					return false;
				}
			}
			catch(Exception)
			{
				returnMessage = localization.GetText(readingLicenceErrorText[0], readingLicenceErrorText[1]);
				return false;
			}
			returnMessage = localization.GetText(invalidFormatText[0], invalidFormatText[1]);
			return false;
		}

		/// <summary>
		/// Computes license information.
		/// </summary>
		/// <param name="mysecret">String for the calculation.</param>
		/// <param name="mypublic">Another string for the calculation.</param>
		/// <param name="mytemp">Another string for the calculation.</param>
		/// <returns>true if the license information is acceptable. False otherwise.</returns>
		private bool VerifyMachineCode(string mysecret, string mypublic, string mytemp)
		{
			System.IO.DirectoryInfo bTmp = new DirectoryInfo(Application.StartupPath);
			bool bRes = false;
			char rootMy = bTmp.Root.ToString()[0];
			string rootStart;
			rootStart = rootMy.ToString();
			try
			{
				// The subtraction is unsigned, so a volume serial below 1964 wraps around. For
				// example, 0 becomes 4294965332.
				uint number = (uint)GetVolumeSerialNumber(rootStart) - 1964;
				// Takes the last four decimal digits times 7. For example, 123456789 gives 6789 *
				// 7 = 47523. Fewer than four digits makes Substring throw, and the catch then
				// returns false.
				int num2 = int.Parse(number.ToString().Substring(number.ToString().Length - 4)) * 7;
				mysecret = mysecret.ToUpper();
				string tmpString = mysecret + mypublic.Substring(0, 1);
				// Sums the character codes of the uppercased secret plus the first public
				// character. "CS_ZERO" + "1" gives 565 + 49 = 614. An empty mypublic throws and
				// returns false.
				int mysecr = 0;
				for (int i = 0; i < tmpString.Length; i++)
				{
					mysecr += tmpString[i];
				}
				// Computed as long, so the result may be negative. Hex formatting then yields the
				// 16-digit two's-complement form.
				long numVerif = number - num2 - (3 * mysecr);
				string tmpstr = numVerif.ToString("X");
				// num2 / 7 recovers the four digits. The expected string is "HEX-HEX", and both
				// sides are uppercased so case does not matter.
				string tmpstr2 = (((num2 / 7) * 4) + (5 * mysecr)).ToString("X");
				string str = (tmpstr + "-" + tmpstr2).ToUpper();	// Computed correct string
				string str2 = mytemp.ToUpper();						// Given string
				if (str.CompareTo(str2) == 0)
				{
					bRes = true;
				}
			}
			catch
			{
				bRes = false;
			}
			return bRes;
		}

		/// <summary>
		/// Decodes a license string.
		/// </summary>
		/// <param name="key">A String to be decoded.</param>
		/// <returns>Decoded string.</returns>
		private string DecodeSerial(string key)
		{
			string keyTmp = "hV0B70SftP8ahs5^";
			string encrypted = string.Empty;				// Resulting string
			for (int i = 0; i < key.Length; i++)
			{
				// Shifts each character back by the key character at the same position, with the
				// key reused cyclically: num = c - k + 62. For 'A' (65) against a key code of 100,
				// 65 + 62 - 100 = 27, which wraps to 121 ('y').
				int num = (int)key[i] + 94 - keyTmp[i % keyTmp.Length] - 32;
				int num2 = num;
				// Results are wrapped by 94 into the printable range 32..125. A shift more than
				// one period outside that range is not wrapped again.
				if (num2 < 32)
				{
					num2 += 126 - 32;
				}
				else if (num2 >= 126)
				{
					num2 += 32 - 126;
				}
				encrypted += Convert.ToChar(num2).ToString();
			}
			return encrypted;
		}

		/// <summary>
		/// Determines whether a license file exists.
		/// </summary>
		private bool LicenceFileExists()
		{
			return System.IO.File.Exists(GetLicenceFilePath());
		}

		/// <summary>
		/// Gets the full name of the license file.
		/// </summary>
		private string GetLicenceFilePath()
		{
			return Application.StartupPath + @"\" + GetLicenceFileName();
		}

		/// <summary>
		/// Retrieves license file name.
		/// </summary>
		/// <returns>Name of the license file</returns>
		private string GetLicenceFileName()
		{
			// An empty name falls back to the settings file name.
			if (licenceFileName.Length == 0)
			{
				licenceFileName = settingsFileName;
			}
			return licenceFileName;
		}

		/// <summary>
		/// Sets the name of the license file.
		/// </summary> 
		public string LicenceFileName
		{
			set
			{
				licenceFileName = value;
				settings.FileName = value;
			}
		}

		/// <summary>
		/// Sets or gets note to the licence file.
		/// </summary> 
		public string Note
		{
			set
			{
				note = value;
			}
			get
			{
				return note;
			}
		}

		/// <summary>
		/// Sets if note have to be stored to the licence file.
		/// </summary> 
		public bool PersistNote
		{
			set
			{
				persistNote = value;
			}
		}

		/// <summary>
		/// Sets if program name have to be store to the licence file.
		/// </summary> 
		public bool PersistProgramName
		{
			set
			{
				persistProgramName = value;
			}
		}

		/// <summary>
		/// Sets if version number have to be stored to the licence file.
		/// </summary> 
		public bool PersistVersionNumber
		{
			set
			{
				persistVersionNumber = value;
			}
		}

		/// <summary>
		/// Sets or gets public program name.
		/// </summary> 
		public string PublicProgramName
		{
			set
			{
				publicProgramName = value;
			}
			get
			{
				return publicProgramName;
			}
		}

		/// <summary>
		/// Sets or gets public version number.
		/// </summary> 
		public string PublicVersionNumber
		{
			set
			{
				publicVersionNumber = value;
			}
			get
			{
				return publicVersionNumber;
			}
		}

		/// <summary>
		/// Sets unencoded program name.
		/// </summary> 
		public string SecretProgramNameString
		{
			set
			{
				secretProgramName = value;
			}
		}

		/// <summary>
		/// Sets unencoded version number.
		/// </summary> 
		public string SecretVersionNumberString
		{
			set
			{
				secretVersionNumber = value;
			}
		}

		/// <summary>
		/// Generates message for the licence expiration.
		/// </summary>
		/// <param name="startTime">Licence start time</param>
		/// <param name="endTime">Licence end time</param>
		/// <returns>Message string</returns>
		private string GetExpirationMessage(DateTime startTime, DateTime endTime)
		{
			// Days are truncated to whole numbers. More than one day uses the plural text. For
			// example, 10 days gives the expire-in text, " 10 ", then the days-left text.
			return localization.GetText(licenceWillExpireInText[0], licenceWillExpireInText[1]) + " " + ((int)(endTime - startTime).TotalDays).ToString() + " " + ((int)(endTime - startTime).TotalDays > 1 ? localization.GetText(daysLeftText[0], daysLeftText[1]) : localization.GetText(dayLeftText[0], dayLeftText[1]) + ".");
		}

		/// <summary>
		/// Generates machine code.
		/// </summary>
		/// <param name="strDrive">Drive letter</param>
		/// <returns>Generated machine code</returns>
		private uint GetVolumeSerialNumber(string strDrive)
		{
			uint serialNum = 0;
			uint iFlags = 0;
			uint dwMaximumComponentLength = 0;
			StringBuilder sbName = new StringBuilder(256);
			StringBuilder sbFileSysName = new StringBuilder(256);
			// Forms a root path such as "C:/". Only a thrown exception forces the result to 0.
			strDrive += ":/";
			try
			{
				GetVolumeInformation(strDrive, sbName, (uint)sbName.Capacity, ref serialNum, ref dwMaximumComponentLength, ref iFlags, sbFileSysName, (uint)sbFileSysName.Capacity);
			}
			catch
			{
				serialNum = 0;
			}
			return serialNum;
		}

		/// <summary>
		/// Reads settings from file.
		/// </summary>
		private bool ReadSettingsFromFile()
		{
			string str = GetLicenceFilePath();
			settings.FileName = str;
			if (System.IO.File.Exists(str))
			{
				settings.Open();
				serialNumber = settings.Read("SerialNumber", "");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads settings from registry.
		/// </summary>
		private bool ReadSettingsFromRegistry()
		{
			bool bRes = false;
			try
			{
				// A missing key makes OpenSubKey return null, and the following GetValue then
				// throws. A non-string value fails the cast. Both cases are caught and return
				// false.
				RegistryKey rkTest = Registry.CurrentUser.OpenSubKey(registryKeyPath);
				serialNumber = (string)rkTest.GetValue("SerialNumber");
				if (serialNumber == null)
				{
					bRes = false;
				}
				else
				{
					bRes = true;
				}
			}
			catch (Exception)
			{
				bRes = false;
			}
			return bRes;
		}

		/// <summary>
		/// Writes settings to file.
		/// </summary>
		private bool WriteSettingsToFile()
		{
			string str = GetLicenceFilePath();
			settings.FileName = str;
			settings.Open();
			if (persistProgramName)
			{
				settings.Write("PublicProgramName", publicProgramName);
			}
			if (persistVersionNumber)
			{
				settings.Write("PublicVersionNumber", publicVersionNumber);
			}
			settings.Write("SerialNumber", serialNumber);
			if (persistNote)
			{
				settings.Write("Note", note);
			}
			settings.Save();
			return true;
		}

		/// <summary>
		/// Writes settings to registry.
		/// </summary>
		private bool WriteSettingToRegistry(bool bVal, string myKey)
		{
			bool bRes = false;
			try
			{
				RegistryKey rkTest = Registry.CurrentUser.CreateSubKey(registryKeyPath);
				rkTest.SetValue("SerialNumber", serialNumber);
				rkTest.SetValue(myKey, bVal);
				bRes = true;
			}
			catch (Exception)
			{
				bRes = false;
			}
			return bRes;
		}

		/// <summary>
		/// Writes settings to Windows registry.
		/// </summary>
		private bool WriteSettingsToRegistry(bool bVal)
		{
			bool bRes = false;
			try
			{
				RegistryKey rkTest = Registry.CurrentUser.CreateSubKey(registryKeyPath);
				rkTest.SetValue("SerialNumber", serialNumber);
				rkTest.SetValue("ExpiredMessage", bVal);
				rkTest.SetValue("TwoWeeks", bVal);
				rkTest.SetValue("SevenDays", bVal);
				rkTest.SetValue("MonthLeft", bVal);
				// Same date format as CheckExpirationWarnings compares against, so a changed
				// format would repeat the warnings.
				rkTest.SetValue("LastWarning", DateTime.Today.ToString("yyyy.MM.dd"));
				bRes = true;
			}
			catch (Exception)
			{
				bRes = false;
			}
			return bRes;
		}

		/// <summary>
		/// Shows the serial number dialog and stores an accepted serial number.
		/// </summary>
		private void ShowSerialNumberDialog(object tmpValue)
		{
			try
			{
				// A dialog that is still open is brought to the front instead of opening a second
				// one.
				if (serialNumberDialog != null)
				{
					try
					{
						serialNumberDialog.BringToFront();
					}
					catch
					{
					}
				}
				else
				{
					serialNumberDialog = new SerialNumberDialog();
					// Shows the reason for the failed check before asking for a serial.
					if (returnMessage != "")
					{
						System.Windows.Forms.DialogResult result = MessageBox.Show(returnMessage);
					}
					serialNumberDialog.ShowDialog();
					if (serialNumberDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						// Cleared so that the message shown after the dialog comes only from this
						// new check.
						returnMessage = "";
						bool bTmp = CheckSerialNumber(serialNumberDialog.SerialNumber, (bool)tmpValue);
						if (bTmp)
						{
							serialNumber = serialNumberDialog.SerialNumber;
							// Stores the serial and resets all warning flags to true. LastWarning
							// becomes today, so no expiry warning appears again the same day.
							WriteSettingsToRegistry(true);
						}
						if (returnMessage != "")
						{
							MessageBox.Show(returnMessage);
						}
					}
					serialNumberDialog = null;
				}
			}
			catch (ThreadAbortException tae)
			{
				tae.ToString();
			}
			catch (Exception exe)
			{
				MessageBox.Show(exe.ToString());
			}
			Environment.ExitCode = 0;
		}
		
		/// <summary>
		/// Writes setting to Windows registry.
		/// </summary>
		private void DisableWarning(string MyKey)
		{
			WriteSettingToRegistry(false, MyKey);
		}

		/// <summary>
		/// Shows dialogue window for outputing informative message.
		/// </summary>
		private void ShowWarning(DateTime startTime, DateTime endTime, string EmailText, string typeOfWarning)
		{
			try
			{
				ArrayList myValue = new ArrayList();
				myValue.Add(startTime);
				myValue.Add(endTime);
				myValue.Add(EmailText);
				myValue.Add(typeOfWarning);
				// Runs on a separate thread so the licence check returns without waiting for the
				// window.
				Thread tNew = new Thread(new ParameterizedThreadStart(ShowWarningMessageBox));
				tNew.Start(myValue);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Outputs messages using Messagebox.
		/// </summary>
		private void ShowWarningMessageBox(object arrayMsgParams)
		{
			MessageBoxDialog cMsgBox = new MessageBoxDialog();
			cMsgBox.MessageText = GetExpirationMessage((DateTime)(arrayMsgParams as ArrayList)[0], (DateTime)(arrayMsgParams as ArrayList)[1]);
			cMsgBox.EmailText = (arrayMsgParams as ArrayList)[2] as string;
			cMsgBox.TypeOfWarning = (arrayMsgParams as ArrayList)[3] as string;
			cMsgBox.ShowDialog();
			// Ticking the option stores false under the warning type's name, which suppresses that
			// window afterwards.
			if (cMsgBox.CheckShow)
			{
				DisableWarning(cMsgBox.TypeOfWarning);
			}
		}

		/// <summary>
		/// Shows a warning when the temporary licence is about to expire.
		/// </summary>
		private void CheckExpirationWarnings(DateTime startTime, DateTime endTime)
		{
			RegistryKey rkTest = Registry.CurrentUser.CreateSubKey(registryKeyPath);
			DateTime emailTime = startTime.AddDays(30);
			DateTime fourteenDaysTime = startTime.AddDays(14);
			DateTime sevenDaysTime = startTime.AddDays(7);
			System.IO.DirectoryInfo bTmp = new DirectoryInfo(Application.StartupPath);
			string rootMy = bTmp.Root.ToString()[0].ToString();
			uint number = (uint)GetVolumeSerialNumber(rootMy) - 1964;
			int num2 = int.Parse(number.ToString().Substring(number.ToString().Length - 4)) * 7;
			// The code shown to the user is the same number-num2 pair that VerifyMachineCode
			// derives from the volume serial.
			string tmpstspError = localization.GetText(temporaryLicenceText[0], temporaryLicenceText[1]) + " " + Environment.NewLine + localization.GetText(codeLabelText[0], codeLabelText[1]) + " " + number.ToString() + "-" + num2.ToString() + Environment.NewLine + localization.GetText(provideNumbersText[0], provideNumbersText[1]);
			string lastDate = string.Empty;
			try
			{
				lastDate = (string)rkTest.GetValue("LastWarning");
			}
			catch
			{
				lastDate = string.Empty;
			}
			string tdDate = DateTime.Today.ToString("yyyy.MM.dd");
			// Limits warnings to once per day. The date is stored before any window is checked, so
			// a suppressed warning also counts as that day's check.
			if (lastDate != tdDate)
			{
				try
				{
					rkTest.SetValue("LastWarning", tdDate);
				}
				catch
				{}
				// Window by days left: 14..30 gives MonthLeft, 7..14 gives TwoWeeks, and 7 or
				// fewer gives SevenDays. Exactly 14 or exactly 7 days falls into the earlier
				// branch.
				if (emailTime >= endTime && fourteenDaysTime <= endTime)
				{
					// Shows the warning unless the flag exists and reads false. A missing value
					// converts to false but still shows, because of the null test.
					if (!(Convert.ToBoolean((string)rkTest.GetValue("MonthLeft")) == false && rkTest.GetValue("MonthLeft") != null))
					{
						ShowWarning(startTime, endTime, tmpstspError, "MonthLeft");
						return;
					}
				}
				else if (fourteenDaysTime >= endTime && sevenDaysTime <= endTime)
				{
					if (!(Convert.ToBoolean((string)rkTest.GetValue("TwoWeeks")) == false && rkTest.GetValue("TwoWeeks") != null))
					{
						ShowWarning(startTime, endTime, tmpstspError, "TwoWeeks");
						return;
					}
				}
				else if (sevenDaysTime >= endTime)
				{
					if (!(Convert.ToBoolean((string)rkTest.GetValue("SevenDays")) == false && rkTest.GetValue("SevenDays") != null))
					{
						ShowWarning(startTime, endTime, tmpstspError, "SevenDays");
						return;
					}
				}
			}
		}

		/// <summary>
		/// Provides the current date.
		/// </summary>
		private static class Clock
		{
			public static DateTime GetToday()
			{
				return DateTime.Today;
			}
		}
	}
}
