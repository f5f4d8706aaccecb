using System;
using System.IO;
using TeklaHost;
using Tekla.Structures.CustomPropertyPlugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomTeklaVariables.Tests
{
    /// <summary>Each property is asked for the way the host asks: the runner finds the CUSTOM.xxx export by MEF.</summary>
    public class CustomPropertyTests
    {
        static string Dir => Path.GetDirectoryName(typeof(CustomPropertyTests).Assembly.Location);
        static string Dll => typeof(TOPB1).Assembly.Location;

        static ICustomPropertyPlugin Property(string model, string name)
        {
            Runner.Open(Path.Combine(Dir, model));
            return Runner.FindProperty(Runner.Load(Dll), name);
        }

        static double Value(string model, string name, int id) => Property(model, name).GetDoubleProperty(id);

        /// <summary>The `property` command's step: "double integer string".</summary>
        static string Ask(string model, string name, int id)
        {
            Runner.Open(Path.Combine(Dir, model));
            return Runner.GetProperty(Dll, name, id);
        }

        // cuts.model: beam 3's start is cut by a plane sloping 45 degrees (normal 1,0,-1); beam 1's end is fitted by
        // a vertical plane at 60 degrees to the beam in plan.
        [Fact]
        public void SawAndBevelAnglesOfCutEnds()
        {
            Assert.Equal(45, Value("cuts.model", "CUSTOM.B2P3", 3), 6);
            Assert.Equal(180 - 45, Value("cuts.model", "CUSTOM.B1P3", 3), 6);
            Assert.Equal(90, Value("cuts.model", "CUSTOM.S1P3", 3), 6);
            Assert.Equal(60, Value("cuts.model", "CUSTOM.S2P4", 1), 6);
            Assert.Equal(180 - 60, Value("cuts.model", "CUSTOM.S1P4", 1), 6);
            Assert.Equal(90, Value("cuts.model", "CUSTOM.B1P4", 1), 6);
            Assert.Equal("60.000", Property("cuts.model", "CUSTOM.S2P4").GetStringProperty(1));
        }

        [Fact]
        public void CutAnglesOfANonBeamAreZero()
        {
            Assert.Equal("0 0 0.000", Ask("cuts.model", "CUSTOM.S1P1", 5));
            Assert.Equal(0, Value("cuts.model", "CUSTOM.YL1", 5));
        }

        // levels.model: beam 1 rises 300 over 4000, so its section (300 high) stands at cos = 4000 / L to the vertical.
        static readonly double HalfDepth = 150 * 4000 / Math.Sqrt(4000.0 * 4000 + 300 * 300);

        [Fact]
        public void TopAndBottomLevelsOfABeam()
        {
            Assert.Equal(1000 + HalfDepth, Value("levels.model", "CUSTOM.TOPB1", 1), 6);
            Assert.Equal(1300 + HalfDepth, Value("levels.model", "CUSTOM.TOPB4", 1), 6);
            Assert.Equal(HalfDepth, Value("levels.model", "CUSTOM.TOPH2", 1), 6);
            Assert.Equal(1000 - HalfDepth, Value("levels.model", "CUSTOM.BOTB2", 1), 6);
            Assert.Equal(1300 - HalfDepth, Value("levels.model", "CUSTOM.BOTB3", 1), 6);
            Assert.Equal(-HalfDepth, Value("levels.model", "CUSTOM.BOTH4", 1), 6);
            Assert.Equal((1000 + HalfDepth).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                Property("levels.model", "CUSTOM.TOPB1").GetStringProperty(1));
        }

        [Fact]
        public void LevelsOfANonBeamAreZero()
        {
            Assert.Equal(0, Value("levels.model", "CUSTOM.TOPB1", 2));
            Assert.Equal(0, Value("levels.model", "CUSTOM.BOTH1", 2));
        }

        [Fact]
        public void CutbackValueAndSideFromTheLastCutPart()
        {
            // cutback.model: the second cut part of beam 1 holds USER_FIELD_2=25.5 and USER_FIELD_1="END SIDE".
            Assert.Equal("25.5 26 25.500", Ask("cutback.model", "CUSTOM.CUTBACK", 1));
            Assert.Equal("0 0 END SIDE", Ask("cutback.model", "CUSTOM.CUTBACKSIDE", 1));
        }

        [Fact]
        public void CutbackOfAPartWithoutCutParts()
        {
            Assert.Equal("-1 -1 -1.000", Ask("cutback.model", "CUSTOM.CUTBACK", 4));
            Assert.Equal("0 0 ", Ask("cutback.model", "CUSTOM.CUTBACKSIDE", 4));
        }

        // assembly.model: the frame is the assembly box's corner at x 0, z -100 (bottom of main part 1) and y +50,
        // with X along the main part, Y up and Z towards -y. Part 2's box centre is the middle of (500,0,100)-(900,0,400).
        [Fact]
        public void CentreOfGravityInTheAssemblyFrame()
        {
            Assert.Equal(700 - 0, Value("assembly.model", "CUSTOM.PART_COG_X_IN_ASSEMBLY", 2), 6);
            Assert.Equal(250 - -100, Value("assembly.model", "CUSTOM.PART_COG_Y_IN_ASSEMBLY", 2), 6);
            Assert.Equal(50 - 0, Value("assembly.model", "CUSTOM.PART_COG_Z_IN_ASSEMBLY", 2), 6);
            Assert.Equal(1000 - 0, Value("assembly.model", "CUSTOM.PART_GROSS_COG_X_IN_ASSEMBLY", 1), 6);
            Assert.Equal(0 - -100, Value("assembly.model", "CUSTOM.PART_GROSS_COG_Y_IN_ASSEMBLY", 1), 6);
            Assert.Equal(250 - -100, Value("assembly.model", "CUSTOM.PART_GROSS_COG_Y_IN_ASSEMBLY", 2), 6);
            // Plate 4's extra contour point on its bottom edge must not pull its centre down.
            Assert.Equal(-40 - -100, Value("assembly.model", "CUSTOM.PART_GROSS_COG_Y_IN_ASSEMBLY", 4), 6);
        }

        // rafter.model: the frame runs along the rafter, X (0.8,0,0.6) and Y (-0.6,0,0.8), from the box corner at its
        // low end, bottom and +y side. Part 2's centre is halfway along, 100 above the bottom; part 3 is level.
        [Fact]
        public void FrameAlongASlopedMainPart()
        {
            Assert.Equal(2500, Value("rafter.model", "CUSTOM.PART_COG_X_IN_ASSEMBLY", 2), 6);
            Assert.Equal(100, Value("rafter.model", "CUSTOM.PART_COG_Y_IN_ASSEMBLY", 2), 6);
            Assert.Equal(50, Value("rafter.model", "CUSTOM.PART_COG_Z_IN_ASSEMBLY", 2), 6);
            Assert.Equal(2500, Value("rafter.model", "CUSTOM.PART_GROSS_COG_X_IN_ASSEMBLY", 2), 6);
            Assert.Equal(Math.Round(360 - Math.Atan2(3, 4) * 180 / Math.PI, 1), Value("rafter.model", "CUSTOM.PART_ROTATION_IN_ASSEMBLY", 3), 6);
        }

        [Fact]
        public void FrameStoredOnTheMainPartIsUsed()
        {
            // frame.model: origin (100,0,0), X along x, Y up, so Z runs towards -y; part 2's centre is (700,0,250).
            Assert.Equal(700 - 100, Value("frame.model", "CUSTOM.PART_COG_X_IN_ASSEMBLY", 2), 6);
            Assert.Equal(250, Value("frame.model", "CUSTOM.PART_COG_Y_IN_ASSEMBLY", 2), 6);
            Assert.Equal(0, Value("frame.model", "CUSTOM.PART_COG_Z_IN_ASSEMBLY", 2), 6);
        }

        [Fact]
        public void RotationInTheAssemblyFrame()
        {
            // Part 2 rises 300 over 400 along the main part; the main part lies along the frame's X.
            Assert.Equal(Math.Round(Math.Atan2(300, 400) * 180 / Math.PI, 1), Value("assembly.model", "CUSTOM.PART_ROTATION_IN_ASSEMBLY", 2), 6);
            Assert.Equal(0, Value("assembly.model", "CUSTOM.PART_ROTATION_IN_ASSEMBLY", 1), 6);
        }

        [Fact]
        public void StoredRotationIsTakenAsItIs()
        {
            Assert.Equal(45, Value("assembly.model", "CUSTOM.PART_ROTATION_IN_ASSEMBLY", 3), 6);
        }
    }
}
