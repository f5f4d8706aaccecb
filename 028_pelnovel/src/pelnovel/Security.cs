/*
 * Decides whether the program may run by reading a stored serial from a per-user registry key,
 * unscrambling it and checking its fields against the permitted program names, an optional expiry
 * date and a code derived from the system drive's volume serial. Callers take the lazily created
 * single instance from GetInstance, set SecretProgramNameString, then call ObtainPermission. That
 * call fills newInList from the secret names and validates the registry serial through updatedc.
 * On failure it may open a serial-entry dialog on its own thread, which stores an accepted serial
 * back in the registry. When a dated serial is accepted, displayWarning raises at most one
 * reminder per day from about thirty days before expiry, and each tier can be switched off from
 * its dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace pelnovel
{
   public class Security
   {
      /// <summary>
      /// Runs once per process, before the first instance exists, so registryPath and
      /// settingsFileName are ready for every registry and settings call the instance makes.
      /// </summary>
      static Security()
      {
         settingsFileName = ResourceStrings.GetString(261);
         registryPath = ResourceStrings.GetString(273);
         setsG = new Settings(settingsFileName);
      }
      /// <summary>
      /// Reset function resets all extenal security values.
      /// </summary>
      public void Reset()
      {
         // Clears the values a caller sets through the properties, so a later ObtainPermission
         // starts from blank program names unless they are set again.
         publicProgramNameS = string.Empty;
         secretProgramNameStringS = string.Empty;
         secretVersionNumberStringS = string.Empty;
         publicVersionNumberS = string.Empty;
         warningFileS = string.Empty;
         noteS = string.Empty;
         returnMessage = string.Empty;
         persistNoteS = false;
         persistProgramNameS = false;
         persistVersionNumberS = false;
         // Replaced with an empty list here only, so names that ObtainPermission appends build up
         // across calls until the next Reset.
         newInList = new List<string>();

         serialNumberS = string.Empty;
      }
      /// <summary>
      /// Use this function to get access to the Security class.
      /// </summary>
      /// <returns>Instance of the Security class</returns>
      public static Security GetInstance()
      {
         // Created on the first call and then shared, so the registry serial, messages, dialog
         // reference and name list live in one object for the whole process.
         if (classInstance == null)
         {
            classInstance = new Security();
         }
         return classInstance;
      }

      /// <summary>
      /// Default way to obtain Structures plugin's permission to use it.
      /// </summary>
      /// <returns>True if plugin should run further, otherwise false.</returns>
      public bool ObtainPermission()
      {
         // Same as passing true: a failed check may open the serial-entry dialog and reminders may
         // be shown.
         return ObtainPermission(true);
      }

      /// <returns>True if plugin should run further, otherwise false.</returns>
      public bool ObtainPermission(bool showWindows)
      {
         // Stays false unless a registry serial passes updatedc; the dialog path never changes it,
         // and an exception in the catch below keeps whatever value was reached.
         bool allow = false;

         serialNumberS = string.Empty;
         returnMessage = string.Empty;

         try
         {

            // Each semicolon-separated name becomes an accepted program name for updatedc; an
            // empty string yields one empty entry.
            string[] programDenyied = secretProgramNameStringS.Split(new char[] { ';' });
            for (int i = 0; i < programDenyied.Length; i++)
            {
               newInList.Add(programDenyied[i]);
            }

            // A missing key or value skips validation, so allow stays false.
            if (findSerialNumberFromRegistry() == true)
            {
               allow = updatedc(serialNumberS, showWindows);
            }

            if (allow == false)
            {
               // With showWindows false, a failure just returns false with the reason left in
               // returnMessage.
               if (showWindows)
               {
                  /* Create a new Thread, passing the parameter */
                  Thread thr =
                      new Thread(new ParameterizedThreadStart(openSerialNumbeWindowsDialog));
                  // The dialog runs on its own thread, so this method returns false at once and
                  // any serial entered later only takes effect on the next check.
                  thr.Start(showWindows);

                  allow = false;
               }
            }
         }
         catch
         {
         }

         return allow;
      }

      /// <summary>
      /// Write-only; the name goes both to warningFileS and to the shared Settings object made in
      /// the static constructor.
      /// </summary>
      public string LicenceFileName
      {
         set { warningFileS = value; setsG.FileName = value; }
      }
      public string Note
      {
         get { return noteS; }
         set { noteS = value; }
      }
      public bool PersistNote { set { persistNoteS = value; } }
      public bool PersistProgramName
      {
         set { persistProgramNameS = value; }
      }
      public bool PersistVersionNumber { set { persistVersionNumberS = value; } }
      public string PublicProgramName
      { get { return publicProgramNameS; } set { publicProgramNameS = value; } }
      public string PublicVersionNumber
      { get { return publicVersionNumberS; } set { publicVersionNumberS = value; } }
      public string SecretProgramNameString { set { secretProgramNameStringS = value; } }
      public string SecretVersionNumberString { set { secretVersionNumberStringS = value; } }

      #region check_period
      /// <summary>
      /// Builds the days-left text from the whole days between the two dates, truncated. Example: 1
      /// March to 20 March gives 19, which takes the plural days text; 1 or less takes the
      /// single-day text plus the ResourceStrings 429 entry.
      /// </summary>
      string date_message(DateTime firstday, DateTime lastday)
      {
         TimeSpan diff = lastday - firstday;
         int daysLeft = (int)diff.TotalDays;

         string temXt = currentLstrN.GetText(daysLeftTexts[0], daysLeftTexts[1]) +
                          ResourceStrings.GetString(2808) + daysLeft + ResourceStrings.GetString(2808) + ((daysLeft > 1) ? currentLstrN.GetText(daysTexts[0], daysTexts[1]) : currentLstrN.GetText(oneDayTexts[0], oneDayTexts[1]) + ResourceStrings.GetString(429));
         return temXt;
      }
      /// <summary>
      /// Returns the volume serial of the given drive, or 0 when the native call fails or throws;
      /// the drive name gets the ResourceStrings 419 entry appended before the call.
      /// </summary>
      UInt32 SerialNumber(string driveName)
      {
         UInt32 VolSerialRev = 0;
         UInt32 VolSerialNo = 0;
         StringBuilder sb = new StringBuilder(256);
         UInt32 VolSerialLength = 0;
         StringBuilder VolumeName = new StringBuilder(256);
         driveName = driveName + ResourceStrings.GetString(419);
         try
         {
            // In the Win32 GetVolumeInformation order the fourth argument receives the volume
            // serial, so VolSerialRev holds it; the other outputs are read into locals and
            // dropped, and the return value is ignored.
            GetVolumeInformation(driveName, sb, (UInt32)sb.Capacity, ref VolSerialRev, ref VolSerialNo, ref VolSerialLength, VolumeName, (UInt32)VolumeName.Capacity);
         }
         catch
         {
            VolSerialRev = 0;
         }
         return VolSerialRev;
      }
      /// <summary>
      /// Reads the stored serial into serialNumberS and reports whether one exists; a missing key
      /// makes OpenSubKey return null, so the GetValue call throws and the catch reports false.
      /// </summary>
      bool findSerialNumberFromRegistry()
      {
         bool found = false;
         try
         {
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(registryPath);
            serialNumberS = (string)registryKey.GetValue(ResourceStrings.GetString(445));
            if (serialNumberS == null)
            {
               found = false;
            }
            else
            {
               found = true;
            }
         }
         catch (Exception)
         {
            found = false;
         }
         return found;
      }
      #endregion

      #region update
      /// <summary>
      /// Unscrambles a serial and checks it. The decoded text is split on semicolons into program
      /// names, an expiry field and a check code, in that order from the end. Returns true only
      /// when the check code matches this machine, the date has not passed and some name is
      /// accepted; returnMessage carries the reason shown to the user.
      /// </summary>
      bool updatedc(String systemSerialNumber, bool DisplayErrorboxesWithPrograms)
      {
         try
         {
            String decrypted_ser = decode(systemSerialNumber);

            string[] arr = decrypted_ser.Split(new char[] { ';' });

            // Two fields or fewer skip every check and fall through to the check-failed message at
            // the end.
            if (arr.Length > 2)
            {
               // The last field must equal the machine-specific code that hexdecription derives
               // from the volume serial and the two ResourceStrings entries.
               if (!hexdecription(ResourceStrings.GetString(108), ResourceStrings.GetString(2536), arr[arr.Length - 1]))
               {
                  returnMessage = currentLstrN.GetText(invalidSerialTexts[0], invalidSerialTexts[1]);
                  return false;
               }

               // MaxValue stands for no expiry; both dates get real values only when the expiry
               // field holds a date.
               DateTime today = DateTime.MaxValue;
               DateTime expireDate = DateTime.MaxValue;
               bool hasExpireDate = false;

               // Any value other than the ResourceStrings 120 entry is parsed as a day.month.year
               // date; for example 31.12.2030 becomes DateTime(2030, 12, 31). Fewer than three
               // parts or non-numbers throw and end in the invalid-serial message.
               if (arr[arr.Length - 2] != ResourceStrings.GetString(120))
               {
                  today = DateSource.GetToday();
                  int[] dateParts = new int[3];
                  string[] dateStrings = arr[arr.Length - 2].Split(new char[] { '.' });
                  for (int i = 0; i < 3; i++)
                  {
                     dateParts[i] = Convert.ToInt32(dateStrings[i]);
                  }
                  expireDate = new DateTime(dateParts[2], dateParts[1], dateParts[0]);

                  // The serial still works on the expiry day itself, because only a later today
                  // counts as expired.
                  if (today > expireDate)
                  {
                     returnMessage = currentLstrN.GetText(expiredTexts[0], expiredTexts[1]) + ResourceStrings.GetString(2808) + arr[arr.Length - 2];
                     return false;
                  }
                  hasExpireDate = true;
               }

               // Only the fields before the date and code are program names; the first one found
               // in newInList, or equal to the ResourceStrings 119 entry, accepts the serial.
               for (int k = 0; k < arr.Length - 2; k++)
               {
                  bool accept = false;

                  foreach (String str in newInList)
                  {
                     if (str.CompareTo(arr[k]) == 0)
                     {
                        accept = true;
                        break;
                     }
                  }
                  if (!accept && arr[k] != ResourceStrings.GetString(119))
                  {
                     continue;
                  }
                  if (hasExpireDate && DisplayErrorboxesWithPrograms)
                  {
                     returnMessage = currentLstrN.GetText(validUntilTexts[0], validUntilTexts[1]) +
                        ResourceStrings.GetString(2808) + arr[arr.Length - 2];
                     // Only dated serials trigger the reminder check, and only when dialogs are
                     // allowed.
                     displayWarning(today, expireDate);
                  }
                  else if (DisplayErrorboxesWithPrograms)
                  {
                     returnMessage = currentLstrN.GetText(unlimitedTexts[0], unlimitedTexts[1]);
                  }
                  return true;
               }

               // No matching name returns false and leaves returnMessage as it was.
               return false;
            }
         }
         catch (Exception)
         {
            returnMessage = currentLstrN.GetText(invalidSerialTexts[0], invalidSerialTexts[1]);
            return false;
         }
         returnMessage = currentLstrN.GetText(checkFailedTexts[0], checkFailedTexts[1]);
         return false;
      }
      /// <summary>
      /// Recomputes a machine code and compares it, ignoring case, with the code in bh; any
      /// exception, such as an empty wdc, gives false.
      /// </summary>
      bool hexdecription(String hex, String wdc, String bh)
      {
         bool result = false;
         DirectoryInfo dInfo = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
         string dirRoot = dInfo.Root.ToString();
         // Only the first character of the startup path's root is passed on, so the volume queried
         // is the one the program runs from.
         String mXc = dirRoot[0].ToString();

         try
         {
            uint volumn_Serial_Number = SerialNumber(mXc);

            // The subtraction is unsigned, so a failed lookup returning 0 wraps to 4294965332
            // rather than going negative.
            uint ededi = volumn_Serial_Number - 1964;

            // The last four decimal digits of ededi, times seven; for example ededi 123456 gives
            // 3456 * 7 = 24192. A value with fewer than four digits makes Substring throw.
            int kertoi = int.Parse(ededi.ToString().Substring(ededi.ToString().Length - 4, 4)) * 7;
            int temp = kertoi;

            hex = hex.ToUpper();
            // The upper-cased hex text plus the first character of wdc; charSum adds up their
            // character codes.
            String nameKey = hex + wdc.Substring(0, 1);
            int charSum = 0;
            for (int i = 0; i < nameKey.Length; i++)
            {
               charSum += nameKey[i];
            }

            // Mixing uint and int makes this a long. With ededi 123456, temp 24192 and charSum 200
            // it is 123456 - 24192 - 600 = 98664, and the tail is 3456 * 4 + 1000 = 14824, each
            // formatted with its ResourceStrings format and joined by a dash.
            String tz = (ededi - temp - 3 * charSum).ToString(ResourceStrings.GetString(68));
            String tail = (temp / 7 * 4 + 5 * charSum).ToString(ResourceStrings.GetString(90));
            tz = tz + '-' + tail;
            tz = tz.ToUpper();

            if (tz.CompareTo(bh.ToUpper()) == 0)
            {
               result = true;
            }
         }
         catch
         {
            result = false;
         }

         return result;
      }
      #endregion

      #region decode_and_encoding
      /// <summary>
      /// Reverses a per-character shift using the ResourceStrings 89 key, cycling through the key
      /// by position. Each result is the input code minus the key code plus 62, wrapped into 32 to
      /// 125. Example: input 'A' (65) with key 'A' gives 62 ('&gt;'); input 'A' with key '~' (126)
      /// gives 1, which wraps up by 94 to 95 ('_').
      /// </summary>
      String decode(String encode)
      {
         String b = ResourceStrings.GetString(89);
         String c = "";

         for (int i = 0; i < encode.Length; i++)
         {
            int a;
            int newing = encode[i] + 94 - b[i % b.Length] - 32;
            if (newing < 32)
            {
               a = newing + 126 - 32;
            }
            else if (newing >= 126)
            {
               a = newing - 126 + 32;
            }
            else
            {
               a = newing;
            }
            c = c + Convert.ToChar(a);

         }
         return c;
      }
      /// <summary>
      /// Saves serialNumberS, sets the three reminder flags and the ResourceStrings 413 value to
      /// showif, and writes today's date under the same name displayWarning reads, so no reminder
      /// follows later that day.
      /// </summary>
      bool UseHKEY_CURRENT_USER_0(bool showif)
      {
         bool tf = false;
         try
         {
            //HKEY_CURRENT_USER
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath);

            registryKey.SetValue(ResourceStrings.GetString(445), serialNumberS);
            registryKey.SetValue(ResourceStrings.GetString(413), showif);
            registryKey.SetValue(ResourceStrings.GetString(493), showif);
            registryKey.SetValue(ResourceStrings.GetString(459), showif);
            registryKey.SetValue(ResourceStrings.GetString(476), showif);
            registryKey.SetValue(ResourceStrings.GetString(294), DateTime.Today.ToString(ResourceStrings.GetString(264)));

            tf = true;
         }
         catch (Exception)
         {
            tf = false;
         }
         return tf;
      }
      #endregion


      #region errorsbox
      /// <summary>
      /// Thread body for serial entry; snd is shared, so a second call while the dialog is open
      /// only brings the existing dialog to the front.
      /// </summary>
      void openSerialNumbeWindowsDialog(object param)
      {
         try
         {
            if (snd != null)
            {
               try
               {
                  snd.BringToFront();
               }
               catch
               {
               }
            }
            else
            {
               snd = new SerialNumberDialog();

               // The reason the earlier check failed is shown before the entry dialog opens.
               if (returnMessage != "")
               {
                  System.Windows.Forms.MessageBox.Show(returnMessage);
               }

               snd.ShowDialog();

               if (snd.DialogResult == System.Windows.Forms.DialogResult.OK)
               {
                  returnMessage = "";
                  // The typed serial is checked the same way as the stored one and saved only when
                  // accepted; the new outcome message is then shown.
                  bool allow = updatedc(snd.SerialNumber, (bool)param);

                  if (allow == true)
                  {
                     serialNumberS = snd.SerialNumber;
                     UseHKEY_CURRENT_USER_0(true);
                  }

                  if (returnMessage != "")
                  {
                     System.Windows.Forms.MessageBox.Show(returnMessage);
                  }
               }
               // Clearing the reference lets the next failed check open a fresh dialog.
               snd = null;
            }
         }
         catch (ThreadAbortException tae)
         {
            tae.ToString();
         }
         catch (Exception f)
         {
            System.Windows.Forms.MessageBox.Show(f.ToString());
         }

         Environment.ExitCode = 0;
      }
      #endregion

      #region registry
      /// <summary>
      /// Saves serialNumberS again and stores set under the value name given in showif; the only
      /// shown caller passes false to turn off one reminder tier.
      /// </summary>
      bool createRegistryKeyDirectoryAndUserKey_0(bool set, String showif)
      {
         bool tf = false;

         try
         {
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath);

            registryKey.SetValue(ResourceStrings.GetString(445), serialNumberS);
            registryKey.SetValue(showif, set);

            tf = true;
         }
         catch (Exception)
         {
            tf = false;

         }
         return tf;
      }
      /// <summary>
      /// Picks a reminder tier from the days between today and the expiry date: 14 to 30 days uses
      /// the ResourceStrings 476 flag, 7 to 14 uses 493 and 7 or fewer uses 459. At exactly 14 or 7
      /// days the earlier branch wins, and more than 30 days shows nothing.
      /// </summary>
      void displayWarning(DateTime firstday, DateTime lastDay)
      {
         RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath);

         var lastday = firstday.AddDays(30);

         var lastdayAgain = firstday.AddDays(14);

         var lastdayAgainAgain = firstday.AddDays(7);

         DirectoryInfo dInfo = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
         string dirRoot = dInfo.Root.ToString();
         String chx = dirRoot[0].ToString();
         // Repeats the volume-serial arithmetic of hexdecription so the reminder can show ededi
         // and temp for the user to quote.
         uint volumn_Serial_Number = SerialNumber(chx);
         uint ededi = volumn_Serial_Number - 1964;
         int kertoi = int.Parse(ededi.ToString().Substring(ededi.ToString().Length - 4, 4)) * 7;
         int temp = kertoi;

         string textT = currentLstrN.GetText(computerTexts[0], computerTexts[1]) + ResourceStrings.GetString(2808) + Environment.NewLine + currentLstrN.GetText(serialNumberTexts[0], serialNumberTexts[1]) + ResourceStrings.GetString(2808) + ededi.ToString() + ResourceStrings.GetString(263) + temp.ToString() + Environment.NewLine + currentLstrN.GetText(contactTexts[0], contactTexts[1]);

         String ddate = string.Empty;

         try
         {
            ddate = (string)key.GetValue(ResourceStrings.GetString(294));
         }
         catch
         {
            ddate = string.Empty;
         }
         string daytoDayString = DateTime.Today.ToString(ResourceStrings.GetString(264));
         // The stored date is rewritten before any tier is tested, so at most one check runs per
         // day even when the dialog is later suppressed.
         if (ddate != daytoDayString)
         {
            try
            {
               key.SetValue(ResourceStrings.GetString(294), daytoDayString);
            }
            catch
            {
            }
            if (lastday >= lastDay && lastdayAgain <= lastDay)
            {
               string warningName = ResourceStrings.GetString(476);
               // A flag that exists and reads false suppresses this tier; a missing flag reads as
               // false too, so the null test lets it show. SetValue stores a bool as text, which
               // is why the value is cast to string.
               if (!Convert.ToBoolean((string)key.GetValue(warningName)) && key.GetValue(warningName) != null)
               {
                  return;
               }
               ShowForm(firstday, lastDay, textT, warningName);
            }
            else if (lastdayAgain >= lastDay && lastdayAgainAgain <= lastDay)
            {
               string warningName = ResourceStrings.GetString(493);
               if (!Convert.ToBoolean((string)key.GetValue(warningName)) && key.GetValue(warningName) != null)
               {
                  return;
               }
               ShowForm(firstday, lastDay, textT, warningName);
            }
            else if (lastdayAgainAgain >= lastDay)
            {
               string warningName = ResourceStrings.GetString(459);
               if (!Convert.ToBoolean((string)key.GetValue(warningName)))
               {
                  if (key.GetValue(warningName) != null)
                  {
                     return;
                  }
               }
               ShowForm(firstday, lastDay, textT, warningName);
            }
         }
      }
      /// <summary>
      /// Packs the arguments into a list for a new thread, so the reminder dialog does not block
      /// ObtainPermission.
      /// </summary>
      void ShowForm(DateTime firstday, DateTime lastDay, String email_string, String whichDateCOUNT)
      {
         try
         {
            ArrayList list = new ArrayList();
            list.Add(firstday);
            list.Add(lastDay);
            list.Add(email_string);
            list.Add(whichDateCOUNT);
            Thread thr = new Thread(new ParameterizedThreadStart(ShowFormDisplay));
            thr.Start(list);
         }
         catch
         {
         }
      }
      void ShowFormDisplay(object parameters)
      {

         var frn = new MessageBoxDialog();
         frn.MessageText = date_message((DateTime)(parameters as ArrayList)[0], (DateTime)(parameters as ArrayList)[1]);
         frn.EmailText = (parameters as ArrayList)[2] as String;
         frn.TypeOfWarning = (parameters as ArrayList)[3] as String;
         frn.ShowDialog();

         // Ticking the dialog's option writes false under that warning name, turning off only that
         // tier of reminders.
         if (frn.CheckShow == true)
         {
            putKeyToRegd(frn.TypeOfWarning);
         }
      }
      void putKeyToRegd(String paramat)
      {
         createRegistryKeyDirectoryAndUserKey_0(false, paramat);
      }
      #endregion

      #region private_fields_methods

      /// <summary>
      /// Holds the latest outcome text from updatedc; the dialog thread reads and clears it, so
      /// both threads share it.
      /// </summary>
      public string returnMessage;

      static string settingsFileName;
      static Security classInstance;
      static string registryPath;
      static Settings setsG;

      PrivoRix currentLstrN;

      string warningFileS;
      string serialNumberS;
      string noteS;
      bool persistNoteS;
      bool persistProgramNameS;
      bool persistVersionNumberS;
      /// <summary>
      /// Program names accepted by updatedc, filled from the secret names on each ObtainPermission
      /// call.
      /// </summary>
      List<string> newInList;
      string publicProgramNameS;
      string publicVersionNumberS;
      string secretProgramNameStringS;
      string secretVersionNumberStringS;
      /// <summary>
      /// Non-null only while the serial-entry dialog is being shown.
      /// </summary>
      SerialNumberDialog snd;
      /// <summary>
      /// Each texts field holds two ResourceStrings entries that are handed to currentLstrN.GetText
      /// whenever a message is built.
      /// </summary>
      string[] serialNumberTexts;
      string[] oneDayTexts;
      string[] daysTexts;
      string[] validUntilTexts;
      string[] invalidSerialTexts;
      string[] computerTexts;
      string[] daysLeftTexts;
      string[] expiredTexts;
      string[] checkFailedTexts;
      string[] contactTexts;
      string[] unlimitedTexts;
      [DllImport("kernel32.dll")]
      private static extern Int64 GetVolumeInformation(string p1, StringBuilder p2, UInt32 p3, ref UInt32 p4, ref UInt32 p5, ref UInt32 p6, StringBuilder p7, UInt32 p8);
      /// <summary>
      /// Private, so GetInstance is the only way to obtain the object; Reset runs here to create
      /// newInList before any check.
      /// </summary>
      Security()
      {
         serialNumberS = string.Empty;
         serialNumberTexts = new string[] { ResourceStrings.GetString(3329), ResourceStrings.GetString(3348) };
         oneDayTexts = new string[] { ResourceStrings.GetString(3425), ResourceStrings.GetString(3454) };
         daysTexts = new string[] { ResourceStrings.GetString(3442), ResourceStrings.GetString(3400) };
         validUntilTexts = new string[] { ResourceStrings.GetString(3405), ResourceStrings.GetString(3773) };
         invalidSerialTexts = new string[] { ResourceStrings.GetString(3819), ResourceStrings.GetString(3831) };
         computerTexts = new string[] { ResourceStrings.GetString(3801), ResourceStrings.GetString(3691) };
         daysLeftTexts = new string[] { ResourceStrings.GetString(4013), ResourceStrings.GetString(3993) };
         expiredTexts = new string[] { ResourceStrings.GetString(4080), ResourceStrings.GetString(4060) };
         checkFailedTexts = new string[] { ResourceStrings.GetString(3879), ResourceStrings.GetString(3949) };
         contactTexts = new string[] { ResourceStrings.GetString(3921), ResourceStrings.GetString(133) };
         unlimitedTexts = new string[] { ResourceStrings.GetString(247), ResourceStrings.GetString(57) };
         Reset();
         currentLstrN = new PrivoRix("");
      }

      /// <summary>
      /// Keeps the current-date lookup used by the expiry test in one place.
      /// </summary>
      private static class DateSource
      {
         public static DateTime GetToday()
         {
            return DateTime.Today;
         }
      }
      #endregion
   }
}
