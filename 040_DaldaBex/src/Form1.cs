/*
 * Measures the distance, bearing and slope between two 3D points in a Tekla Structures model:
 * either two picked points, or the start and end points of a picked beam. The pick buttons set the
 * picking mode and start a BackgroundWorker whose loop keeps calling PickPoints and then
 * ShowPoints on the worker thread. Because of that, the control updates made from the worker check
 * InvokeRequired and marshal to the UI thread. A click while the worker is busy runs an
 * interruption macro to break the current pick, and sets a flag that makes RunWorkerCompleted
 * restart the worker in the new mode. Closing the form also runs the macro and brings the Tekla
 * Structures main window to the front.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;


namespace DaldaBex
{
    public partial class Form1 : ApplicationFormBase
    {
        /// <summary>
        /// Created and registered only when the constructor finds a live model connection; its
        /// TeklaStructuresExit event closes this form.
        /// </summary>
        public Events TSEvents { get; protected set; }
        /// <summary>
        /// The constructor assigns CloseMyDialog to closeDialogDelegate only on a live connection.
        /// Without one, the process has already exited, so the exit handler never sees it null.
        /// </summary>
        public delegate void CloseDialog();
        // Delegate used for invoking closing of Dialog from Tekla Structures 
        public CloseDialog closeDialogDelegate;
        //Model instance
        private Model myModel;
        /// <summary>
        /// Restarts the picking worker once it has completed if set to true.
        /// </summary>
        private bool sendAnotherRefreshCommand;

        /// <summary>
        /// Full name of the interruption macro.
        /// </summary>
        private static string interruptionMacroPath;

        /// <summary>
        /// Picking mode: true picks a model object, false picks two points.
        /// </summary>
        private bool isPickingModeSetToModelObject;

        private const string interruptionMacroName = "DaldaBex_(ML030)_Interrupt.cs";


        /// <summary>
        /// Localizes the form in the constructor and supplies the pick prompt texts through
        /// GetText.
        /// </summary>
        private pelnovel.PrivoRix CSLocalizator;

        public Form1()
        {
            // InitializeComponent creates the controls that the localization and label assignment
            // further down depend on.
            InitializeComponent();
            base.InitializeForm(); // Common Dialog Initializations, do not remove.

            myModel = new Model();

            // Without a connection nothing can be picked, so an error is shown and the whole
            // process ends with exit code -1; the code after this block runs only when connected.
            if (myModel.GetConnectionStatus())
            {
                //Delegate to CloseMyDialog function.
                closeDialogDelegate = new CloseDialog(CloseMyDialog);
                //If connection is open register TeklaStructures events
                TSEvents = new Events();
                //Registration of TeklaStructures events
                TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(TSEvents_TeklaStructuresExit);
                TSEvents.Register();
            }
            else
            {
                //If no connection is there, exit application.
                MessageBox.Show(StringResolver.GetString(8179), StringResolver.GetString(7950), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }

            new pelnovel.UIHelp(this, this.helpProvider1, StringResolver.GetString(7999));
            CSLocalizator = new pelnovel.PrivoRix(StringResolver.GetString(7968));


            CSLocalizator.Localize(this);

            labelpelnovel_info.Text = pelnovel.Constants.GetProtectedVersion();
            
        }

        /// <summary>
        /// Close from TeklaStructuresExit Event.
        /// </summary>
        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form and blocks until it has run, so
            // this can be called from a thread other than the UI thread.
            this.Invoke(new MethodInvoker(this.Close));
        }

        // calculates the values to be shown in the dialogue
        private void ShowPoints(Point p1, Point p2)
        {
            double X = 0.0; // Distance between X-coordinates of two points 
            double Y = 0.0; // Distance between Y-coordinates of two points 
            double Z = 0.0; // Distance between Z-coordinates of two points  
            double actualBearing = 0.0; // Actual bearing (deg)
            double actualSlope = 0.0; // Actual slope (deg) 

            // Differences are end minus start. Swapping the two picks flips their signs, turns the
            // bearing by 180 degrees and negates the slope.
            X = p2.X - p1.X;
            Y = p2.Y - p1.Y;
            Z = p2.Z - p1.Z;

            // The distance between P1 and P2 
            double distance = Math.Sqrt(X * X + Y * Y + Z * Z);

            // Calculate the actual bearing according to the formula

            // Direction (in a horizontal plane) of the X-axis of the local coordinate system
            double deltaX = 1;
            double deltaY = 0;
            // With deltaX 1 and deltaY 0 this reduces to X / sqrt(X*X + Y*Y), the cosine between
            // the horizontal projection and the X axis. If both points share X and Y, this is 0/0,
            // and the bearing becomes NaN.
            double cosAlpha = (deltaX * X + deltaY * Y) 
                  / (Math.Sqrt(deltaX * deltaX + deltaY * deltaY)
                  * Math.Sqrt(X * X + Y * Y));
            // Acos gives 0 to 180 degrees, and a negative Y mirrors it into 180 to 360. Example:
            // start (0,0,0), end (3,-4,5) gives cosAlpha 0.6, Acos 53.130, and bearing 360 -
            // 53.130 = 306.870.
            actualBearing = 180 * Math.Acos(cosAlpha) / Math.PI;
            if (Y < 0)
            {
                actualBearing = 360 - actualBearing;
            }

            // Calculate the slope of the actual bearing (angle between XY-plane and the actual bearing)
            actualSlope = 180*Math.Atan(Z/Math.Sqrt(X*X+Y*Y))/Math.PI;


            // The slope above is Atan of Z over the horizontal length; for the example, Atan(5/5)
            // = 45 degrees, and a vertical segment gives plus or minus 90. Only tbStartX is
            // tested, as all text boxes share the form's thread. Values are rounded to three
            // decimals and formatted with the current culture.
            if (tbStartX.InvokeRequired)
            {
                // Controls may only be changed from the thread that created them, so Invoke is needed.

                tbStartX.Invoke(new MethodInvoker(() => tbStartX.Text = (Math.Round(p1.X, 3).ToString())));
                tbStartY.Invoke(new MethodInvoker(() => tbStartY.Text = (Math.Round(p1.Y, 3).ToString())));
                tbEndX.Invoke(new MethodInvoker(() => tbEndX.Text = (Math.Round(p2.X, 3).ToString())));
                tbEndY.Invoke(new MethodInvoker(() => tbEndY.Text = (Math.Round(p2.Y, 3).ToString())));
                tbDistLength.Invoke(new MethodInvoker(() => tbDistLength.Text = (Math.Round(distance, 3).ToString())));
                tbDistX.Invoke(new MethodInvoker(() => tbDistX.Text = (Math.Round(X, 3).ToString())));
                tbDistY.Invoke(new MethodInvoker(() => tbDistY.Text = (Math.Round(Y, 3).ToString())));

                tbStartZ.Invoke(new MethodInvoker(() => tbStartZ.Text = (Math.Round(p1.Z, 3).ToString())));
                tbEndZ.Invoke(new MethodInvoker(() => tbEndZ.Text = (Math.Round(p2.Z, 3).ToString())));
                tbDistZ.Invoke(new MethodInvoker(() => tbDistZ.Text = (Math.Round(Z, 3).ToString())));

                tbActBear.Invoke(new MethodInvoker(() => tbActBear.Text = (Math.Round(actualBearing, 3).ToString())));
                tbActSlope.Invoke(new MethodInvoker(() => tbActSlope.Text = (Math.Round(actualSlope, 3).ToString())));

            }

            else
            {
                tbStartX.Text = (Math.Round(p1.X, 3).ToString());
                tbStartY.Text = (Math.Round(p1.Y, 3).ToString());
                tbEndX.Text = (Math.Round(p2.X, 3).ToString());
                tbEndY.Text = (Math.Round(p2.Y, 3).ToString());
                tbDistLength.Text = (Math.Round(distance, 3).ToString());
                tbDistX.Text = (Math.Round(X, 3).ToString());
                tbDistY.Text = (Math.Round(Y, 3).ToString());

                tbStartZ.Text = (Math.Round(p1.Z, 3).ToString());
                tbEndZ.Text = (Math.Round(p2.Z, 3).ToString());
                tbDistZ.Text = (Math.Round(Z, 3).ToString());

                tbActBear.Text = (Math.Round(actualBearing, 3).ToString());
                tbActSlope.Text = (Math.Round(actualSlope, 3).ToString());

            }
        }

        /// <summary>
        /// Returns either two points or an empty list. In object mode, a picked part that is not a
        /// Beam fails the cast, leaves both points null and yields no points.
        /// </summary>
        private System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> PickPoints()
        {
            var tsPoints = new List<Point>();

            var picker = new Picker();
            Point PP1 = null;
            Point PP2 = null;

            //Bring Tekla Structures to the front so that it is on top of this application
            Tekla.Structures.TeklaStructures.MainWindow.Activate();

            if (!isPickingModeSetToModelObject)
            {
                // Point mode is active here, so this hides the part information labels before the
                // prompts.
                UpdateObjectInfoVisibility();
                PP1 = picker.PickPoint(CSLocalizator.GetText(StringResolver.GetString(8011)));
                PP2 = picker.PickPoint(CSLocalizator.GetText(StringResolver.GetString(8035)));
            }

            else
            {
                // PICK_ONE_PART accepts a single part; the as-cast turns any non-Beam part into
                // null.
                var beam = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, CSLocalizator.GetText(StringResolver.GetString(7832))) as Beam;

                if (beam != null)
                {
                    string reportValue = string.Empty;

                    // reportValue is reset before the second read, so a read that does not assign
                    // it leaves it empty instead of repeating the first value.
                    if (lbProfileInfo2.InvokeRequired)
                    {
                        lbProfileInfo2.Invoke(new MethodInvoker(() => lbProfileInfo2.Text = (beam.Profile.ProfileString)));
                        lbGradeOut.Invoke(new MethodInvoker(() =>
                        {
                            beam.GetReportProperty(StringResolver.GetString(7867), ref reportValue);
                            lbLengthOut.Text = (reportValue);
                        }));
                        lbLengthOut.Invoke(new MethodInvoker(() =>
                        {
                            reportValue = string.Empty;
                            beam.GetReportProperty(StringResolver.GetString(7840), ref reportValue);
                            lbGradeOut.Text = (reportValue);
                        }));
                    }
                    else
                    {
                        lbProfileInfo2.Text = beam.Profile.ProfileString;
                        beam.GetReportProperty(StringResolver.GetString(7867), ref reportValue);
                        lbLengthOut.Text = reportValue;
                        reportValue = string.Empty;
                        beam.GetReportProperty(StringResolver.GetString(7840), ref reportValue);
                        lbGradeOut.Text = reportValue;
                    }

                    // Runs after the texts are set, so the labels become visible already filled.
                    UpdateObjectInfoVisibility();
                    PP1 = beam.StartPoint;
                    PP2 = beam.EndPoint;
                }
            }

            // Keeps the result at zero or two points, which the Count == 2 check in the worker
            // relies on.
            AddPoints(tsPoints, PP1, PP2);


            return tsPoints;
        }

        /// <summary>
        /// Adds both points only when neither is null; a partial result adds nothing.
        /// </summary>
        private void AddPoints(System.Collections.Generic.List<Point> tsPoints, Point firstPoint, Point secondPoint)
        {
            if (firstPoint != null)
            {
                if (secondPoint != null)
                {
                    tsPoints.Add(firstPoint);
                    tsPoints.Add(secondPoint);
                }
            }
        }

        /// <summary>
        /// Starts in object mode with the part information labels hidden; no pick runs until a
        /// button is clicked.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            labelInfoOutput.Visible = false;
            lbProfileInfo2.Visible = false;
            lbGradeInfo.Visible = false;
            lbGradeOut.Visible = false;
            lbLengthInfo.Visible = false;
            lbLengthOut.Visible = false;

            isPickingModeSetToModelObject = true;
        }

        /// <summary>
        /// The mode is set before interrupting, so the run restarted by RunWorkerCompleted already
        /// uses it.
        /// </summary>
        private void btPickPoints_Click(object sender, EventArgs e)
        {
            isPickingModeSetToModelObject = false;
            InterruptPickingIfBusy();
            RunPickWorker();
        }

        /// <summary>
        /// Same sequence as btPickPoints_Click, with object mode selected.
        /// </summary>
        private void btPickObject_Click(object sender, EventArgs e)
        {
            isPickingModeSetToModelObject = true;
            InterruptPickingIfBusy();
            RunPickWorker();
        }

        private void RunPickWorker()
        {
            // Does nothing while busy; a restart then depends on InterruptPickingIfBusy having set
            // sendAnotherRefreshCommand.
            if (!pickWorker.IsBusy)
                pickWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the object information labels only in model object picking mode.
        /// </summary>
        private void UpdateObjectInfoVisibility()
        {
            // Labels are shown for object picking and hidden for point picking, marshalled through
            // Invoke when called from the worker.
            if (labelInfoOutput.InvokeRequired)
            {
                labelInfoOutput.Invoke(new MethodInvoker(() => labelInfoOutput.Visible = isPickingModeSetToModelObject));
                lbProfileInfo2.Invoke(new MethodInvoker(() => lbProfileInfo2.Visible = isPickingModeSetToModelObject));
                lbGradeInfo.Invoke(new MethodInvoker(() => lbGradeInfo.Visible = isPickingModeSetToModelObject));
                lbGradeOut.Invoke(new MethodInvoker(() => lbGradeOut.Visible = isPickingModeSetToModelObject));
                lbLengthInfo.Invoke(new MethodInvoker(() => lbLengthInfo.Visible = isPickingModeSetToModelObject));
                lbLengthOut.Invoke(new MethodInvoker(() => lbLengthOut.Visible = isPickingModeSetToModelObject));
            }
            else
            {
                labelInfoOutput.Visible = isPickingModeSetToModelObject;
                lbProfileInfo2.Visible = isPickingModeSetToModelObject;
                lbGradeInfo.Visible = isPickingModeSetToModelObject;
                lbGradeOut.Visible = isPickingModeSetToModelObject;
                lbLengthInfo.Visible = isPickingModeSetToModelObject;
                lbLengthOut.Visible = isPickingModeSetToModelObject;
            }
        }

        /// <summary>
        /// On first use, takes the advanced option value and makes sure the macro folder under it
        /// exists. It then writes the macro text into a file there and caches the path given to
        /// RunMacro. If the file check fails, the field stays null, the property returns null and
        /// the sequence repeats on the next call.
        /// </summary>
        static string InterruptionMacroPath
        {
            get
            {
                if (null == interruptionMacroPath)
                {
                    string tslm_modelspath = "";
                    bool success = TeklaStructuresSettings.GetAdvancedOption(StringResolver.GetString(7853), ref tslm_modelspath);

                    // If the first semicolon-separated entry has one character or fewer, the full
                    // unsplit value is kept.
                    string[] directories = tslm_modelspath.Split(';');

                    if ((null != directories) && (0 < directories.Length) && (1 < directories[0].Length))
                    {
                        tslm_modelspath = directories[0];
                    }

                    string macroFolder = StringResolver.GetString(7872);
                    if (!Directory.Exists(tslm_modelspath + macroFolder))
                        Directory.CreateDirectory(tslm_modelspath + macroFolder);

                    // making sure the interruption script exists in the directory
                    if (Directory.Exists(tslm_modelspath + macroFolder) && (!File.Exists(StringResolver.GetString(7921))))
                    {
                        string tslm_interrupt = StringResolver.GetString(7702);

                        interruptionMacroPath = tslm_modelspath + macroFolder + StringResolver.GetString(7469);

                        // StreamWriter overwrites any existing file at this path; an exception
                        // here leaves the getter and is caught in InterruptTeklaStructures.
                        StreamWriter sw = new StreamWriter(interruptionMacroPath);
                        sw.WriteLine(tslm_interrupt);
                        sw.Close();

                        // The cached value is a separately resolved string, not the file path just
                        // written.
                        interruptionMacroPath = StringResolver.GetString(7539);
                    }
                }
                return interruptionMacroPath;
            }
        }

        /// <summary>
        /// Performs Tekla Structures interruption by starting a Tekla Structures interruption macro.
        /// The macro generates a Tekla Structures interrupt event which in turn causes the
        /// Tekla Structures selection event handlers to return false, which in turn causes this
        /// macro to stop the selection wait loop.
        /// </summary>
        private void InterruptTeklaStructures()
        {
            // Any exception from preparing or running the macro is discarded, so an interruption
            // failure does not reach the caller.
            try
            {
                // Reading InterruptionMacroPath fills the interruptionMacroPath field that
                // RunMacro uses; a null path skips the macro.
                if ((null != new Model()) && (InterruptionMacroPath != null))
                    Operation.RunMacro(interruptionMacroPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Interrupts the running pick and requests a restart of the picking worker.
        /// </summary>
        private void InterruptPickingIfBusy()
        {
            // Only a busy worker is interrupted; the flag makes RunWorkerCompleted start a new run
            // once the interrupted loop ends.
            if (pickWorker.IsBusy)
            {
                InterruptTeklaStructures();
                sendAnotherRefreshCommand = true;
            }
        }

        /// <summary>
        /// Called by both the OK button and FormClosed, and OK's Close raises FormClosed, so
        /// closing through OK runs the macro twice.
        /// </summary>
        private void FinishInterruption()
        {
            InterruptTeklaStructures();
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            FinishInterruption();
            this.Close();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            FinishInterruption();
        }

        /// <summary>
        /// Calls the delegate set in the constructor, which marshals Close to the UI thread.
        /// </summary>
        private void TSEvents_TeklaStructuresExit()
        {
            this.closeDialogDelegate();
        }

        private void pickWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Each pass picks again, so the user can keep measuring without another click. Only an
            // ApplicationException whose message matches the one below ends the loop. Other
            // ApplicationExceptions restart picking, and exceptions of other types end the worker.
            while (true)
            {
                try
                {
                    var pointsTemp = PickPoints();
                    // An empty result leaves the shown values unchanged.
                    if (pointsTemp.Count == 2)
                    {
                        ShowPoints(pointsTemp[0], pointsTemp[1]);
                    }
                }
                catch (ApplicationException ae)
                {
                    if (ae.Message == StringResolver.GetString(8024)) break;
                }
            };
        }

        private void pickWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared before restarting, so one request gives one restart. IsBusy is
            // already false when this event runs, so RunWorkerAsync is allowed here.
            if(sendAnotherRefreshCommand)//send Another Refresh Command
            {
                sendAnotherRefreshCommand = false;
                pickWorker.RunWorkerAsync();//Run another background worker process
            }
            
        }
    }
}
