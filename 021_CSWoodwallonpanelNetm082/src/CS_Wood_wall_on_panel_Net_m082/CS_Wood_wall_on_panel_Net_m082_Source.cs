/*
 * Defines a Tekla Structures plugin that lets the user pick one wall panel and then inserts
 * catalog component 90000057, configured from that panel's geometry. DefineInput picks the part
 * and passes it to a PluginSession, which finds the selected part and sets a validity flag. Run
 * checks that the component is installed and that permission is granted before handing over to
 * RunPermitted. InsertingComponent asks WallGeometryCalculator for three input points, a shape and
 * a list of openings, and copies them into component attributes. StructuresData carries the dialog
 * values into the session.
 */
using System;
using System.Collections.Generic;
using pelnovel;
using d = System.Double;
using i = System.Int32;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures;
using m = System.Math;
using o = System.Object;
using s = System.String;
using t3d = Tekla.Structures.Geometry3d;
using coor = Tekla.Structures.Model.UI;
using al = System.Collections.Generic;
using tsm = Tekla.Structures.Model;
using TSU = Tekla.Structures;
using TSD = Tekla.Structures.Datatype;
using win = System.Windows.Forms;
using drw = Tekla.Structures.Drawing;
using g3d = Tekla.Structures.Geometry3d;
using TDR = Tekla.Structures.Dialog;
using cat = Tekla.Structures.Catalogs;
using TPL = Tekla.Structures.Plugins;
using csl = pelnovel.PrivoRix;
namespace CS_Wood_wall_on_panel_Net_m082
{
	#region Program Code

