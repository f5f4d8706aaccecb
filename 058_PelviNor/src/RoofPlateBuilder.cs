/*
 * Turns the plugin's dialog values in StructuresData into indexed lists and part settings for roof
 * plates, and reads the picked points. The constructor copies angles (converted to radians),
 * heights, flags, overhang types, overlaps and user attributes into lists, mostly of twenty
 * entries. It then merges seven groups of semicolon-separated side indexes into per-side maximum
 * heights, roof heights, height limits and roof types. SetDefaultValues runs last and swaps values
 * the plugin reports as defaults for fixed fallbacks. ReadInputPoints is called on its own: it
 * loads the first input's points, zeroes their Z while a SetPlane built from them is active,
 * prunes them and caps them at twenty, clearing IsValid when input is missing.
 */
using System;
using Tekla.Structures.Plugins;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model;

using operation = Tekla.Structures.Model.Operations.Operation;
using constants = pelnovel.Constants;

namespace PelviNor
{
    /// <summary>
    /// Build one instance from the dialog data. The list properties hand out the builder's own List
    /// objects, so a caller's edits change the builder's state too.
    /// </summary>
    internal class RoofPlateBuilder
    {
        /// <summary>
        /// Input definitions last passed to ReadInputPoints; only the first entry's input is turned
        /// into points.
        /// </summary>
        private List<PluginBase.InputDefinition> inputs;
        /// <summary>
        /// Plugin whose IsDefaultValue overloads decide, for doubles, ints and strings, which
        /// dialog values count as unset; DegreesToRadians, the max-height calculations and
        /// SetDefaultValues all depend on it.
        /// </summary>
        private PluginBase plugin;

        /// <summary>
        /// The order of steps matters. heightSetType and RoofAngles must be set before the
        /// max-height calculations, because CalculateMaxSideHeights reads heightSetType and the
        /// Create*List helpers size their lists by RoofAngles.Count (20). SetDefaultValues must
        /// come last.
        /// </summary>
        public RoofPlateBuilder(PluginBase pluginBase, PelviNor.StructuresData data)
        {
            IsValid = true;
            plugin = pluginBase;
            // Model handle kept for callers; ProjectPointsToPlane creates its own separate Model
            // for its SetPlane.
            TeklaModel = new Model();
            heightSetType = data.SetHeight;
            RoofAngles = GetRoofAngles(data);
            SideAngles = GetSideAngles(data);
            SideHeights = GetSideHeights(data);
            CreateRoofFlags = GetCreateRoofFlags(data);
            SideCreateRoofFlags = GetSideCreateRoofFlags(data);
            // These locals feed only the per-side calculations. heights has 20 entries, and
            // roofHeights and heightLimits are padded to 20 entries because inputOnly is false.
            List<double> heights = GetHeights(data);
            List<double> roofHeights = GetRoofHeights(data, false);
            List<int> roofTypes = GetRoofTypes(data);
            List<int> heightLimits = GetHeightLimits(data, false);
            // The exposed HeightLimits and RoofHeights use inputOnly true, so they hold just the
            // seven dialog values, unlike the padded locals above.
            HeightLimits = GetHeightLimits(data, true);
            RoofHeights = GetRoofHeights(data, true);
            List<List<int>> sideGroups = GetSideGroups(data);
            MaxSideHeights = CalculateMaxSideHeights(sideGroups, heights);
            // Fills the public fields heightLimitsPerSide and roofTypesPerSide through out
            // parameters; SetDefaultValues reads both.
            MaxRoofHeights = CalculateMaxRoofHeights(sideGroups, roofHeights, heightLimits, roofTypes, out heightLimitsPerSide, out roofTypesPerSide);
            HangOverTypes = GetHangOverTypes(data);
            PlateThickness = data.PlateThickness;
            PlateWidth = data.PlateWidth;
            PlateHeight = data.PlateHeight;
            Prefix = data.Prefix;
            StartNo = data.StartNo;
            AssemblyPrefix = data.AssPrefix;
            AssemblyStartNo = data.AssStartNo;
            Material = data.Material;
            PartName = data.Name;
            PartClass = data.Class;
            Comment = data.Comment;
            DepthType = data.DepthType;
            FitPlates = data.FitPlates;
            Depth = data.Depth;
            CreatePlate = data.CreatePlate;
            Overlaps = GetOverlaps(data);
            UdaNames = GetUdaNames(data);
            UdaTypes = GetUdaTypes(data);
            UdaValues = GetUdaValues(data);
            // Has to run after every list is built: it loops over heightLimitsPerSide and
            // roofTypesPerSide, which are still null before CalculateMaxRoofHeights assigns them.
            SetDefaultValues();
        }

