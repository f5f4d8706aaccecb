using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;

namespace CS_Ordinate_dim_function_Net_m035
{
    public class CSOrdinatedimfunctionNetm035Form : PluginFormBase
    {
        private System.Collections.Generic.List<Point> _pickedCoordSystemPoints;
        private List<Thread> _coordSystemPointsPickerThreads;
        public List<Thread> coordSystemPointsPickerThreads
        {
            get { return _coordSystemPointsPickerThreads; }
            protected set { _coordSystemPointsPickerThreads = value; }
        }

        public SetPickedPoints setPickedCoordSystemPointsDelegate;

        public List<string> settingFileList;

        public System.Globalization.CultureInfo culture_format;

        private PrivoRix tr;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_main;
        private System.Windows.Forms.TabPage tabPage_about;
        private System.Windows.Forms.Label label_about_2;
        private System.Windows.Forms.Label label_about_1;
        private System.Windows.Forms.PictureBox pictureBox_about;
        private System.Windows.Forms.Button button_get_angle_from_view;
        private System.Windows.Forms.TextBox text_y_coordinate;
        private System.Windows.Forms.TextBox text_x_coordinate;
        private System.Windows.Forms.Label label_y;
        private System.Windows.Forms.Label label_x;
        private System.Windows.Forms.Label label_coordinates;
        private System.Windows.Forms.Label label_angle;
        private System.Windows.Forms.CheckBox checkBox_y_coordinate;
        private System.Windows.Forms.CheckBox checkBox_x_coordinate;
        private System.Windows.Forms.TextBox text_value_4;
        private System.Windows.Forms.CheckBox checkBox_value_3;
        private System.Windows.Forms.TextBox text_value_3;
        private System.Windows.Forms.CheckBox checkBox_value_4;
        private System.Windows.Forms.CheckBox checkBox_value_2;
        private System.Windows.Forms.TextBox text_value_2;
        private System.Windows.Forms.TextBox text_value_1;
        private System.Windows.Forms.CheckBox checkBox_value_1;
        private System.Windows.Forms.Label label_2;
        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.PictureBox pictureBox_1;
        private System.Windows.Forms.PictureBox pictureBox_2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox_1;
        private System.Windows.Forms.ImageList imageList_1;
        private System.Windows.Forms.CheckBox checkBox_image_list_1;
        private System.Windows.Forms.CheckBox checkBox_setting_file_selection;
        private System.Windows.Forms.Label label_setting_file_selection;
        private System.Windows.Forms.ComboBox comboBox_setting_file_selection;
        private System.Windows.Forms.CheckBox checkBox_angle_value;
        private System.Windows.Forms.TextBox text_box_angle_value;
        private System.Windows.Forms.CheckBox checkBox_image_list_2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageListComboBox_2;
        private System.Windows.Forms.ImageList imageList_2;
        private System.Windows.Forms.Label label_version_number;

        public delegate void SetPickedPoints(System.Collections.Generic.List<Point> p0);

        public CSOrdinatedimfunctionNetm035Form()
        {
            InitializeComponent();
            // Created only for its side effect of managing the dialog position. No reference is
            // kept.
            new UIPosition(this);

            coordSystemPointsPickerThreads = new List<System.Threading.Thread>();
            _pickedCoordSystemPoints = new List<Point>();
            setPickedCoordSystemPointsDelegate = this.SetPickedCoordSystemPoints;
            // An empty name selects the invariant culture, giving culture-independent number text.
            culture_format = new System.Globalization.CultureInfo("");

            settingFileList = new List<string>();
            new UIHelp(this, this.helpProvider1, this.saveLoad1, "CS_Ordinate_dim_function_Net_m035_Help.chm");

            tr = new PrivoRix("LocalLanguageFiles/cs_localization.txt");
            tr.Localize(this);

            this.label_version_number.Text = pelnovel.Constants.GetProtectedVersion(); 
        }

        /// <summary>
        /// Static, so the value is shared across all instances of the dialog. It returns null until
        /// OK or Apply has been pressed.
        /// </summary>
        public static string GetAngleValue()
        {
            return _angleValue;
        }

        private static string _localLanguageFilePath = null;
        private static string _angleValue;

        /// <summary>
        /// Resolved once and cached in a static field. XSPROGRAMFOLDER may hold several paths
        /// separated by ';'. Only the first one is used, and only if it is longer than one
        /// character. The folder path is concatenated directly with the subfolder, so it must
        /// already end with a separator. Any IO failure is swallowed, which leaves the value null.
        /// </summary>
        private static string localLanguageFilePath
        {
            get
            {
                if (_localLanguageFilePath == null)
                {
                    string _txtFileName = "cs_localization.txt";
                    // Initialised to empty so that Split below never receives null, even if the
                    // option is missing.
                    string _programDataCommonFolderPath = "";

                    TeklaStructuresSettings.GetAdvancedOption("XSPROGRAMFOLDER", ref _programDataCommonFolderPath);
                    string pfdrString = _programDataCommonFolderPath;

                    char[] delimiterChar = { ';' };
                    string[] pfdrArray = pfdrString.Split(delimiterChar);
                    if (pfdrArray != null && pfdrArray.Length > 0 && pfdrArray[0].Length > 1)
                    {
                        _programDataCommonFolderPath = pfdrArray[0];
                    }

                    string _apiDirectory = "api\\update";

                    try
                    {
                        if (!System.IO.Directory.Exists(_programDataCommonFolderPath + _apiDirectory))
                        {
                            System.IO.Directory.CreateDirectory(_programDataCommonFolderPath + _apiDirectory);
                        }

                        if (System.IO.Directory.Exists(_programDataCommonFolderPath + _apiDirectory) && !System.IO.File.Exists(_txtFileName))
                        {
                            string st1 = @"SE:eesitl
KR:jbkr
ES:kr4anbulk_mark";
                            _localLanguageFilePath = _programDataCommonFolderPath + _apiDirectory + "\\" + _txtFileName;
                            System.IO.StreamWriter sw = new System.IO.StreamWriter(_localLanguageFilePath);
                            sw.Write(st1);
                            sw.Close();
                            // After writing to the full path, the cached value is reset to the
                            // bare file name. That name resolves against the working directory,
                            // not against the folder written to.
                            _localLanguageFilePath = _txtFileName;
                        }
                    }
                    catch
                    {}
                }
                return _localLanguageFilePath;
            }
        }

