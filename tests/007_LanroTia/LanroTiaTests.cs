using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroTia.Tests
{
    /// <summary>
    /// The TypeSetting control on a plain form, over materials.model (catalog: S235JR steel, C30/37 concrete, GL24h
    /// timber). Data holds row 1 then row 2, each: material, part prefix, part start number, name, class, comment,
    /// assembly prefix, assembly start number.
    /// </summary>
    public class LanroTiaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(LanroTiaTests).Assembly.Location);

        static readonly string[] Values =
        {
            "S235JR", "W", "1", "WALL", "3", "outer", "WA", "10",
            "C30/37", "S", "100", "SLAB", "7", "floor", "SA", "200",
        };

        static readonly string[] Boxes =
        {
            "MaterialBox1", "PartPrefixBox1", "PartStartNr1", "NameBox1", "ClassBox1", "CommentBox1", "AssambPrefix1", "AssaStartNr1",
            "MaterialBox2", "PartPrefixBox2", "PartStartNr2", "NameBox2", "ClassBox2", "CommentBox2", "AssambPrefix2", "AssaStartNr2",
        };

        /// <summary>Opens the model and shows a fresh control on a plain form; the caller disposes the form.</summary>
        static TypeSetting Show(out Form form, string model = "materials.model")
        {
            Runner.Open(Path.Combine(Dir, model));
            form = new Form();
            var control = new TypeSetting();
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        static string[] BoxTexts(TypeSetting control) => Boxes.Select(b => Field<TextBox>(control, b).Text).ToArray();

        [Fact]
        public void DataFillsTheBoxesAndEditsWriteBackKeepingSixteenFields()
        {
            var control = Show(out var form);
            using (form)
            {
                control.Data = string.Join(";", Values);
                Assert.Equal(Values, BoxTexts(control));
                Assert.Equal("S235JR", control.Material1);

                // Typing into the row 1 part prefix writes field 1 back; the other 15 stay.
                Field<TextBox>(control, "PartPrefixBox1").Text = "WX";
                var expected = (string[])Values.Clone();
                expected[1] = "WX";
                Assert.Equal(expected, control.Data.Split(';'));

                // A second edit (row 2 name, field 11) still finds 16 fields and keeps the first edit.
                Field<TextBox>(control, "NameBox2").Text = "ROOF";
                expected[11] = "ROOF";
                Assert.Equal(expected, control.Data.Split(';'));
                Assert.Equal(expected, BoxTexts(control));
            }
        }

        [Fact]
        public void DataWithoutSixteenFieldsClearsEveryBoxAndAnEditStartsARecord()
        {
            var control = Show(out var form);
            using (form)
            {
                // A new control's Data is empty: an edit writes a 16-field record holding that field.
                Field<TextBox>(control, "NameBox2").Text = "ROOF";
                var expected = Enumerable.Repeat("", 16).ToArray();
                expected[11] = "ROOF";
                Assert.Equal(expected, control.Data.Split(';'));

                control.Data = string.Join(";", Values);
                control.Data = string.Join(";", Values.Take(15));
                Assert.All(BoxTexts(control), t => Assert.Equal("", t));

                // With no 16-field record the edit starts one (the boxes are empty); a second edit keeps the first.
                Field<TextBox>(control, "PartPrefixBox1").Text = "W";
                Field<TextBox>(control, "NameBox2").Text = "ROOF";
                expected[1] = "W";
                Assert.Equal(expected, control.Data.Split(';'));
                Assert.Equal(expected, BoxTexts(control));
            }
        }

        [Fact]
        public void MaterialButtonPicksFromTheModelCatalogIntoTheBoxAndData()
        {
            var control = Show(out var form);
            using (form)
            {
                control.Data = string.Join(";", Values);
                Field<TextBox>(control, "MaterialBox1").Text = "GL24h";
                int logged = HostLog.Lines.Count;

                Field<Button>(control, "MaterialBtn1").PerformClick();

                // The catalog window is asked with the box's material; the stand-in answers OK with it as the pick.
                Assert.Equal(new[] { "[catalog] material: GL24h" }, HostLog.Lines.Skip(logged));
                Assert.Equal("GL24h", control.Material1);
                var expected = (string[])Values.Clone();
                expected[0] = "GL24h";
                Assert.Equal(expected, control.Data.Split(';'));
                Assert.Equal(new[] { "MATERIAL_STEEL", "MATERIAL_CONCRETE", "MATERIAL_TIMBER" }, Catalog());

                // The list is read once per process: a second pick over another model's catalog reuses it.
                Runner.Open(Path.Combine(Dir, "other.model"));
                Field<Button>(control, "MaterialBtn2").PerformClick();
                Assert.Equal("[catalog] material: C30/37", HostLog.Lines.Last());
                Assert.Equal("C30/37", control.Material2);
                Assert.Equal(16, control.Data.Split(';').Length);
                Assert.Equal(new[] { "MATERIAL_STEEL", "MATERIAL_CONCRETE", "MATERIAL_TIMBER" }, Catalog());
            }
        }

        /// <summary>The material list the picker filled from the catalog (its items' types).</summary>
        static string[] Catalog()
        {
            var picker = typeof(TypeSetting).GetNestedType("MaterialPicker", BindingFlags.NonPublic);
            var items = (IEnumerable)picker.GetField("materialItems", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return items.Cast<MaterialItem>().Select(m => m.Type.ToString()).ToArray();
        }

        [Fact]
        public void PictureAndTextLabelSetThePictureBoxAndCaption()
        {
            var control = Show(out var form);
            using (form)
            using (var picture = new Bitmap(40, 30))
            {
                control.Picture = picture;
                control.TextLabel = "Wall and slab";

                Assert.Same(picture, Field<PictureBox>(control, "pictureBoxSetting").Image);
                Assert.Equal("Wall and slab", Field<GroupBox>(control, "SettingBox").Text);
                Assert.Equal("Wall and slab", control.TextLabel);
            }
        }
    }
}
