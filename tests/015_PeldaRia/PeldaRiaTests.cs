using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PeldaRia.Tests
{
    /// <summary>
    /// holes.model: beam 1 along X, 0..6000, in the top view 101. Vertical bolts at x 500.4, 600.8 (group 2) and 5300,
    /// 5400, 5500 (group 3); vertical cut holes at 2000 and 3500, a cut across the beam (horizontal) at 4500. Drawing
    /// part 102 is picked, then the text point 3000,300 in view 101.
    /// </summary>
    public class PeldaRiaTests
    {
        const string Name = "DimensionHolesAlongProfileNetm046";
        static string Dir => Path.GetDirectoryName(typeof(PeldaRiaTests).Assembly.Location);
        static string Dll => typeof(DimensionHolesAlongProfileNetm046).Assembly.Location;
        static string ModelDir;
        static string ModelPath => Path.Combine(ModelDir, "holes.model");

        static void Open(params string[] extraLines)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "015_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            File.WriteAllLines(ModelPath, File.ReadAllLines(Path.Combine(Dir, "holes.model")).Concat(extraLines));
            Runner.Open(ModelPath);
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin on the picks; the text it inserted in view 101.</summary>
        static HostRecord Run(params string[] attrs)
        {
            Runner.RunDrawingPlugin(Dll, Name, attrs);
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).Single(r => r.Type == "DrawingText" && r["view"] == "101");
        }

        static double FontHeight(HostRecord text) => ((Tekla.Structures.Drawing.Text)DrawingStore.Current.Load(text)).Attributes.Font.Height;

        [Fact]
        public void HoleSpacingTextAlongTheMember()
        {
            Open();
            var text = Run("HoleOrientationType=2", "TextFormat=1", "DimensionRelatedType=2", "FontSize=3,5");

            // Positions seen end-on (not the cross hole at 4500), from the system line's start to its end, each spacing
            // rounded by the dimension format; the total is the sum of the rounded spacings (500.4 -> 500, 1399.2 -> 1399).
            Assert.Equal("500#-#100#-#1399#-#1500#-#1800#-#100#-#100#-#500#+#5999", text["TextString"]);
            Assert.Equal("AlongLine:0,0,0;6000,0,0", text["Placing"]);
            Assert.Equal("3000,300,0", text["InsertionPoint"]);
            Assert.Equal(3.5, FontHeight(text));
            // The temporary dimensions that format the values are gone again.
            Assert.DoesNotContain(DrawingStore.Current.Records, r => r.Type == "DrawingStraightDimension");
        }

        [Fact]
        public void RunGivesBackTheUsersWorkPlane()
        {
            Open();
            var planes = new Tekla.Structures.Model.Model().GetWorkPlaneHandler();
            planes.SetCurrentTransformationPlane(new Tekla.Structures.Model.TransformationPlane(new Tekla.Structures.Geometry3d.Point(100, 200, 0),
                new Tekla.Structures.Geometry3d.Vector(0, 1, 0), new Tekla.Structures.Geometry3d.Vector(-1, 0, 0)));
            Run("HoleOrientationType=2", "TextFormat=1", "DimensionRelatedType=2");
            var origin = planes.GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(new Tekla.Structures.Geometry3d.Point(0, 0, 0));
            Assert.Equal(100, origin.X, 6);
            Assert.Equal(200, origin.Y, 6);
        }

        [Fact]
        public void TotalIsWrittenToThePartsUserProperty()
        {
            Open();
            Run("HoleOrientationType=2", "DimensionRelatedType=2", "TotalDimensionConstructAs=1",
                "WriteLengthPropertyToUDA=0", "UDAPropertyLengthPropertyName=HOLE_LEN", "UDAPropertyLengthPropertyType=2");
            // Measured value: the system line's length, as the dimension writes it.
            Assert.Contains(1, ModelStore.Current.Modified);
            Assert.Equal("6000", ModelStore.Current[1]["UDA:HOLE_LEN"]);
            Runner.Save();
            Assert.Contains(File.ReadAllLines(ModelPath), l => l.StartsWith("Beam id=1 ") && l.Contains("UDA:HOLE_LEN=6000"));

            Open();
            Run("HoleOrientationType=2", "DimensionRelatedType=2", "TotalDimensionConstructAs=2",
                "WriteLengthPropertyToUDA=0", "UDAPropertyLengthPropertyName=HOLE_TXT", "UDAPropertyLengthPropertyType=3");
            // Sum of values: the rounded spacings added up.
            Assert.Equal("5999", ModelStore.Current[1]["UDA:HOLE_TXT"]);
        }

        [Fact]
        public void NoUserPropertyWithoutANameOrWithWritingOff()
        {
            Open();
            Run("WriteLengthPropertyToUDA=0", "UDAPropertyLengthPropertyName=", "UDAPropertyLengthPropertyType=2");
            Assert.DoesNotContain(1, ModelStore.Current.Modified);
            Open();
            // Only 0 switches writing on.
            Run("WriteLengthPropertyToUDA=1", "UDAPropertyLengthPropertyName=HOLE_LEN", "UDAPropertyLengthPropertyType=2");
            Assert.Null(ModelStore.Current[1]["UDA:HOLE_LEN"]);
        }

        [Fact]
        public void OrientationAllCountsTheCrossHoleAndShortNoDropsTotalAndMarks()
        {
            Open();
            var text = Run("HoleOrientationType=1", "TextFormat=5", "DimensionRelatedType=2");
            Assert.Equal("500-100-1399-1500-1000-800-100-100-500", text["TextString"]);
        }

        [Fact]
        public void EqualNeighboursCombineAndAllPointsCountsTheFaces()
        {
            Open();
            // Unset relation: all points, so the solid's faces (0 and 6000) are positions too and give the 0 spacings.
            var text = Run("HoleOrientationType=2", "TextFormat=1", "CombineEqualDimensionsType=1");
            // The run of two 100s becomes the hidden texts 15226, 15224, 15206 around the count and the spacing.
            Assert.Equal("0#-#500#-#100#-#1399#-#1500#-#1800#-#15226" + "2#15224#100" + "15206#-#500#-#0#+#5999", text["TextString"]);
        }

        [Fact]
        public void UnparsableFontSizeKeepsTheDimensionSettingsHeight()
        {
            Open();
            Assert.Equal(2.5, FontHeight(Run("HoleOrientationType=2", "TextFormat=1", "FontSize=abc")));
        }

        [Fact]
        public void DialogListsAttributeFilesEnablesValuesAndStores()
        {
            string firm = Path.Combine(Path.GetTempPath(), "015_" + Guid.NewGuid().ToString("N"));
            string company = firm + "_company", project = firm + "_project";
            Open("Advanced name=XS_FIRM value=" + firm, "Advanced name=XS_COMPANY value=" + company, "Advanced name=XS_PROJECT value=" + project + ";");
            const string ext = ".PART_NUM2.5_THICK.PROPERTIES";
            foreach (var d in new[] { Path.Combine(ModelDir, "attributes"), firm, company, project }) Directory.CreateDirectory(d);
            File.WriteAllText(Path.Combine(ModelDir, "attributes", "standard" + ext), "");
            File.WriteAllText(Path.Combine(ModelDir, "attributes", "other.PROPERTIES"), "");
            File.WriteAllText(Path.Combine(firm, "standard" + ext), "");
            File.WriteAllText(Path.Combine(firm, "firm1" + ext), "");
            File.WriteAllText(Path.Combine(company, "comp1" + ext), "");
            File.WriteAllText(Path.Combine(project, "proj1" + ext), "");

            using (var form = Runner.CreateForm(Dll, "PeldaRia.DimensionHolesAlongProfileNetm046Form"))
            {
                form.Show();
                var files = Field<ComboBox>(form, "comboBoxRef_web_thk_open");
                // Model attributes first, then firm, company, project; a name already listed is not repeated.
                Assert.Equal(new object[] { "standard", "firm1", "comp1", "proj1" }, files.Items.Cast<object>());

                var flange = Field<ComboBox>(form, "comboBoxRef_Flange_thk_open");
                flange.SelectedIndex = 0;
                Assert.True(Field<TextBox>(form, "textBoxValue_web_thk_open").Enabled);
                Assert.True(Field<ComboBox>(form, "comboBoxValue_multiplier").Enabled);
                flange.SelectedIndex = 1;
                Assert.False(Field<TextBox>(form, "textBoxValue_web_thk_open").Enabled);
                Assert.False(Field<ComboBox>(form, "comboBoxValue_multiplier").Enabled);

                Field<CheckBox>(form, "checkBoxRef_web_thk_open").Checked = true;
                Field<CheckBox>(form, "checkBoxValue_offset_start").Checked = true;
                files.SelectedIndex = 1;
                var offset = Field<TextBox>(form, "textBoxValue_offset_start");
                offset.Text = "12.5";
                var buttons = Field<Control>(form, "okApplyModifyGetOnOffCancel");
                ((Button)buttons.Controls.Find("applyButton", true)[0]).PerformClick();
                Assert.Equal("firm1", PluginAttributes.Values["Ref_web_thk_open"]);
                Assert.Equal("12.5", PluginAttributes.Values["Value_offset_start"]);

                offset.Text = "7";
                ((Button)buttons.Controls.Find("getButton", true)[0]).PerformClick();
                Assert.Equal("12.5", offset.Text);
            }
        }
    }
}