	[InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
	[Plugin("CS_Wood_wall_on_panel_Net_m082")]
	[PluginUserInterface("CS_Wood_wall_on_panel_Net_m082.CSWoodwallonpanelNetm082Form")]
	
	public class CSWoodwallonpanelNetm082Plugin : PluginBase
	{
		#region Plugin FIELDS
		/// <summary>
		/// Looks up display strings from localization data in the plugin folder; it is used for the
		/// pick prompt and the installation error message.
		/// </summary>
		private csl csl            = null; // add localization function
		private PluginSession gwp = null;
		/// <summary>
		/// DefineInput sets this field; RunPermitted inserts the component only while it is still
		/// null on this instance.
		/// </summary>
		private List<InputDefinition> Inputs   = null;
		#endregion

		#region PLUGIN CONSTRUCTOR
		/// <summary>
		/// The session is built from the dialog data here, so the attribute file name and the modes
		/// are fixed for this instance.
		/// </summary>
		public CSWoodwallonpanelNetm082Plugin(StructuresData data)
		{
			this.gwp = new PluginSession(this, data);
			this.csl = new csl(PrivoRix.LocalePath.PluginFolder);  // add localization function
		}
		#endregion
		public override List<InputDefinition> DefineInput()
		{
			Inputs = new List<InputDefinition>();
			try
			{
				Picker Picker = new Picker();
				var PickWall = csl.GetText("ウォールパネル（墨出し）を選択してください");
				// Any exception from the pick is swallowed by the empty catch below, which leaves
				// Inputs empty.
				ModelObject Selected_Wall = Picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, PickWall);
				// Only beams of type PANEL and contour plates are accepted; any other part adds no
				// input, and the returned list is empty.
				if (Selected_Wall is Beam)
				{
					Beam Curved_Profile = Selected_Wall as Beam;
					if (Curved_Profile.Type == Beam.BeamTypeEnum.PANEL)	
					{
						Inputs.Add(new PluginBase.InputDefinition(Selected_Wall.Identifier));
					}
				}
				if (Selected_Wall is ContourPlate)
				{
					Inputs.Add(new InputDefinition(Selected_Wall.Identifier));
				}
			}
			catch { }

			// ApplyInputで選択した壁パネルの情報を書き込む
			this.gwp.ApplyInput(Inputs);
			// The list is returned even when it is empty; ApplyInput has already marked such input
			// invalid.
			return Inputs;
		}

		public override bool Run(List<InputDefinition> input)
		{
			bool Result = true;

            cat.ComponentItem Component_Item = new cat.ComponentItem();
            // The catalog lookup uses the same name and number as InsertingComponent, so the two
            // must change together.
            bool Is_Exist = Component_Item.Select("CS_Woodwallonpanel_Net_m082", 90000057);
            if (!Is_Exist)
            {		//Component is not installed
                win.MessageBox.Show(csl.GetText("必要なコンポーネントがインストールされていません。\n" + "リザルトウィンドウでエラー内容の確認をお願い致します。"));
                return false;
            }

            try
			{
				///Securityクラス読み込み
				bool GetPermission = false;
				// If permission is denied, Run returns true without inserting anything; only an
				// exception makes it return false.
				Security Sec = Security.GetInstance();
				Sec.SecretProgramNameString = "CS_相合トラス";
				Sec.SecretVersionNumberString = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
				GetPermission = Sec.ObtainPermission();
				if (GetPermission)
				{
					RunPermitted(input);
				}
				else return Result;
			}
			catch (Exception Exc)
			{
				Exc.ToString();
				Result = false;
			}
			return Result;
		}

		/// <summary>
		/// The work Run does on permission (moved here from Run unchanged).
		/// </summary>
		private void RunPermitted(List<InputDefinition> input)
		{
			Beam b = new Beam();
			b.Class = "PRIME_CLASS";
			b.StartPoint = new Point(0, 0, 0);
			b.EndPoint = new Point(10, 0, 0);
			b.Profile.ProfileString = "RH30x30x3φ10m";
			b.Insert();
			b.Delete();

			// Inputs is the field that DefineInput fills, so insertion happens only when
			// DefineInput has not run on this instance; the session is then given the input passed
			// to Run.
			if (Inputs == null)
			{
				this.gwp.ApplyInput(input);
				Inputs = input;

				// IsInputValid is false when the list is empty or when its last entry does not
				// resolve to a Part.
				if (this.gwp.IsInputValid)
				{
					InsertingComponent();
				}
			}
		}
				
		private void InsertingComponent()

		{
			Component Component = new Component();
			ComponentInput Component_Input = new ComponentInput();
            WallGeometryCalculator CU = new WallGeometryCalculator(gwp.SelectedPart, gwp.ModelInstance, gwp.PositionMode, gwp.OriginMode);

            // Points[0] to Points[2] become the three input positions, so WallExamine must return
            // at least three points.
            List <Point> Points = CU.WallExamine();

			WallGeometryCalculator.Shape shape = CU.shape;
			List<WallGeometryCalculator.Opening> openings = CU.openings;

			Component.Name = "CS_Woodwallonpanel_Net_m082";
			Component.Number = 90000057;
			Component.LoadAttributesFromFile(gwp.AttributeFileName);

			Component_Input.AddOneInputPosition(Points[0]);
			Component_Input.AddOneInputPosition(Points[1]);
			Component_Input.AddOneInputPosition(Points[2]);
			Component.SetComponentInput(Component_Input);

			// Shape 0 sets the two side heights, shape 5 adds the top height and length, and shape
			// 6 adds the right angle as well; any other number is written as shape 0 with no
			// heights.
			switch (shape.shapeNumber)
			{
				case 0:
					Component.SetAttribute("Shape_Number", shape.shapeNumber);
					Component.SetAttribute("RIGHT_HEIGHT", shape.height);
					Component.SetAttribute("LEFT_HEIGHT", shape.height2);
					break;
				case 5:
					Component.SetAttribute("Shape_Number", shape.shapeNumber);
					Component.SetAttribute("TOP_HEIGHT", shape.topHeight);
					Component.SetAttribute("TOP_LENGTH", shape.topLength);
					Component.SetAttribute("RIGHT_HEIGHT", shape.height);
					Component.SetAttribute("LEFT_HEIGHT", shape.height2);
					break;
				case 6:
					Component.SetAttribute("Shape_Number", shape.shapeNumber);
					Component.SetAttribute("TOP_HEIGHT", shape.topHeight);
					Component.SetAttribute("TOP_LENGTH", shape.topLength);
					Component.SetAttribute("RIGHT_ANGLE", shape.angle2);
					Component.SetAttribute("RIGHT_HEIGHT", shape.height);
					Component.SetAttribute("LEFT_HEIGHT", shape.height2);
					break;
				default:
					Component.SetAttribute("Shape_Number", 0);
					break;
			}

			// Both loops share i: the first fills up to six opening slots, and the second sets
			// OPENING_TYPE to 0 for every remaining slot up to index 5.
			int i = 0;
			if (openings.Count > 0)
			{
				while (true)
				{
					// Openings after the sixth are ignored.
					if (i >= openings.Count || i >= 6) break;
					Component.SetAttribute("OPENING_TYPE" + i, (int)openings[i].openingType);
					Component.SetAttribute("OPEN_UPPER" + i, openings[i].upperPositionOnY);
					Component.SetAttribute("OPEN_BUTTON" + i, openings[i].bottonPositionOnY);
					Component.SetAttribute("OPEN_WIDTH" + i, openings[i].width);
					double OpeningLefttoRightEDGE = 0;
					if (i == 0)
					{
						OpeningLefttoRightEDGE = openings[i].positionOnX;
					}
					else
					{
						// For the first opening OPENLB is its positionOnX; for later ones it is
						// the gap after the previous opening's right edge. For example, openings
						// at x=500 with width 800 and at x=1800 give 500 and 1800-(500+800)=500.
						OpeningLefttoRightEDGE = openings[i].positionOnX - (openings[i-1].positionOnX + openings[i-1].width);
					}
					Component.SetAttribute("OPENLB" + i, OpeningLefttoRightEDGE);

					i++;
				}
			}

			while (true)
			{
				if (i >=6) break;
				Component.SetAttribute("OPENING_TYPE" + i, 0);
				i++;
			}

			Component.Insert();
		}
	}
	/// <summary>
	/// Dialog values are bound by their StructuresField names; PluginSession turns position and
	/// posOrigin into enum modes.
	/// </summary>
	public class StructuresData
	{
		[StructuresField("attribute")]
		public String attribute;
		[StructuresField("position")]
		public int position;
		[StructuresField("posOrigin")]
		public int originPosition;
	}

	#endregion
}
