using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Scaffolding_beams_and_columns_Net_m039;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Scaffolding_beams_and_columns_Net_m039.Tests
{
    /// <summary>
    /// scaffold.model: the catalogs the dialog offers (profiles HEA200, RHS100*100*5; materials S235, S355; components
    /// End_plate 144 and the plugin itself, number 0; bolt standard 7990 with sizes 16, 20, 24 and 8.8XOX with 12, 16).
    /// </summary>
    public class ScaffoldingTests
    {
        const string Name = "CS_Scaffolding_beams_and_columns_Net_m039";
        const string FormType = "CS_Scaffolding_beams_and_columns_Net_m039.CSScaffoldingbeamsandcolumnsNetm039Form";
        static string Dir => Path.GetDirectoryName(typeof(ScaffoldingTests).Assembly.Location);
        static string Dll => typeof(CSScaffoldingbeamsandcolumnsNetm039Plugin).Assembly.Location;

        static Form Open()
        {
            Runner.Open(Path.Combine(Dir, "scaffold.model"));
            PluginAttributes.Values.Clear();
            var form = Runner.CreateForm(Dll, FormType);
            form.Show();
            return form;
        }

        static void Press(Form form, string button) => ((Button)Field<Control>(form, "okApplyButtons").Controls[0].Controls[button]).PerformClick();

        /// <summary>Shows the catalog's tab and presses its Select button.</summary>
        static void Pick(Control catalog)
        {
            Control page = catalog;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            ((Button)catalog.Controls["selectButton"]).PerformClick();
        }

        /// <summary>Raises a control's protected On... event method, as a user's click or key does.</summary>
        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        static StructuresData Data() => Field<StructuresData>(Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), Name), null), "data");

        static double Size(Form form, string picker) => ((Distance)Field<BoltCatalogSize>(form, picker).SelectedItem).Value;

        [Fact]
        public void OkHandsTheDialogValuesToThePluginData()
        {
            var form = Open();
            Field<TextBox>(form, "valueText1").Text = "2500";
            Field<TextBox>(form, "materialText").Text = "S355";
            Field<ComboBox>(form, "choiceCombo2").SelectedIndex = 2;
            Field<ImageListComboBox>(form, "shapeCombo").SelectedIndex = 7;
            Field<BoltCatalogStandard>(form, "boltStandardCatalog1").Text = "7990";
            Field<BoltCatalogSize>(form, "FirstBoltSize").SelectedIndex = 1;
            Press(form, "okButton");

            Assert.True(form.IsDisposed);
            var data = Data();
            Assert.Equal("2500", data.valueText1);
            Assert.Equal("S355", data.materialText);
            Assert.Equal(2, data.choiceCombo2);
            Assert.Equal(7, data.shapeCombo);
            Assert.Equal("7990", data.boltStandardCatalog1);
            Assert.Equal(20, data.FirstBoltSize);
            // The lists' defaults go too (ResetComboSelections): choiceCombo1 0; a list never chosen gives -1.
            Assert.Equal(0, data.choiceCombo1);
            Assert.Equal(-1, data.modeCombo);
            // The plugin asks for no input: the host makes none, so Run (which makes nothing) is not reached.
            Assert.False(Runner.RunPlugin(Dll, Name));
            Assert.Contains("no input: the plugin is not created", HostLog.Lines.Last());
            Assert.True(new CSScaffoldingbeamsandcolumnsNetm039Plugin(data).Run(null));
            PluginAttributes.Values.Clear();
        }

        [Fact]
        public void ModifyKeepsFilteredValuesGetReadsBackOnOffAndCancel()
        {
            var form = Open();
            var number = Field<TextBox>(form, "valueText46");
            var filter = Field<CheckBox>(form, "optionCheck61");
            var text = Field<TextBox>(form, "valueText1");
            number.Text = "144";
            text.Text = "100";
            Press(form, "applyButton");

            filter.Checked = false;
            number.Text = "7";
            text.Text = "120";
            Press(form, "modifyButton");
            Assert.Equal("144", PluginAttributes.Values["valueText46"]);
            Assert.Equal("120", PluginAttributes.Values["valueText1"]);

            number.Text = "";
            text.Text = "";
            Press(form, "getButton");
            Assert.Equal("144", number.Text);
            Assert.Equal("120", text.Text);
            Assert.True(filter.Checked);

            Press(form, "onOffButton");
            Assert.EndsWith(": on/off", HostLog.Lines.Last());
            text.Text = "999";
            Press(form, "cancelButton");
            Assert.True(form.IsDisposed);
            Assert.Equal("120", PluginAttributes.Values["valueText1"]);
            PluginAttributes.Values.Clear();
        }

        [Fact]
        public void CatalogPicksLandInTheirTextBoxesAndTypedValuesSelect()
        {
            var form = Open();
            try
            {
                var pairs = new[] { ("materialCatalog", "valueText12", "S355"), ("materialCatalog2", "materialValueText", "S235"),
                                    ("profileCatalog", "profileValueText", "HEA200"), ("profileCatalog2", "valueText53", "RHS100*100*5") };
                foreach (var (catalog, box, value) in pairs)
                {
                    var picker = Field<Control>(form, catalog);
                    picker.GetType().GetProperties().First(p => p.Name.StartsWith("Selected")).SetValue(picker, value);
                    Pick(picker);
                    Assert.Equal(value, Field<TextBox>(form, box).Text);
                }
                // Typing into the box selects it in its picker.
                Field<TextBox>(form, "valueText12").Text = "S235";
                Assert.Equal("S235", Field<MaterialCatalog>(form, "materialCatalog").SelectedMaterial);
                Field<TextBox>(form, "valueText53").Text = "HEA200";
                Assert.Equal("HEA200", Field<ProfileCatalog>(form, "profileCatalog2").SelectedProfile);
                Press(form, "applyButton");
                Assert.Equal("S235", PluginAttributes.Values["valueText12"]);
                Assert.Equal("S235", PluginAttributes.Values["materialValueText"]);
                Assert.Equal("HEA200", PluginAttributes.Values["profileValueText"]);
                Assert.Equal("HEA200", PluginAttributes.Values["valueText53"]);
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }

        [Fact]
        public void ComponentPickIsItsNumberOrItsNameAndATypedNumberSelectsIt()
        {
            var form = Open();
            try
            {
                var catalog = Field<ComponentCatalog>(form, "componentCatalog");
                var box = Field<TextBox>(form, "valueText46");
                catalog.SelectedName = "End_plate";
                catalog.SelectedNumber = 144;
                Pick(catalog);
                Assert.Equal("144", box.Text);

                // A plugin has number 0: its name is stored; the name leaves the picker's number as it is.
                catalog.SelectedName = Name;
                catalog.SelectedNumber = 0;
                Pick(catalog);
                Assert.Equal(Name, box.Text);
                Assert.Equal(0, catalog.SelectedNumber);

                box.Text = "144";
                Assert.Equal(144, catalog.SelectedNumber);
                box.Text = "14x";
                Assert.Equal(144, catalog.SelectedNumber);
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }

        [Fact]
        public void BoltSizesReMatchTheirSavedSizeAfterGet()
        {
            var form = Open();
            try
            {
                // Each standard fills its own size picker only.
                Field<BoltCatalogStandard>(form, "boltStandardCatalog2").Text = "8.8XOX";
                Assert.Equal(new[] { 12.0, 16.0 }, Field<BoltCatalogSize>(form, "SecondBoltSize").Items.Cast<Distance>().Select(d => d.Value));
                Assert.Empty(Field<BoltCatalogSize>(form, "FirstBoltSize").Items);

                foreach (var kv in new[] { "boltStandardCatalog1=7990", "FirstBoltSize=24", "boltStandardCatalog2=8.8XOX", "SecondBoltSize=12",
                                           "boltStandardCatalog3=7990", "ThirdBoltSize=30", "boltStandardCatalog4=7990", "FourthBoltSize=0" })
                    PluginAttributes.Values[kv.Split('=')[0]] = kv.Split('=')[1];
                var timer = Field<Timer>(form, "refreshTimer");
                Press(form, "getButton");
                Assert.True(timer.Enabled);
                Assert.True(Until(() => !timer.Enabled));

                Assert.Equal(24, Size(form, "FirstBoltSize"));
                Assert.Equal(12, Size(form, "SecondBoltSize"));
                // A size not in the catalog, or 0: the first entry.
                Assert.Equal(16, Size(form, "ThirdBoltSize"));
                Assert.Equal(16, Size(form, "FourthBoltSize"));
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }

        [Fact]
        public void TabChangeAndRefreshReMatchTheSizes()
        {
            var form = Open();
            try
            {
                var tabs = Field<TabControl>(form, "mainTabs");
                var size = Field<BoltCatalogSize>(form, "FirstBoltSize");
                Field<BoltCatalogStandard>(form, "boltStandardCatalog1").Text = "7990";

                size.Text = "22";
                tabs.SelectedIndex = 3;
                Assert.Equal(3, tabs.SelectedIndex);
                Assert.Equal(16, Size(form, "FirstBoltSize"));

                size.Text = "0";
                Raise(Field<PictureBox>(form, "imageBox6"), "OnClick", EventArgs.Empty);
                Assert.Equal(0, size.SelectedIndex);
                size.Text = "24";
                Raise(Field<PictureBox>(form, "imageBox6"), "OnClick", EventArgs.Empty);
                Assert.Equal(24, Size(form, "FirstBoltSize"));
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }

        [Fact]
        public void ModeAndTypeCombosEnableTheirGroups()
        {
            var form = Open();
            try
            {
                Func<string, bool> on = name => Field<Control>(form, name).Enabled;
                var mode = Field<ImageListComboBox>(form, "modeCombo");
                string[] bolt = { "boltDiameterText", "boltText", "boltSizeText" };
                mode.SelectedIndex = 0;
                Assert.Equal(new[] { true, true, false }, bolt.Select(on));
                mode.SelectedIndex = 1;
                Assert.Equal(new[] { false, true, true }, bolt.Select(on));
                mode.SelectedIndex = 2;
                Assert.Equal(new[] { true, false, true }, bolt.Select(on));

                var type = Field<ComboBox>(form, "choiceCombo5");
                string[] groups = { "valueText53", "valueText55", "valueText47", "valueText46", "choiceCombo11" };
                type.SelectedIndex = 0;
                Assert.Equal(new[] { false, false, false, false, true }, groups.Select(on));
                type.SelectedIndex = 1;
                Assert.Equal(new[] { true, true, false, false, true }, groups.Select(on));
                type.SelectedIndex = 2;
                Assert.Equal(new[] { false, true, true, false, true }, groups.Select(on));
                type.SelectedIndex = 3;
                Assert.Equal(new[] { false, false, false, true, false }, groups.Select(on));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ShapeAndTypeImagesEnableTheShapeInputs()
        {
            var form = Open();
            try
            {
                Func<string, bool> on = name => Field<Control>(form, name).Enabled;
                var type = Field<ImageListComboBox>(form, "typeCombo");
                var shape = Field<ImageListComboBox>(form, "shapeCombo");
                shape.SelectedIndex = 4;
                Assert.True(on("choiceCombo23"));
                shape.SelectedIndex = 3;
                Assert.False(on("choiceCombo23"));

                type.SelectedIndex = 1;
                Assert.True(on("valueText72"));
                type.SelectedIndex = 0;
                Assert.False(on("valueText72"));
                Assert.True(on("shapeCombo"));
                type.SelectedIndex = 2;
                Assert.Equal(new[] { false, false, false, false, false },
                    new[] { "shapeCombo", "materialText", "valueText72", "valueText10", "valueText8" }.Select(on));
                // The shape's own rule does not look at the type: shape 8 switches its pair back on.
                shape.SelectedIndex = 8;
                Assert.True(on("choiceCombo23"));
                Assert.True(on("optionCheck104"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void StartsWithDefaultListsVersionAndTabMovesFocus()
        {
            var form = Open();
            try
            {
                Assert.Equal(new[] { 0, 1, 0, 0, 0, -1 },
                    new[] { "choiceCombo1", "choiceCombo2", "choiceCombo3", "choiceCombo23", "choiceCombo4", "choiceCombo5" }.Select(n => Field<ComboBox>(form, n).SelectedIndex));
                Assert.Equal(typeof(CSScaffoldingbeamsandcolumnsNetm039Plugin).Assembly.GetName().Version.ToString(), Field<Label>(form, "versionLabel").Text);

                form.ActiveControl = Field<TextBox>(form, "valueText1");
                Raise(form, "OnKeyPress", new KeyPressEventArgs('\t'));
                Assert.Equal("optionCheck4", form.ActiveControl.Name);
                Raise(form, "OnKeyPress", new KeyPressEventArgs('a'));
                Assert.Equal("optionCheck4", form.ActiveControl.Name);
            }
            finally { form.Close(); }
        }
    }
}