        /// <summary>
        /// Returns a point at the default coordinates when nothing has been picked yet.
        /// </summary>
        public Point CoordSystemOrigin
        {
            get
            {
                if (this._pickedCoordSystemPoints.Count > 0)
                {
                    return this._pickedCoordSystemPoints[0];
                }
                return new Point();
            }
        }

        /// <summary>
        /// Falls back to the global X axis until exactly two points are picked, so the angle
        /// against X is then 0.
        /// </summary>
        public Vector CoordSystemVector
        {
            get
            {
                if (_pickedCoordSystemPoints.Count == 2)
                {
                    Vector input = new Vector(_pickedCoordSystemPoints[1] - _pickedCoordSystemPoints[0]);
                    return input;
                }
                return new Vector(1, 0, 0);
            }
        }

        private void CS_Ordinate_dim_function_Net_m035_Control_Load(object sender, EventArgs e)
        {
            updateDropDownList();
            updateComment();
        }

        /// <summary>
        /// Only the first part goes through localisation. The second part is appended as a literal.
        /// </summary>
        private void updateComment()
        {
            string textString = tr.GetText("Design_comment_3");
            textString += "Design_comment_2";
            button_get_angle_from_view.Text = textString;
        }

        /// <summary>
        /// Searches the standard property folders plus the three environment folders for files with
        /// the extension from the string table. The combo box is rebuilt from scratch on every
        /// call, so repeated loads do not duplicate entries.
        /// </summary>
        private void updateDropDownList()
        {
            System.Collections.Generic.List<string> propertyFileFolderList = EnvironmentFiles.GetStandardPropertyFileDirectories();
            List<string> environmentFilesList = getEnvironmentFilesPath();
            propertyFileFolderList.AddRange(environmentFilesList);
            settingFileList = EnvironmentFiles.GetMultiDirectoryFileList(propertyFileFolderList, StringTable.GetString(14090));
            comboBox_setting_file_selection.Items.Clear();

            foreach (string filenameString in settingFileList)
            {
                comboBox_setting_file_selection.Items.Add(filenameString);
            }
        }

        /// <summary>
        /// Returns exactly three entries in a fixed order: common, company, then user. An entry is
        /// an empty string when its option is not set.
        /// </summary>
        private List<string> getEnvironmentFilesPath()
        {
            List<string> pfdrList = new List<string>();

            string commonSharedFolderString = string.Empty;
            string companySharedFolderString = string.Empty;
            string userPathString = string.Empty;

            TeklaStructuresSettings.GetAdvancedOption("XSECOMMONSHAREDFOLDER", ref commonSharedFolderString);
            TeklaStructuresSettings.GetAdvancedOption("XSECOMPANYSHAREDFOLDER", ref companySharedFolderString);
            TeklaStructuresSettings.GetAdvancedOption("XSENVIRONMENT", ref userPathString);

            pfdrList.Add(commonSharedFolderString);
            pfdrList.Add(companySharedFolderString);
            pfdrList.Add(userPathString);

            return pfdrList;
        }

        /// <summary>
        /// Input is always treated as millimetres. The result is in whichever unit the model
        /// currently uses.
        /// </summary>
        double formatNumberToCurrentModelUnits(double valueToFormatDouble)
        {
            double formattedDouble = valueToFormatDouble;
            formattedDouble = new Tekla.Structures.Datatype.Distance(valueToFormatDouble, Tekla.Structures.Datatype.Distance.UnitType.Millimeter).ConvertTo(Tekla.Structures.Datatype.Distance.CurrentUnitType);
            return formattedDouble;
        }

