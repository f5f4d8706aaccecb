namespace CS_Brick_wall_opening_Net_m032
{
    using System.Collections.Generic;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The settings the plugin reads: the dialog values of its data, with defaults where a field is unset (numbers 0,
    /// text empty, start numbers 1). The values the plugin itself tests with IsDefaultValue (extensions, lintel
    /// profile and height, existhigh1/2, positionHigh, min1) keep the unset value. Also the model, the picked wall and
    /// points, and whether there is enough input to model.
    /// </summary>
    public class WallOpeningSettings
    {
        private readonly PluginBase plugin;

        /// <summary>The model the work planes are set in.</summary>
        public Model WorkingPlane = new Model();
        public Beam wall;
        public Point point1;
        public Point point2;
        /// <summary>The wall ends the picked points face (set by the plugin).</summary>
        public Point direction1;
        public Point direction2;
        /// <summary>True when the wall and both points were read from the input.</summary>
        public bool fl_creating;

        public double offsetX1;
        public double offsetX2;
        public double offsetY1;
        public double offsetY2;
        public double distance;
        public int horizontalType;
        public int horizontalPoint;
        public double openingWidth;
        public int verticalType;
        public int verticalPoint;
        public double openingHeight;
        public double bottomOffset;
        public double topOffset;
        public double maxExists;
        public int lowerFloorHeightType;
        public double existhigh1;
        public double existhigh2;
        public double extend1;
        public double extend2;
        public double extendOnPlan;
        public double min1;
        public string lintelProfile;
        public double lintelExtend1;
        public double lintelExtend2;
        public double wallheight;
        public int wallRotation;
        public double positionHigh;
        public int wallForPlank;
        public int reverseWall;
        public string material;
        public string name;
        public string rGB_class;
        public string prefixPosNum;
        public int startPosNum;
        public string prefixAsbNum;
        public int startAsbNum;
        public string mark;
        public string position;
        public int selected;
        public int topLeftBeam;
        public int topRightBeam;
        public int bottomLeftBeam;
        public int bottomRightBeam;
        public string profile;
        public int rotation;
        public string sideMaterial;
        public string sideName;
        public string sideClass;
        public string sidePrefixPosNum;
        public int sideStartPosNum;
        public string sidePrefixAsbNum;
        public int sideStartAsbNum;
        public int sideAssemblyMode;
        public double weldSizeAbove;
        public double weldSizeBelow;
        public int weldTypeAbove;
        public int weldTypeBelow;
        public double weldAngleAbove;
        public double weldAngleBelow;
        public int weldContourAbove;
        public int weldContourBelow;
        public int weldFinishAbove;
        public int weldFinishBelow;
        public double weldLengthAbove;
        public double weldLengthBelow;
        public double weldPitchAbove;
        public double weldPitchBelow;
        public int weldAround;
        public int weldShopWeld;
        public double weldRootFaceAbove;
        public int weldIndependent;
        public string weldText;
        public double dim;
        public double root;
        public int createWeld;

        public WallOpeningSettings(PluginBase plugin, StructuresData data)
        {
            this.plugin = plugin;
            offsetX1 = Double(data.offsetX1, 0);
            offsetX2 = Double(data.offsetX2, 0);
            offsetY1 = Double(data.offsetY1, 0);
            offsetY2 = Double(data.offsetY2, 0);
            distance = Double(data.distance, 0);
            horizontalType = Int(data.horizontalType, 0);
            horizontalPoint = Int(data.horizontalPoint, 0);
            openingWidth = Double(data.openingWidth, 0);
            verticalType = Int(data.verticalType, 0);
            verticalPoint = Int(data.verticalPoint, 0);
            openingHeight = Double(data.openingHeight, 0);
            bottomOffset = Double(data.bottomOffset, 0);
            topOffset = Double(data.topOffset, 0);
            maxExists = Double(data.maxExists, 0);
            lowerFloorHeightType = Int(data.lowerFloorHeightType, 0);
            existhigh1 = data.existhigh1;
            existhigh2 = data.existhigh2;
            extend1 = data.extend1;
            extend2 = data.extend2;
            extendOnPlan = data.extendOnPlan;
            min1 = data.min1;
            lintelProfile = data.lintelProfile;
            lintelExtend1 = data.lintelExtend1;
            lintelExtend2 = data.lintelExtend2;
            wallheight = data.wallheight;
            wallRotation = Int(data.wallRotation, 0);
            positionHigh = data.positionHigh;
            wallForPlank = Int(data.wallForPlank, 0);
            reverseWall = Int(data.reverseWall, 0);
            material = Text(data.material, "");
            name = Text(data.name, "");
            rGB_class = Text(data.rGB_class, "");
            prefixPosNum = Text(data.prefixPosNum, "");
            startPosNum = Int(data.startPosNum, 1);
            prefixAsbNum = Text(data.prefixAsbNum, "");
            startAsbNum = Int(data.startAsbNum, 1);
            mark = Text(data.mark, "");
            position = Text(data.position, "");
            selected = Int(data.selected, 0);
            topLeftBeam = Int(data.topLeftBeam, 0);
            topRightBeam = Int(data.topRightBeam, 0);
            bottomLeftBeam = Int(data.bottomLeftBeam, 0);
            bottomRightBeam = Int(data.bottomRightBeam, 0);
            profile = Text(data.profile, "");
            rotation = Int(data.rotation, 0);
            sideMaterial = Text(data.sideMaterial, "");
            sideName = Text(data.sideName, "");
            sideClass = Text(data.sideClass, "");
            sidePrefixPosNum = Text(data.sidePrefixPosNum, "");
            sideStartPosNum = Int(data.sideStartPosNum, 1);
            sidePrefixAsbNum = Text(data.sidePrefixAsbNum, "");
            sideStartAsbNum = Int(data.sideStartAsbNum, 1);
            sideAssemblyMode = Int(data.sideAssemblyMode, 0);
            weldSizeAbove = Double(data.weldSizeAbove, 0);
            weldSizeBelow = Double(data.weldSizeBelow, 0);
            weldTypeAbove = Int(data.weldTypeAbove, 0);
            weldTypeBelow = Int(data.weldTypeBelow, 0);
            weldAngleAbove = Double(data.weldAngleAbove, 0);
            weldAngleBelow = Double(data.weldAngleBelow, 0);
            weldContourAbove = Int(data.weldContourAbove, 0);
            weldContourBelow = Int(data.weldContourBelow, 0);
            weldFinishAbove = Int(data.weldFinishAbove, 0);
            weldFinishBelow = Int(data.weldFinishBelow, 0);
            weldLengthAbove = Double(data.weldLengthAbove, 0);
            weldLengthBelow = Double(data.weldLengthBelow, 0);
            weldPitchAbove = Double(data.weldPitchAbove, 0);
            weldPitchBelow = Double(data.weldPitchBelow, 0);
            weldAround = Int(data.weldAround, 0);
            weldShopWeld = Int(data.weldShopWeld, 0);
            weldRootFaceAbove = Double(data.weldRootFaceAbove, 0);
            weldIndependent = Int(data.weldIndependent, 0);
            weldText = Text(data.weldText, "");
            dim = Double(data.dim, 0);
            root = Double(data.root, 0);
            createWeld = Int(data.createWeld, 0);
        }

        /// <summary>Reads the input in the order DefineInput gives it: the wall, the first point, the second point.</summary>
        public void fi_pick_partfromdata(List<PluginBase.InputDefinition> input)
        {
            fl_creating = false;
            if (input == null || input.Count < 3)
            {
                return;
            }
            Identifier id = input[0].GetInput() as Identifier;
            Point p1 = input[1].GetInput() as Point;
            Point p2 = input[2].GetInput() as Point;
            wall = id == null ? null : WorkingPlane.SelectModelObject(id) as Beam;
            point1 = p1 == null ? null : new Point(p1);
            point2 = p2 == null ? null : new Point(p2);
            fl_creating = wall != null && point1 != null && point2 != null;
        }

        private int Int(int value, int def) { return plugin.IsDefaultValue(value) ? def : value; }
        private double Double(double value, double def) { return plugin.IsDefaultValue(value) ? def : value; }
        private string Text(string value, string def) { return plugin.IsDefaultValue(value) ? def : value; }
    }
}
