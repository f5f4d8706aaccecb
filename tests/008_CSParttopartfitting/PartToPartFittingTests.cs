using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CS_Part_to_part_fitting;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Part_to_part_fitting.Tests
{
    /// <summary>
    /// The connection run by the runner's `plugin` step (main beam, then secondary beam from the Pick lines), behind the
    /// licence check: RunPermitted is the work Run does on permission.
    /// corner.model: main beam 1 along X (0..3000, y -150..150, z -145..145, HEA300) and secondary beam 2 coming in square
    /// from +Y to 3000,0,0 (x 2850..3150): an L corner whose centre lines meet at 3000,0,0. cornerbelow.model: the same
    /// with the secondary coming in from -Y.
    /// </summary>
    public class PartToPartFittingTests
    {
        const string Name = "CS_Part_to_part_fitting_Net_j003";
        const int Main = 1, Second = 2;
        const double Half = 150, Gap = 20;
        static string Dir => Path.GetDirectoryName(typeof(PartToPartFittingTests).Assembly.Location);
        static string Dll => typeof(FittingData).Assembly.Location;

        static List<HostRecord> Run(string model, params string[] attrs)
        {
            Runner.Open(Path.Combine(Dir, model));
            Assert.True(Runner.RunGuarded(Dll, Name, "RunPermitted", attrs));
            var s = ModelStore.Current;
            return s.Inserted.Select(id => s[id]).ToList();
        }

        static List<HostRecord> Cuts(params string[] attrs)
        {
            return CutsIn("corner.model", attrs);
        }

        static List<HostRecord> CutsIn(string model, params string[] attrs)
        {
            return Run(model, attrs).Where(r => r.Type == "Fitting" || r.Type == "CutPlane").ToList();
        }

        static Vector V(HostRecord r, string key) { var p = r.GetPoint(key); return new Vector(p.X, p.Y, p.Z); }

        /// <summary>The record is a `type` on `father` whose plane is square to n (either way) at distance d from the origin along n.</summary>
        static void IsPlane(HostRecord r, string type, int father, Vector n, double d)
        {
            Assert.Equal(type, r.Type);
            Assert.Equal(father, r.GetInt("Father", 0));
            var normal = Vector.Cross(V(r, "Plane.AxisX"), V(r, "Plane.AxisY"));
            normal.Normalize();
            n.Normalize();
            Assert.Equal(1, Math.Abs(Vector.Dot(normal, n)), 6);
            Assert.Equal(d, Vector.Dot(V(r, "Plane.Origin"), n), 3);
        }

        static readonly Vector AlongX = new Vector(1, 0, 0), AlongY = new Vector(0, 1, 0);

        [Theory]
        [InlineData("corner.model", 1)]        // secondary from +Y: mitre from 2850,150 to 3150,-150
        [InlineData("cornerbelow.model", -1)]  // secondary from -Y: mitre from 2850,-150 to 3150,150
        public void Type0MitresBothBeamsFromTheInnerToTheOuterCornerWithTheGapSplit(string model, int side)
        {
            var cuts = CutsIn(model, "Type=0", "Variant=0", "Gap=20");
            // The vertical plane through the crossing 3000,0 and both corners; each beam's fitting moved Gap/2 off it
            // onto its own beam's side, the main toward -X.
            var n = new Vector(1, side, 0);
            double crossing = 3000 / Math.Sqrt(2);
            Assert.Equal(2, cuts.Count);
            IsPlane(cuts[0], "Fitting", Main, n, crossing - Gap / 2);
            IsPlane(cuts[1], "Fitting", Second, n, crossing + Gap / 2);
        }

        [Fact]
        public void Type1FitsTheSecondaryTheGapOffTheMainsFaceAndCutsTheMainAtTheSecondarysFarFace()
        {
            var cuts = Cuts("Type=1", "Variant=0", "Gap=20");
            Assert.Equal(2, cuts.Count);
            IsPlane(cuts[0], "Fitting", Second, AlongY, Half + Gap);
            IsPlane(cuts[1], "CutPlane", Main, AlongX, 3000 + Half);
        }

        [Fact]
        public void Type2CutsTheMainAtTheSecondarysFaceLessTheGapAndFitsTheSecondaryToTheMainsFarFace()
        {
            var cuts = Cuts("Type=2", "Variant=0", "Gap=20");
            Assert.Equal(2, cuts.Count);
            IsPlane(cuts[0], "CutPlane", Main, AlongX, 3000 - Half - Gap);
            IsPlane(cuts[1], "Fitting", Second, AlongY, -Half);
        }

        [Theory]
        [InlineData("corner.model", 1)]
        [InlineData("cornerbelow.model", -1)]
        public void Type3FitsOnlyTheSecondaryTheGapOffTheMainsFaceOnItsOwnSide(string model, int side)
        {
            var cuts = CutsIn(model, "Type=3", "Variant=0", "Gap=20");
            IsPlane(Assert.Single(cuts), "Fitting", Second, AlongY, side * (Half + Gap));
        }

        [Fact]
        public void Type4CutsOnlyTheMainAtTheSecondarysFaceLessTheGap()
        {
            var cuts = Cuts("Type=4", "Variant=0", "Gap=20");
            IsPlane(Assert.Single(cuts), "CutPlane", Main, AlongX, 3000 - Half - Gap);
        }

        [Fact]
        public void Type5TakesBothBeamsToTheOthersFarFace()
        {
            var cuts = Cuts("Type=5", "Variant=0", "Gap=20");
            Assert.Equal(2, cuts.Count);
            IsPlane(cuts[0], "Fitting", Second, AlongY, -Half);
            IsPlane(cuts[1], "CutPlane", Main, AlongX, 3000 + Half);
        }

        [Fact]
        public void Type6FitsOnlyTheSecondaryToTheMainsFarFace()
        {
            var cuts = Cuts("Type=6", "Variant=0", "Gap=20");
            IsPlane(Assert.Single(cuts), "Fitting", Second, AlongY, -Half);
        }

        [Fact]
        public void Type7CutsOnlyTheMainAtTheSecondarysFarFace()
        {
            var cuts = Cuts("Type=7", "Variant=0", "Gap=20");
            IsPlane(Assert.Single(cuts), "CutPlane", Main, AlongX, 3000 + Half);
        }

        [Theory]
        [InlineData("Type=3", "Variant=1")]   // CutWithDirection in place of EdgeCut: the gap off the same face
        [InlineData("Type=1", "Variant=3")]   // the secondary's cut shifted by the gap, the main cut between the faces
        public void VariantsLeaveTheSameGapOffTheMainsFaceByAnotherPath(string type, string variant)
        {
            var fit = Cuts(type, variant, "Gap=20").Single(r => r.GetInt("Father", 0) == Second);
            IsPlane(fit, "Fitting", Second, AlongY, Half + Gap);
        }

        [Fact]
        public void CutTypeOneGivesCutPlanesInPlaceOfFittings()
        {
            var cuts = Cuts("Type=5", "Variant=3", "MainCutType=1", "SecondaryCutType=1");
            // Variant 3 fits both beams between their faces; with both cut types 1 both become cut planes.
            Assert.Equal(2, cuts.Count);
            IsPlane(cuts[0], "CutPlane", Second, AlongY, -Half);
            IsPlane(cuts[1], "CutPlane", Main, AlongX, 3000 + Half);
            var fitted = Cuts("Type=1", "Variant=0", "Gap=20", "SecondaryCutType=1").Single(r => r.GetInt("Father", 0) == Second);
            IsPlane(fitted, "CutPlane", Second, AlongY, Half + Gap);
        }

        [Theory]
        [InlineData("Type=8", "Variant=0")]
        [InlineData("Type=6", "Variant=2")]
        public void TypeOrVariantOutOfRangeCutsNothingButTheAssemblyIsStillModified(string type, string variant)
        {
            var cuts = Cuts(type, variant);
            Assert.Empty(cuts);
            Assert.Contains(10, ModelStore.Current.Modified);
        }

        [Fact]
        public void ContourPlateAsSecondaryFailsToSelectAsBeamAndNothingIsInserted()
        {
            // The plate is no Beam: setting its name throws, which Run's catch swallows.
            Runner.Open(Path.Combine(Dir, "plate.model"));
            Assert.Throws<NullReferenceException>(() => Runner.RunGuarded(Dll, Name, "RunPermitted", "Type=3"));
            Assert.Empty(ModelStore.Current.Inserted);
            Assert.Empty(ModelStore.Current.Modified);
        }

        [Fact]
        public void AssemblyMode0RemovesTheSecondaryFromTheMainAssembly()
        {
            Run("joined.model", "Type=3", "AssemblyMode=0");
            var s = ModelStore.Current;
            Assert.Equal(new[] { Main }, s.PartsOf(s[10]));
            Assert.Contains(10, s.Modified);
        }

        [Fact]
        public void AssemblyMode1AddsTheSecondaryPartAndMode2ItsAssembly()
        {
            Run("corner.model", "Type=3", "AssemblyMode=1");
            var s = ModelStore.Current;
            Assert.Equal("2", s[10]["Secondaries"]);
            Assert.Equal(new[] { Main, Second }, s.PartsOf(s[10]).OrderBy(i => i));

            Run("corner.model", "Type=3", "AssemblyMode=2");
            s = ModelStore.Current;
            Assert.Equal("11", s[10]["SubAssemblies"]);
            Assert.Equal(new[] { Main, Second }, s.PartsOf(s[10]).OrderBy(i => i));
        }

        [Fact]
        public void AssemblyMode3WeldsTheBeamsFromTheWeldSettings()
        {
            var added = Run("corner.model", "Type=3", "AssemblyMode=3", "WeldSizeAbove=6", "WeldSizeBelow=4", "WeldTypeAbove=2",
                "WeldTypeBelow=10", "WeldAngleAbove=45", "WeldContourAbove=2", "WeldFinishBelow=1", "WeldLengthAbove=50",
                "WeldPitchAbove=150", "WeldAround=1", "WeldShop=1", "WeldReferenceText=W1", "WeldRootOpening=2");
            var weld = Assert.Single(added, r => r.Type == "Weld");
            Assert.Equal(Main, weld.GetInt("MainObject", 0));
            Assert.Equal(Second, weld.GetInt("SecondaryObject", 0));
            Assert.Equal(6, weld.GetDouble("SizeAbove", 0));
            Assert.Equal(4, weld.GetDouble("SizeBelow", 0));
            Assert.Equal("WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT", weld["TypeAbove"]);
            Assert.Equal("WELD_TYPE_FLARE_BEVEL_GROOVE", weld["TypeBelow"]);
            Assert.Equal(45, weld.GetDouble("AngleAbove", 0));
            Assert.Equal("CONTOUR_CONVEX", weld["ContourAbove"]);
            Assert.Equal("FINISH_GRIND", weld["FinishBelow"]);
            Assert.Equal(50, weld.GetDouble("LengthAbove", 0));
            Assert.Equal(2, weld.GetDouble("RootOpeningAbove", 0));
            Assert.Equal(2, weld.GetDouble("RootOpeningBelow", 0));
            Assert.Equal("W1", weld["ReferenceText"]);
            Assert.Equal("INTERMITTENT", weld["IntermittentType"]);     // one pitch given
            Assert.Equal("WELD_POSITION_MINUS_X", weld["Position"]);
            Assert.NotEqual("true", weld["AroundWeld"]);                // WeldAround 1 is off
            // A shop weld brings the secondary into the main beam's assembly.
            Assert.Equal(new[] { Main, Second }, ModelStore.Current.PartsOf(ModelStore.Current[10]).OrderBy(i => i));
        }

        [Theory]
        [InlineData("0", "0", "0", "CONTINUOUS")]
        [InlineData("150", "150", "0", "INTERMITTENT")]
        [InlineData("150", "150", "1", "CHAIN_INTERMITTENT")]
        [InlineData("0", "150", "1", "INTERMITTENT")]
        public void PitchAndIntermittentSettingGiveTheWeldsIntermittentType(string above, string below, string intermittent, string expected)
        {
            var added = Run("corner.model", "Type=3", "AssemblyMode=3", "WeldPitchAbove=" + above, "WeldPitchBelow=" + below, "WeldIntermittent=" + intermittent);
            var weld = Assert.Single(added, r => r.Type == "Weld");
            Assert.Equal(expected, weld["IntermittentType"] ?? "CONTINUOUS");
            // Unset WeldAround (0) is on, unset WeldShop (0) is a site weld, unset type numbers (0) are no weld type.
            Assert.Equal("true", weld["AroundWeld"]);
            Assert.Equal("false", weld["ShopWeld"]);
            Assert.Equal("WELD_TYPE_NONE", weld["TypeAbove"]);
        }
    }
}