        /// <summary>
        /// Picked points are stored with Z forced to 0, so origin, direction and angle are all
        /// measured in the XY plane. Points are appended, not replaced, so the caller must clear
        /// the list before a new pick; a third point would stop the fields from updating, since the
        /// block below runs only when the count is exactly 2.
        /// </summary>
        public void SetPickedCoordSystemPoints(List<Point> pointList)
        {
            //ensure we have z values of zero to prevent issues calculating differences between points
            foreach (Point pzeroPoint in pointList)
            {
                Point zeroedPoint = new Point(pzeroPoint);
                zeroedPoint.Z = 0.0;
                this._pickedCoordSystemPoints.Add(zeroedPoint);
            }
            if (this._pickedCoordSystemPoints.Count == 2)
            {
                string ptXvalueString = string.Empty;
                try
                {
                    // Coordinates are stored in millimetres and converted to the model's current
                    // distance unit. The invariant culture keeps the decimal separator a dot. On
                    // any failure the field shows "-" instead of a number.
                    ptXvalueString = System.Convert.ToString(formatNumberToCurrentModelUnits(CoordSystemOrigin.X), culture_format);
                }
                catch
                {
                    ptXvalueString = "-";
                }

                string ptYvalueString = string.Empty;
                try
                {
                    ptYvalueString = System.Convert.ToString(formatNumberToCurrentModelUnits(CoordSystemOrigin.Y), culture_format);
                }
                catch
                {
                    ptYvalueString = "-";
                }

                text_x_coordinate.Text = ptXvalueString;
                // The Text property and the plugin attribute are both set, so the value appears at
                // once and is also carried by Apply and Modify.
                base.SetAttributeValue(this.text_x_coordinate, ptXvalueString);
                text_y_coordinate.Text = ptYvalueString;
                base.SetAttributeValue(this.text_y_coordinate, ptYvalueString);

                Vector Vx = new Vector(1, 0, 0);
                // GetAngleBetween returns an unsigned angle from 0 to pi, so the direction of
                // rotation has to be recovered separately below. For example, points (0,0) and
                // (1,1) give 45, while (0,0) and (1,-1) also give 45 but get the sign flipped to
                // -45.
                double angle = Vx.GetNormal().GetAngleBetween(CoordSystemVector.GetNormal());

                angle *= pelnovel.Constants.RAD_TO_DEG;

                bool xAxisRotationIsNormal = true;
                Vector Vy = new Vector(0, 1, 0);
                // The sign comes from the raw picked Y values in pointList, not from the stored
                // copies. Only this call's two points are read, so pointList must hold at least
                // two entries whenever the stored count reaches 2.
                double Vy1 = Vy.GetNormal().Dot(new Vector(pointList[0]));
                double Vy2 = Vy.GetNormal().Dot(new Vector(pointList[1]));
                if (Vy2 < Vy1)
                {
                    xAxisRotationIsNormal = false;
                }

                string angleString = "-";
                try
                {
                    angleString = System.Convert.ToString(angle, culture_format);
                }
                catch
                {
                     angleString = "-";
                }

                // A minus sign is prefixed to the text rather than the number being negated. If
                // the conversion failed, this produces "--".
                if (!xAxisRotationIsNormal)
                {
                    string returnString = "-" + angleString;
                    angleString = returnString;
                }

                base.SetAttributeValue(this.text_box_angle_value, angleString);
            }
        }

        private void pickCoordSystemPoints()
        {
            CoordinatePicker a = new CoordinatePicker(this, tr);
            a.pickpoints();
        }

        /// <summary>
        /// KeyPreview is enabled, so the form sees Tab first and moves focus forward, wrapping at
        /// the end.
        /// </summary>
        private void CS_Ordinate_dim_function_Net_m035_Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Labels and picture boxes are never toggled. Exclusions are matched by control Name, so
        /// two controls with the same name are both excluded.
        /// </summary>
        private void SetIsClickableControlsEnabled(Control.ControlCollection ctrls, bool enabled, params Control[] excludedTypes)
        {
            List<Control> excludedCtrlList = new List<Control>();
            excludedCtrlList.AddRange(excludedTypes);
            foreach (Control ctrl in ctrls)
            {
                if (!IsExcludedType(ctrl, excludedCtrlList) && ctrl.GetType() != typeof(Label) && ctrl.GetType() != typeof(PictureBox))
                    ctrl.Enabled = enabled;
            }
        }

