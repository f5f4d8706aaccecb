/*
 * Holds the plugin's saved attributes and its entry point in the model. Tekla Structures fills
 * PluginData from the dialog by attribute name and passes it to the constructor, which also opens
 * the model connection and the localization. DefineInput asks for a start point and then one part,
 * in that order. Run checks permission and only then passes the point, the part identifier and two
 * input-count flags to PlateConverter. Failures in picking or in conversion are swallowed, so the
 * plugin reports success even when nothing was converted.
 */
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using _ObjectDictionary = System.Collections.Generic.Dictionary<string, System.Collections.ArrayList>;
using Tekla.Structures.Dialog;
using Tekla.Structures.Filtering;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;
using Tekla.Structures.Filtering.Categories;
using LorbeVik.Properties;
using System.Collections;

namespace LorbeVik
{
	#region "Data"
	/// <summary>
	/// Each field is bound by its StructuresField string, not its C# name, so changing the string
	/// cuts the link to saved dialog values.
	/// </summary>
	public class PluginData
	{
		#region "Fetched from dialog"
		[StructuresField("chamferX")]
		public double chamferX;

		[StructuresField("chamferY")]
		public double chamferY;

		[StructuresField("polyEdgeType")]
		public int polyEdgeType;

		/// <summary>
		/// The attribute name here differs from the field name, so dialog controls must use
		/// "rectType".
		/// </summary>
		[StructuresField("rectType")]
		public int rectangularType;

		[StructuresField("cornerDetail")]
		public int cornerDetail;

		[StructuresField("cornerOverlap")]
		public double cornerOverlap;

		[StructuresField("copyOrEmptyP")]
		public int copyOrEmptyPartPrefix;

		[StructuresField("copyOrEmptyA")]
		public int copyOrEmptyAssemblyPrefix;

		[StructuresField("copyWeldedP")]
		public int copyWeldedParts;

		[StructuresField("copyAttachedP")]
		public int copyAttachedParts;

		[StructuresField("placing")]
		public int placing;

		[StructuresField("bent")]
		public int bentPlate;

		/// <summary>
		/// Holds the bend radius as a length, while the BentRadius attribute below is a separate
		/// integer mode.
		/// </summary>
		[StructuresField("BentRadiusValue")] 
		public double bentPlateRadius;

		[StructuresField("BentRadius")]
		public int bentPlateRadiusMode;

		[StructuresField("Position")]
		public int position;

		[StructuresField("PlatePrefix")]
		public string platePrefix;

		[StructuresField("OffsetX")]
		public double offsetX;

		[StructuresField("OffsetY")]
		public double offsetY;

		[StructuresField("OffsetZ")]
		public double offsetZ;

		[StructuresField("PositionX")]
		public double positionX;

		[StructuresField("PositionY")]
		public double positionY;

		[StructuresField("PositionZ")]
		public double positionZ;

		[StructuresField("DistanceOffset")]
		public double distanceOffset;

		[StructuresField("CopyHoles")]
		public int copyHoles;

		[StructuresField("Name")]
		public string name;

		[StructuresField("Material")]
		public string material;

		[StructuresField("Class")]
		public string classString;

		[StructuresField("PartPref")]
		public string partPref;

		[StructuresField("PartStNum")]
		public int partStNum;

		[StructuresField("AssemblyPref")]
		public string assemblyPref;

		[StructuresField("AssemblyStNum")]
		public int assemblyStNum;

		[StructuresField("FilterData")]
		public string filterData;

		[StructuresField("SizeAb")]
		public double sizeAbove;

		[StructuresField("SizeBel")]
		public double sizeBelow;

		[StructuresField("TypeAb")]
		public int typeAb;

		[StructuresField("TypeBel")]
		public int typeBel;
		
		[StructuresField("AngleAb")]
		public double angleAb;

		[StructuresField("AngleBel")]
		public double angleBel;

		[StructuresField("ContourAb")]
		public int contourAb;

		[StructuresField("ContourBel")]
		public int contourBel;

		[StructuresField("FinishAb")]
		public int finishAb;

		[StructuresField("FinishBel")]
		public int finishBel;

		[StructuresField("LengthAb")]
		public double lengthAb;

		[StructuresField("LengthBel")]
		public double lengthBel;

		[StructuresField("PitchAb")]
		public double pitchAb;

		[StructuresField("PitchBel")]
		public double pitchBel;

		[StructuresField("PrefixAb")]
		public string prefixAb;

		[StructuresField("PrefixBel")]
		public string prefixBel;

		[StructuresField("Around")]
		public int around;

		[StructuresField("Shop")]
		public int shop;

		[StructuresField("RootFace")]
		public double rootFace;

		[StructuresField("Stitch")]
		public int stitch;

		[StructuresField("RefText")]
		public string refText;

		[StructuresField("EffThroat")]
		public double effThroat;

