/*
 * Sets up or removes a Windows product from resources embedded in its own executable, running in
 * up to three stages. Main first relaunches itself elevated through the runas verb when not an
 * administrator. An elevated run without -xxx or -uwin copies the executable and its embedded
 * files into a folder under %windir%\Installer named by the install GUID, then starts that copy
 * with -xxx and -runDir added. That last run does the work: it opens the main form, or with -s
 * installs, repairs or uninstalls silently with a log. frmProgress moves progress bar updates onto
 * its UI thread so work running on other threads can report progress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Ionic;
using Microsoft.Win32;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Xml.XPath;
using System.Drawing.Design;


namespace ZendaTix
{
    #region forms

    /// <summary>
    /// A fixed-size dialog with a job title, a job text, a progress bar and a cancel button, placed
    /// over a frmMain whose Processing flag decides whether label updates are applied. Its progress
    /// unit is 10000 per job, so sub-steps can move the bar smoothly inside one job.
    /// </summary>
    public class frmProgress : Form
    {
        public frmProgress(frmMain parent)
        {
            InitializeComponent();
            // _parent must be set before the location line below reads the parent's position and
            // size.
            _parent = parent;

            // The control list goes into a static field, so each new frmProgress replaces the list
            // for every instance.
            _controls = clsInfo.GetAllControls(this);
            clsInfo.Localize(_controls);

            // Centres on the parent with integer division; a parent at X=100 with Width 800 and
            // this form's Width 430 gives X = 100 + 370/2 = 285. StartPosition is Manual in
            // InitializeComponent, so this location is kept when the form is shown.
            this.Location = new Point(_parent.Location.X + (_parent.Width - this.Width) / 2, _parent.Location.Y + (_parent.Height - this.Height) / 2);
        }

        #region delegates

        /// <summary>
        /// Each delegate matches one private underscore helper below, so Control.Invoke can run
        /// that helper on the thread that owns the progress bar.
        /// </summary>
        delegate void setProgressDelegate(Int32 value);
        delegate void setProgressMaxDelegate(Int32 value);
        delegate void setProgressMinDelegate(Int32 value);
        delegate void setProgressStepDelegate(Int32 value);
        delegate int getProgressValueDelegate();
        delegate int getProgressMaxDelegate();

        #endregion

        private frmMain _parent;
        private static List<Tuple<Control, List<string>>> _controls;
        /// <summary>
        /// Running total in progress units, changed only by MakeStep in steps of 10000.
        /// </summary>
        private int _actualValue;
        /// <summary>
        /// Last maximum computed by SetProgressBar; the bar itself stays the value that
        /// GetProgressMax and SetComplete read.
        /// </summary>
        private int _max;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Write-only; the text is applied only when the window handle exists and the parent
        /// reports Processing, and is otherwise dropped without error.
        /// </summary>
        public string CurrentJobTitle
        {
            set
            {
                // Control.Invoke needs a created handle, so a value set before the form has a
                // window is ignored rather than queued.
                if (this.IsHandleCreated)
                {
                    if (_parent.Processing)
                    {
                        // Invoke blocks the calling thread until the UI thread has set the text;
                        // called from the UI thread it runs in place.
                        lbCurrentJobTitle.Invoke(new MethodInvoker(() => lbCurrentJobTitle.Text = value));
                    }
                }

            }
        }
        /// <summary>
        /// Same rules as CurrentJobTitle: a handle must exist and the parent must be Processing, or
        /// the value is dropped.
        /// </summary>
        public string CurrentJobText
        {
            set
            {
                if (this.IsHandleCreated)
                {
                    if (_parent.Processing)
                    {
                        lbCurrentJobText.Invoke(new MethodInvoker(() => lbCurrentJobText.Text = value));
                    }
                }
            }
        }

        //progressbar max
        public void SetProgressMax(int value)
        {
            setProgressMaxDelegate d = new setProgressMaxDelegate(_setProgressMax);
            // From a worker thread the change is marshalled synchronously through Invoke; on the
            // UI thread the property is set directly. All the setters below follow this pattern.
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Maximum = value;
            }
        }
        /// <summary>
        /// Run on the UI thread by the Invoke above.
        /// </summary>
        private void _setProgressMax(int value)
        {
            this.progressBar.Maximum = value;
        }

        //progressbar min
        public void SetProgressMin(int value)
        {
            setProgressMinDelegate d = new setProgressMinDelegate(_setProgressMin);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Minimum = value;
            }
        }
        private void _setProgressMin(int value)
        {
            this.progressBar.Minimum = value;
        }

        //progressbar value
        public void SetProgress(int value)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so callers must stay within the range set by SetProgressBar.
            setProgressDelegate d = new setProgressDelegate(_setProgress);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Value = value;
            }
        }
        private void _setProgress(int value)
        {
            this.progressBar.Value = value;
        }
        /// <summary>
        /// Invoke returns object, so the value read on the UI thread is unboxed to int.
        /// </summary>
        public int GetProgressValue()
        {
            getProgressValueDelegate d = new getProgressValueDelegate(_getValue);
            if (this.progressBar.InvokeRequired)
            {
                return (int)this.progressBar.Invoke(d);
            }
            else
            {
                return this.progressBar.Value;
            }

        }
        private int _getValue()
        {
            return this.progressBar.Value;
        }

        //progressbar max
        public int GetProgressMax()
        {
            // Reads Maximum on the owning thread the same way GetProgressValue reads Value.
            getProgressMaxDelegate d = new getProgressMaxDelegate(_getProgressMax);
            if (this.progressBar.InvokeRequired)
            {
                return (int)this.progressBar.Invoke(d);
            }
            else
            {
                return this.progressBar.Maximum;
            }

        }
        private int _getProgressMax()
        {
            return this.progressBar.Maximum;
        }


        //progressbar step
        public void SetProgressStep(int value)
        {
            // Step is set to 1 by SetProgressBar; the movement methods here set Value directly
            // through SetProgress.
            setProgressStepDelegate d = new setProgressStepDelegate(_setProgressStep);
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Step = value;
            }
        }

        private void _setProgressStep(int value)
        {
            this.progressBar.Step = value;
        }

        /// <summary>
        /// Sizes the bar to 10000 units per job plus 200. The silent install passes 10, giving
        /// 0..100200; after ten MakeStep calls on a fresh form the bar is at 100000, and
        /// SetComplete fills the remaining 200.
        /// </summary>
        public void SetProgressBar(int count)
        {
            ClearProgressbar();
            _max = count * 10000 + 200;
            SetProgressMin(0);
            SetProgressMax(_max);
            SetProgressStep(1);

        }

        /// <summary>
        /// Moves to the stored total plus 10000 and ignores the bar's current value. So MakeSubStep
        /// progress since the last step is replaced, not added: with a total of 20000 and two
        /// MakeSubStep(4) calls the bar shows 25000, and MakeStep then sets 30000.
        /// </summary>
        public void MakeStep()
        {
            SetProgress(_actualValue + 10000);
            _actualValue = _actualValue + 10000;
        }
        /// <summary>
        /// Adds 10000/count with integer division to the bar's current value; count 3 adds 3333
        /// each time and count 0 throws DivideByZeroException.
        /// </summary>
        public void MakeSubStep(int count)
        {
            SetProgress(GetProgressValue() + 10000 / count);
        }
        /// <summary>
        /// Only Minimum is set to 0; the bar's Value and _actualValue are left as they are.
        /// </summary>
        public void ClearProgressbar()
        {
            this.SetProgressMin(0);
        }
        /// <summary>
        /// Fills the bar to whatever maximum the control holds now, read back through
        /// GetProgressMax.
        /// </summary>
        public void SetComplete()
        {
            this.SetProgress(GetProgressMax());
        }
        /// <summary>
        /// Unlike the progress setters this uses no Invoke, so it must be called on the form's own
        /// thread.
        /// </summary>
        public void SetCancelButton(bool enable, bool visible)
        {
            this.btnCancel.Enabled = enable;
            this.btnCancel.Visible = visible;
        }
        /// <summary>
        /// Raised when Cancel is clicked; subscribers decide what cancelling means for the running
        /// job.
        /// </summary>
        public event EventHandler<EventArgs> Canceled;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            EventHandler<EventArgs> handler = this.Canceled;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Standard Form disposal: designer components first, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-tervez?k ltal létrehozott kód

        /// <summary>
        /// Designer layout. The initial label and button texts stay until the CurrentJobTitle and
        /// CurrentJobText setters, or the constructor's localizing call, replace them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgress));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbCurrentJobText = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbCurrentJobTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 52);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lbCurrentJobText
            // 
            this.lbCurrentJobText.Location = new System.Drawing.Point(12, 30);
            this.lbCurrentJobText.Name = "lbCurrentJobText";
            this.lbCurrentJobText.Size = new System.Drawing.Size(400, 17);
            this.lbCurrentJobText.TabIndex = 1;
            this.lbCurrentJobText.Text = "c:\\TeklaStructures";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(175, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "albl_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbCurrentJobTitle
            // 
            this.lbCurrentJobTitle.Location = new System.Drawing.Point(12, 8);
            this.lbCurrentJobTitle.Name = "lbCurrentJobTitle";
            this.lbCurrentJobTitle.Size = new System.Drawing.Size(400, 17);
            this.lbCurrentJobTitle.TabIndex = 3;
            this.lbCurrentJobTitle.Text = "Archive Environments.zip  extracting";
            // 
            // frmProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(424, 124);
            this.Controls.Add(this.lbCurrentJobTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbCurrentJobText);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "albl_ProgressTitleBar";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lbCurrentJobText;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbCurrentJobTitle;

    }

    #endregion

    /// <summary>
    /// Holds the entry point and the elevated helpers that check the registry for an existing
    /// install and copy embedded resources to disk.
    /// </summary>
    static class Program
    {
        #region properties

        /// <summary>
        /// Checks whether the current token is in the built-in Administrators role. Under UAC an
        /// administrator's unelevated process returns false, which makes Main relaunch itself with
        /// the runas verb.
        /// </summary>
        public static bool IsAdministrator
        {
            get
            {
                return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>
        /// True when a subkey named by clsConstants.installGUID exists under HKLM's Uninstall key.
        /// Throws a localized exception when the Uninstall key cannot be opened or reading the
        /// subkey fails.
        /// </summary>
        public static bool IsInstalled
        {
            get
            {
                bool installed = true;
                RegistryKey local = null;
                // Choosing the view from the OS rather than the process makes a 32-bit process on
                // 64-bit Windows read the 64-bit hive instead of the redirected WOW6432Node
                // branch.
                if (Environment.Is64BitOperatingSystem)
                {
                    local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }
                // The Uninstall key is opened with write access, which needs elevation; Main
                // reaches these checks only in its administrator branch.
                using (RegistryKey regKey = local.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", true))
                {
                    if (regKey == null)
                    {
                        throw new Exception(clsInfo.Localize("albl_Uninstall_registry_key_not_found"));
                    }
                    try
                    {
                        // OpenSubKey returns null for a missing subkey, which is what marks the
                        // product as not installed.
                        if (regKey.OpenSubKey(clsConstants.installGUID, false) != null)
                        {
                            installed = true;
                        }
                        else
                        {
                            installed = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        installed = true;
                        throw new Exception(clsInfo.Localize("albl_An_error_occurred_reading_uninstall_information_from_the_registry"), ex);
                    }
                    return installed;
                }

            }
        }

        /// <summary>
        /// Returns the Language value recorded in the product's uninstall entry as an int, or -1
        /// when the entry is absent or the value cannot be parsed. Read failures are rethrown as a
        /// localized exception.
        /// </summary>
        public static int GetInstallLanguage
        {
            get
            {
                int language = -1;
                RegistryKey local = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }
                using (RegistryKey regKey = local.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", true))
                {
                    if (regKey == null)
                    {
                        language = -1;
                    }
                    try
                    {
                        using (RegistryKey oKey = regKey.OpenSubKey(clsConstants.installGUID, false))
                        {
                            if (oKey != null)
                            {
                                int regLang = -1;
                                // The default -1 passed to GetValue becomes the string "-1", so a
                                // missing Language value also yields -1; a stored value 12 becomes
                                // "12" and then 12.
                                if (int.TryParse(oKey.GetValue("Language", -1).ToString(), out regLang))
                                {
                                    language = regLang;
                                }
                            }
                            else
                            {
                                language = -1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        language = -1;
                        throw new Exception(clsInfo.Localize("albl_An_error_occurred_reading_uninstall_information_from_the_registry"), ex);
                    }
                    return language;
                }


            }
        }
        /// <summary>
        /// True only when a language is recorded and it differs from clsConstants.installLanguage
        /// cast to int. For example, recorded 2 against a build language of 1 gives true, and
        /// recorded -1 gives false. Each use of GetInstallLanguage reads the registry again.
        /// </summary>
        public static bool IsInstalledDifrentLanguage
        {
            get
            {
                bool difrentLanguage = false;
                if (GetInstallLanguage != -1)
                {
                    if ((int)clsConstants.installLanguage != GetInstallLanguage)
                    {
                        difrentLanguage = true;
                    }
                }

                return difrentLanguage;
            }
        }
        #endregion

        /// <summary>
        /// Creates the target folder if needed and hands it to CopyResourceFiles; any exception is
        /// rethrown to Main, whose catch turns it into exit code 1.
        /// </summary>
        private static void SaveSourceInstallFilesToWindowsInstaller(string path)
        {
            try
            {
                DirectoryInfo environmentDirectory = new DirectoryInfo(path);

                //van e windows installer könyvtár
                if (!environmentDirectory.Exists)
                {
                    environmentDirectory.Create();
                }
                CopyResourceFiles(environmentDirectory.FullName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes each embedded resource into the given folder, replacing existing files through
        /// File.Create. TS_Setup.ini must come first, because it is parsed right after being
        /// written, and its VersionZipName names the version zip and both toolbar files further
        /// down.
        /// </summary>
        private static void CopyResourceFiles(string path)
        {
            try
            {
                string destinationFullName;
                Assembly assembly = Assembly.GetExecutingAssembly();

                Stream resource = null;

                //TS_Setup.INI file                
                destinationFullName = Path.Combine(path, "TS_Setup.ini");
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                //Van a gépen TS_Setup.ini file és más a nyelv, ha más akkor átnevezi backup-ra
                if (IsInstalled && IsInstalledDifrentLanguage)
                {
                    string backupIniPath = Path.Combine(Path.GetDirectoryName(destinationFullName), string.Format("{0}.backup{1}", Path.GetFileNameWithoutExtension(destinationFullName), Path.GetExtension(destinationFullName)));
                    if (System.IO.File.Exists(backupIniPath))
                    {
                        Tools.ForceDeleteFile(backupIniPath);
                    }
                    Tools.ForceMoveFile(destinationFullName, backupIniPath);
                }


                string resourceFileName = string.Empty;
                // The lookup returns the resource's own casing, which is used both for the
                // manifest name and the output file. If "environments.zip" were requested and the
                // resource were "Environments.zip", the file would be written as Environments.zip.
                resourceFileName = GetCaseSensitiveResourceFileName("TS_Setup.ini", clsEnums.EResourceType.INI);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.{0}", resourceFileName));
                // The file written here differs from destinationFullName at most in letter case,
                // which names the same file on a case-insensitive Windows file system.
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                {
                    // Each stream is rewound before copying so the whole resource is written even
                    // if the stream's position has moved.
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                // Reads the ini just written; moving this above the write would read the old file
                // or none.
                clsTsSetup tsSetup = new clsTsSetup(destinationFullName);
                tsSetup.ReadTsSetup();

                //CS_Tools_and_macros.ini file                
                destinationFullName = Path.Combine(path, "CS_Tools_and_macros.ini");

                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }


                //Van a gépen CS_Tools_and_macros.ini file és más a nyelv, ha más akkor átnevezi backup-ra
                if (IsInstalled && IsInstalledDifrentLanguage)
                {
                    string backupIniPath = Path.Combine(Path.GetDirectoryName(destinationFullName), string.Format("{0}.backup{1}", Path.GetFileNameWithoutExtension(destinationFullName), Path.GetExtension(destinationFullName)));
                    if (System.IO.File.Exists(backupIniPath))
                    {
                        Tools.ForceDeleteFile(backupIniPath);
                    }
                    Tools.ForceMoveFile(destinationFullName, backupIniPath);
                }


                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName("CS_Tools_and_macros.ini", clsEnums.EResourceType.INI);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                //Rentalin_Tools_yyyy.zip file
                destinationFullName = Path.Combine(path, string.Format("{0}.zip", tsSetup.VersionZipName));
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName(string.Format("{0}.zip", tsSetup.VersionZipName), clsEnums.EResourceType.ZIP);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                //Environments.zip file
                destinationFullName = Path.Combine(path, "environments.zip");
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName("environments.zip", clsEnums.EResourceType.ZIP);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                //EnvironmentsXX.zip file  
                destinationFullName = Path.Combine(path, clsConstants.fileNameCountryEnvironmentsZip);
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName(clsConstants.fileNameCountryEnvironmentsZip, clsEnums.EResourceType.ZIP);
                if (!string.IsNullOrEmpty(resourceFileName))
                {
                    resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.{0}", resourceFileName));
                    using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                    {
                        resource.Seek(0, SeekOrigin.Begin);
                        resource.CopyTo(stream);
                    }
                }

                //Installácios leírás
                destinationFullName = Path.Combine(path, "doc", "Installation_nld.pdf");
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName("Installation_nld.pdf", clsEnums.EResourceType.PDF);
                // The PDF lives under the "doc." resource prefix and is written into a doc
                // subfolder of the target.
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.doc.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, "doc", resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                //Installácios AIL
                destinationFullName = Path.Combine(path, "trans", "ZendaTix.ail");
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName("ZendaTix.ail", clsEnums.EResourceType.AIL);
                // The translation file is written into a trans subfolder; Main's second run reads
                // it from there through clsInfo.ReadAIL.
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.trans.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, "trans", resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }

                //CS_Drawing_Toolbars_yyyy.xml toolbar file
                destinationFullName = Path.Combine(path, "reg", string.Format("{0}", string.Format("CS_All_Toolbars_TS{0}.reg", tsSetup.VersionZipName.Replace(".", ""))));
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName(string.Format("CS_Drawing_Toolbars_TS{0}.xml", tsSetup.VersionZipName.Replace(".", "")), clsEnums.EResourceType.REG);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.reg.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, "reg", resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }
                //CS_Model_Toolbars_yyyy.xml toolbar file
                destinationFullName = Path.Combine(path, "reg", string.Format("{0}", string.Format("CS_Remove_Toolbars_TS{0}.reg", tsSetup.VersionZipName.Replace(".", ""))));
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName(string.Format("CS_Model_Toolbars_TS{0}.xml", tsSetup.VersionZipName.Replace(".", "")), clsEnums.EResourceType.REG);
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.reg.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, "reg", resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }



                //Ionic.Zip DLL file
                destinationFullName = Path.Combine(path, "DotNetZip.dll");
                if (!Directory.Exists(Path.GetDirectoryName(destinationFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFullName));
                }

                resourceFileName = string.Empty;
                resourceFileName = GetCaseSensitiveResourceFileName("DotNetZip.dll", clsEnums.EResourceType.DLL); // Ionic.Zip is the package DotNetZip, whose assembly is DotNetZip.dll
                resource = assembly.GetManifestResourceStream(string.Format("ZendaTix.Resources.dll.{0}", resourceFileName));
                using (FileStream stream = System.IO.File.Create(Path.Combine(path, resourceFileName)))
                {
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(stream);
                }




            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps the resource type to a manifest prefix and extension, lists the embedded names
        /// under that prefix with that extension (the extension matched case-insensitively), and
        /// strips the prefix and the dot. It then returns the first name equal to fileName ignoring
        /// case, or null when none is equal. Names in deeper folders keep their folder part after
        /// stripping, such as "doc.x.pdf", so they never equal a plain file name.
        /// </summary>
        private static string GetCaseSensitiveResourceFileName(string fileName, clsEnums.EResourceType resourceType)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string folderName = string.Empty;
            string[] resourceFileNames = null;
            switch (resourceType)
            {
                case clsEnums.EResourceType.INI:
                    folderName = "ZendaTix.Resources";
                    // This strips the folder prefix plus the dot that follows it. For example,
                    // "ZendaTix.Resources.TS_Setup.ini" becomes "TS_Setup.ini".
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".ini", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;
                case clsEnums.EResourceType.ZIP:
                    folderName = "ZendaTix.Resources";
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;
                case clsEnums.EResourceType.PDF:
                    folderName = "ZendaTix.Resources.doc";
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;
                case clsEnums.EResourceType.AIL:
                    folderName = "ZendaTix.Resources.trans";
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".ail", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;
                case clsEnums.EResourceType.REG:
                    folderName = "ZendaTix.Resources.reg";
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;
                case clsEnums.EResourceType.DLL:
                    folderName = "ZendaTix.Resources.dll";
                    resourceFileNames = (from r in assembly.GetManifestResourceNames() where r.StartsWith(folderName) && r.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) select r.Substring(folderName.Length + 1)).ToArray();
                    break;

            }
            // Both sides are lowercased for the match, but the returned string keeps the
            // resource's original casing.
            return resourceFileNames.FirstOrDefault(x => x.ToLower() == fileName.ToLower());
        }


        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static int Main()
        {
            // Both the copying run and the working run compute the same folder,
            // %windir%\Installer\ followed by the install GUID, which is how the second run finds
            // the files the first one wrote.
            string windowsInstallerPath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Installer", clsConstants.installGUID);
            CommandLineArgsParser arguments;
            frmMain form1;
            clsLogWriter logWriter;
            int returnCode;
            // Three paths: without administrator rights the process relaunches itself elevated;
            // elevated without -xxx or -uwin it copies itself and starts the copy; elevated with
            // either switch it does the actual work.
            if (!IsAdministrator)
            {
                var processInfo = new ProcessStartInfo();
                processInfo.UseShellExecute = true;
                processInfo.WorkingDirectory = Environment.CurrentDirectory;
                processInfo.FileName = Application.ExecutablePath;
                // The runas verb asks for elevation through the UAC prompt and requires
                // UseShellExecute to be true.
                processInfo.Verb = "runas";
                // The arguments are lowercased and the exe path is left out, so
                // switches and values reach the elevated process in lowercase.
                processInfo.Arguments = string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Select(a => a.Contains(" ") ? "\"" + a + "\"" : a)).ToLower();

                try
                {
                    var process = Process.Start(processInfo);
                    process.WaitForExit();
                    returnCode = process.ExitCode;
                }
                catch
                {
                    returnCode = 1; //user refused to allow privileges
                    return returnCode;
                }
                // After the elevated process finishes, this non-elevated launcher returns
                // the exit code of the elevated run.
            }
            else
            {
                // The parser receives the full argument array, including the executable path.
                arguments = new CommandLineArgsParser(Environment.GetCommandLineArgs());

                #region self install

                //ha msi repair vezérlés átadása           
                if (!arguments.Contains("-xxx") && !arguments.Contains("-uwin"))
                {
                    try
                    {
                        //ha nem létezik a windows installer könyvtár létrehozása könyvtár
                        if (!Directory.Exists(windowsInstallerPath))
                        {
                            Directory.CreateDirectory(windowsInstallerPath);
                        }
                        string installerExePath = Path.Combine(windowsInstallerPath, Path.GetFileName(Application.ExecutablePath));
                        FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
                        // Overwrites any earlier copy so the installer folder always holds this
                        // executable.
                        fileInfo.CopyTo(installerExePath, true);

                        SaveSourceInstallFilesToWindowsInstaller(windowsInstallerPath);

                        string[] args = Environment.GetCommandLineArgs();
                        // Only the exe path itself is removed. All other user arguments, such as
                        // -s, -u, -log, -t and -c, are passed on, a value with blanks in quotes.
                        args = args.Where(x => x.ToLower() != Application.ExecutablePath.ToLower()).Select(x => x.Contains(" ") ? "\"" + x + "\"" : x).ToArray();
                        // -runDir passes on the directory the user started from, so a bare -log
                        // file name can later be resolved against it.
                        args = args.Concat(new string[] { "-xxx" }).ToArray();
                        // The directory is quoted only when it contains a space, so C:\My Dir
                        // becomes -runDir "C:\My Dir".
                        args = args.Concat(new string[] { string.Format(Environment.CurrentDirectory.Contains(" ") ? "-runDir \"{0}\"" : "-runDir {0}", Environment.CurrentDirectory) }).ToArray();
                        string paramters = string.Join(" ", args);

                        var pro = new ProcessStartInfo();
                        pro.FileName = installerExePath;
                        string arg = paramters;
                        pro.Arguments = arg;
                        var process = Process.Start(pro);
                        process.WaitForExit();
                        returnCode = process.ExitCode;
                    }
                    catch
                    {
                        returnCode = 1;
                    }
                }
                #endregion
                else
                {
                    // Translations are read from the installer folder, so they come from the files
                    // copied by the previous stage.
                    clsInfo.ReadAIL(windowsInstallerPath);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    form1 = new frmMain();
                    logWriter = null;
                    // The -t and -c switches only set flags on the form; what they install is
                    // decided by frmMain and the install code.
                    form1.InstallRentalinToolbar = arguments.Contains("-t");
                    form1.InstallComponentCatalog = arguments.Contains("-c");

                    returnCode = 0;
                    #region silent        
                    if (arguments.Contains("-s"))
                    {
                        string logPath = string.Empty;                        
                        // With no -log value logPath stays empty and is passed to clsLogWriter as
                        // it is.
                        string logfileName = arguments["-log"];
                        if (!string.IsNullOrEmpty(logfileName))
                        {
                            //ha csak fájlnevet paraméterezett be
                            if (string.IsNullOrEmpty(Path.GetPathRoot(logfileName)))
                            {
                                    logPath = Path.Combine(arguments["-runDir"], logfileName);                               
                            }
                            else
                            {
                                logPath = logfileName;
                            }
                        }
                        logWriter = new clsLogWriter(logPath, true, true);
                        logWriter.OpenLog();
                        form1.LogWriter = logWriter;

                        // Processing is set before the progress form exists, because its label
                        // setters apply text only while the parent is Processing.
                        form1.Processing = true;
                        frmProgress progressLocadForm = new frmProgress(form1);

                        // -u always means uninstall; otherwise an existing uninstall entry selects
                        // Repair and its absence selects Install.
                        if (arguments.Contains("-u"))
                        {
                            form1.Action = clsEnums.EAction.Uninstall;
                        }
                        else
                        {
                            if (IsInstalled)
                            {
                                form1.Action = clsEnums.EAction.Repair;
                            }
                            else
                            {
                                form1.Action = clsEnums.EAction.Install;
                            }
                        }

                        // When the running check reports true, only a log line is written and the
                        // run ends with return code 0.
                        if (form1.TeklaIsRunning())
                        {
                            form1.LogWriter.WriteLineLog("Tekla Structures is running. Please close it and try again.");
                        }
                        else
                        {
                            // The ini is read from the installer folder copy made by
                            // CopyResourceFiles in the previous stage.
                            clsTsSetup tsSetup = new clsTsSetup(Path.Combine(windowsInstallerPath, "TS_Setup.ini"));
                            tsSetup.ReadTsSetup();

                            if (form1.Action == clsEnums.EAction.Install || form1.Action == clsEnums.EAction.Repair)
                            {
                                // success starts true, so the install block below always runs; the
                                // later check reflects only install.Install's result.
                                bool success = true;

                                if (success)
                                {
                                    // Ten jobs give a bar range of 0..100200 on the not-yet-shown
                                    // progress form.
                                    progressLocadForm.SetProgressBar(10);
                                    form1.LogWriter.WriteLineLog(string.Format("Installation current language version ({0})", clsConstants.installLanguage.ToString().ToUpper()));
                                    // Writes the value 1 for key Language in the ENVIRONMENT
                                    // section of the installer-folder ini before installing.
                                    tsSetup.WriteTsSetup("Language", "1", "ENVIRONMENT");
                                    clsInstall install = new clsInstall(progressLocadForm, form1, tsSetup);
                                    success = install.Install(form1.Action);
                                }

                                if (success)
                                {
                                    form1.LogWriter.WriteLineLog("Setup was completed successfully");
                                    returnCode = 0;
                                }
                                else
                                {
                                    form1.LogWriter.WriteLineLog("Setup was completed with error");
                                    returnCode = 1;
                                }
                                // The log is closed only if it is still open, so it may already
                                // have been closed during the install.
                                if (logWriter.IsOpen)
                                {
                                    logWriter.CloseLog();
                                }

                            }
                            else
                            {
                                // Uninstall runs in two steps; UninstallComplete is called only
                                // after Uninstall succeeds, and either failure gives exit code 1.
                                clsUninstall unInstall = new clsUninstall(progressLocadForm, form1, tsSetup);
                                bool success = unInstall.Uninstall();
                                if (success)
                                {
                                    success = unInstall.UninstallComplete();

                                }
                                if (success)
                                {
                                    form1.LogWriter.WriteLineLog("Uninstallation was completed successfully");
                                    returnCode = 0;
                                }
                                else
                                {
                                    form1.LogWriter.WriteLineLog("Uninstallation was completed with error");
                                    returnCode = 1;
                                }
                                if (logWriter.IsOpen)
                                {
                                    logWriter.CloseLog();
                                }
                            }
                        }

                    }
                    #endregion
                    else
                    {
                        // In interactive mode the -log value is used as given and is not resolved
                        // against -runDir.
                        if (arguments.Contains("-log"))
                        {
                            logWriter = new clsLogWriter(arguments["-log"], true, true);
                            logWriter.OpenLog();
                            form1.LogWriter = logWriter;
                        }

                        //ha uninstall es még nincs installált akkor betestel    
                        if (arguments.Contains("-u") && !IsInstalled)
                        {
                            returnCode = 0;
                        }                      
                        else
                        {
                            // Application.Run blocks until the form closes, and the form's
                            // ExitCode becomes the process exit code.
                            Application.Run(form1);
                            returnCode = form1.ExitCode;
                        }
                    }

                    return returnCode;
                }
            }
            // Reached by the unelevated relaunch path and by the self-copy path, returning the
            // exit code of the child process they waited for.
            return returnCode;
        }
    }
}
