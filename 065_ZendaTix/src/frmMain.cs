/*
 * Runs a two-page installer window. The constructor reads TS_Setup.ini from the Windows Installer
 * folder and localizes every control; if that fails, it shows the error and closes the form once
 * it appears. The first panel offers install, or repair and uninstall when Program.IsInstalled is
 * true. btnStart_Click chooses the action, opens the log, stops if a matching process is running,
 * switches to the second panel, shows a progress form and starts one of two BackgroundWorkers,
 * which hand the progress form and this form to the install or uninstall helpers. The completion
 * handlers close the progress form and the log, write colored outcome lines to the message list
 * and set ExitCode, using the shared _action, _processing, _errorFilesAndDirectories and
 * _logWriter state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ZendaTix
{
    public partial class frmMain : Form
    {
        #region Fields

        /// <summary>
        /// Set to this same form in the constructor; the workers pass it to clsInstall and
        /// clsUninstall, and several handlers call ShowMessageBox through it.
        /// </summary>
        private frmMain _parent = null;
        /// <summary>
        /// Read once in the constructor. RegisterVersion feeds the welcome text and the
        /// running-process check, and the uninstall worker reuses this instance, while the install
        /// worker reads its own fresh copy of the ini.
        /// </summary>
        private clsTsSetup _tsSetup;
        /// <summary>
        /// Result of clsInfo.GetAllControls, passed to clsInfo.Localize once in the constructor.
        /// </summary>
        private List<Tuple<Control, List<string>>> _controls;
        /// <summary>
        /// A new progress window is created for each run in btnStart_Click and closed by whichever
        /// completion handler ends that run.
        /// </summary>
        private frmProgress _frmProgress;
        /// <summary>
        /// True while a DoWork handler is running; cancel requests and both completion handlers set
        /// it back to false. Exposed through Processing.
        /// </summary>
        private bool _processing = false;
        /// <summary>
        /// The constructor sets this to 1, so closing before any run reports 1. A run resets it to
        /// 0; cancel or error sets 1, and success sets 0.
        /// </summary>
        private int _exitCode = 0;
        private clsEnums.EAction _action = clsEnums.EAction.Install;
        /// <summary>
        /// Cleared before every run. The completion handlers use its Count to choose the
        /// "successfully" or "with error" message.
        /// </summary>
        private List<string> _errorFilesAndDirectories = null;
        /// <summary>
        /// Created and opened on the first Start or Repair click, and closed when a worker
        /// completes.
        /// </summary>
        private clsLogWriter _logWriter = null;

        #endregion

        #region Constructor

        public frmMain()
        {
            // InitializeComponent must run first, because every control field below is null until
            // it does.
            InitializeComponent();
            _parent = this;
            _processing = false;
            _exitCode = 1;
            _errorFilesAndDirectories = new List<string>();
            // The designer client area is 604x718, which holds two stacked 359-high panels. A
            // 389-high window shows only pFirst (359 plus the frame), and the second panel is
            // shown by swapping visibility rather than by moving it.
            this.Size = new System.Drawing.Size(610, 389);
            btnRepair.Enabled = false;
            btnRepair.Visible = false;
            lbCsLibraryAlreadyInstalled.Visible = true;
            chbInstallRentalinToolBars.Checked = false;

            try
            {
                // The ini path is %windir%\Installer\<installGUID>\TS_Setup.ini, built by
                // WindowsInstallerPath.
                _tsSetup = new clsTsSetup(Path.Combine(this.WindowsInstallerPath, "TS_Setup.ini"));
                _tsSetup.ReadTsSetup();
                lbWelcomeTsVersion.Text = string.Format("{0} {1}", clsInfo.Localize("albl_Welcome_TS_Version"), _tsSetup.RegisterVersion);

                _action = clsEnums.EAction.Install;
                // When already installed, Repair becomes visible and Start becomes the uninstall
                // button. Both option checkboxes stay hidden in both branches, since the designer
                // already hides them.
                if (Program.IsInstalled)
                {
                    btnRepair.Enabled = true;
                    btnRepair.Visible = true;
                    // Texts are set as albl_ keys, like the designer's, before the localization
                    // pass over all controls below.
                    btnRepair.Text = "albl_Repair";
                    btnStart.Text = "albl_Uninstall";
                    lbCsLibraryAlreadyInstalled.Visible = true;
                    this.installComponentCatalog.Visible = false;
                    this.chbInstallRentalinToolBars.Visible = false;
                }
                else
                {
                    btnRepair.Enabled = false;
                    btnRepair.Visible = false;
                    btnStart.Text = "albl_Next";
                    lbCsLibraryAlreadyInstalled.Visible = false;
                    _action = clsEnums.EAction.Install;
                }

                _controls = clsInfo.GetAllControls(this);
                clsInfo.Localize(_controls);
            }
            catch (Exception ex)                
            {
                string message = string.Empty;
                // This is an exact type check, so a subclass of FileNotFoundException falls to the
                // else branch. The matching case adds the missing file name on a new line.
                if (ex.GetType() == typeof(FileNotFoundException))
                {
                    message = string.Format("{0}{1} {2}", ((FileNotFoundException)ex).Message, System.Environment.NewLine, ((FileNotFoundException)ex).FileName);
                }
                else
                {
                    message = ex.Message;
                }
                MessageBox.Show(message, clsEnums.EMessageCaption.Error.ToString(), MessageBoxButtons.OK);
                // The form is closed from its Shown event, once it is on screen, rather than from
                // inside the constructor.
                this.Shown += new EventHandler(this.MyForm_CloseOnStart);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Backed directly by the checkbox state, with no field of its own.
        /// </summary>
        public bool InstallRentalinToolbar
        {
            get { return chbInstallRentalinToolBars.Checked; }
            set { chbInstallRentalinToolBars.Checked = value; }
        }

        public bool Processing
        {
            get { return _processing; }
            set { _processing = value; }
        }

        public int ExitCode
        {
            get { return _exitCode; }
        }

        /// <summary>
        /// For example, with windir set to C:\Windows this gives
        /// C:\Windows\Installer\&lt;installGUID&gt;. It is the base folder for TS_Setup.ini,
        /// backupData and the doc folder.
        /// </summary>
        public string WindowsInstallerPath
        {
            get { return Path.Combine(System.Environment.GetEnvironmentVariable("windir"), "Installer", clsConstants.installGUID); }
        }

        public clsEnums.EAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public List<string> ErrorFilesAndDirectories
        {
            get { return _errorFilesAndDirectories; }
            set { _errorFilesAndDirectories = value; }
        }

        public clsLogWriter LogWriter
        {
            get { return _logWriter; }
            set { _logWriter = value; }
        }

        public bool InstallComponentCatalog
        {
            get { return this.installComponentCatalog.Checked; }
            set { this.installComponentCatalog.Checked = value; }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Measures each message's width with the list box font and keeps the largest, so the
        /// horizontal scroll bar covers the longest line. For example, widths 120, 480 and 300 give
        /// a HorizontalExtent of 480.
        /// </summary>
        private void ResizeListBox()
        {
            int hzSize = 0;
            foreach (clsListBoxItem item in this.lbMessages.Items)
            {
                Graphics g = this.lbMessages.CreateGraphics();
                int hzSizeTemp = (int)g.MeasureString(item.Message, this.lbMessages.Font).Width;
                if (hzSizeTemp > hzSize) hzSize = hzSizeTemp;
            }
            this.lbMessages.HorizontalExtent = hzSize;
        }

        /// <summary>
        /// Appends " Learning" to RegisterVersion. TeklaIsRunning uses the result as the lookup key
        /// for the second installation.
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
        /// Asks clsInstall for the install folders of the regular and "Learning" versions and forms
        /// the prefix &lt;folder&gt;\&lt;RegisterVersion&gt; for each. It returns true if any
        /// process with the name below has a main-module path starting with either prefix, compared
        /// in lower case. For example, folder C:\Apps and version 2020 give the prefix
        /// c:\apps\2020.
        /// </summary>
        public bool TeklaIsRunning()
        {
            bool running = false;

            string backupPath = Path.Combine(_parent.WindowsInstallerPath, "backupData", "InstallPath.ini");
            Dictionary<string, string> teklaVerAndPath = clsInstall.GetInstalTeklaVersionAndPath(_tsSetup.RegisterVersion, backupPath, _parent._action, null);
            Dictionary<string, string> teklaCampusVerAndPath = clsInstall.GetInstalTeklaCampusVersionAndPath(this.GetTeklaCampusVersion(), backupPath, _parent._action, null);

            // These keep the literal "xyz" when a lookup has no entry, so the prefix test then
            // matches only a file name that begins with that text.
            string teklaPath = "xyz";
            string teklaCampusPath = "xyz";
            if (teklaVerAndPath.ContainsKey(_tsSetup.RegisterVersion))
            {
                teklaPath = Path.Combine(teklaVerAndPath[_tsSetup.RegisterVersion], _tsSetup.RegisterVersion);
            }
            // This is the same string GetTeklaCampusVersion builds, and it must match the key used
            // for the lookup above.
            string teklaCampusVersion = string.Format("{0} {1}", _tsSetup.RegisterVersion, "Learning");
            if (teklaCampusVerAndPath.ContainsKey(teklaCampusVersion))
            {
                teklaCampusPath = Path.Combine(teklaCampusVerAndPath[teklaCampusVersion], _tsSetup.RegisterVersion);
            }

            Process[] processList = Process.GetProcessesByName("TeklaStructures");
            foreach (Process process in processList)
            {
                // Reading MainModule can throw, for example when the process cannot be accessed.
                // Such an exception reaches btnStart_Click's catch and is shown as an error.
                if (process.MainModule.FileName.ToLower().StartsWith(teklaPath.ToLower()) ||
                    process.MainModule.FileName.ToLower().StartsWith(teklaCampusPath.ToLower()))
                {
                    running = true;
                    break;
                }
            }

            return running;
        }

        /// <summary>
        /// Uses Invoke, which waits for the call to finish, so worker threads can call it and still
        /// get the user's button choice back. A caption outside the three cases keeps the Asterisk
        /// icon and an empty title.
        /// </summary>
        public DialogResult ShowMessageBox(string message, clsEnums.EMessageCaption caption, MessageBoxButtons messBoxButtons)
        {
            DialogResult result = DialogResult.OK;

            this.Invoke((MethodInvoker)delegate
            {
                string customCaption = string.Empty;
                MessageBoxIcon messBoxIcon = MessageBoxIcon.Asterisk;
                switch (caption)
                {
                    case clsEnums.EMessageCaption.Info:
                        messBoxIcon = MessageBoxIcon.Asterisk;
                        customCaption = clsInfo.Localize("albl_Info");
                        break;
                    case clsEnums.EMessageCaption.Warning:
                        messBoxIcon = MessageBoxIcon.Exclamation;
                        customCaption = clsInfo.Localize("albl_Warning");
                        break;
                    case clsEnums.EMessageCaption.Error:
                        messBoxIcon = MessageBoxIcon.Error;
                        customCaption = clsInfo.Localize("albl_Error");
                        break;
                }
                result = MessageBox.Show(this, message, customCaption, messBoxButtons, messBoxIcon);
            });

            return result;
        }
	
        /// <summary>
        /// Prefixes the text with "- " and picks a color by type: Info is black, Warning is blue
        /// and Error is red. lbMessages_DrawItem paints that color. From a worker thread the add is
        /// posted with BeginInvoke, so the caller does not wait.
        /// </summary>
        public void WriteMessage(string message, clsEnums.EMessageType msgType)
        {
            string txt = string.Format("- {0}", message);
            clsListBoxItem lbItem = null;
            switch (msgType)
            {
                case clsEnums.EMessageType.Info:
                    lbItem = new clsListBoxItem(txt, Color.Black);
                    break;
                case clsEnums.EMessageType.Warning:
                    lbItem = new clsListBoxItem(txt, Color.Blue);
                    break;
                case clsEnums.EMessageType.Error:
                    lbItem = new clsListBoxItem(txt, Color.Red);
                    break;
                default:
                    break;
            }

            if (this.lbMessages.InvokeRequired)
            {
                this.lbMessages.BeginInvoke((MethodInvoker)delegate 
                { 
                    this.lbMessages.Items.Add(lbItem); 
                });
            }
            else
            {
                this.lbMessages.Items.Add(lbItem);
            }
        } 
	
        #endregion

        #region Event handlers

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Setting TopMost on and then off brings the window to the front without leaving it
            // always on top.
            TopMost = true;
            this.Focus();
            this.BringToFront();
            TopMost = false;
        }

        /// <summary>
        /// The designer wires both btnRepair and btnStart to this handler, and the sender decides
        /// the action. Repair and Install share the install worker, and Uninstall uses the other
        /// worker.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Button)sender == this.btnRepair)
                {
                    _action = clsEnums.EAction.Repair;
                }
                else if ((Button)sender == this.btnStart)
                {
                    if (Program.IsInstalled)
                    {
                        _action = clsEnums.EAction.Uninstall;
                    }
                    else
                    {
                        _action = clsEnums.EAction.Install;
                    }
                }

                if (this._logWriter == null)
                {
                    string logFileName = "ZendaTix.log";
                    this._logWriter = new clsLogWriter(logFileName, false, true);
                    this._logWriter.OpenLog();
                }

                // Clearing here lets each run's completion message reflect only that run's errors.
                _errorFilesAndDirectories.Clear();

                // If a matching process is running, only an information box appears and the first
                // panel stays, so the user can retry.
                if (this.TeklaIsRunning())
                {
                    string message = string.Format("{0}", clsInfo.Localize("albl_Tekla_is_running"));
                    this.ShowMessageBox(message, clsEnums.EMessageCaption.Info, MessageBoxButtons.OK);
                }
                else
                {
                    if (_action == clsEnums.EAction.Install || _action == clsEnums.EAction.Repair)
                    {
                        pFirst.Enabled = false;
                        pFirst.Visible = false;
                        pSecond.Enabled = true;
                        pSecond.Visible = true;

                        // The IsBusy guard matters because calling RunWorkerAsync on a busy
                        // BackgroundWorker throws InvalidOperationException.
                        if (!backgroundWorkerInstall.IsBusy)
                        {
                            _exitCode = 0;
                            _frmProgress = new frmProgress(this);
                            // The progress form's Canceled event reaches buttonCancel_Click, which
                            // requests cancellation of the install worker.
                            _frmProgress.Canceled += new EventHandler<EventArgs>(this.buttonCancel_Click);
                            // The Language value is written under ENVIRONMENT before the worker
                            // starts, and the worker then reads the ini again.
                            _tsSetup.WriteTsSetup("Language", ((int)clsConstants.installLanguage).ToString(), "ENVIRONMENT");
                            _frmProgress.TopMost = true;
                            _frmProgress.Show();
                            backgroundWorkerInstall.RunWorkerAsync();
                        }
                    }
                    else if (_action == clsEnums.EAction.Uninstall)
                    {
                        pFirst.Enabled = false;
                        pFirst.Visible = false;
                        pSecond.Enabled = true;
                        pSecond.Visible = true;

                        if (!backgroundWorkerUninstall.IsBusy)
                        {
                            _exitCode = 0;
                            _frmProgress = new frmProgress(this);
                            // Unlike install, no Canceled handler is attached here, and the cancel
                            // button is set with both flags false.
                            _frmProgress.SetCancelButton(false, false);
                            _frmProgress.TopMost = true;
                            _frmProgress.Show();
                            backgroundWorkerUninstall.RunWorkerAsync();
                        }
                    }

                }            
            }
            catch (Exception ex)
            {
                this.ShowMessageBox(ex.Message, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
        }        

        private void MyForm_CloseOnStart(object sender, EventArgs e)
        {
            try
            {
                // Invoked from the Shown event that the constructor adds after a startup failure.
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageBox(ex.Message, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
        }

        private void btnFirstClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageBox(ex.Message, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
        }

        private void btnSecondClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageBox(ex.Message, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens doc\Installation_&lt;installLanguage&gt;.pdf under WindowsInstallerPath with the
        /// shell's default handler. A missing file gives a FileNotFoundException with its path, and
        /// a Win32Exception, raised for example when no program is associated, shows a localized
        /// hint instead.
        /// </summary>
        private void btnManual_Click(object sender, EventArgs e)
        {
            try
            {
                string sPdfFile = Path.Combine(WindowsInstallerPath, "doc", string.Format("Installation_{0}.pdf", clsConstants.installLanguage.ToString()));
                FileInfo fiDocu = new FileInfo(sPdfFile);
                if (fiDocu.Exists)
                {
                    Process.Start(fiDocu.FullName);
                }
                else
                {
                    throw new FileNotFoundException(clsInfo.Localize("albl_FileNotFound"), fiDocu.FullName);
                }
            }
            catch (Exception ex)
            {
                string message = string.Empty;
                if (ex.GetType() == typeof(FileNotFoundException))
                {
                    message = string.Format("{0}{1} {2}", ((FileNotFoundException)ex).Message, System.Environment.NewLine, ((FileNotFoundException)ex).FileName);
                }
                else if (ex.GetType() == typeof(System.ComponentModel.Win32Exception))
                {
                    message = clsInfo.Localize("albl_InstallAcrobat");
                }
                else
                {
                    message = ex.Message;
                }
                _parent.ShowMessageBox(message.ToString(), clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }                    
        }

        #endregion

        #region BackgroundWorker Methods

        /// <summary>
        /// DoWork below checks CancellationPending only on entry, before calling Install.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorkerInstall.WorkerSupportsCancellation)
            {
                _processing = false;
                this.backgroundWorkerInstall.CancelAsync();
            }
        }

        /// <summary>
        /// The log is closed before any outcome is reported. Cancelled is also true when Install
        /// returned false, because DoWork then sets e.Cancel, so a failed install is reported as a
        /// cancellation with ExitCode 1.
        /// </summary>
        private void backgroundWorkerInstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _processing = false;

            if (_logWriter.IsOpen)
            {
                _logWriter.CloseLog();
            }

            _frmProgress.Close();
            if (e.Cancelled)
            {
                this.WriteMessage(clsInfo.Localize("albl_SetupCanceled"), clsEnums.EMessageType.Info);
                this.WriteMessage(clsInfo.Localize("albl_SetupIsNotComplete"), clsEnums.EMessageType.Error);
                _exitCode = 1;
                this.ResizeListBox();
            }
            else if (e.Error != null)
            {
                StringBuilder message = new StringBuilder();
                message.Append(clsInfo.Localize("albl_InstallationError"));
                message.AppendLine();
                if (e.Error.GetType() == typeof(FileNotFoundException))
                {
                    message.Append(((FileNotFoundException)e.Error).Message);
                    message.AppendLine();
                    message.Append(((FileNotFoundException)e.Error).FileName);
                }
                else
                {
                    message.Append(e.Error.Message);
                }
                _parent.ShowMessageBox(message.ToString(), clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);

                // Line breaks become spaces so the message fits on one list box line.
                this.WriteMessage(message.Replace(System.Environment.NewLine, " ").ToString(), clsEnums.EMessageType.Info);
                this.WriteMessage(clsInfo.Localize("albl_SetupIsNotComplete"), clsEnums.EMessageType.Error);
                this.WriteMessage(clsInfo.Localize("albl_PleaseTryAgain"), clsEnums.EMessageType.Info);
                _exitCode = 1;
                this.ResizeListBox();
            }
            else
            {
                // ExitCode is 0 here even when ErrorFilesAndDirectories is not empty; only the
                // message text differs.
                _frmProgress.SetComplete();
                if (_errorFilesAndDirectories.Count == 0)
                {
                    this.WriteMessage(clsInfo.Localize("albl_SetupWasCompletedSuccessfully"), clsEnums.EMessageType.Info);
                }
                else
                {
                    this.WriteMessage(clsInfo.Localize("albl_SetupWasCompletedWithError"), clsEnums.EMessageType.Error);
                }
                this.WriteMessage(clsInfo.Localize("albl_Finish"), clsEnums.EMessageType.Info);
                _exitCode = 0;
                this.ResizeListBox();
            }
        }

        /// <summary>
        /// Runs on a worker thread. User-visible output goes through WriteMessage, ShowMessageBox
        /// or _frmProgress rather than direct control access.
        /// </summary>
        private void backgroundWorkerInstall_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {
                _processing = false;
                e.Cancel = true;
            }
            else
            {
                _processing = true;

                bool result = true;
                // Only Install or Repair reach this worker, so the else branch handles Repair.
                // result is still true there, so its inner check always passes. Both branches read
                // a fresh TS_Setup.ini and also log the language for repair.
                if (_action == clsEnums.EAction.Install)
                {
                    _frmProgress.SetProgressBar(10);
                    clsTsSetup tsSetup = new clsTsSetup(Path.Combine(this.WindowsInstallerPath, "TS_Setup.ini"));
                    tsSetup.ReadTsSetup();
                    clsInstall install = new clsInstall(_frmProgress, _parent, tsSetup);
                    result = install.Install(_action);
                }
                else
                {
                    if (result)
                    {
                        _frmProgress.SetProgressBar(10);
                        clsTsSetup tsSetup = new clsTsSetup(Path.Combine(this.WindowsInstallerPath, "TS_Setup.ini"));
                        tsSetup.ReadTsSetup();
                        this.WriteMessage(string.Format("{0} ({1})", clsInfo.Localize("albl_InstallationCurrentLanguageVersion"), clsConstants.installLanguage.ToString().ToUpper()), clsEnums.EMessageType.Info);
                        _logWriter.WriteLineLog(string.Format("Installation current language version ({0})", clsConstants.installLanguage.ToString().ToUpper()));
                        clsInstall install = new clsInstall(_frmProgress, _parent, tsSetup);
                        result = install.Install(_action);
                    }
                }

                // A false result is reported through e.Cancel, so the completion handler takes its
                // cancellation branch.
                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Has the same three outcomes as the install handler, but also writes English lines to the
        /// log. The log is closed only at the end, after those lines are written.
        /// </summary>
        private void backgroundWorkerUninstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _processing = false;
            _frmProgress.Close();
            if (e.Cancelled)
            {
                this.WriteMessage(clsInfo.Localize("albl_UninstallationCanceled"), clsEnums.EMessageType.Info);
                this.WriteMessage(clsInfo.Localize("albl_UninstallationIsNotComplete"), clsEnums.EMessageType.Error);
                _logWriter.WriteLineLog("Uninstallation canceled");
                _logWriter.WriteLineLog("Uninstallation is not complete");
                _exitCode = 1;
                this.ResizeListBox();
            }
            else if (e.Error != null)
            {
                StringBuilder message = new StringBuilder();
                message.Append(clsInfo.Localize("albl_UninstallationError"));
                message.AppendLine();
                if (e.Error.GetType() == typeof(FileNotFoundException))
                {
                    message.Append(((FileNotFoundException)e.Error).Message);
                    message.AppendLine();
                    message.Append(((FileNotFoundException)e.Error).FileName);
                }
                else
                {
                    message.Append(e.Error.Message);
                }
                _parent.ShowMessageBox(message.ToString(), clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);

                this.WriteMessage(message.Replace(System.Environment.NewLine, " ").ToString(), clsEnums.EMessageType.Info);
                this.WriteMessage(clsInfo.Localize("albl_UninstallationIsNotComplete"), clsEnums.EMessageType.Error);
                _logWriter.WriteLineLog(message.Replace(System.Environment.NewLine, " ").ToString());
                _logWriter.WriteLineLog("Uninstallation is not complete");
                _exitCode = 1;
                this.ResizeListBox();
            }
            else
            {
                _frmProgress.SetComplete();
                if (_errorFilesAndDirectories.Count == 0)
                {
                    this.WriteMessage(clsInfo.Localize("albl_UninstallationWasCompletedSuccessfully"), clsEnums.EMessageType.Info);
                    _logWriter.WriteLineLog("Uninstallation was completed successfully.");
                }
                else
                {
                    this.WriteMessage(clsInfo.Localize("albl_UninstallationWasCompletedWithError"), clsEnums.EMessageType.Error);
                    _logWriter.WriteLineLog("Uninstallation was completed with error!");
                }
                this.WriteMessage(clsInfo.Localize("albl_UninstallationFinish"), clsEnums.EMessageType.Info);
                _logWriter.WriteLineLog("Uninstallation finish.");
                _exitCode = 0;
                this.ResizeListBox();
            }

            if (_logWriter.IsOpen)
            {
                _logWriter.CloseLog();
            }
        }        

        /// <summary>
        /// Runs Uninstall and then UninstallComplete only if the first call succeeded, using the
        /// _tsSetup read in the constructor. Either step returning false is reported as a
        /// cancellation.
        /// </summary>
        private void backgroundWorkerUninstall_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {
                _processing = false;
                e.Cancel = true;
            }
            else
            {
                _processing = true;

                clsUninstall unInstall = new clsUninstall(_frmProgress, _parent, _tsSetup);
                bool result = unInstall.Uninstall();
                if (result)
                {
                    result = unInstall.UninstallComplete();                    
                }

                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// The list box uses OwnerDrawVariable, so this handler paints each item. Index is -1 when
        /// there is nothing to draw. Each clsListBoxItem is drawn in its own color at the top-left
        /// of its bounds, and items of any other type are not drawn.
        /// </summary>
        private void lbMessages_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            clsListBoxItem item = this.lbMessages.Items[e.Index] as clsListBoxItem;
            if (item != null)
            {
                e.Graphics.DrawString(
                    item.Message,
                    this.lbMessages.Font,
                    new SolidBrush(item.ItemColor),
                    e.Bounds.X, e.Bounds.Y);
            }
        }
    }
}