		[StructuresField("RootOpen")]
		public double rootOpen;

		[StructuresField("ProfileUDA")]
		public string profileUDA;

		[StructuresField("PartPosUDA")]
		public string partPosUDA;

		[StructuresField("AsmPosUDA")]
		public string asmPosUDA;

		[StructuresField("Par1UDA")]
		public string par1UDA;

		[StructuresField("Par2UDA")]
		public string par2UDA;

		[StructuresField("Par3UDA")]
		public string par3UDA;

		[StructuresField("Par4UDA")]
		public string par4UDA;

		[StructuresField("Par5UDA")]
		public string par5UDA;

		[StructuresField("Par6UDA")]
		public string par6UDA;

		[StructuresField("Par7UDA")]
		public string par7UDA;

		[StructuresField("Par8UDA")]
		public string par8UDA;

		[StructuresField("Par9UDA")]
		public string par9UDA;

		[StructuresField("Par10UDA")]
		public string par10UDA;

		[StructuresField("Direction")]
		public int direction;

		[StructuresField("CreateAsm")]
		public int createAsm;

		[StructuresField("Configuration")]
		public string configuration;

		#endregion
	}
	#endregion

	#region "Reference in/out type"
	// Although it sits inside the region block, this attribute applies to the class below,
	// together with Plugin.
	[PluginUserInterface("LorbeVik.MainForm")]
	#endregion

	#region "Plugin"
	[Plugin("LorbeVik")]
	public class TeklaModelPlugin : PluginBase
	{
		#region "Private helpers"
		private Model CurrentModel
		{
			get => model;
			set => model = value;
		}

		private PluginData Data
		{
			get => pluginData;
			set => pluginData = value;
		}
		#endregion

		#region "Constructor"
		public TeklaModelPlugin(PluginData data)
		{
			#region "Constructor fetch from model"
			// Connects to the model currently open in Tekla Structures when the plugin object is
			// created.
			CurrentModel = new Model();
			#endregion

			#region "Constructor fetch from dialog"
			Data = data;
			#endregion

			// Pick prompts and the converter's texts come from this localization, keyed by the
			// program name.
			Localization = new PrivoRix("LorbeVik");
		}
		#endregion
		#region "Neeeded if the plugin has input points, e.g. input = multiple points"
		public PrivoRix Localization
		{
			get => localization;
			private set => localization = value;
		}

		/// <summary>
		/// Order matters: index 0 must be the point and index 1 the part identifier, because
		/// RunPermitted casts them by position.
		/// </summary>
		public override List<InputDefinition> DefineInput()
		{
			var pointList = new List<InputDefinition>();
			var picker = new Picker();
			// An interrupted pick at either step returns null instead of a list that holds only
			// the point.
			try
			{
				Point picked = picker.PickPoint(Localization.GetText("PICK_START")); 

				// Only a single part can be picked, and its Identifier, not the part object, is
				// stored as input.
				var picked_ = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, Localization.GetText("PICK_REFPART"));

				pointList.Add(new InputDefinition(picked));
				pointList.Add(new InputDefinition(picked_.Identifier));
				return pointList;
			} catch { return null; }
		}
		#endregion

		#region "Run the plugin and commit changes to Tekla Structures"
		/// <summary>
		/// Always returns true; when permission is refused, nothing is created and no message is
		/// given here.
		/// </summary>
		public override bool Run(List<InputDefinition> Input)
		{
			bool validation = false;

			var security = Security.GetInstance();

			security.SecretProgramNameString = "LorbeVik";

			security.SecretVersionNumberString = "1.4.1";
			// Both strings are set on the shared instance before ObtainPermission is called.
			validation = security.ObtainPermission();

			if (validation)
			{
				RunPermitted(Input);
			}

			return true;
		}

		/// <summary>
		/// The work Run does on permission: the conversion of the picked part into plates.
		/// </summary>
		private void RunPermitted(List<InputDefinition> Input)
		{
			// Any exception from the conversion is caught here, so Run still returns true.
			try
			{
				// Fewer than two inputs skips the conversion. The flags come from the count: with
				// 2 inputs both are false, with 3 only the last argument is true, and with 4 or
				// more both are true.
				if (Input != null && Input.Count > 1)
				{
					var converter = new PlateConverter(Data, (Point)Input[0].GetInput(), (Identifier)Input[1].GetInput(), Input.Count > 3, Input.Count > 2);
					// The same localization instance is passed on to the converter.
					converter.ProcessBeams(Localization);
				}

			} catch { }
		}
		#endregion

		#region "Private attributes"
		/// <summary>
		/// Backing fields for the properties above; the shown code sets them only in the
		/// constructor.
		/// </summary>
		private Model model;
		private PluginData pluginData;
		private PrivoRix localization;
		#endregion
	}
	#endregion
}
