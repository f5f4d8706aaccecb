/*
 * Builds a Tekla Structures model view that looks along a picked part from one end of its center
 * line, and then selects nearby objects. The combo box handlers store direction, hideParts,
 * hidePartsBehind and showObjects, which the later steps read. The Pick New Parts button starts a
 * thread running PartsPickerWorker with this dialog. AddNew, also held in addPartItemDelegate,
 * stores a picked part and starts bgWorker. Its DoWork asks Security for permission, then
 * RunPermitted calls WrtMainPart and WrtPWA. WrtPWA runs the macros and sets the camera of the new
 * view. SetOutputPaths runs when the form is shown and must fill the macro paths before any macro
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;

namespace CS_Create_part_start_view_ML064
{
	/// <summary>
	/// Dialog whose fields are shared by the UI thread, the picker thread and the bgWorker thread,
	/// with no locking between them.
	/// </summary>
	public class MainDialog : ApplicationFormBase
	{
		public Model model;
		private Tekla.Structures.Model.Events tsEvents = null;
		private const string SourceFileName = "CS_Create_part_start_view_(ML064).cs";
		private string pickPartsPrompt;
		private Tekla.Structures.Model.UI.View currentView;
		/// <summary>
		/// Either 1 or -1. It scales the part's X axis into the camera direction, and GetPoints
		/// uses it to choose which center line end is the start.
		/// </summary>
		public int direction;
		public bool hideParts;
		public bool hidePartsBehind;
		/// <summary>
		/// Index chosen in cbShowObjects: 0 works on the assembly, 1 copies a temporary view's area
		/// and forces both hide flags on, 2 zooms to the part. Combo box text is not used.
		/// </summary>
		public int showObjects = 0;
		private double progressValue = 0;
		private Part mainPart;
		/// <summary>
		/// Total progress scale, equal to pbProg.Maximum.
		/// </summary>
		private double progressMaximum = 1000;
		/// <summary>
		/// The three macro file paths are only meaningful after SetOutputPaths. All three are
		/// deleted after each macro run.
		/// </summary>
		private string macroPath = String.Empty;
		private string secondMacroPath = String.Empty;
		private string thirdMacroPath = String.Empty;
		/// <summary>
		/// foundObjects is rebuilt by each ScapeGoatParts call. foundIds keeps growing until WrtPWA
		/// replaces it, so an object already collected in the same run is skipped.
		/// </summary>
		private List<ModelObject> foundObjects;
		private List<int> foundIds;
		private PrivoRix localization;
		private Thread pickerThread;
		public CloseDialog closeDialogDelegate;
		public AddPartItem addPartItemDelegate;

		public string pickPartsString
		{
			get
			{
				return pickPartsPrompt;
			}

			protected set
			{
				pickPartsPrompt = value;
			}
		}

		public Tekla.Structures.Model.Events TSEvents
		{
			get
			{
				return tsEvents;
			}

			protected set
			{
				tsEvents = value;
			}
		}

		public Thread partsPickerThread
		{
			get
			{
				return pickerThread;
			}

			protected set
			{
				pickerThread = value;
			}
		}

		/// <summary>
		/// If there is no model connection, the constructor shows an error and ends the process
		/// with exit code -1. No events or localization are set up in that case.
		/// </summary>
		public MainDialog()
		{
			InitializeComponent();

			new UIPosition(this);
			InitializeForm();
			new UIHelp(this, helpProvider, attributeLoader, "RenroRoLTD_Create_Part_Start_View");

			this.lProtectedVersion.Text = pelnovel.Constants.GetProtectedVersion();
			this.lCopyright.Text = ResourceStrings.GetString(36845);

			model = new Model();

			if (model.GetConnectionStatus())
			{
				// The delegate is assigned before Register so the exit handler never calls a null
				// delegate.
				this.closeDialogDelegate = new CloseDialog(this.CloseMyDialog);
				this.TSEvents = new Tekla.Structures.Model.Events();
				this.TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(TSEvents_TeklaStructuresExit);
				this.TSEvents.Register();

				this.localization = new PrivoRix(ResourceStrings.GetString(36848));
				this.localization.Localize(this);
			}
			else
			{
				MessageBox.Show(ResourceStrings.GetString(36826), ResourceStrings.GetString(36753), MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(-1);
			}
			
			this.partsPickerThread = null;
			this.addPartItemDelegate = new AddPartItem(this.AddNew);
		}

		void TSEvents_TeklaStructuresExit()
		{
			// The exit event is raised by Tekla Structures rather than by the form. CloseMyDialog
			// therefore closes the form through Invoke.
			this.closeDialogDelegate();
		}

		public void CloseMyDialog()
		{
			this.Invoke(new MethodInvoker(this.Close));
		}

		void BClose_Click(object sender, EventArgs e)
		{
			TeklaStructures.MainWindow.Activate();
			this.Close();
		}

		void AttributeLoader_AttributesLoaded(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Wired to the form's Shown event, so the prompt and macro paths are set once, when the
		/// dialog first appears.
		/// </summary>
		void BPick_Parts_Click(object sender, EventArgs e)
		{
			this.pickPartsString = this.localization.GetText("Pick New Parts");
			this.SetOutputPaths();
		}

		/// <summary>
		/// Unless another handler cancelled the close, this tries to stop a running picker thread.
		/// Any exception, including the one thrown when no thread was ever started, is swallowed by
		/// the empty catch.
		/// </summary>
		void MainDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.Cancel == false)
			{
				try
				{
					if (this.partsPickerThread.ThreadState != System.Threading.ThreadState.Aborted)
					{
						this.partsPickerThread.Abort();

						if (this.partsPickerThread.IsAlive == true)
						{
							this.partsPickerThread.Interrupt();
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Wired to the Pick New Parts button. A new picker thread starts only when none exists or
		/// the last one has ended, so repeated clicks do not stack threads. progressValue restarts
		/// at 0.
		/// </summary>
		private void BApply_Click(object sender, EventArgs e)
		{
			if ((this.partsPickerThread == null) || (this.partsPickerThread.IsAlive == false))
			{
				this.progressValue = 0;
				this.partsPickerThread =
					new Thread(UpdateProgress);
				this.partsPickerThread.Start();
			}
		}

		/// <summary>
		/// Index 0 gives 1. Index 1 gives -1. No selection (index -1) also gives 1.
		/// </summary>
		private void CbDirection_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbDirection.SelectedIndex > 0)
			{
				this.direction = -1;
			}
			else
			{
				this.direction = 1;
			}
		}

		/// <summary>
		/// Index 0 gives true. Index 1 or no selection gives false.
		/// </summary>
		private void CbHideParts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbHideParts.SelectedIndex == 0)
			{
				this.hideParts = true;
			}
			else
			{
				this.hideParts = false;
			}
		}

		private void CbHideParts2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbHideParts2.SelectedIndex == 0)
			{
				this.hidePartsBehind = true;
			}
			else
			{
				this.hidePartsBehind = false;
			}
		}

		/// <summary>
		/// The hide options apply only to index 2, so they are disabled for 0 and 1. Case 1 sets
		/// both flags itself.
		/// </summary>
		private void CbShowObjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			int temp = this.cbShowObjects.SelectedIndex;
			if (temp < 2)
			{
				this.cbHideParts.Enabled = false;
				this.cbHideParts2.Enabled = false;
			}
			else
			{
				this.cbHideParts.Enabled = true;
				this.cbHideParts2.Enabled = true;
			}
			this.showObjects = cbShowObjects.SelectedIndex;

		}

		/// <summary>
		/// Takes the first visible view as currentView before WrtPWA. A null mainPart, for example
		/// when a non-part was picked, makes the method do nothing.
		/// </summary>
		private void WrtMainPart()
		{
			Part mp = this.mainPart;

			if (mp != null)
			{
				Tekla.Structures.Model.UI.ModelViewEnumerator mvEnumerator = ViewHandler.GetVisibleViews();

				mvEnumerator.MoveNext();
				this.currentView = mvEnumerator.Current;
				WrtPWA();
			}
		}

		/// <summary>
		/// Turns the solid's extreme points into the box that ZoomToBoundingBox expects.
		/// </summary>
		private AABB GetBoundingBox (Part part)
		{
			part.Select();

			AABB boundingBox = new AABB();

			Solid s = part.GetSolid();

			boundingBox.MinPoint = s.MinimumPoint;
			boundingBox.MaxPoint = s.MaximumPoint;

			return boundingBox;
		}

		/// <summary>
		/// Reads the main part's geometry, runs the macro steps for the chosen showObjects mode,
		/// and moves the camera of the view those macros created. Every view visible beforehand is
		/// left unchanged.
		/// </summary>
		private void WrtPWA()
		{
			Assembly assembly = this.mainPart.GetAssembly();

			CoordinateSystem cs = this.mainPart.GetCoordinateSystem();

			this.mainPart.Select();

			Point point2;
			Point sortedPoint = this.GetPoints(this.mainPart, out point2);

			Vector vvx = cs.AxisX;
			vvx.Normalize();

			// Example: if AxisX=(1,0,0) and AxisY=(0,1,0), direction -1 gives xVec=(-1,0,0). Then
			// zVec=(0,0,-1) and yyVec=(0,1,0), so flipping the direction keeps the same up vector.
			Vector xVec = vvx * this.direction;

			Vector yVec = cs.AxisY;

			Vector zVec = xVec.Cross(yVec);

			xVec.Normalize();

			// yyVec is perpendicular to xVec and lies in the plane of xVec and AxisY. It is used
			// as the camera up vector and as the plane's second axis.
			Vector yyVec = zVec.Cross(xVec);

			yyVec.Normalize();

			// These IDs mark the views that existed before the macros. Any visible view with an ID
			// not in the list is the one a macro just created.
			Tekla.Structures.Model.UI.ModelViewEnumerator mvEnumeratorOrignal = ViewHandler.GetVisibleViews();
			List<int> ids = new List<int>();

			while (mvEnumeratorOrignal.MoveNext())
			{
				this.currentView = mvEnumeratorOrignal.Current;
				ids.Add(this.currentView.Identifier.ID);
			}

			// Clear lists for scapeGoats
			if (this.showObjects == 2)
			{
				if ((this.hideParts == true) || (this.hidePartsBehind == true))
				{
					this.foundIds = new List<int>();
				}
			}

			AABB viewParams = new AABB();

			double down = 0, up = 0;

			// Mode 1 overrides both hide flags. The user's choices are restored at the end of the
			// method.
			bool keepHideParts = this.hideParts, keepHidePartsBehind = this.hidePartsBehind;

			if (this.showObjects == 0)
			{
				// Mode 0 selects the whole assembly before the macro, so the macro acts on that
				// selection.
				ArrayList mps = new ArrayList();
				mps.Add(assembly);
				this.Hide_Show_Retiton(mps);
				this.Hide0_Retition();

			}
			else if (this.showObjects == 1)
			{
				ArrayList mps = new ArrayList();
				mps.Add(this.mainPart);
				this.Hide_Show_Retiton(mps);
				this.Hide1_Retition();

				// Mode 1 finds the view just created, copies its work area and depths, and deletes
				// it. The values are later applied to the next created view. If that view is not
				// visible, nothing is copied and the values stay at their defaults.
				mvEnumeratorOrignal = ViewHandler.GetVisibleViews();

				while (mvEnumeratorOrignal.MoveNext())
				{
					this.currentView = mvEnumeratorOrignal.Current;

					if (ids.Contains(this.currentView.Identifier.ID) == false)
					{
						if (this.currentView.IsVisible() == false)
						{
							break;
						}
						else
						{
							viewParams = this.currentView.WorkArea;
							down = this.currentView.ViewDepthDown;
							up = this.currentView.ViewDepthUp;
							this.currentView.Delete();
							break;
						}
					}
				}

				this.foundIds = new List<int>();

				this.hideParts = true;
				this.hidePartsBehind = true;

				// An empty list replaces the current selection.
				this.Hide_Show_Retiton(new ArrayList());
			}

			if (this.showObjects != 0)
			{
				SetPlane setPlane = new SetPlane(this.model);

				setPlane.AddModelObjects(new ModelObject[] { this.mainPart });

				// While the plane is active, the solid is read again. Of its min and max points,
				// the one closer to the center line start becomes sortedPoint. Example: distances
				// 5 and 12 make the minimum point the start.
				setPlane.Begin(sortedPoint, zVec, yyVec);
				Solid zSolid = this.mainPart.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
				if (pelnovel.Compare.LT(Tekla.Structures.Geometry3d.Distance.PointToPoint(sortedPoint, zSolid.MinimumPoint),
					Tekla.Structures.Geometry3d.Distance.PointToPoint(sortedPoint, zSolid.MaximumPoint)))
				{
					sortedPoint = new Point(zSolid.MinimumPoint);
					point2 = new Point(zSolid.MaximumPoint);
				}
				else
				{
					sortedPoint = new Point(zSolid.MaximumPoint);
					point2 = new Point(zSolid.MinimumPoint);
				}

				setPlane.AddPoints(new Point[] { sortedPoint, point2 });

				setPlane.End();

				setPlane.Begin(sortedPoint, zVec, yyVec);

				// Hide2 runs with the plane active, and Hide3 runs after it ends. The order of
				// Begin, macro and End is kept as written.
				this.Hide2_Retition();

				setPlane.End();

				this.Hide3_Retition();

			}

			// progressMaximum is 1000, matching the progress bar maximum. Each third adds about 333, so 100
			// from DoWork plus two thirds reaches about 766 before the final report sets it to
			// full.
			this.progressValue = this.progressValue + (this.progressMaximum / 3);

			this.bgWorker.ReportProgress((int)this.progressValue);

			Tekla.Structures.Model.UI.ModelViewEnumerator mvEnumerator = ViewHandler.GetVisibleViews();

			// Only the first view not in ids is changed, and the loop then breaks. If that view is
			// not visible, the loop stops without touching any camera.
			while (mvEnumerator.MoveNext())
			{
				this.currentView = mvEnumerator.Current;

				if (ids.Contains(this.currentView.Identifier.ID) == false)
				{
					ViewCamera vcCam = new ViewCamera();
					vcCam.View = this.currentView;

					if (this.currentView.IsVisible() == false)
					{
						break;
					}
					else
					{
						if (this.showObjects == 1)
						{
							this.currentView.WorkArea.MaxPoint = viewParams.MaxPoint;
							this.currentView.WorkArea.MinPoint = viewParams.MinPoint;
							this.currentView.ViewDepthDown = down;
							this.currentView.ViewDepthUp = up;
							this.currentView.Modify();
						}

						if (this.showObjects == 2)
						{
							Tekla.Structures.Model.UI.ViewHandler.ZoomToBoundingBox(this.currentView, GetBoundingBox(this.mainPart));
						}

						vcCam.Select();

						// In mode 2 the camera keeps its own direction and only its location moves
						// to sortedPoint.
						if (this.showObjects != 2)
						{
							vcCam.DirectionVector = xVec;
							vcCam.UpVector = yyVec;
							vcCam.Modify();
						}

						vcCam.Location = sortedPoint;
						vcCam.Modify();
						break;
					}
				}
			}

			this.progressValue = this.progressValue + (this.progressMaximum / 3);

			this.bgWorker.ReportProgress((int)this.progressValue);

			// Mode 2 runs the neighbour selection only when a hide flag is on. Mode 1 always runs
			// it, with both flags forced true.
			if (this.showObjects == 2)
			{
				if ((this.hideParts == true) || (this.hidePartsBehind == true))
				{
					ViewHandler.RedrawView(this.currentView);

					this.ScapeGoatMethod(this.mainPart,
						sortedPoint, xVec,
						point2);

					this.Hide4_Retition();
				}
			}

			if (this.showObjects == 1)
			{
				ViewHandler.RedrawView(this.currentView);

				this.ScapeGoatMethod(this.mainPart,
					sortedPoint, xVec,
					point2);

				this.Hide4_Retition();

				this.hideParts = keepHideParts;
				this.hidePartsBehind = keepHidePartsBehind;
			}
		}

		/// <summary>
		/// Returns the start of the center line and sets p0 to the other end. Direction 1 starts at
		/// centerLine[0], and -1 starts at centerLine[1].
		/// </summary>
		private Point GetPoints(Part part, out Point p0)
		{
			ArrayList centerLine = part.GetCenterLine(true);

			Point p1;

			if (this.direction == 1)
			{
				p1 = centerLine[0] as Tekla.Structures.Geometry3d.Point;
				p0 = centerLine[1] as Tekla.Structures.Geometry3d.Point;
			}
			else
			{
				p1 = centerLine[1] as Tekla.Structures.Geometry3d.Point;
				p0 = centerLine[0] as Tekla.Structures.Geometry3d.Point;
			}

			return p1;
		}

		/// <summary>
		/// Collects assemblies and parts inside the box from p to p2 in currentView. For a part,
		/// its assembly is stored first, then the part itself.
		/// </summary>
		private void ScapeGoatParts(Point p, Point p2)
		{
			this.foundObjects = new List<ModelObject>();

			Tekla.Structures.Model.UI.ModelObjectSelector moSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();

			ModelObjectEnumerator moe = moSelector.GetObjectsByBoundingBox(p, p2, this.currentView);

			while (moe.MoveNext())
			{
				ModelObject mo = moe.Current;

				if (mo as Assembly != null)
				{
					Assembly assemb = mo as Assembly;

					assemb.Select();

					// foundIds holds every ID already collected, so an assembly or part met again is
					// added only once. For a part, both its ID and its assembly's ID are recorded.
					if (this.foundIds.Contains(assemb.Identifier.ID) == true)
					{
						continue;
					}

					this.foundObjects.Add(assemb);
					this.foundIds.Add(assemb.Identifier.ID);
				}
				else if (mo as Part != null)
				{
					Part part = mo as Part;

					part.Select();

					if (this.foundIds.Contains(part.Identifier.ID) == true)
					{
						continue;
					}

					Assembly assemb = part.GetAssembly();

					this.foundObjects.Add(assemb);
					this.foundObjects.Add(part);
					this.foundIds.Add(part.Identifier.ID);
					this.foundIds.Add(assemb.Identifier.ID);
				}
			}
		}

		/// <summary>
		/// Selects the objects near the main part and runs no macro itself. The caller runs Hide4
		/// on that selection. foundIds must already be set, as WrtPWA does.
		/// </summary>
		private void ScapeGoatMethod(Part part, Point p, Vector v, Point p2)
		{
			part.Select();

			CoordinateSystem csMain = part.GetCoordinateSystem();

			SetPlane setPlane = new SetPlane(this.model);

			setPlane.AddModelObjects(new ModelObject[] { part });

			setPlane.AddPoints(new Point[] { p, p2 });

			setPlane.Begin(p, v, csMain.AxisY * this.direction);

			Solid partSolid = part.GetSolid();

			Point boxStart = partSolid.MinimumPoint;
			// Both box corners use the minimum X, and the search range is widened by half the work
			// area diagonal on each side. Example: min (0,-50,-100), max (3000,50,100) and a
			// diagonal of 4000 give a box from (-2000,-50,-100) to (2000,50,100).
			Point boxEnd = new Point(partSolid.MinimumPoint.X, partSolid.MaximumPoint.Y, partSolid.MaximumPoint.Z);

			Vector planeX = new Vector(1, 0, 0);

			double halfWorkArea = Distance.PointToPoint(this.currentView.WorkArea.MinPoint, this.currentView.WorkArea.MaxPoint) / 2;

			Point searchMin = new Point(boxStart - halfWorkArea * planeX);
			Point searchMax = new Point(boxEnd + halfWorkArea * planeX);

			this.ScapeGoatParts(searchMin, searchMax);

			ArrayList objectsToShow = new ArrayList();

			planeX.Normalize();

			for (int i = 0; i < this.foundObjects.Count; i++)
			{
				Part useMe = this.foundObjects[i] as Part;
				Assembly assm = null;

				// For another assembly, its main part supplies the geometry but the assembly
				// itself is added. The main part's own assembly is skipped.
				if ((useMe == null) && (this.foundObjects[i] is Assembly))
				{
					assm = this.foundObjects[i] as Assembly;

					if (part.GetAssembly().Identifier.ID != assm.Identifier.ID)
					{
						useMe = assm.GetMainPart() as Part;
					}
					else
					{
						assm = null;
					}
				}

				if ((useMe != null) && (useMe.Identifier.ID != part.Identifier.ID))
				{
					useMe.Select();
					Solid sd = useMe.GetSolid(Solid.SolidCreationTypeEnum.RAW);

					bool added = false;

					// Distances along planeX from p to the other solid's max and min points.
					// pointDist is the length from the start to the other end.
					double dsd1 = planeX.Dot(new Vector(sd.MaximumPoint - p));
					double dsd2 = planeX.Dot(new Vector(sd.MinimumPoint - p));

					double pointDist = Distance.PointToPoint(p, p2);

					// Example with pointDist 3000: a part at (-500,-200) is added only by
					// hideParts, and one at (3500,4000) only by hidePartsBehind. One at (500,800),
					// or with any corner in (0,3000], is always added. With both flags on, every
					// candidate is added.
					if (this.hideParts == true)
					{
						if ((Compare.LE(dsd1, 0) == true) ||
							(Compare.LE(dsd2, 0) == true))
						{
							if (assm == null)
							{
								objectsToShow.Add(useMe);
							}
							else
							{
								objectsToShow.Add(assm);
							}
							added = true;
						}
					}
					if (this.hidePartsBehind == true)
					{
						if (added == false)
						{
							if ((Compare.LE(pointDist, dsd1) == true) ||
								(Compare.LE(pointDist, dsd2) == true))
							{
								if (assm == null)
								{
									objectsToShow.Add(useMe);
								}
								else
								{
									objectsToShow.Add(assm);
								}
								added = true;
							}
						}
					}

					if (added == false)
					{
						if ((Compare.GE(pointDist, dsd1) == true) && (Compare.GT(dsd1, 0) == true) ||
							(Compare.GE(pointDist, dsd2) == true) && (Compare.GT(dsd2, 0) == true))
						{
							if (assm == null)
							{
								objectsToShow.Add(useMe);
							}
							else
							{
								objectsToShow.Add(assm);
							}
						}
					}
				}
			}

			// The plane ends before the selection is replaced with the objects collected.
			setPlane.End();

			Hide_Show_Retiton(objectsToShow);
		}

		public void PrintCamera(ViewCamera camera)
		{
		}

		/// <summary>
		/// Runs on the picker thread and hands the whole dialog to PartsPickerWorker.
		/// </summary>
		private void UpdateProgress()
		{
			PartsPickerWorker ex = new PartsPickerWorker(this);
			ex.Run();
		}

		/// <summary>
		/// Ignores any object picked while bgWorker is still busy. CommitChanges runs in every
		/// case, including after an exception.
		/// </summary>
		public void AddNew(ModelObject modelObject)
		{
			try
			{
				if (this.bgWorker.IsBusy == true)
				{
					return;
				}

				// mainPart is null when the object is not a Part, and WrtMainPart then does nothing.
				this.mainPart = modelObject as Part;

				this.bgWorker.RunWorkerAsync();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
			finally
			{
				this.model.CommitChanges();
			}
		}

		/// <summary>
		/// All three paths read the same advanced option. Each is cut at the first ';' and then
		/// given a different file name. Example: "A;B" becomes "A" plus the name.
		/// </summary>
		private void SetOutputPaths()
		{
			this.macroPath = string.Empty;
			this.secondMacroPath = string.Empty;
			this.thirdMacroPath = string.Empty;

			TeklaStructuresSettings.GetAdvancedOption("YARDS_LICENSE", ref this.macroPath);
			TeklaStructuresSettings.GetAdvancedOption("YARDS_LICENSE", ref this.secondMacroPath);
			TeklaStructuresSettings.GetAdvancedOption("YARDS_LICENSE", ref this.thirdMacroPath);

			this.macroPath = this.RemoveExcistingFileName(this.macroPath);
			this.secondMacroPath = this.RemoveExcistingFileName(this.secondMacroPath);
			this.thirdMacroPath = this.RemoveExcistingFileName(this.thirdMacroPath);

			this.macroPath += ResourceStrings.GetString(36684);
			this.secondMacroPath += ResourceStrings.GetString(36648);
			this.thirdMacroPath += ResourceStrings.GetString(36629);
		}

		private void Hide0_Retition()
		{
			Hide_Selected_Return_To_Interface(ResourceStrings.GetString(36305));
		}

		private void Hide1_Retition()
		{
			Hide_Selected_Return_To_Interface(ResourceStrings.GetString(36204));
		}

		private void Hide2_Retition()
		{
			Hide_Selected_Return_To_Interface(ResourceStrings.GetString(36152));
		}

		private void Hide3_Retition()
		{
			Hide_Selected_Return_To_Interface(ResourceStrings.GetString(37574));
		}

		private void Hide4_Retition()
		{
			Hide_Selected_Return_To_Interface(ResourceStrings.GetString(36094));
		}

		/// <summary>
		/// Blocks the calling thread, polling every 100 ms, until the macro finishes. File.Delete
		/// does not fail when a file is absent, so the unused second and third paths are harmless
		/// here.
		/// </summary>
		private void Hide_Selected_Return_To_Interface(string hideText)
		{
			// The macro text is written to the path in macroPath, run, and then deleted. The paths must
			// be set by SetOutputPaths before any Hide step runs.
			StreamWriter vwRunFile = File.CreateText(this.macroPath);
			vwRunFile.Write(ResourceStrings.GetString(35960) + hideText + ResourceStrings.GetString(36351));
			vwRunFile.Close();
			Operation.RunMacro(ResourceStrings.GetString(36347));
			while (Operation.IsMacroRunning())
			{
				Thread.Sleep(100);
			}
			File.Delete(this.macroPath);
			File.Delete(this.secondMacroPath);
			File.Delete(this.thirdMacroPath);
		}

		/// <summary>
		/// Replaces the current model selection with hidenList and commits, so the next macro acts
		/// on exactly these objects.
		/// </summary>
		private void Hide_Show_Retiton(ArrayList hidenList)
		{
			Tekla.Structures.Model.UI.ModelObjectSelector moSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();

			moSelector.Select(hidenList);

			this.model.CommitChanges();
		}

		/// <summary>
		/// Returns the text before the first ';'. It returns the whole string if there is no ';',
		/// and an empty string if the input starts with one.
		/// </summary>
		private string RemoveExcistingFileName(String fullString)
		{
			String res = String.Empty;

			foreach (char c in fullString)
			{
				if (c == ';')
					break;

				res = res + c;
			}
			return res;
		}

		/// <summary>
		/// Runs on the worker thread. If permission is refused, nothing is built and the bar stays
		/// where it was.
		/// </summary>
		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Security security = Security.GetInstance();
			security.SecretProgramNameString = ResourceStrings.GetString(36913);
			security.SecretVersionNumberString = ResourceStrings.GetString(34196);

			bool permission = security.ObtainPermission();

			if (permission == true)
			{
				this.RunPermitted();
			}
		}

		/// <summary>
		/// The work DoWork does on permission: progress, the view of the picked part (WrtMainPart) and stopping the
		/// picker thread.
		/// </summary>
		private void RunPermitted()
		{
			try
			{
				this.UpdateLabel(this.localization.GetText(ResourceStrings.GetString(36893)));

				// Adds one tenth, 100 of 1000, before the view is built.
				this.progressValue = this.progressValue + (this.progressMaximum / 10);
				this.bgWorker.ReportProgress((int)this.progressValue);

				this.WrtMainPart();

				// Once the view is done, the picker thread is stopped and cleared so BApply_Click
				// can start a new one.
				Thread tempThread = this.partsPickerThread;

				try
				{
					if (tempThread.ThreadState != System.Threading.ThreadState.Aborted)
					{
						tempThread.Abort();

						if (tempThread.IsAlive == true)
						{
							tempThread.Interrupt();
						}
					}
					this.partsPickerThread = null;
				}
				catch
				{
				}

			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
				this.bgWorker.ReportProgress(this.pbProg.Maximum);
			}
			finally
			{
				// Runs even after an error, so the bar always ends full and the label returns to
				// Ready.
				this.bgWorker.ReportProgress(this.pbProg.Maximum);
				this.UpdateLabel(this.localization.GetText("Ready..."));
			}
		}

		/// <summary>
		/// Raised on the form's thread. It clamps the value into the bar's range: 1200 shows 1000,
		/// and 0 or less shows 0.
		/// </summary>
		private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int progressCounter = e.ProgressPercentage;

			int minLimit = 0;

			if (progressCounter > minLimit)
			{
				if (e.ProgressPercentage <= this.pbProg.Maximum)
				{
					this.pbProg.Value = e.ProgressPercentage;
				}
				else
				{
					this.pbProg.Value = this.pbProg.Maximum;
				}
			}
			else
			{
				this.pbProg.Value = 0;
			}
		}

		/// <summary>
		/// A cancelled run resets the bar to 0. Otherwise the bar keeps its final value.
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool cancelled = e.Cancelled;

			if (cancelled == true)
			{
				this.pbProg.Value = 0;
			}
			this.UpdateLabel(this.localization.GetText("Ready..."));
		}

		/// <summary>
		/// Called from the worker thread, so the label text is set through Invoke on the label's
		/// thread.
		/// </summary>
		private void UpdateLabel(string progress)
		{
			MethodInvoker updateText = delegate()
			{
				this.lProg.Text = progress;
			};
			this.lProg.Invoke(updateText);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout. The Pick New Parts button is wired to BApply_Click and the Close button
		/// to BClose_Click. cbHideParts saves under attribute HideParts2 and cbHideParts2 under
		/// HideParts.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
			this.attributeLoader = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.ApplyAndClose = new System.Windows.Forms.Button();
			this.AuthorPage = new System.Windows.Forms.TabPage();
			this.lProtectedVersion = new System.Windows.Forms.Label();
			this.lCopyright = new System.Windows.Forms.Label();
			this.cCopyrights = new System.Windows.Forms.Label();
			this.pAuthor = new System.Windows.Forms.PictureBox();
			this.UserInputPage = new System.Windows.Forms.TabPage();
			this.pbProg = new System.Windows.Forms.ProgressBar();
			this.lProg = new System.Windows.Forms.Label();
			this.cbShowObjects = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cbHideParts2 = new System.Windows.Forms.ComboBox();
			this.bHideParts = new System.Windows.Forms.Label();
			this.cbHideParts = new System.Windows.Forms.ComboBox();
			this.bHideParts3 = new System.Windows.Forms.Label();
			this.lDirection = new System.Windows.Forms.Label();
			this.cbDirection = new System.Windows.Forms.ComboBox();
			this.TabSelector = new System.Windows.Forms.TabControl();
			this.bExit = new System.Windows.Forms.Button();
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.AuthorPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pAuthor)).BeginInit();
			this.UserInputPage.SuspendLayout();
			this.TabSelector.SuspendLayout();
			this.SuspendLayout();
			// 
			// attributeLoader
			// 
			this.structuresExtender.SetAttributeName(this.attributeLoader, null);
			this.structuresExtender.SetAttributeTypeName(this.attributeLoader, null);
			this.attributeLoader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.structuresExtender.SetBindPropertyName(this.attributeLoader, null);
			this.attributeLoader.Dock = System.Windows.Forms.DockStyle.Top;
			this.attributeLoader.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
			this.attributeLoader.HelpKeyword = "";
			this.attributeLoader.HelpUrl = "";
			this.attributeLoader.Location = new System.Drawing.Point(0, 0);
			this.attributeLoader.Name = "attributeLoader";
			this.attributeLoader.SaveAsText = "";
			this.attributeLoader.Size = new System.Drawing.Size(540, 47);
			this.attributeLoader.TabIndex = 21;
			this.attributeLoader.UserDefinedHelpFilePath = null;
			this.attributeLoader.AttributesLoaded += new System.EventHandler(this.AttributeLoader_AttributesLoaded);
			// 
			// ApplyAndClose
			// 
			this.structuresExtender.SetAttributeName(this.ApplyAndClose, null);
			this.structuresExtender.SetAttributeTypeName(this.ApplyAndClose, null);
			this.structuresExtender.SetBindPropertyName(this.ApplyAndClose, null);
			this.ApplyAndClose.Location = new System.Drawing.Point(456, 280);
			this.ApplyAndClose.Name = "bClose";
			this.ApplyAndClose.Size = new System.Drawing.Size(80, 25);
			this.ApplyAndClose.TabIndex = 26;
			this.ApplyAndClose.Text = "Close";
			this.ApplyAndClose.UseVisualStyleBackColor = true;
			this.ApplyAndClose.Click += new System.EventHandler(this.BClose_Click);
			// 
			// AuthorPage
			// 
			this.structuresExtender.SetAttributeName(this.AuthorPage, null);
			this.structuresExtender.SetAttributeTypeName(this.AuthorPage, null);
			this.structuresExtender.SetBindPropertyName(this.AuthorPage, null);
			this.AuthorPage.Controls.Add(this.lProtectedVersion);
			this.AuthorPage.Controls.Add(this.lCopyright);
			this.AuthorPage.Controls.Add(this.cCopyrights);
			this.AuthorPage.Controls.Add(this.pAuthor);
			this.AuthorPage.Location = new System.Drawing.Point(4, 22);
			this.AuthorPage.Name = "AuthorPage";
			this.AuthorPage.Size = new System.Drawing.Size(532, 201);
			this.AuthorPage.TabIndex = 5;
			this.AuthorPage.Text = "Author";
			this.AuthorPage.UseVisualStyleBackColor = true;
			// 
			// lProtectedVersion
			// 
			this.structuresExtender.SetAttributeName(this.lProtectedVersion, null);
			this.structuresExtender.SetAttributeTypeName(this.lProtectedVersion, null);
			this.lProtectedVersion.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lProtectedVersion, null);
			this.lProtectedVersion.Location = new System.Drawing.Point(187, 14);
			this.lProtectedVersion.Name = "lProtectedVersion";
			this.lProtectedVersion.Size = new System.Drawing.Size(0, 13);
			this.lProtectedVersion.TabIndex = 11;
			// 
			// lCopyright
			// 
			this.structuresExtender.SetAttributeName(this.lCopyright, null);
			this.structuresExtender.SetAttributeTypeName(this.lCopyright, null);
			this.lCopyright.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lCopyright, null);
			this.lCopyright.Location = new System.Drawing.Point(93, 14);
			this.lCopyright.Name = "lCopyright";
			this.lCopyright.Size = new System.Drawing.Size(61, 13);
			this.lCopyright.TabIndex = 10;
			this.lCopyright.Text = "Copyright: ";
			// 
			// cCopyrights
			// 
			this.structuresExtender.SetAttributeName(this.cCopyrights, null);
			this.structuresExtender.SetAttributeTypeName(this.cCopyrights, null);
			this.cCopyrights.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.cCopyrights, null);
			this.cCopyrights.Location = new System.Drawing.Point(35, 14);
			this.cCopyrights.Name = "cCopyrights";
			this.cCopyrights.Size = new System.Drawing.Size(52, 13);
			this.cCopyrights.TabIndex = 9;
			this.cCopyrights.Text = "Version: ";
			// 
			// pAuthor
			// 
			this.structuresExtender.SetAttributeName(this.pAuthor, null);
			this.structuresExtender.SetAttributeTypeName(this.pAuthor, null);
			this.structuresExtender.SetBindPropertyName(this.pAuthor, null);
			this.pAuthor.Image = ((System.Drawing.Image)(resources.GetObject("pAuthor.Image")));
			this.pAuthor.Location = new System.Drawing.Point(15, 30);
			this.pAuthor.Name = "pAuthor";
			this.pAuthor.Size = new System.Drawing.Size(155, 155);
			this.pAuthor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pAuthor.TabIndex = 6;
			this.pAuthor.TabStop = false;
			// 
			// UserInputPage
			// 
			this.structuresExtender.SetAttributeName(this.UserInputPage, null);
			this.structuresExtender.SetAttributeTypeName(this.UserInputPage, null);
			this.structuresExtender.SetBindPropertyName(this.UserInputPage, null);
			this.UserInputPage.Controls.Add(this.pbProg);
			this.UserInputPage.Controls.Add(this.lProg);
			this.UserInputPage.Controls.Add(this.cbShowObjects);
			this.UserInputPage.Controls.Add(this.label5);
			this.UserInputPage.Controls.Add(this.cbHideParts2);
			this.UserInputPage.Controls.Add(this.bHideParts);
			this.UserInputPage.Controls.Add(this.cbHideParts);
			this.UserInputPage.Controls.Add(this.bHideParts3);
			this.UserInputPage.Controls.Add(this.lDirection);
			this.UserInputPage.Controls.Add(this.cbDirection);
			this.UserInputPage.Location = new System.Drawing.Point(4, 22);
			this.UserInputPage.Name = "UserInputPage";
			this.UserInputPage.Padding = new System.Windows.Forms.Padding(3);
			this.UserInputPage.Size = new System.Drawing.Size(532, 201);
			this.UserInputPage.TabIndex = 0;
			this.UserInputPage.Text = "User Input Parameters";
			this.UserInputPage.UseVisualStyleBackColor = true;
			// 
			// pbProg
			// 
			this.structuresExtender.SetAttributeName(this.pbProg, null);
			this.structuresExtender.SetAttributeTypeName(this.pbProg, null);
			this.structuresExtender.SetBindPropertyName(this.pbProg, null);
			this.pbProg.Location = new System.Drawing.Point(11, 162);
			this.pbProg.Maximum = 1000;
			this.pbProg.Name = "pbProg";
			this.pbProg.Size = new System.Drawing.Size(513, 20);
			this.pbProg.TabIndex = 58;
			// 
			// lProg
			// 
			this.structuresExtender.SetAttributeName(this.lProg, null);
			this.structuresExtender.SetAttributeTypeName(this.lProg, null);
			this.lProg.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lProg, null);
			this.lProg.ForeColor = System.Drawing.Color.Black;
			this.lProg.Location = new System.Drawing.Point(253, 185);
			this.lProg.Name = "lProg";
			this.lProg.Size = new System.Drawing.Size(46, 13);
			this.lProg.TabIndex = 57;
			this.lProg.Text = "Ready...";
			// 
			// cbShowObjects
			// 
			this.structuresExtender.SetAttributeName(this.cbShowObjects, "Optionshow");
			this.structuresExtender.SetAttributeTypeName(this.cbShowObjects, "string");
			this.structuresExtender.SetBindPropertyName(this.cbShowObjects, "Text");
			this.cbShowObjects.FormattingEnabled = true;
			this.cbShowObjects.Items.AddRange(new object[] {
            "Only current part",
            "Only current part and adjacent parts",
            "Show real model coordinates"});
			this.cbShowObjects.Location = new System.Drawing.Point(159, 58);
			this.cbShowObjects.Name = "cbShowObjects";
			this.cbShowObjects.Size = new System.Drawing.Size(180, 21);
			this.cbShowObjects.TabIndex = 2;
			this.cbShowObjects.SelectedIndexChanged += new System.EventHandler(this.CbShowObjects_SelectedIndexChanged);
			// 
			// label5
			// 
			this.structuresExtender.SetAttributeName(this.label5, null);
			this.structuresExtender.SetAttributeTypeName(this.label5, null);
			this.label5.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label5, null);
			this.label5.Location = new System.Drawing.Point(8, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Show objects:";
			// 
			// cbHideParts2
			// 
			this.structuresExtender.SetAttributeName(this.cbHideParts2, "HideParts");
			this.structuresExtender.SetAttributeTypeName(this.cbHideParts2, "string");
			this.structuresExtender.SetBindPropertyName(this.cbHideParts2, "Text");
			this.cbHideParts2.FormattingEnabled = true;
			this.cbHideParts2.Items.AddRange(new object[] {
            "Yes",
            "No"});
			this.cbHideParts2.Location = new System.Drawing.Point(159, 112);
			this.cbHideParts2.Name = "cbHideParts2";
			this.cbHideParts2.Size = new System.Drawing.Size(60, 21);
			this.cbHideParts2.TabIndex = 4;
			this.cbHideParts2.SelectedIndexChanged += new System.EventHandler(this.CbHideParts2_SelectedIndexChanged);
			// 
			// bHideParts
			// 
			this.structuresExtender.SetAttributeName(this.bHideParts, null);
			this.structuresExtender.SetAttributeTypeName(this.bHideParts, null);
			this.bHideParts.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.bHideParts, null);
			this.bHideParts.Location = new System.Drawing.Point(8, 115);
			this.bHideParts.Name = "bHideParts";
			this.bHideParts.Size = new System.Drawing.Size(118, 13);
			this.bHideParts.TabIndex = 6;
			this.bHideParts.Text = "Hide Parts Behind Active";
			// 
			// cbHideParts
			// 
			this.structuresExtender.SetAttributeName(this.cbHideParts, "HideParts2");
			this.structuresExtender.SetAttributeTypeName(this.cbHideParts, "string");
			this.structuresExtender.SetBindPropertyName(this.cbHideParts, "Text");
			this.cbHideParts.FormattingEnabled = true;
			this.cbHideParts.Items.AddRange(new object[] {
            "Yes",
            "No"});
			this.cbHideParts.Location = new System.Drawing.Point(159, 85);
			this.cbHideParts.Name = "cbHideParts";
			this.cbHideParts.Size = new System.Drawing.Size(60, 21);
			this.cbHideParts.TabIndex = 3;
			this.cbHideParts.SelectedIndexChanged += new System.EventHandler(this.CbHideParts_SelectedIndexChanged);
			// 
			// bHideParts3
			// 
			this.structuresExtender.SetAttributeName(this.bHideParts3, null);
			this.structuresExtender.SetAttributeTypeName(this.bHideParts3, null);
			this.bHideParts3.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.bHideParts3, null);
			this.bHideParts3.Location = new System.Drawing.Point(8, 88);
			this.bHideParts3.Name = "bHideParts3";
			this.bHideParts3.Size = new System.Drawing.Size(136, 13);
			this.bHideParts3.TabIndex = 5;
			this.bHideParts3.Text = "Hide Parts of Active Assembly";
			// 
			// lDirection
			// 
			this.structuresExtender.SetAttributeName(this.lDirection, null);
			this.structuresExtender.SetAttributeTypeName(this.lDirection, null);
			this.lDirection.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.lDirection, null);
			this.lDirection.Location = new System.Drawing.Point(8, 34);
			this.lDirection.Name = "lDirection";
			this.lDirection.Size = new System.Drawing.Size(98, 13);
			this.lDirection.TabIndex = 1;
			this.lDirection.Text = "Direction";
			// 
			// cbDirection
			// 
			this.structuresExtender.SetAttributeName(this.cbDirection, "DirectionFirst");
			this.structuresExtender.SetAttributeTypeName(this.cbDirection, "string");
			this.structuresExtender.SetBindPropertyName(this.cbDirection, "Text");
			this.cbDirection.FormattingEnabled = true;
			this.cbDirection.Items.AddRange(new object[] {
            "First To Last",
            "Last To First"});
			this.cbDirection.Location = new System.Drawing.Point(159, 31);
			this.cbDirection.Name = "cbDirection";
			this.cbDirection.Size = new System.Drawing.Size(100, 21);
			this.cbDirection.TabIndex = 0;
			this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.CbDirection_SelectedIndexChanged);
			// 
			// TabSelector
			// 
			this.structuresExtender.SetAttributeName(this.TabSelector, null);
			this.structuresExtender.SetAttributeTypeName(this.TabSelector, null);
			this.structuresExtender.SetBindPropertyName(this.TabSelector, null);
			this.TabSelector.Controls.Add(this.UserInputPage);
			this.TabSelector.Controls.Add(this.AuthorPage);
			this.TabSelector.Dock = System.Windows.Forms.DockStyle.Top;
			this.TabSelector.Location = new System.Drawing.Point(0, 47);
			this.TabSelector.Name = "TabSelector";
			this.TabSelector.SelectedIndex = 0;
			this.TabSelector.Size = new System.Drawing.Size(540, 227);
			this.TabSelector.TabIndex = 24;
			// 
			// bExit
			// 
			this.structuresExtender.SetAttributeName(this.bExit, null);
			this.structuresExtender.SetAttributeTypeName(this.bExit, null);
			this.structuresExtender.SetBindPropertyName(this.bExit, null);
			this.bExit.Location = new System.Drawing.Point(340, 280);
			this.bExit.Name = "bPickParts";
			this.bExit.Size = new System.Drawing.Size(113, 25);
			this.bExit.TabIndex = 27;
			this.bExit.Text = "Pick New Parts";
			this.bExit.UseVisualStyleBackColor = true;
			this.bExit.Click += new System.EventHandler(this.BApply_Click);
			// 
			// bgWorker
			// 
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
			this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
			// 
			// MainDialog
			// 
			this.structuresExtender.SetAttributeName(this, null);
			this.structuresExtender.SetAttributeTypeName(this, null);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.structuresExtender.SetBindPropertyName(this, null);
			this.ClientSize = new System.Drawing.Size(540, 311);
			this.Controls.Add(this.bExit);
			this.Controls.Add(this.ApplyAndClose);
			this.Controls.Add(this.TabSelector);
			this.Controls.Add(this.attributeLoader);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(556, 350);
			this.MinimumSize = new System.Drawing.Size(556, 350);
			this.Name = "MainDialog";
			this.Text = "Yards Part Start View";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainDialog_FormClosing);
			this.Shown += new System.EventHandler(this.BPick_Parts_Click);
			this.AuthorPage.ResumeLayout(false);
			this.AuthorPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pAuthor)).EndInit();
			this.UserInputPage.ResumeLayout(false);
			this.UserInputPage.PerformLayout();
			this.TabSelector.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private Tekla.Structures.Dialog.UIControls.SaveLoad attributeLoader;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Button ApplyAndClose;
		private System.Windows.Forms.TabPage AuthorPage;
		private System.Windows.Forms.TabPage UserInputPage;
		private System.Windows.Forms.TabControl TabSelector;
		private System.Windows.Forms.Button bExit;
		private System.Windows.Forms.Label lProtectedVersion;
		private System.Windows.Forms.Label lCopyright;
		private System.Windows.Forms.Label cCopyrights;
		private System.Windows.Forms.PictureBox pAuthor;
		private System.Windows.Forms.Label lDirection;
		private System.Windows.Forms.ComboBox cbDirection;
		private System.Windows.Forms.ComboBox cbHideParts;
		private System.Windows.Forms.Label bHideParts3;
		private System.Windows.Forms.ComboBox cbHideParts2;
		private System.Windows.Forms.Label bHideParts;
		private System.Windows.Forms.ComboBox cbShowObjects;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.BackgroundWorker bgWorker;
		private System.Windows.Forms.ProgressBar pbProg;
		private System.Windows.Forms.Label lProg;

		#endregion

		/// <summary>
		/// CloseDialog serves the exit event, and AddPartItem has the signature of AddNew.
		/// </summary>
		public delegate void CloseDialog();
		public delegate void AddPartItem(ModelObject modelObject);

	}
}
