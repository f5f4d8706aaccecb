// Written for this build: the head of ObnoLiaPlugin that no surviving piece holds (attributes, fields, constructor,
// DefineInput, Run), worked out from the pieces' uses and SlabOnBeamModel.ReadInputs. No licence check survives.
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace ObnoLia
{
	[Plugin("ObnoLia")]
	[PluginUserInterface("ObnoLia.ObnoLiaForm")]
	public partial class ObnoLiaPlugin : PluginBase
	{
		private StructuresData data;
		private SlabOnBeamModel settings;
		private Model model;

		private List<Point> LeftMainObjList = new List<Point>();
		private List<Point> RightMainObjList = new List<Point>();
		private List<Point> LeftSecObjList = new List<Point>();
		private List<Point> RightSecObjList = new List<Point>();
		private List<Point> LeftSecInObjList = new List<Point>();
		private List<Point> RightSecInObjList = new List<Point>();
		private Part LeftMainFillerObject;
		private Part RightMainFillerObject;
		private List<Point> LeftMainFillerContour;
		private List<Point> RightMainFillerContour;
		private ModelObject BoundaryStartObject;
		private ModelObject BoundaryEndObject;
		private ModelObject ReferenceSeamObject;
		private LineSegment leftEdge = new LineSegment();
		private LineSegment endLine = new LineSegment();

		private List<FiligreeObject> beamObjects = new List<FiligreeObject>();
		private List<FiligreeObject> mainRightObjects = new List<FiligreeObject>();
		private List<FiligreeObject> lowerObjects = new List<FiligreeObject>();
		private List<List<Part>> partGroups = new List<List<Part>>();
		private List<Constants.ShapeStruct> beamShapes = new List<Constants.ShapeStruct>();
		private List<Constants.ShapeStruct> lowerShapes = new List<Constants.ShapeStruct>();
		private List<Constants.ShapeStruct> secondaryShapes = new List<Constants.ShapeStruct>();
		private Constants.PointTolerance pointTolerance;
		private List<double> offsets = new List<double>();
		private List<Point> excludedPoints = new List<Point>();
		private List<Point> blockedPoints = new List<Point>();
		private List<Fitting> fittings = new List<Fitting>();

		public ObnoLiaPlugin(StructuresData data)
		{
			this.data = data;
			settings = new SlabOnBeamModel(this, data);
			model = new Model();
		}

		/// <summary>
		/// The seven inputs in the order SlabOnBeamModel.ReadInputs reads them: left main, right main, left and right
		/// secondary objects (lists), left and right border object, slab object. A cancelled pick ends the input there.
		/// </summary>
		public override List<InputDefinition> DefineInput()
		{
			List<InputDefinition> inputs = new List<InputDefinition>();
			Picker picker = new Picker();
			try
			{
				for (int i = 0; i < 4; i++)
				{
					ArrayList ids = new ArrayList();
					ModelObjectEnumerator picked = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS);
					while (picked.MoveNext())
						ids.Add(picked.Current.Identifier);
					inputs.Add(new InputDefinition(ids));
				}
				for (int i = 0; i < 3; i++)
					inputs.Add(new InputDefinition(picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT).Identifier));
			}
			catch (System.Exception)
			{
			}
			return inputs;
		}

		public override bool Run(List<InputDefinition> Input)
		{
			settings.ReadInputs(Input);
			if (!settings.IsValid)
				return false;

			InitializeTolerances();
			LeftMainObjList = GetSupportPoints(settings.LeftMainSelection);
			RightMainObjList = GetSupportPoints(settings.RightMainSelection);
			LeftSecObjList = GetSupportPoints(settings.LeftSecondarySelection);
			RightSecObjList = GetSupportPoints(settings.RightSecondarySelection);
			LeftMainFillerObject = settings.LeftMainPart;
			RightMainFillerObject = settings.RightMainPart;
			BoundaryStartObject = settings.LeftBorderObject;
			BoundaryEndObject = settings.RightBorderObject;
			ReferenceSeamObject = settings.SlabObject;

			BuildFiligreeModel();
			return true;
		}

		/// <summary>
		/// The line each picked part carries a slab on: its axis points (a beam's ends, a poly beam's contour), raised to
		/// the top of its solid.
		/// </summary>
		private List<Point> GetSupportPoints(List<ModelObject> objects)
		{
			List<Point> points = new List<Point>();
			foreach (ModelObject modelObject in objects)
			{
				List<Point> axis = new List<Point>();
				if (modelObject is Beam)
				{
					axis.Add(new Point((modelObject as Beam).StartPoint));
					axis.Add(new Point((modelObject as Beam).EndPoint));
				}
				else if (modelObject is PolyBeam)
				{
					foreach (object contourPoint in (modelObject as PolyBeam).Contour.ContourPoints)
						axis.Add(new Point(contourPoint as Point));
				}
				if (axis.Count == 0)
					continue;
				double top = (modelObject as Part).GetSolid().MaximumPoint.Z;
				double axisTop = axis[0].Z;
				foreach (Point point in axis)
					if (point.Z > axisTop)
						axisTop = point.Z;
				foreach (Point point in axis)
				{
					point.Z += top - axisTop;
					points.Add(point);
				}
			}
			return points;
		}
	}
}