        private bool IsExcludedType(Control find, List<Control> excludedCtrlList)
        {
            bool returnValue = false;
            foreach (Control ctrl in excludedCtrlList)
            {
                if (ctrl.Name == find.Name)
                {
                    returnValue = true; break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// The angle text is copied into the static field before Apply, so GetAngleValue returns
        /// what was applied even after the dialog closes.
        /// </summary>
        private void button_ok_legacy_Click(object sender, EventArgs e)
        {
            string _receivedStringToApply = text_box_angle_value.Text;

            _angleValue = _receivedStringToApply;

            this.Apply();
            // Close the dialog
            this.Close();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            _angleValue = text_box_angle_value.Text;
            // Apply the inputs to the selected model object(s)
            this.Apply();
        }

        private void modifyButton_Click(object sender, EventArgs e)
        {
            // Modify the values of the selected model object(s) with the values from the inputs
            this.Modify();
        }

        private void getButton_Click(object sender, EventArgs e)
        {
            // Update the inputs with values from the selected model object(s)
            this.Get();
        }

        private void onOffButton_Click(object sender, EventArgs e)
        {
            // Toggle the state of the inputs between editable and non-editable states
            this.ToggleSelection();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The pick runs only if the licence check passes. The previous points are cleared first,
        /// because SetPickedCoordSystemPoints appends. Picking runs on a new thread so the dialog
        /// stays responsive. Threads are kept in the list and are never removed from it.
        /// </summary>
        private void button_get_angle_from_view_Click(object sender, EventArgs e)
        {
            Security security = Security.GetInstance();
            security.SecretProgramNameString = StringTable.GetString(13428);
            security.SecretVersionNumberString = StringTable.GetString(13470);
            bool permissionGranted = security.ObtainPermission();
            if (permissionGranted)
            {
                PickAngleFromView();
            }
        }

        /// <summary>The work the "get angle from view" button does on permission.</summary>
        private void PickAngleFromView()
        {
            Tekla.Structures.Model.Operations.Operation.RunMacro(localLanguageFilePath);
            _pickedCoordSystemPoints.Clear();
            coordSystemPointsPickerThreads.Add(new System.Threading.Thread(new System.Threading.ThreadStart(pickCoordSystemPoints)));
            coordSystemPointsPickerThreads[coordSystemPointsPickerThreads.Count - 1].Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSOrdinatedimfunctionNetm035Form));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_main = new System.Windows.Forms.TabPage();
            this.checkBox_image_list_2 = new System.Windows.Forms.CheckBox();
            this.imageListComboBox_2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList_2 = new System.Windows.Forms.ImageList(this.components);
            this.checkBox_angle_value = new System.Windows.Forms.CheckBox();
            this.text_box_angle_value = new System.Windows.Forms.TextBox();
            this.comboBox_setting_file_selection = new System.Windows.Forms.ComboBox();
            this.checkBox_setting_file_selection = new System.Windows.Forms.CheckBox();
            this.label_setting_file_selection = new System.Windows.Forms.Label();
            this.checkBox_image_list_1 = new System.Windows.Forms.CheckBox();
            this.imageListComboBox_1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList_1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox_1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_2 = new System.Windows.Forms.PictureBox();
            this.label_1 = new System.Windows.Forms.Label();
            this.label_2 = new System.Windows.Forms.Label();
            this.checkBox_value_1 = new System.Windows.Forms.CheckBox();
            this.text_value_1 = new System.Windows.Forms.TextBox();
            this.checkBox_value_2 = new System.Windows.Forms.CheckBox();
            this.text_value_2 = new System.Windows.Forms.TextBox();
            this.checkBox_value_3 = new System.Windows.Forms.CheckBox();
            this.text_value_3 = new System.Windows.Forms.TextBox();
            this.checkBox_value_4 = new System.Windows.Forms.CheckBox();
            this.text_value_4 = new System.Windows.Forms.TextBox();
            this.checkBox_y_coordinate = new System.Windows.Forms.CheckBox();
            this.checkBox_x_coordinate = new System.Windows.Forms.CheckBox();
            this.text_y_coordinate = new System.Windows.Forms.TextBox();
            this.text_x_coordinate = new System.Windows.Forms.TextBox();
            this.label_y = new System.Windows.Forms.Label();
            this.label_x = new System.Windows.Forms.Label();
            this.label_coordinates = new System.Windows.Forms.Label();
            this.label_angle = new System.Windows.Forms.Label();
            this.button_get_angle_from_view = new System.Windows.Forms.Button();
            this.tabPage_about = new System.Windows.Forms.TabPage();
            this.label_version_number = new System.Windows.Forms.Label();
            this.label_about_2 = new System.Windows.Forms.Label();
            this.label_about_1 = new System.Windows.Forms.Label();
            this.pictureBox_about = new System.Windows.Forms.PictureBox();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_2)).BeginInit();
            this.tabPage_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = StringTable.GetString(13464);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(699, 531);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // okApplyModifyGetOnOffCancel1
            // 
            this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
            this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel1, null);
            this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel1, null);
            this.okApplyModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 499);
            this.okApplyModifyGetOnOffCancel1.Name = StringTable.GetString(13450);
            this.okApplyModifyGetOnOffCancel1.Size = new System.Drawing.Size(693, 29);
            this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
            this.okApplyModifyGetOnOffCancel1.OkClicked += new System.EventHandler(this.button_ok_legacy_Click);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(this.applyButton_Click);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(this.modifyButton_Click);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new System.EventHandler(this.getButton_Click);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(this.onOffButton_Click);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(this.cancelButton_Click);
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage_main);
            this.tabControl1.Controls.Add(this.tabPage_about);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 52);
            this.tabControl1.Name = StringTable.GetString(13486);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(693, 441);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage_main
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_main, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_main, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_main, null);
            this.tabPage_main.Controls.Add(this.checkBox_image_list_2);
            this.tabPage_main.Controls.Add(this.imageListComboBox_2);
            this.tabPage_main.Controls.Add(this.checkBox_angle_value);
            this.tabPage_main.Controls.Add(this.text_box_angle_value);
            this.tabPage_main.Controls.Add(this.comboBox_setting_file_selection);
            this.tabPage_main.Controls.Add(this.checkBox_setting_file_selection);
            this.tabPage_main.Controls.Add(this.label_setting_file_selection);
            this.tabPage_main.Controls.Add(this.checkBox_image_list_1);
            this.tabPage_main.Controls.Add(this.imageListComboBox_1);
            this.tabPage_main.Controls.Add(this.pictureBox_1);
            this.tabPage_main.Controls.Add(this.pictureBox_2);
            this.tabPage_main.Controls.Add(this.label_1);
            this.tabPage_main.Controls.Add(this.label_2);
            this.tabPage_main.Controls.Add(this.checkBox_value_1);
            this.tabPage_main.Controls.Add(this.text_value_1);
            this.tabPage_main.Controls.Add(this.checkBox_value_2);
            this.tabPage_main.Controls.Add(this.text_value_2);
            this.tabPage_main.Controls.Add(this.checkBox_value_3);
            this.tabPage_main.Controls.Add(this.text_value_3);
            this.tabPage_main.Controls.Add(this.checkBox_value_4);
            this.tabPage_main.Controls.Add(this.text_value_4);
            this.tabPage_main.Controls.Add(this.checkBox_y_coordinate);
            this.tabPage_main.Controls.Add(this.checkBox_x_coordinate);
            this.tabPage_main.Controls.Add(this.text_y_coordinate);
            this.tabPage_main.Controls.Add(this.text_x_coordinate);
            this.tabPage_main.Controls.Add(this.label_y);
            this.tabPage_main.Controls.Add(this.label_x);
            this.tabPage_main.Controls.Add(this.label_coordinates);
            this.tabPage_main.Controls.Add(this.label_angle);
            this.tabPage_main.Controls.Add(this.button_get_angle_from_view);
            this.tabPage_main.Location = new System.Drawing.Point(4, 22);
            this.tabPage_main.Name = StringTable.GetString(13522);
            this.tabPage_main.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_main.Size = new System.Drawing.Size(685, 415);
            this.tabPage_main.TabIndex = 2;
            this.tabPage_main.Text = StringTable.GetString(13506);
            this.tabPage_main.UseVisualStyleBackColor = true;
            // 
            // checkBox_image_list_2
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_image_list_2, StringTable.GetString(13552));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_image_list_2, null);
            this.checkBox_image_list_2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_image_list_2, null);
            this.structuresExtender.SetIsFilter(this.checkBox_image_list_2, true);
            this.checkBox_image_list_2.Location = new System.Drawing.Point(372, 46);
            this.checkBox_image_list_2.Name = StringTable.GetString(13562);
            this.checkBox_image_list_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_image_list_2.TabIndex = 32;
            this.checkBox_image_list_2.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox_2
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox_2, StringTable.GetString(13552));
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox_2, StringTable.GetString(13546));
            this.imageListComboBox_2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageListComboBox_2.BackColor = System.Drawing.Color.Transparent;
            this.imageListComboBox_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox_2, StringTable.GetString(13586));
            this.imageListComboBox_2.DefaultValue = "";
            this.imageListComboBox_2.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageListComboBox_2.ImageList = this.imageList_2;
            this.imageListComboBox_2.Location = new System.Drawing.Point(395, 41);
            this.imageListComboBox_2.MaximumSize = new System.Drawing.Size(81, 65);
            this.imageListComboBox_2.MinimumSize = new System.Drawing.Size(101, 71);
            this.imageListComboBox_2.Name = StringTable.GetString(13568);
            this.imageListComboBox_2.SelectedIndex = 0;
            this.imageListComboBox_2.SelectedItem = resources.GetObject(StringTable.GetString(13606));
            this.imageListComboBox_2.Size = new System.Drawing.Size(101, 71);
            this.imageListComboBox_2.TabIndex = 31;
            this.imageListComboBox_2.ToolTipText = "";
            // 
            // imageList_2
            // 
            this.imageList_2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(13641))));
            this.imageList_2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_2.Images.SetKeyName(0, StringTable.GetString(13675));
            this.imageList_2.Images.SetKeyName(1, StringTable.GetString(13723));
            this.imageList_2.Images.SetKeyName(2, StringTable.GetString(13750));
            // 
            // checkBox_angle_value
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_angle_value, StringTable.GetString(13729));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_angle_value, null);
            this.checkBox_angle_value.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_angle_value, null);
            this.structuresExtender.SetIsFilter(this.checkBox_angle_value, true);
            this.checkBox_angle_value.Location = new System.Drawing.Point(102, 310);
            this.checkBox_angle_value.Name = StringTable.GetString(13737);
            this.checkBox_angle_value.Size = new System.Drawing.Size(15, 14);
            this.checkBox_angle_value.TabIndex = 30;
            this.checkBox_angle_value.UseVisualStyleBackColor = true;
            // 
            // text_box_angle_value
            // 
            this.structuresExtender.SetAttributeName(this.text_box_angle_value, StringTable.GetString(13729));
            this.structuresExtender.SetAttributeTypeName(this.text_box_angle_value, StringTable.GetString(13791));
            this.structuresExtender.SetBindPropertyName(this.text_box_angle_value, StringTable.GetString(13766));
            this.text_box_angle_value.Location = new System.Drawing.Point(123, 307);
            this.text_box_angle_value.Name = StringTable.GetString(13763);
            this.text_box_angle_value.Size = new System.Drawing.Size(100, 20);
            this.text_box_angle_value.TabIndex = 29;
            // 
            // comboBox_setting_file_selection
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_setting_file_selection, StringTable.GetString(13808));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_setting_file_selection, StringTable.GetString(13798));
            this.structuresExtender.SetBindPropertyName(this.comboBox_setting_file_selection, StringTable.GetString(13766));
            this.comboBox_setting_file_selection.FormattingEnabled = true;
            this.comboBox_setting_file_selection.Location = new System.Drawing.Point(180, 255);
            this.comboBox_setting_file_selection.Name = StringTable.GetString(13805);
            this.comboBox_setting_file_selection.Size = new System.Drawing.Size(210, 21);
            this.comboBox_setting_file_selection.TabIndex = 28;
            // 
            // checkBox_setting_file_selection
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_setting_file_selection, StringTable.GetString(13808));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_setting_file_selection, null);
            this.checkBox_setting_file_selection.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_setting_file_selection, null);
            this.structuresExtender.SetIsFilter(this.checkBox_setting_file_selection, true);
            this.checkBox_setting_file_selection.Location = new System.Drawing.Point(159, 258);
            this.checkBox_setting_file_selection.Name = StringTable.GetString(12823);
            this.checkBox_setting_file_selection.Size = new System.Drawing.Size(15, 14);
            this.checkBox_setting_file_selection.TabIndex = 27;
            this.checkBox_setting_file_selection.UseVisualStyleBackColor = true;
            // 
            // label_setting_file_selection
            // 
            this.structuresExtender.SetAttributeName(this.label_setting_file_selection, null);
            this.structuresExtender.SetAttributeTypeName(this.label_setting_file_selection, null);
            this.label_setting_file_selection.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_setting_file_selection, null);
            this.label_setting_file_selection.Location = new System.Drawing.Point(7, 259);
            this.label_setting_file_selection.Name = StringTable.GetString(12825);
            this.label_setting_file_selection.Size = new System.Drawing.Size(125, 13);
            this.label_setting_file_selection.TabIndex = 26;
            this.label_setting_file_selection.Text = StringTable.GetString(12800);
            // 
            // checkBox_image_list_1
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_image_list_1, StringTable.GetString(12857));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_image_list_1, null);
            this.checkBox_image_list_1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_image_list_1, null);
            this.structuresExtender.SetIsFilter(this.checkBox_image_list_1, true);
            this.checkBox_image_list_1.Location = new System.Drawing.Point(158, 82);
            this.checkBox_image_list_1.Name = StringTable.GetString(12844);
            this.checkBox_image_list_1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_image_list_1.TabIndex = 25;
            this.checkBox_image_list_1.UseVisualStyleBackColor = true;
            // 
            // imageListComboBox_1
            // 
            this.structuresExtender.SetAttributeName(this.imageListComboBox_1, StringTable.GetString(12857));
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox_1, StringTable.GetString(13546));
            this.imageListComboBox_1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageListComboBox_1.BackColor = System.Drawing.Color.Transparent;
            this.imageListComboBox_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox_1, StringTable.GetString(13586));
            this.imageListComboBox_1.DefaultValue = "";
            this.imageListComboBox_1.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageListComboBox_1.ImageList = this.imageList_1;
            this.imageListComboBox_1.Location = new System.Drawing.Point(177, 71);
            this.imageListComboBox_1.MaximumSize = new System.Drawing.Size(74, 61);
            this.imageListComboBox_1.MinimumSize = new System.Drawing.Size(94, 67);
            this.imageListComboBox_1.Name = StringTable.GetString(12886);
            this.imageListComboBox_1.SelectedIndex = 0;
            this.imageListComboBox_1.SelectedItem = resources.GetObject(StringTable.GetString(12872));
            this.imageListComboBox_1.Size = new System.Drawing.Size(94, 67);
            this.imageListComboBox_1.TabIndex = 24;
            this.imageListComboBox_1.ToolTipText = "";
            // 
            // imageList_1
            // 
            this.imageList_1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(12951))));
            this.imageList_1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_1.Images.SetKeyName(0, StringTable.GetString(12981));
            this.imageList_1.Images.SetKeyName(1, StringTable.GetString(12967));
            // 
            // pictureBox_1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox_1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox_1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox_1, null);
            this.pictureBox_1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(13008))));
            this.pictureBox_1.Location = new System.Drawing.Point(226, 41);
            this.pictureBox_1.Name = StringTable.GetString(13005);
            this.pictureBox_1.Size = new System.Drawing.Size(102, 59);
            this.pictureBox_1.TabIndex = 23;
            this.pictureBox_1.TabStop = false;
            // 
            // pictureBox_2
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox_2, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox_2, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox_2, null);
            this.pictureBox_2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(13052))));
            this.pictureBox_2.InitialImage = null;
            this.pictureBox_2.Location = new System.Drawing.Point(22, 108);
            this.pictureBox_2.Name = StringTable.GetString(13077);
            this.pictureBox_2.Size = new System.Drawing.Size(155, 93);
            this.pictureBox_2.TabIndex = 22;
            this.pictureBox_2.TabStop = false;
            // 
            // label_1
            // 
            this.structuresExtender.SetAttributeName(this.label_1, null);
            this.structuresExtender.SetAttributeTypeName(this.label_1, null);
            this.label_1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_1, null);
            this.label_1.Location = new System.Drawing.Point(189, 182);
            this.label_1.Name = StringTable.GetString(13056);
            this.label_1.Size = new System.Drawing.Size(60, 13);
            this.label_1.TabIndex = 21;
            this.label_1.Text = StringTable.GetString(13071);
            // 
            // label_2
            // 
            this.structuresExtender.SetAttributeName(this.label_2, null);
            this.structuresExtender.SetAttributeTypeName(this.label_2, null);
            this.label_2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_2, null);
            this.label_2.Location = new System.Drawing.Point(188, 147);
            this.label_2.Name = StringTable.GetString(13107);
            this.label_2.Size = new System.Drawing.Size(69, 13);
            this.label_2.TabIndex = 20;
            this.label_2.Text = StringTable.GetString(13114);
            // 
            // checkBox_value_1
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_value_1, StringTable.GetString(13103));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_value_1, null);
            this.checkBox_value_1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_value_1, null);
            this.structuresExtender.SetIsFilter(this.checkBox_value_1, true);
            this.checkBox_value_1.Location = new System.Drawing.Point(267, 181);
            this.checkBox_value_1.Name = StringTable.GetString(13137);
            this.checkBox_value_1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_value_1.TabIndex = 19;
            this.checkBox_value_1.UseVisualStyleBackColor = true;
            // 
            // text_value_1
            // 
            this.structuresExtender.SetAttributeName(this.text_value_1, StringTable.GetString(13103));
            this.structuresExtender.SetAttributeTypeName(this.text_value_1, StringTable.GetString(13147));
            this.structuresExtender.SetBindPropertyName(this.text_value_1, null);
            this.text_value_1.Location = new System.Drawing.Point(288, 178);
            this.text_value_1.Name = StringTable.GetString(13132);
            this.text_value_1.Size = new System.Drawing.Size(61, 20);
            this.text_value_1.TabIndex = 18;
            // 
            // checkBox_value_2
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_value_2, StringTable.GetString(13173));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_value_2, null);
            this.checkBox_value_2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_value_2, null);
            this.structuresExtender.SetIsFilter(this.checkBox_value_2, true);
            this.checkBox_value_2.Location = new System.Drawing.Point(267, 147);
            this.checkBox_value_2.Name = StringTable.GetString(13176);
            this.checkBox_value_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_value_2.TabIndex = 17;
            this.checkBox_value_2.UseVisualStyleBackColor = true;
            // 
            // text_value_2
            // 
            this.structuresExtender.SetAttributeName(this.text_value_2, StringTable.GetString(13173));
            this.structuresExtender.SetAttributeTypeName(this.text_value_2, StringTable.GetString(13791));
            this.structuresExtender.SetBindPropertyName(this.text_value_2, null);
            this.text_value_2.Location = new System.Drawing.Point(288, 144);
            this.text_value_2.Name = StringTable.GetString(13154);
            this.text_value_2.Size = new System.Drawing.Size(61, 20);
            this.text_value_2.TabIndex = 16;
            // 
            // checkBox_value_3
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_value_3, StringTable.GetString(13163));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_value_3, null);
            this.checkBox_value_3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_value_3, null);
            this.structuresExtender.SetIsFilter(this.checkBox_value_3, true);
            this.checkBox_value_3.Location = new System.Drawing.Point(55, 219);
            this.checkBox_value_3.Name = StringTable.GetString(13212);
            this.checkBox_value_3.Size = new System.Drawing.Size(15, 14);
            this.checkBox_value_3.TabIndex = 15;
            this.checkBox_value_3.UseVisualStyleBackColor = true;
            // 
            // text_value_3
            // 
            this.structuresExtender.SetAttributeName(this.text_value_3, StringTable.GetString(13163));
            this.structuresExtender.SetAttributeTypeName(this.text_value_3, StringTable.GetString(13147));
            this.structuresExtender.SetBindPropertyName(this.text_value_3, null);
            this.text_value_3.Location = new System.Drawing.Point(76, 216);
            this.text_value_3.Name = StringTable.GetString(13189);
            this.text_value_3.Size = new System.Drawing.Size(63, 20);
            this.text_value_3.TabIndex = 14;
            // 
            // checkBox_value_4
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_value_4, StringTable.GetString(13246));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_value_4, null);
            this.checkBox_value_4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_value_4, null);
            this.structuresExtender.SetIsFilter(this.checkBox_value_4, true);
            this.checkBox_value_4.Location = new System.Drawing.Point(205, 17);
            this.checkBox_value_4.Name = StringTable.GetString(13216);
            this.checkBox_value_4.Size = new System.Drawing.Size(15, 14);
            this.checkBox_value_4.TabIndex = 13;
            this.checkBox_value_4.UseVisualStyleBackColor = true;
            // 
            // text_value_4
            // 
            this.structuresExtender.SetAttributeName(this.text_value_4, StringTable.GetString(13246));
            this.structuresExtender.SetAttributeTypeName(this.text_value_4, StringTable.GetString(13147));
            this.structuresExtender.SetBindPropertyName(this.text_value_4, null);
            this.text_value_4.Location = new System.Drawing.Point(226, 15);
            this.text_value_4.Name = StringTable.GetString(13277);
            this.text_value_4.Size = new System.Drawing.Size(62, 20);
            this.text_value_4.TabIndex = 12;
            // 
            // checkBox_y_coordinate
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_y_coordinate, StringTable.GetString(13254));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_y_coordinate, null);
            this.checkBox_y_coordinate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_y_coordinate, null);
            this.structuresExtender.SetIsFilter(this.checkBox_y_coordinate, true);
            this.checkBox_y_coordinate.Location = new System.Drawing.Point(102, 376);
            this.checkBox_y_coordinate.Name = StringTable.GetString(13256);
            this.checkBox_y_coordinate.Size = new System.Drawing.Size(15, 14);
            this.checkBox_y_coordinate.TabIndex = 11;
            this.checkBox_y_coordinate.UseVisualStyleBackColor = true;
            // 
            // checkBox_x_coordinate
            // 
            this.structuresExtender.SetAttributeName(this.checkBox_x_coordinate, StringTable.GetString(13306));
            this.structuresExtender.SetAttributeTypeName(this.checkBox_x_coordinate, null);
            this.checkBox_x_coordinate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBox_x_coordinate, null);
            this.structuresExtender.SetIsFilter(this.checkBox_x_coordinate, true);
            this.checkBox_x_coordinate.Location = new System.Drawing.Point(102, 341);
            this.checkBox_x_coordinate.Name = StringTable.GetString(13292);
            this.checkBox_x_coordinate.Size = new System.Drawing.Size(15, 14);
            this.checkBox_x_coordinate.TabIndex = 10;
            this.checkBox_x_coordinate.UseVisualStyleBackColor = true;
            // 
            // text_y_coordinate
            // 
            this.structuresExtender.SetAttributeName(this.text_y_coordinate, StringTable.GetString(13254));
            this.structuresExtender.SetAttributeTypeName(this.text_y_coordinate, StringTable.GetString(13147));
            this.structuresExtender.SetBindPropertyName(this.text_y_coordinate, StringTable.GetString(13766));
            this.text_y_coordinate.Location = new System.Drawing.Point(123, 373);
            this.text_y_coordinate.Name = StringTable.GetString(12318);
            this.text_y_coordinate.Size = new System.Drawing.Size(100, 20);
            this.text_y_coordinate.TabIndex = 8;
            // 
            // text_x_coordinate
            // 
            this.structuresExtender.SetAttributeName(this.text_x_coordinate, StringTable.GetString(13306));
            this.structuresExtender.SetAttributeTypeName(this.text_x_coordinate, StringTable.GetString(13147));
            this.structuresExtender.SetBindPropertyName(this.text_x_coordinate, StringTable.GetString(13766));
            this.text_x_coordinate.Location = new System.Drawing.Point(123, 341);
            this.text_x_coordinate.Name = StringTable.GetString(12301);
            this.text_x_coordinate.Size = new System.Drawing.Size(100, 20);
            this.text_x_coordinate.TabIndex = 7;
            // 
            // label_y
            // 
            this.structuresExtender.SetAttributeName(this.label_y, null);
            this.structuresExtender.SetAttributeTypeName(this.label_y, null);
            this.label_y.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_y, null);
            this.label_y.Location = new System.Drawing.Point(68, 374);
            this.label_y.Name = StringTable.GetString(12348);
            this.label_y.Size = new System.Drawing.Size(20, 13);
            this.label_y.TabIndex = 5;
            this.label_y.Text = StringTable.GetString(12347);
            // 
            // label_x
            // 
            this.structuresExtender.SetAttributeName(this.label_x, null);
            this.structuresExtender.SetAttributeTypeName(this.label_x, null);
            this.label_x.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_x, null);
            this.label_x.Location = new System.Drawing.Point(68, 349);
            this.label_x.Name = StringTable.GetString(12326);
            this.label_x.Size = new System.Drawing.Size(20, 13);
            this.label_x.TabIndex = 4;
            this.label_x.Text = StringTable.GetString(12333);
            // 
            // label_coordinates
            // 
            this.structuresExtender.SetAttributeName(this.label_coordinates, null);
            this.structuresExtender.SetAttributeTypeName(this.label_coordinates, null);
            this.label_coordinates.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_coordinates, null);
            this.label_coordinates.Location = new System.Drawing.Point(6, 349);
            this.label_coordinates.Name = StringTable.GetString(12328);
            this.label_coordinates.Size = new System.Drawing.Size(56, 13);
            this.label_coordinates.TabIndex = 3;
            this.label_coordinates.Text = StringTable.GetString(12375);
            // 
            // label_angle
            // 
            this.structuresExtender.SetAttributeName(this.label_angle, null);
            this.structuresExtender.SetAttributeTypeName(this.label_angle, null);
            this.label_angle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_angle, null);
            this.label_angle.Location = new System.Drawing.Point(6, 314);
            this.label_angle.Name = StringTable.GetString(12379);
            this.label_angle.Size = new System.Drawing.Size(56, 13);
            this.label_angle.TabIndex = 2;
            this.label_angle.Text = StringTable.GetString(12354);
            // 
            // button_get_angle_from_view
            // 
            this.structuresExtender.SetAttributeName(this.button_get_angle_from_view, null);
            this.structuresExtender.SetAttributeTypeName(this.button_get_angle_from_view, null);
            this.structuresExtender.SetBindPropertyName(this.button_get_angle_from_view, null);
            this.button_get_angle_from_view.Location = new System.Drawing.Point(245, 339);
            this.button_get_angle_from_view.Name = StringTable.GetString(12405);
            this.button_get_angle_from_view.Size = new System.Drawing.Size(75, 23);
            this.button_get_angle_from_view.TabIndex = 1;
            this.button_get_angle_from_view.UseVisualStyleBackColor = true;
            this.button_get_angle_from_view.Click += new System.EventHandler(this.button_get_angle_from_view_Click);
            // 
            // tabPage_about
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_about, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_about, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_about, null);
            this.tabPage_about.Controls.Add(this.label_version_number);
            this.tabPage_about.Controls.Add(this.label_about_2);
            this.tabPage_about.Controls.Add(this.label_about_1);
            this.tabPage_about.Controls.Add(this.pictureBox_about);
            this.tabPage_about.Location = new System.Drawing.Point(4, 22);
            this.tabPage_about.Name = StringTable.GetString(12408);
            this.tabPage_about.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_about.Size = new System.Drawing.Size(685, 415);
            this.tabPage_about.TabIndex = 3;
            this.tabPage_about.Text = StringTable.GetString(12385);
            this.tabPage_about.UseVisualStyleBackColor = true;
            // 
            // label_version_number
            // 
            this.structuresExtender.SetAttributeName(this.label_version_number, null);
            this.structuresExtender.SetAttributeTypeName(this.label_version_number, null);
            this.label_version_number.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_version_number, null);
            this.label_version_number.Location = new System.Drawing.Point(196, 14);
            this.label_version_number.Name = StringTable.GetString(12436);
            this.label_version_number.Size = new System.Drawing.Size(0, 13);
            this.label_version_number.TabIndex = 5;
            // 
            // label_about_2
            // 
            this.structuresExtender.SetAttributeName(this.label_about_2, null);
            this.structuresExtender.SetAttributeTypeName(this.label_about_2, null);
            this.label_about_2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_about_2, null);
            this.label_about_2.Location = new System.Drawing.Point(93, 14);
            this.label_about_2.Name = StringTable.GetString(12443);
            this.label_about_2.Size = new System.Drawing.Size(61, 13);
            this.label_about_2.TabIndex = 4;
            this.label_about_2.Text = StringTable.GetString(12419);
            // 
            // label_about_1
            // 
            this.structuresExtender.SetAttributeName(this.label_about_1, null);
            this.structuresExtender.SetAttributeTypeName(this.label_about_1, null);
            this.label_about_1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_about_1, null);
            this.label_about_1.Location = new System.Drawing.Point(35, 14);
            this.label_about_1.Name = StringTable.GetString(12470);
            this.label_about_1.Size = new System.Drawing.Size(52, 13);
            this.label_about_1.TabIndex = 3;
            this.label_about_1.Text = StringTable.GetString(12477);
            // 
            // pictureBox_about
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox_about, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox_about, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox_about, null);
            this.pictureBox_about.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(12455))));
            this.pictureBox_about.Location = new System.Drawing.Point(15, 30);
            this.pictureBox_about.Name = StringTable.GetString(12508);
            this.pictureBox_about.Size = new System.Drawing.Size(155, 155);
            this.pictureBox_about.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_about.TabIndex = 0;
            this.pictureBox_about.TabStop = false;
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(3, 3);
            this.saveLoad1.Name = StringTable.GetString(12483);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(693, 43);
            this.saveLoad1.TabIndex = 0;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // tableLayoutPanel2
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel2, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel2, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel2, null);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = StringTable.GetString(12533);
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // CSOrdinatedimfunctionNetm035Form
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(699, 531);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString(12519))));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(715, 570);
            this.MinimumSize = new System.Drawing.Size(715, 570);
            this.Name = StringTable.GetString(12522);
            this.Text = StringTable.GetString(12555);
            this.Load += new System.EventHandler(this.CS_Ordinate_dim_function_Net_m035_Control_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CS_Ordinate_dim_function_Net_m035_Control_KeyPress);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_main.ResumeLayout(false);
            this.tabPage_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_2)).EndInit();
            this.tabPage_about.ResumeLayout(false);
            this.tabPage_about.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