        /// <summary>
        /// Twenty roof angles in radians. Unset entries stay as the plugin's default value until
        /// SetDefaultValues replaces them with π/4. The Count also sizes every per-side list.
        /// </summary>
        public List<double> RoofAngles
        {
            get
            {
                return roofAngles;
            }
            private set
            {
                roofAngles = value;
            }
        }

        /// <summary>
        /// Twenty per-side maximum heights. Unlike most properties the setter is public, so callers
        /// can swap the whole list.
        /// </summary>
        public List<double> MaxSideHeights
        {
            get
            {
                return maxSideHeights;
            }
            set
            {
                maxSideHeights = value;
            }
        }

        public List<double> SideAngles
        {
            get
            {
                return sideAngles;
            }
            private set
            {
                sideAngles = value;
            }
        }

        public List<double> SideHeights
        {
            get
            {
                return sideHeights;
            }
            private set
            {
                sideHeights = value;
            }
        }

        /// <summary>
        /// Per-side maximum roof heights, indexed by side number rather than by dialog group; 20
        /// entries.
        /// </summary>
        public List<double> MaxRoofHeights
        {
            get
            {
                return maxRoofHeights;
            }
            private set
            {
                maxRoofHeights = value;
            }
        }

        /// <summary>
        /// Only the seven dialog roof heights, with no padding.
        /// </summary>
        public List<double> RoofHeights
        {
            get
            {
                return roofHeights;
            }
            private set
            {
                roofHeights = value;
            }
        }

        public List<int> CreateRoofFlags
        {
            get
            {
                return createRoofFlags;
            }
            private set
            {
                createRoofFlags = value;
            }
        }

        public List<int> SideCreateRoofFlags
        {
            get
            {
                return sideCreateRoofFlags;
            }
            private set
            {
                sideCreateRoofFlags = value;
            }
        }

        /// <summary>
        /// Only the seven dialog height limits; the per-side version is heightLimitsPerSide.
        /// </summary>
        public List<int> HeightLimits
        {
            get
            {
                return heightLimits;
            }
            private set
            {
                heightLimits = value;
            }
        }

        /// <summary>
        /// Twenty overhang type codes; unset entries become 1 in SetDefaultValues.
        /// </summary>
        public List<int> HangOverTypes
        {
            get
            {
                return hangOverTypes;
            }
            private set
            {
                hangOverTypes = value;
            }
        }

        public double PlateThickness
        {
            get { return plateThickness; }
            private set { plateThickness = value; }
        }

        public double PlateWidth
        {
            get { return plateWidth; }
            private set { plateWidth = value; }
        }

        public double PlateHeight
        {
            get { return plateHeight; }
            private set { plateHeight = value; }
        }

        public string Prefix
        {
            get { return prefix; }
            private set { prefix = value; }
        }

        public int StartNo
        {
            get { return startNo; }
            private set { startNo = value; }
        }

        public string AssemblyPrefix
        {
            get { return assemblyPrefix; }
            private set { assemblyPrefix = value; }
        }

        public int AssemblyStartNo
        {
            get { return assemblyStartNo; }
            private set { assemblyStartNo = value; }
        }

        public string Material
        {
            get { return material; }
            private set { material = value; }
        }

        public string PartName
        {
            get
            {
                return partName;
            }
            private set
            {
                partName = value;
            }
        }

        public string PartClass
        {
            get { return partClass; }
            private set { partClass = value; }
        }

        public string Comment
        {
            get { return comment; }
            private set { comment = value; }
        }

        public int DepthType
        {
            get
            {
                return depthType;
            }
            private set
            {
                depthType = value;
            }
        }

        public int FitPlates
        {
            get
            {
                return fitPlates;
            }
            private set
            {
                fitPlates = value;
            }
        }

        public double Depth
        {
            get
            {
                return depth;
            }
            private set
            {
                depth = value;
            }
        }

        public int CreatePlate
        {
            get
            {
                return createPlate;
            }
            private set
            {
                createPlate = value;
            }
        }

        /// <summary>
        /// Twenty overlap values, either one shared value repeated or individual values, depending
        /// on OverlapType.
        /// </summary>
        public List<double> Overlaps
        {
            get
            {
                return overlaps;
            }
            private set
            {
                overlaps = value;
            }
        }

        /// <summary>
        /// UdaNames, UdaTypes and UdaValues are parallel five-entry lists: index i in each
        /// describes the same attribute.
        /// </summary>
        public List<string> UdaNames
        {
            get
            {
                return udaNames;
            }
            private set
            {
                udaNames = value;
            }
        }

        public List<int> UdaTypes
        {
            get
            {
                return udaTypes;
            }
            private set
            {
                udaTypes = value;
            }
        }

