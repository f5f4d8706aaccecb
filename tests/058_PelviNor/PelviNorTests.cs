using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelviNor.Tests
{
    /// <summary>
    /// roof.model: the outline 0,0 / 6000,0 / 6000,4000 / 0,4000 at level 3000. With every side at 45 degrees the hip
    /// roof's ridge runs from 2000,2000 to 4000,2000, 2000 (half the 4000 width times tan 45) above the outline.
    /// </summary>
    public class PelviNorTests
    {
        static string Dir => Path.GetDirectoryName(typeof(PelviNorTests).Assembly.Location);
        static string Dll => typeof(PelviNorPlugin).Assembly.Location;
        const string FormType = "PelviNor.PelviNorForm";

        static void Open(string model)
        {
            var dir = Path.Combine(Path.GetTempPath(), "058_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's work behind the licence check; the objects it inserted.</summary>
        static List<HostRecord> Run(params string[] attrs)
        {
            Runner.RunGuarded(Dll, "PelviNor", "RunPermitted", attrs);
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static List<HostRecord> OfType(List<HostRecord> records, string type) => records.Where(r => r.Type == type).ToList();

        static string Ridge(double z) => "4000,2000," + z + ";2000,2000," + z;

        [Fact]
        public void RoofPlatesOverThePickedOutline()
        {
            Open("roof.model");
            var plates = OfType(Run("PlateThickness=25", "Material=S235", "Name=ROOF", "Class=7", "Prefix=R", "StartNo=1",
                "DepthType=1", "Depth=100", "Comment=north wing", "udaNameOne=NOTE", "UdaType1=0", "UdaValue1=hip",
                "udaNameTwo=SLOPE", "UdaType2=2", "UdaValue2=2,5", "udaNameThree=COUNT", "UdaType3=1", "UdaValue3=4"), "ContourPlate");

            // One face per side, each moved up by the depth (front): two trapezoids along the long sides, two triangles.
            double low = 3000 + 100, high = 3000 + 2000 + 100;
            Assert.Equal(new[]
            {
                "0,4000," + low + ";6000,4000," + low + ";" + Ridge(high),
                "6000,4000," + low + ";6000,0," + low + ";4000,2000," + high,
                "6000,0," + low + ";0,0," + low + ";2000,2000," + high + ";4000,2000," + high,
                "0,0," + low + ";0,4000," + low + ";2000,2000," + high,
            }, plates.Select(p => p["Contour"]));
            Assert.All(plates, p =>
            {
                Assert.Equal("25", p["Profile"]);
                Assert.Equal("S235", p["Material"]);
                Assert.Equal("ROOF", p["Name"]);
                Assert.Equal("7", p["Class"]);
                Assert.Equal("R", p["PartNumber.Prefix"]);
                Assert.Equal("FRONT", p["Position.Depth"]);
                Assert.Equal("hip", p["UDA:NOTE"]);
                Assert.Equal(2.5, double.Parse(p["UDA:SLOPE"], System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal("4", p["UDA:COUNT"]);
            });
        }

        [Fact]
        public void FittedPlatesCutEachOther()
        {
            Open("roof.model");
            var added = Run("PlateThickness=20", "FitPlates=0");
            var plates = OfType(added, "ContourPlate");
            Assert.Equal(4, plates.Count);
            // Each neighbour is cut by a boolean of the other plate or by a plane along the shared edge.
            var cuts = added.Where(r => r.Type == "BooleanPart" || r.Type == "CutPlane").ToList();
            Assert.NotEmpty(cuts);
            var ids = plates.Select(ModelStore.IdOf).ToList();
            Assert.All(cuts, c => Assert.Contains(c.GetInt("Father", 0), ids));
            // The cutting copies are set back to the plate's thickness; the middle-depth edges are pulled in by half of it.
            Assert.All(plates, p => Assert.Equal("20", p["Profile"]));
            Assert.NotEqual("0,4000,3000;6000,4000,3000;" + Ridge(5000), plates[0]["Contour"]);

            // With the first side at angle 0 it keeps only its two outline points and gets no plate; the second side, not to be
            // kept, is the one whose plate is deleted after fitting.
            Open("roof.model");
            plates = OfType(Run("PlateThickness=20", "FitPlates=0", "Angle1=0", "CreateRoof2=1"), "ContourPlate");
            Assert.Equal(2, plates.Count);
            Assert.Equal("0", plates[0]["Contour"].Split(',')[1]);
            Assert.Equal("0", plates[1]["Contour"].Split(',')[0]);
        }

        [Fact]
        public void DecimalCommaUdaUnderCommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Open("roof.model");
                var plates = OfType(Run("udaNameOne=SLOPE", "UdaType1=2", "UdaValue1=2,5"), "ContourPlate");
                Assert.All(plates, p => Assert.Equal(2.5, double.Parse(p["UDA:SLOPE"], System.Globalization.CultureInfo.InvariantCulture)));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ClockwiseResizeReusesTheLastOffset()
        {
            // Clockwise square: edge 0,0-0,100 is moved by 10, the rest by the last offset 20, as with all four given.
            var square = new List<Tekla.Structures.Geometry3d.Point> { new Tekla.Structures.Geometry3d.Point(0, 0, 0),
                new Tekla.Structures.Geometry3d.Point(0, 100, 0), new Tekla.Structures.Geometry3d.Point(100, 100, 0), new Tekla.Structures.Geometry3d.Point(100, 0, 0) };
            var full = Tools.ResizePolygon(square, new List<double> { 10, 20, 20, 20 });
            var shortList = Tools.ResizePolygon(square, new List<double> { 10, 20 });
            Assert.Equal(full.Select(p => p.ToString()), shortList.Select(p => p.ToString()));
        }

        [Fact]
        public void ControlLinesAndDrawnLinesByCreateMode()
        {
            // 1: control lines along every face edge (4 + 3 + 4 + 3), no plates.
            Open("roof.model");
            var added = Run("CreatePlate=1");
            Assert.Empty(OfType(added, "ContourPlate"));
            var lines = OfType(added, "ControlLine");
            Assert.Equal(14, lines.Count);
            Assert.Equal("0,4000,3000;6000,4000,3000", lines[0]["Line"]);
            Assert.Contains(lines, l => l["Line"] == Ridge(5000));

            // 2: plates and control lines; 3: lines drawn in the view only.
            Open("roof.model");
            added = Run("CreatePlate=2");
            Assert.Equal(4, OfType(added, "ContourPlate").Count);
            Assert.Equal(14, OfType(added, "ControlLine").Count);
            Open("roof.model");
            Assert.Empty(Run("CreatePlate=3"));
        }

        [Fact]
        public void UpperOutlineEdgeOnNoPlateGetsItsOwnPlate()
        {
            // L outline, every side 500 high, side 3 (3000,2000 - 3000,4000) stopped at 500: its plate ends there, so the
            // outline for the next level is 500,3500 / 2500,3500 / 2500,1500 / 500,500, and its closing edge
            // 2500,1500 - 500,500 lies on no single plate below. It takes the plain type and no height limit and gets a
            // 45 degree plate of its own, up to the left wing's top at 1500.
            Open("lshape.model");
            var plates = OfType(Run("SetHeight=1", "Height1=500", "Sides7=3", "RoofHeight7=500", "HeightLimit7=1"), "ContourPlate");
            Assert.Equal(7, plates.Count);
            var closing = Assert.Single(plates, p => p["Contour"].StartsWith("2500,1500,500;500,500,500;"));
            Assert.EndsWith(",1500", closing["Contour"]);
        }

        [Fact]
        public void TwoPickedPointsBuildNothing()
        {
            Open("line.model");
            Assert.Empty(Run());
        }

        [Fact]
        public void RunDrawsTheOutlineIntoTheOpenDialogsPreview()
        {
            Open("roof.model");
            using (var form = Runner.CreateForm(Dll, FormType))
            {
                form.Show();
                Run();

                // 6000 x 4000 is drawn 740 x 500 from 50,20: outline corners 50,20 / 790,20 / 790,520 / 50,520.
                var split = Field<SplitContainer>(form, "drawingSplit");
                var first = (Bitmap)split.Panel1.BackgroundImage;
                Assert.Equal(new Size(795, 525), first.Size);
                Assert.Equal(Color.Blue.ToArgb(), first.GetPixel(50, 20).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), first.GetPixel(790, 520).ToArgb());
                Assert.NotNull(Field<TabPage>(form, "tabPage3").BackgroundImage);
                Assert.NotNull(Field<SplitContainer>(form, "outerSplit").Panel1.BackgroundImage);

                // A side's fields sit at its middle (15 px right): top, right, bottom, left; the fifth is hidden.
                Assert.Equal(new[] { new Point(385, 0), new Point(755, 250), new Point(385, 500), new Point(15, 250) },
                    new[] { "fieldBox40", "fieldBox39", "fieldBox38", "fieldBox37" }.Select(n => Field<TextBox>(form, n).Location));
                Assert.True(Field<TextBox>(form, "fieldBox40").Visible);
                Assert.False(Field<TextBox>(form, "fieldBox36").Visible);
                Assert.Equal(new Point(385, 25), Field<ComboBox>(form, "fieldTypeBox40").Location);

                // A corner-type picker (44 x 28) outside each corner, from the list of the way the corner points.
                var corners = new[] { "cornerImage20", "cornerImage19", "cornerImage18", "cornerImage17" }
                    .Select(n => Field<Tekla.Structures.Dialog.UIControls.ImageListComboBox>(form, n)).ToList();
                Assert.Equal(new[] { new Point(6, -8), new Point(790, -8), new Point(790, 520), new Point(6, 520) }, corners.Select(c => c.Location));
                Assert.Equal(new[] { "cornerImageA", "cornerImageB", "cornerImageC", "cornerImageD" },
                    corners.Select(c => new[] { "cornerImageA", "cornerImageB", "cornerImageC", "cornerImageD" }.First(n => Field<ImageList>(form, n) == c.ImageList)));
                Assert.All(corners, c => Assert.Equal(1, c.SelectedIndex));

                // The one peak (the ridge) is marked for the four sides at 370,250; its position is joined by the
                // hidden string 15229, so it reads as numbers.
                Assert.Equal("0;1;2;3", Field<TextBox>(form, "rowNameBox7").Text);
                Assert.Equal("370" + "15229" + "250", Field<TextBox>(form, "valueBox68").Text);
                Assert.Equal("", Field<TextBox>(form, "rowNameBox6").Text);
            }
        }

        [Fact]
        public void ReflexCornerGetsNoCornerPicker()
        {
            Open("lshape.model");
            using (var form = Runner.CreateForm(Dll, FormType))
            {
                form.Show();
                Run();
                var shown = Enumerable.Range(1, 20).Select(i => Field<Tekla.Structures.Dialog.UIControls.ImageListComboBox>(form, "cornerImage" + i.ToString("00")))
                    .Count(c => c.Visible);
                Assert.Equal(5, shown);
                Assert.Equal(6, Enumerable.Range(1, 40).Count(i => Field<TextBox>(form, "fieldBox" + i.ToString("00")).Visible));
            }
        }

        [Fact]
        public void DialogValuesReachThePluginAndSaveLoad()
        {
            Open("roof.model");
            using (var form = Runner.CreateForm(Dll, FormType))
            {
                form.Show();
                foreach (var n in new[] { "fieldBox40", "fieldBox39", "fieldBox38", "fieldBox37" }) Field<TextBox>(form, n).Text = "30";
                Field<TextBox>(form, "textBox01").Text = "12";
                Field<ComboBox>(form, "comboBox03").SelectedIndex = 2;
                ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
                Assert.Equal("30", PluginAttributes.Values["Angle1"]);
                Assert.Equal("12", PluginAttributes.Values["PlateThickness"]);
                Assert.Equal("2", PluginAttributes.Values["CreatePlate"]);

                // The plugin run takes the applied values: 30 degree sides raise the ridge 2000 * tan 30.
                var added = Run();
                var plates = OfType(added, "ContourPlate");
                double z = Math.Round(3000 + 2000 * Math.Tan(Math.PI / 6), 2);
                Assert.Equal("12", plates[0]["Profile"]);
                var ridge = plates[0]["Contour"].Split(';')[2].Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                Assert.Equal(z, Math.Round(ridge[2], 2));
                Assert.Equal(14, OfType(added, "ControlLine").Count);

                // Modify stores, Get reads back; a saved set is loaded back into the controls.
                Field<TextBox>(form, "textBox01").Text = "16";
                ((Button)form.Controls.Find("modifyButton", true)[0]).PerformClick();
                Assert.Equal("16", PluginAttributes.Values["PlateThickness"]);
                Field<TextBox>(form, "textBox01").Text = "99";
                ((Button)form.Controls.Find("getButton", true)[0]).PerformClick();
                Assert.Equal("16", Field<TextBox>(form, "textBox01").Text);

                var saveLoad = Field<Control>(form, "saveLoad");
                saveLoad.Controls.Find("saveAsBox", true)[0].Text = "steep";
                ((Button)saveLoad.Controls.Find("saveAsButton", true)[0]).PerformClick();
                Field<TextBox>(form, "fieldBox40").Text = "60";
                ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
                Assert.Equal("30", Field<TextBox>(form, "fieldBox40").Text);
            }
        }
    }
}
