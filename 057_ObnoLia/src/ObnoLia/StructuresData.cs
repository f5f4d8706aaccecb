/*
 * Holds the plugin's input values. Each public field is bound through StructuresField to an
 * attribute name, and that name often differs from the field name: "mainLeft" feeds MainLeftSlab
 * and "rightSecondFilt" feeds RightSecondaryFilter. Fields are grouped by side (left, main, right)
 * for distances and object selection, then hold slab creation data, unify tolerances and the
 * settings for the two border members. The code shown reads only UnifyBiggerTolerance and
 * UnifySmallerTolerance, in InitializeTolerances.
 */
namespace ObnoLia
{
    /// <summary>
    /// The binding matches fields by the attribute string, so renaming a C# field keeps its
    /// attribute, but editing the string changes which attribute the field is read from.
    /// </summary>
    public class StructuresData
    {
        /// <summary>
        /// Six distances, a left and a right value for each of the left, main and right sides.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("leftLeftDist")]
        public double LeftLeftDist;
        [Tekla.Structures.Plugins.StructuresField("leftRightDist")]
        public double LeftRightDist;
        [Tekla.Structures.Plugins.StructuresField("mainLeftDist")]
        public double MainLeftDist;
        [Tekla.Structures.Plugins.StructuresField("mainRightDist")]
        public double MainRightDist;
        [Tekla.Structures.Plugins.StructuresField("rightLeftDist")]
        public double RightLeftDist;
        [Tekla.Structures.Plugins.StructuresField("rightRightDist")]
        public double RightRightDist;
        /// <summary>
        /// These are ints bound to "mainLeft" and "mainRight", although the field names end in
        /// Slab.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("mainLeft")]
        public int MainLeftSlab;
        [Tekla.Structures.Plugins.StructuresField("mainRight")]
        public int MainRightSlab;
        /// <summary>
        /// Each side has four object-selection fields: an int switch and three strings for classes,
        /// names and a filter. The same set is repeated for the left main, right main and right
        /// secondary objects.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("leftSecondObj")]
        public int LeftSecondaryObjects;
        [Tekla.Structures.Plugins.StructuresField("leftSecondClass")]
        public string LeftSecondaryClasses;
        [Tekla.Structures.Plugins.StructuresField("leftSecondName")]
        public string LeftSecondaryNames;
        [Tekla.Structures.Plugins.StructuresField("leftSecondFilter")]
        public string LeftSecondaryFilter;
        [Tekla.Structures.Plugins.StructuresField("leftMainObjects")]
        public int LeftMainObjects;
        [Tekla.Structures.Plugins.StructuresField("leftMainClass")]
        public string LeftMainClasses;
        [Tekla.Structures.Plugins.StructuresField("leftMainName")]
        public string LeftMainNames;
        [Tekla.Structures.Plugins.StructuresField("leftMainFilter")]
        public string LeftMainFilter;
        [Tekla.Structures.Plugins.StructuresField("rightMainObjects")]
        public int RightMainObjects;
        [Tekla.Structures.Plugins.StructuresField("rightMainClass")]
        public string RightMainClasses;
        [Tekla.Structures.Plugins.StructuresField("rightMainName")]
        public string RightMainNames;
        [Tekla.Structures.Plugins.StructuresField("rightMainFilter")]
        public string RightMainFilter;
        [Tekla.Structures.Plugins.StructuresField("rightSecondObj")]
        public int RightSecondaryObjects;
        [Tekla.Structures.Plugins.StructuresField("rightSecondClass")]
        public string RightSecondaryClasses;
        [Tekla.Structures.Plugins.StructuresField("rightSecondName")]
        public string RightSecondaryNames;
        [Tekla.Structures.Plugins.StructuresField("rightSecondFilt")]
        public string RightSecondaryFilter;
        /// <summary>
        /// Slab profile thickness and width are ints, unlike the double distances above.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("slabProfileThick")]
        public int SlabProfileThickness;
        [Tekla.Structures.Plugins.StructuresField("slabProfileWid")]
        public int SlabProfileWidth;
        [Tekla.Structures.Plugins.StructuresField("slabPrefix")]
        public string SlabPrefix;
        /// <summary>
        /// Each slab and border has two prefix and start-number pairs, the second named with a 2.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("slabPrefix2")]
        public string SlabPrefix2;
        [Tekla.Structures.Plugins.StructuresField("slabStartNum")]
        public int SlabStartNum;
        [Tekla.Structures.Plugins.StructuresField("slabStartNum2")]
        public int SlabStartNum2;
        [Tekla.Structures.Plugins.StructuresField("slabMaterial")]
        public string SlabMaterial;
        [Tekla.Structures.Plugins.StructuresField("slabName")]
        public string SlabName;
        [Tekla.Structures.Plugins.StructuresField("slabClass")]
        public string SlabClass;
        [Tekla.Structures.Plugins.StructuresField("slabComment")]
        public string SlabComment;
        [Tekla.Structures.Plugins.StructuresField("slabFinish")]
        public string SlabFinish;
        /// <summary>
        /// This double is bound to "playBetweenSlab".
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("playBetweenSlab")]
        public double PlayBetweenSlabs;
        [Tekla.Structures.Plugins.StructuresField("slabType")]
        public int SlabType;
        [Tekla.Structures.Plugins.StructuresField("slabBeamPrefix")]
        public string SlabBeamPrefix;
        [Tekla.Structures.Plugins.StructuresField("slabJoin")]
        public int SlabJoin;
        [Tekla.Structures.Plugins.StructuresField("unifySlabs")]
        public int UnifySlabs;
        /// <summary>
        /// InitializeTolerances copies this value into pointTolerance.maxBiggerTolerance and into
        /// each of the four offsets.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("unifyBigToler")]
        public double UnifyBiggerTolerance;
        /// <summary>
        /// InitializeTolerances copies this value into pointTolerance.maxSmallerTolerance.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("unifySmallToler")]
        public double UnifySmallerTolerance;
        /// <summary>
        /// The angle tolerance is not read by InitializeTolerances.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("unifyAngleToler")]
        public double UnifyAngleTolerance;
        /// <summary>
        /// The left border group mirrors the right border group field for field: switch, profile,
        /// prefixes, start numbers, name, class, comment, finish and rotation.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("leftBorder")]
        public int LeftBorder;
        [Tekla.Structures.Plugins.StructuresField("leftBorderProf")]
        public string LeftBorderProfile;
        [Tekla.Structures.Plugins.StructuresField("leftBorderPrefix")]
        public string LeftBorderPrefix;
        [Tekla.Structures.Plugins.StructuresField("leftBorderPrefix2")]
        public string LeftBorderPrefix2;
        [Tekla.Structures.Plugins.StructuresField("leftBorStartNum")]
        public int LeftBorderStartNum;
        [Tekla.Structures.Plugins.StructuresField("leftBorStartNum2")]
        public int LeftBorderStartNum2;
        [Tekla.Structures.Plugins.StructuresField("leftBorderName")]
        public string LeftBorderName;
        [Tekla.Structures.Plugins.StructuresField("leftBorderClass")]
        public string LeftBorderClass;
        [Tekla.Structures.Plugins.StructuresField("leftBorderComnt")]
        public string LeftBorderComment;
        [Tekla.Structures.Plugins.StructuresField("leftBorderFinish")]
        public string LeftBorderFinish;
        [Tekla.Structures.Plugins.StructuresField("leftBorderRotat")]
        public int LeftBorderRotation;
        [Tekla.Structures.Plugins.StructuresField("rightBorder")]
        public int RightBorder;
        [Tekla.Structures.Plugins.StructuresField("rightBorderProf")]
        public string RightBorderProfile;
        [Tekla.Structures.Plugins.StructuresField("rightBorderPref")]
        public string RightBorderPrefix;
        [Tekla.Structures.Plugins.StructuresField("rightBorderPref2")]
        public string RightBorderPrefix2;
        /// <summary>
        /// The attribute names here are shortened to "rightBStartNum" forms, while the left side
        /// uses "leftBorStartNum".
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("rightBStartNum")]
        public int RightBorderStartNum;
        [Tekla.Structures.Plugins.StructuresField("rightBStartNum2")]
        public int RightBorderStartNum2;
        [Tekla.Structures.Plugins.StructuresField("rightBorderName")]
        public string RightBorderName;
        [Tekla.Structures.Plugins.StructuresField("rightBorderClass")]
        public string RightBorderClass;
        [Tekla.Structures.Plugins.StructuresField("rightBorderComnt")]
        public string RightBorderComment;
        [Tekla.Structures.Plugins.StructuresField("rightBorderFin")]
        public string RightBorderFinish;
        [Tekla.Structures.Plugins.StructuresField("rightBorderRotat")]
        public int RightBorderRotation;
        /// <summary>
        /// A single border position value shared by both sides.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("borderPosition")]
        public int BorderPosition;
    }
}