        public List<string> UdaValues
        {
            get
            {
                return udaValues;
            }
            private set
            {
                udaValues = value;
            }
        }

        /// <summary>
        /// Set true by the constructor and cleared only by ReadInputPoints when input is missing or
        /// unreadable.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return isValid;
            }
            private set
            {
                isValid = value;
            }
        }

        public Model TeklaModel
        {
            get
            {
                return teklaModel;
            }
            private set
            {
                teklaModel = value;
            }
        }

        /// <summary>
        /// Picked points after projection, pruning and capping; never null once ReadInputPoints has
        /// run.
        /// </summary>
        public List<Point> Points
        {
            get
            {
                return points;
            }
            set
            {
                points = value;
            }
        }

        /// <summary>
        /// Loads and prepares the points. Failure does not throw: IsValid goes false and processing
        /// continues on an empty list, so callers must check IsValid afterwards.
        /// </summary>
        public void ReadInputPoints(List<PluginBase.InputDefinition> inputDefinitions, PrivoRix localization)
        {
            try
            {
                inputs = inputDefinitions;
                // With no definitions Points is not assigned here. It stays null on a first call
                // and is replaced by an empty list just below.
                if (inputs == null || inputs.Count == 0)
                {
                    IsValid = false;
                }
                else
                {
                    // The "as" cast gives null when the input is not an ArrayList. That null is
                    // caught by the check below, and any exception lands in the catch.
                    Points = Tools.ArrayListToList(inputDefinitions[0].GetInput() as System.Collections.ArrayList);
                }
                if (Points == null)
                {
                    IsValid = false;
                    Points = new List<Point>();
                }
            }
            catch
            {
                // Any exception while reading input ends the same way as missing input: invalid,
                // with an empty list, so the steps after the try never see null.
                IsValid = false;
                Points = new List<Point>();
            }
            // Runs even when IsValid is false; an empty list passes through, because projection
            // needs at least three points.
            Points = ProjectPointsToPlane(Points);
            // The return value is ignored, so any pruning has to happen on the Points list itself.
            Tools.RemovePointsOnLine(Points);
            // Keeps the first 19 points and the last one. For example, 25 points: RemoveRange(19,
            // 5) drops indexes 19 to 23 and leaves 0 to 18 plus the old 24, 20 in all.
            if (Points.Count > 20)
            {
                Points.RemoveRange(19, Points.Count - 20);
                // Tells the user the point list was cut, using a localized text found by resource
                // id.
                operation.DisplayPrompt(localization.GetText(StringResources.GetString(4675)));
            }
        }

        /// <summary>
        /// Changes the given list in place and returns that same list. Fewer than three points are
        /// returned unchanged, with their Z kept.
        /// </summary>
        private List<Point> ProjectPointsToPlane(List<Point> pointList)
        {
            if (pointList.Count >= 3)
            {
                SetPlane plane = new SetPlane(new Model());
                plane.AddList(pointList);
                plane.Begin(Tools.GetCoordFromPointList(pointList));
                for (int index = 0; index < pointList.Count; index++)
                {
                    // Z is zeroed between Begin and End, so the zeros apply in the coordinate
                    // system set up from the points, not in the global one.
                    pointList[index].Z = 0;
                }
                plane.End();
            }
            return pointList;
        }

        /// <summary>
        /// With inputOnly false, the seven dialog roof heights are followed by 13 entries of 20000,
        /// for 20 in all; with inputOnly true only the seven are returned.
        /// </summary>
        private List<double> GetRoofHeights(StructuresData data, bool inputOnly)
        {
            List<double> result = new List<double>();
            result.Add(data.RoofHeight1);
            result.Add(data.RoofHeight2);
            result.Add(data.RoofHeight3);
            result.Add(data.RoofHeight4);
            result.Add(data.RoofHeight5);
            result.Add(data.RoofHeight6);
            result.Add(data.RoofHeight7);
            if (!inputOnly)
            {
                // Padding only for indexes 7 to 19; CalculateMaxRoofHeights reads just the first
                // sideGroups.Count (7) entries.
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
                result.Add(20000);
            }
            return result;
        }

        /// <summary>
        /// Same layout as GetRoofHeights: seven dialog limits, padded with 13 zeros when inputOnly
        /// is false.
        /// </summary>
        private List<int> GetHeightLimits(StructuresData data, bool inputOnly)
        {
            List<int> result = new List<int>();
            result.Add(data.HeightLimit1);
            result.Add(data.HeightLimit2);
            result.Add(data.HeightLimit3);
            result.Add(data.HeightLimit4);
            result.Add(data.HeightLimit5);
            result.Add(data.HeightLimit6);
            result.Add(data.HeightLimit7);
            if (!inputOnly)
            {
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
                result.Add(0);
            }
            return result;
        }

        /// <summary>
        /// Always 20 entries: the seven dialog roof types and then 13 zeros.
        /// </summary>
        private List<int> GetRoofTypes(StructuresData data)
        {
            List<int> result = new List<int>();
            result.Add(data.RoofType1);
            result.Add(data.RoofType2);
            result.Add(data.RoofType3);
            result.Add(data.RoofType4);
            result.Add(data.RoofType5);
            result.Add(data.RoofType6);
            result.Add(data.RoofType7);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            result.Add(0);
            return result;
        }

        /// <summary>
        /// Angle1 to Angle20 in radians; values the plugin reports as default pass through
        /// unconverted, so SetDefaultValues can still spot them.
        /// </summary>
        private List<double> GetRoofAngles(StructuresData data)
        {
            List<double> result = new List<double>();
            result.Add(DegreesToRadians(data.Angle1));
            result.Add(DegreesToRadians(data.Angle2));
            result.Add(DegreesToRadians(data.Angle3));
            result.Add(DegreesToRadians(data.Angle4));
            result.Add(DegreesToRadians(data.Angle5));
            result.Add(DegreesToRadians(data.Angle6));
            result.Add(DegreesToRadians(data.Angle7));
            result.Add(DegreesToRadians(data.Angle8));
            result.Add(DegreesToRadians(data.Angle9));
            result.Add(DegreesToRadians(data.Angle10));
            result.Add(DegreesToRadians(data.Angle11));
            result.Add(DegreesToRadians(data.Angle12));
            result.Add(DegreesToRadians(data.Angle13));
            result.Add(DegreesToRadians(data.Angle14));
            result.Add(DegreesToRadians(data.Angle15));
            result.Add(DegreesToRadians(data.Angle16));
            result.Add(DegreesToRadians(data.Angle17));
            result.Add(DegreesToRadians(data.Angle18));
            result.Add(DegreesToRadians(data.Angle19));
            result.Add(DegreesToRadians(data.Angle20));
            return result;
        }

        /// <summary>
        /// HangOverType1 to HangOverType20 copied as entered; defaults are resolved later in
        /// SetDefaultValues.
        /// </summary>
        private List<int> GetHangOverTypes(StructuresData data)
        {
            List<int> result = new List<int>();
            result.Add(data.HangOverType1);
            result.Add(data.HangOverType2);
            result.Add(data.HangOverType3);
            result.Add(data.HangOverType4);
            result.Add(data.HangOverType5);
            result.Add(data.HangOverType6);
            result.Add(data.HangOverType7);
            result.Add(data.HangOverType8);
            result.Add(data.HangOverType9);
            result.Add(data.HangOverType10);
            result.Add(data.HangOverType11);
            result.Add(data.HangOverType12);
            result.Add(data.HangOverType13);
            result.Add(data.HangOverType14);
            result.Add(data.HangOverType15);
            result.Add(data.HangOverType16);
            result.Add(data.HangOverType17);
            result.Add(data.HangOverType18);
            result.Add(data.HangOverType19);
            result.Add(data.HangOverType20);
            return result;
        }

        /// <summary>
        /// Always 20 entries. When SetHeight is 1, Height1 is repeated for every index; otherwise
        /// Height1 to Height20 are taken in order.
        /// </summary>
        private List<double> GetHeights(StructuresData data)
        {
            List<double> result = new List<double>();
            int setHeight = data.SetHeight;
            if (setHeight == 1)
            {
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
                result.Add(data.Height1);
            }
            else
            {
                result.Add(data.Height1);
                result.Add(data.Height2);
                result.Add(data.Height3);
                result.Add(data.Height4);
                result.Add(data.Height5);
                result.Add(data.Height6);
                result.Add(data.Height7);
                result.Add(data.Height8);
                result.Add(data.Height9);
                result.Add(data.Height10);
                result.Add(data.Height11);
                result.Add(data.Height12);
                result.Add(data.Height13);
                result.Add(data.Height14);
                result.Add(data.Height15);
                result.Add(data.Height16);
                result.Add(data.Height17);
                result.Add(data.Height18);
                result.Add(data.Height19);
                result.Add(data.Height20);
            }
            return result;
        }

        /// <summary>
        /// Side angles come from the second block of dialog fields, Angle21 to Angle40, so index 0
        /// here matches Angle21.
        /// </summary>
        private List<double> GetSideAngles(StructuresData data)
        {
            List<double> result = new List<double>();
            result.Add(DegreesToRadians(data.Angle21));
            result.Add(DegreesToRadians(data.Angle22));
            result.Add(DegreesToRadians(data.Angle23));
            result.Add(DegreesToRadians(data.Angle24));
            result.Add(DegreesToRadians(data.Angle25));
            result.Add(DegreesToRadians(data.Angle26));
            result.Add(DegreesToRadians(data.Angle27));
            result.Add(DegreesToRadians(data.Angle28));
            result.Add(DegreesToRadians(data.Angle29));
            result.Add(DegreesToRadians(data.Angle30));
            result.Add(DegreesToRadians(data.Angle31));
            result.Add(DegreesToRadians(data.Angle32));
            result.Add(DegreesToRadians(data.Angle33));
            result.Add(DegreesToRadians(data.Angle34));
            result.Add(DegreesToRadians(data.Angle35));
            result.Add(DegreesToRadians(data.Angle36));
            result.Add(DegreesToRadians(data.Angle37));
            result.Add(DegreesToRadians(data.Angle38));
            result.Add(DegreesToRadians(data.Angle39));
            result.Add(DegreesToRadians(data.Angle40));
            return result;
        }

        /// <summary>
        /// Height21 to Height40; index 0 matches Height21.
        /// </summary>
        private List<double> GetSideHeights(StructuresData data)
        {
            List<double> result = new List<double>();
            result.Add(data.Height21);
            result.Add(data.Height22);
            result.Add(data.Height23);
            result.Add(data.Height24);
            result.Add(data.Height25);
            result.Add(data.Height26);
            result.Add(data.Height27);
            result.Add(data.Height28);
            result.Add(data.Height29);
            result.Add(data.Height30);
            result.Add(data.Height31);
            result.Add(data.Height32);
            result.Add(data.Height33);
            result.Add(data.Height34);
            result.Add(data.Height35);
            result.Add(data.Height36);
            result.Add(data.Height37);
            result.Add(data.Height38);
            result.Add(data.Height39);
            result.Add(data.Height40);
            return result;
        }

        /// <summary>
        /// CreateRoof1 to CreateRoof20 as raw ints; defaults become 0 in SetDefaultValues.
        /// </summary>
        private List<int> GetCreateRoofFlags(StructuresData data)
        {
            List<int> result = new List<int>();
            result.Add(data.CreateRoof1);
            result.Add(data.CreateRoof2);
            result.Add(data.CreateRoof3);
            result.Add(data.CreateRoof4);
            result.Add(data.CreateRoof5);
            result.Add(data.CreateRoof6);
            result.Add(data.CreateRoof7);
            result.Add(data.CreateRoof8);
            result.Add(data.CreateRoof9);
            result.Add(data.CreateRoof10);
            result.Add(data.CreateRoof11);
            result.Add(data.CreateRoof12);
            result.Add(data.CreateRoof13);
            result.Add(data.CreateRoof14);
            result.Add(data.CreateRoof15);
            result.Add(data.CreateRoof16);
            result.Add(data.CreateRoof17);
            result.Add(data.CreateRoof18);
            result.Add(data.CreateRoof19);
            result.Add(data.CreateRoof20);
            return result;
        }

        /// <summary>
        /// CreateRoof21 to CreateRoof40, index 0 matching CreateRoof21.
        /// </summary>
        private List<int> GetSideCreateRoofFlags(StructuresData data)
        {
            List<int> result = new List<int>();
            result.Add(data.CreateRoof21);
            result.Add(data.CreateRoof22);
            result.Add(data.CreateRoof23);
            result.Add(data.CreateRoof24);
            result.Add(data.CreateRoof25);
            result.Add(data.CreateRoof26);
            result.Add(data.CreateRoof27);
            result.Add(data.CreateRoof28);
            result.Add(data.CreateRoof29);
            result.Add(data.CreateRoof30);
            result.Add(data.CreateRoof31);
            result.Add(data.CreateRoof32);
            result.Add(data.CreateRoof33);
            result.Add(data.CreateRoof34);
            result.Add(data.CreateRoof35);
            result.Add(data.CreateRoof36);
            result.Add(data.CreateRoof37);
            result.Add(data.CreateRoof38);
            result.Add(data.CreateRoof39);
            result.Add(data.CreateRoof40);
            return result;
        }

        /// <summary>
        /// OverlapType 0 repeats RoofOverlap 20 times. Any other value, including a default one,
        /// takes Overlap1 to Overlap20 individually.
        /// </summary>
        private List<double> GetOverlaps(StructuresData data)
        {
            List<double> result = new List<double>();
            int overlapType = data.OverlapType;
            if (overlapType == 0)
            {
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
                result.Add(data.RoofOverlap);
            }
            else
            {
                result.Add(data.Overlap1);
                result.Add(data.Overlap2);
                result.Add(data.Overlap3);
                result.Add(data.Overlap4);
                result.Add(data.Overlap5);
                result.Add(data.Overlap6);
                result.Add(data.Overlap7);
                result.Add(data.Overlap8);
                result.Add(data.Overlap9);
                result.Add(data.Overlap10);
                result.Add(data.Overlap11);
                result.Add(data.Overlap12);
                result.Add(data.Overlap13);
                result.Add(data.Overlap14);
                result.Add(data.Overlap15);
                result.Add(data.Overlap16);
                result.Add(data.Overlap17);
                result.Add(data.Overlap18);
                result.Add(data.Overlap19);
                result.Add(data.Overlap20);
            }
            return result;
        }

        /// <summary>
        /// Seven groups, one per Sides field. Group g lists the side indexes that take the group's
        /// height, roof height, limit and type.
        /// </summary>
        private List<List<int>> GetSideGroups(StructuresData data)
        {
            List<List<int>> result = new List<List<int>>();
            result.Add(ParseSideIndexes(data.Sides1));
            result.Add(ParseSideIndexes(data.Sides2));
            result.Add(ParseSideIndexes(data.Sides3));
            result.Add(ParseSideIndexes(data.Sides4));
            result.Add(ParseSideIndexes(data.Sides5));
            result.Add(ParseSideIndexes(data.Sides6));
            result.Add(ParseSideIndexes(data.Sides7));
            return result;
        }

        /// <summary>
        /// Splits on ';' and keeps each non-negative integer in order, duplicates included. For
        /// example "0;2;x;-1;2" gives [0, 2, 2]. sides must not be null, or Split throws.
        /// </summary>
        private List<int> ParseSideIndexes(string sides)
        {
            List<int> result = new List<int>();
            string[] parts = sides.Split(';');
            foreach (string part in parts)
            {
                int index = -1;
                // Empty parts, text and negative numbers are dropped quietly. Kept indexes must be
                // below 20, because the per-side lists are indexed with them directly.
                if (int.TryParse(part, out index) && index >= 0)
                {
                    result.Add(index);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts degrees to radians, for example 90 to 90 / 180 * π ≈ 1.5708.
        /// </summary>
        private double DegreesToRadians(double angle)
        {
            // A default value is returned unchanged rather than scaled, so the later
            // IsDefaultValue checks in SetDefaultValues still recognize it.
            if (!plugin.IsDefaultValue(angle))
            {
                angle = angle / 180 * Math.PI;
            }
            return angle;
        }

        /// <summary>
        /// Gives each side the largest height among the groups that list it. Sides named by no
        /// group keep constants.DEF, which SetDefaultValues may replace.
        /// </summary>
        private List<double> CalculateMaxSideHeights(List<List<int>> sideGroups, List<double> heights)
        {
            List<double> result = CreateDefaultDoubleList();
            if (heightSetType == 1)
            {
                // In single-height mode the side groups are ignored, and the 20-entry heights list
                // (Height1 repeated) becomes the result itself, not a copy.
                result = heights;
            }
            else
            {
                for (int group = 0; group < sideGroups.Count; group++)
                {
                    // Group g uses heights[g], so groups 0 to 6 take Height1 to Height7.
                    double height = heights[group];
                    if (plugin.IsDefaultValue(height))
                    {
                        // An unset group height counts as 20000 before comparison, so it can
                        // outrank explicit lower heights on shared sides.
                        height = 20000;
                    }
                    List<int> sides = sideGroups[group];
                    for (int index = 0; index < sides.Count; index++)
                    {
                        int side = sides[index];
                        // Only a larger height replaces the current one. For example, Sides1 "2"
                        // with 3000 and Sides2 "2" with 5000 gives side 2 5000; reversing the
                        // heights still gives 5000.
                        if (Compare.GT(height, result[side]))
                        {
                            result[side] = height;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Spreads the seven group values onto sides. Roof height takes the largest value per side,
        /// while height limit and roof type are simply overwritten.
        /// </summary>
        private List<double> CalculateMaxRoofHeights(List<List<int>> sideGroups, List<double> roofHeightValues, List<int> heightLimitValues, List<int> roofTypeValues, out List<int> sideHeightLimits, out List<int> sideRoofTypes)
        {
            List<double> result = CreateDefaultDoubleList();
            sideHeightLimits = CreateHeightLimitList();
            sideRoofTypes = CreateRoofTypeList();
            for (int group = 0; group < sideGroups.Count; group++)
            {
                // Indexes past the first seven entries of the padded lists are never read, because
                // group stops at sideGroups.Count (7).
                double roofHeight = roofHeightValues[group];
                int heightLimit = heightLimitValues[group];
                int roofType = roofTypeValues[group];
                // Unset roof height becomes 20000, unset limit and type become 0, all before they
                // are spread to the sides.
                if (plugin.IsDefaultValue(roofHeight))
                {
                    roofHeight = 20000;
                }
                if (plugin.IsDefaultValue(heightLimit))
                {
                    heightLimit = 0;
                }
                if (plugin.IsDefaultValue(roofType))
                {
                    roofType = 0;
                }
                List<int> sides = sideGroups[group];
                for (int index = 0; index < sides.Count; index++)
                {
                    int side = sides[index];
                    // Same max rule as CalculateMaxSideHeights: a lower roof height from a later
                    // group does not replace a higher one.
                    if (Compare.GT(roofHeight, result[side]))
                    {
                        result[side] = roofHeight;
                    }
                    // The last group naming a side wins. For example, if Sides1 and Sides3 both
                    // list side 4, side 4 gets group 3's limit and type even when group 1 had the
                    // higher roof height.
                    sideHeightLimits[side] = heightLimit;
                    sideRoofTypes[side] = roofType;
                }
            }
            return result;
        }

        /// <summary>
        /// One zero per roof angle (20) so that any side index below 20 can be written;
        /// CreateRoofTypeList below is built the same way.
        /// </summary>
        private List<int> CreateHeightLimitList()
        {
            List<int> result = new List<int>();
            for (int index = 0; index < RoofAngles.Count; index++)
            {
                result.Add(0);
            }
            return result;
        }

        private List<int> CreateRoofTypeList()
        {
            List<int> result = new List<int>();
            for (int index = 0; index < RoofAngles.Count; index++)
            {
                result.Add(0);
            }
            return result;
        }

        /// <summary>
        /// Starts each entry at constants.DEF so the Compare.GT checks can replace it and untouched
        /// sides stay marked as unset.
        /// </summary>
        private List<double> CreateDefaultDoubleList()
        {
            List<double> result = new List<double>();
            for (int index = 0; index < RoofAngles.Count; index++)
            {
                result.Add(constants.DEF);
            }
            return result;
        }

        /// <summary>
        /// Five attribute names, matched by index with GetUdaTypes and GetUdaValues.
        /// </summary>
        private List<string> GetUdaNames(StructuresData data)
        {
            List<string> result = new List<string>();
            result.Add(data.UdaNameOne);
            result.Add(data.UdaNameTwo);
            result.Add(data.UdaNameThree);
            result.Add(data.UdaNameFour);
            result.Add(data.UdaNameFive);
            return result;
        }

        private List<int> GetUdaTypes(StructuresData data)
        {
            List<int> result = new List<int>();
            result.Add(data.UdaType1);
            result.Add(data.UdaType2);
            result.Add(data.UdaType3);
            result.Add(data.UdaType4);
            result.Add(data.UdaType5);
            return result;
        }

        private List<string> GetUdaValues(StructuresData data)
        {
            List<string> result = new List<string>();
            result.Add(data.UdaValue1);
            result.Add(data.UdaValue2);
            result.Add(data.UdaValue3);
            result.Add(data.UdaValue4);
            result.Add(data.UdaValue5);
            return result;
        }

        /// <summary>
        /// Replaces plugin default values with fixed fallbacks, list by list. Prefix, StartNo,
        /// plate width and height, PartName, Comment and the UDA lists are left as entered.
        /// </summary>
        private void SetDefaultValues()
        {
            for (int index = 0; index < HangOverTypes.Count; index++)
            {
                if (plugin.IsDefaultValue(HangOverTypes[index]))
                {
                    HangOverTypes[index] = 1;
                }
            }
            for (int index = 0; index < Overlaps.Count; index++)
            {
                if (plugin.IsDefaultValue(Overlaps[index]))
                {
                    Overlaps[index] = 0;
                }
            }
            // HeightLimits holds only the seven dialog entries here; the 20-entry per-side list is
            // handled in the next loop.
            for (int index = 0; index < HeightLimits.Count; index++)
            {
                if (plugin.IsDefaultValue(HeightLimits[index]))
                {
                    HeightLimits[index] = 0;
                }
            }
            for (int index = 0; index < heightLimitsPerSide.Count; index++)
            {
                if (plugin.IsDefaultValue(heightLimitsPerSide[index]))
                {
                    heightLimitsPerSide[index] = 0;
                }
            }
            for (int index = 0; index < roofTypesPerSide.Count; index++)
            {
                if (plugin.IsDefaultValue(roofTypesPerSide[index]))
                {
                    roofTypesPerSide[index] = 0;
                }
            }
            // Sides that no group named still hold constants.DEF from CreateDefaultDoubleList and
            // get 20000 here if the plugin reports that value as default.
            for (int index = 0; index < MaxRoofHeights.Count; index++)
            {
                if (plugin.IsDefaultValue(MaxRoofHeights[index]))
                {
                    MaxRoofHeights[index] = 20000D;
                }
            }
            // 0.7853981633974483 is π/4 radians, i.e. 45 degrees, used for any roof angle left
            // unset.
            for (int index = 0; index < RoofAngles.Count; index++)
            {
                if (plugin.IsDefaultValue(RoofAngles[index]))
                {
                    RoofAngles[index] = 0.7853981633974483;
                }
            }
            // In single-height mode this list is the heights list from GetHeights, so the 20000
            // fallback changes that same list.
            for (int index = 0; index < MaxSideHeights.Count; index++)
            {
                if (plugin.IsDefaultValue(MaxSideHeights[index]))
                {
                    MaxSideHeights[index] = 20000D;
                }
            }
            for (int index = 0; index < CreateRoofFlags.Count; index++)
            {
                if (plugin.IsDefaultValue(CreateRoofFlags[index]))
                {
                    CreateRoofFlags[index] = 0;
                }
            }
            // Side angles fall back to π/4 radians as well.
            for (int index = 0; index < SideAngles.Count; index++)
            {
                if (plugin.IsDefaultValue(SideAngles[index]))
                {
                    SideAngles[index] = 0.7853981633974483;
                }
            }
            for (int index = 0; index < SideHeights.Count; index++)
            {
                if (plugin.IsDefaultValue(SideHeights[index]))
                {
                    SideHeights[index] = 20000D;
                }
            }
            for (int index = 0; index < SideCreateRoofFlags.Count; index++)
            {
                if (plugin.IsDefaultValue(SideCreateRoofFlags[index]))
                {
                    SideCreateRoofFlags[index] = 0;
                }
            }
            // Fallback thickness of 20, in the same units as the other dialog dimensions.
            if (plugin.IsDefaultValue(PlateThickness))
            {
                PlateThickness = 20;
            }
            if (plugin.IsDefaultValue(PartClass))
            {
                // PartClass and Material fall back to texts looked up by resource id rather than
                // to literals.
                PartClass = StringResources.GetString(4700);
            }
            if (plugin.IsDefaultValue(DepthType))
            {
                DepthType = 0;
            }
            if (plugin.IsDefaultValue(FitPlates))
            {
                FitPlates = 1;
            }
            if (plugin.IsDefaultValue(CreatePlate))
            {
                CreatePlate = 0;
            }
            if (plugin.IsDefaultValue(Depth))
            {
                Depth = 0;
            }
            if (plugin.IsDefaultValue(Material))
            {
                Material = StringResources.GetString(4510);
            }
        }

        /// <summary>
        /// Backing lists for the properties above; they are built in the constructor and then
        /// edited in place by SetDefaultValues.
        /// </summary>
        private System.Collections.Generic.List<double> roofAngles;
        private System.Collections.Generic.List<double> maxSideHeights;
        private System.Collections.Generic.List<double> sideAngles;
        private System.Collections.Generic.List<double> sideHeights;
        private System.Collections.Generic.List<double> maxRoofHeights;
        private System.Collections.Generic.List<double> roofHeights;

        private System.Collections.Generic.List<int> createRoofFlags;
        private System.Collections.Generic.List<int> sideCreateRoofFlags;
        private System.Collections.Generic.List<int> heightLimits;
        private System.Collections.Generic.List<int> hangOverTypes;
        /// <summary>
        /// Public per-side roof types and height limits, 20 entries each, indexed by side number
        /// and filled by CalculateMaxRoofHeights.
        /// </summary>
        public System.Collections.Generic.List<int> roofTypesPerSide;
        public System.Collections.Generic.List<int> heightLimitsPerSide;

        /// <summary>
        /// Copy of data.SetHeight; the value 1 selects single-height mode in
        /// CalculateMaxSideHeights.
        /// </summary>
        private int heightSetType;

        private double plateThickness;
        private double plateWidth;
        private double plateHeight;

        private string prefix;
        private int startNo;
        private string assemblyPrefix;
        private int assemblyStartNo;
        private string material;
        private string partName;
        private string partClass;
        private string comment;
        private int depthType;
        private int fitPlates;
        private double depth;
        private int createPlate;
        private System.Collections.Generic.List<double> overlaps;
        private System.Collections.Generic.List<string> udaNames;
        private System.Collections.Generic.List<int> udaTypes;
        private System.Collections.Generic.List<string> udaValues;

        /// <summary>
        /// Cleared only by ReadInputPoints; the constructor sets it true first.
        /// </summary>
        private bool isValid;

        private Model teklaModel;

        /// <summary>
        /// Null until ReadInputPoints runs; afterwards it is always a list, possibly empty.
        /// </summary>
        private System.Collections.Generic.List<Point> points;
    }
}
