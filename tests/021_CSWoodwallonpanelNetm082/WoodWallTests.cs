using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Wood_wall_on_panel_Net_m082;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// wall.model: plate 1, 4000 x 2400 (apex 3000 at x 2000), 120 thick (y -60..60), window x 500..1400 / 900..2000,
/// door x 2500..3400 / 0..2100. gable.model: 8000 long, top bent at x 1000 and 7000 (3000 high), seven windows.
/// panel.model: PANEL beam 1 (x 0..4000, 2400 high, y -100..100), plain beam 2, PANEL beam 3 drawn from x 4000 to 0.
/// </summary>
public class WoodWallTests
{
    static readonly string Dll = typeof(CSWoodwallonpanelNetm082Plugin).Assembly.Location;
    const string Name = "CS_Wood_wall_on_panel_Net_m082";
    const string Form = "CS_Wood_wall_on_panel_Net_m082.CSWoodwallonpanelNetm082Form";
    static string ModelDir;

    /// <summary>Opens a copy of the model (its pick replaced when given) in a folder of its own.</summary>
    static void Open(string model, string pick = null, params string[] extraLines)
    {
        ModelDir = Path.Combine(Path.GetTempPath(), "021_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ModelDir);
        string text = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Dll), model));
        if (pick != null) text = text.Replace("Pick object=1", pick);
        File.WriteAllText(Path.Combine(ModelDir, model), text + string.Join("\n", extraLines) + "\n");
        Runner.Open(Path.Combine(ModelDir, model));
        PluginAttributes.Values.Clear();
    }

    /// <summary>
    /// Runs the plugin's work behind the licence check (RunPermitted) on a new instance, as the host runs a created
    /// plugin (Run inserts only on an instance DefineInput did not fill); the one component inserted, or null.
    /// </summary>
    static HostRecord Run(params string[] attrs)
    {
        Runner.RunGuardedOnNewInstance(Dll, Name, "RunPermitted", attrs);
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).SingleOrDefault(r => r.Type == "Component");
    }

    static string Attr(HostRecord c, string name) => c["ATTR:" + name];

    static void Input(HostRecord c, string points) => Assert.Equal("point:" + points.Replace(";", "|point:"), c["Input"]);

    [Fact]
    public void WallPanelGetsTheComponentWithItsShapeAndOpenings()
    {
        Open("wall.model");
        var c = Run("attribute=wall_a", "position=0", "posOrigin=0");

        Assert.Equal("CS_Woodwallonpanel_Net_m082", c["Name"]);
        Assert.Equal("90000057", c["Number"]);
        Assert.Equal("wall_a", c["AttributeFile"]);
        // Origin at the start's bottom corner, the other bottom corner, the point above the origin at the full height
        // (apex 3000); FRONT: on the plate's front face (its normal +Y, y 60).
        Input(c, "0,60,0;4000,60,0;0,60,3000");
        // Shape 5: one apex; its height over the left side and its distance from it.
        Assert.Equal("5", Attr(c, "Shape_Number"));
        Assert.Equal(3000 - 2400, D(Attr(c, "TOP_HEIGHT")));
        Assert.Equal(2000, D(Attr(c, "TOP_LENGTH")));
        Assert.Equal(2400, D(Attr(c, "LEFT_HEIGHT")));
        Assert.Equal(2400, D(Attr(c, "RIGHT_HEIGHT")));
        Assert.Null(Attr(c, "RIGHT_ANGLE"));
        // Left to right: the window (type 1), then the door (type 2) from the bottom edge; OPENLB of the second is the
        // gap from the window's right edge (2500 - 1400).
        Assert.Equal(new[] { "1", "2000", "900", "900", "500" },
            new[] { "OPENING_TYPE0", "OPEN_UPPER0", "OPEN_BUTTON0", "OPEN_WIDTH0", "OPENLB0" }.Select(n => Trim(Attr(c, n))));
        Assert.Equal(new[] { "2", "2100", "0", "900", "1100" },
            new[] { "OPENING_TYPE1", "OPEN_UPPER1", "OPEN_BUTTON1", "OPEN_WIDTH1", "OPENLB1" }.Select(n => Trim(Attr(c, n))));
        Assert.Equal(new[] { "0", "0", "0", "0" }, Enumerable.Range(2, 4).Select(i => Attr(c, "OPENING_TYPE" + i)));
        Assert.Null(Attr(c, "OPEN_WIDTH2"));
    }

    static double D(string number) => double.Parse(number, System.Globalization.CultureInfo.InvariantCulture);

    static string Trim(string number) => D(number).ToString(System.Globalization.CultureInfo.InvariantCulture);

    [Fact]
    public void PositionAndOriginMoveTheInputPoints()
    {
        Open("wall.model");
        Input(Run("position=1", "posOrigin=0"), "0,0,0;4000,0,0;0,0,3000");

        // BEHIND: the back face; END: the origin at the other bottom corner, X running back. The openings are then
        // read from that end: the door first (600 from the edge), the window 1100 after it.
        Open("wall.model");
        var c = Run("position=2", "posOrigin=1");
        Input(c, "4000,-60,0;0,-60,0;4000,-60,3000");
        Assert.Equal(new[] { "2", "600", "1", "1100" }, new[] { "OPENING_TYPE0", "OPENLB0", "OPENING_TYPE1", "OPENLB1" }.Select(n => Trim(Attr(c, n))));
        Assert.Equal(2000, D(Attr(c, "TOP_LENGTH")));

        // An origin outside 0-2 is START.
        Open("wall.model");
        Input(Run("position=0", "posOrigin=7"), "0,60,0;4000,60,0;0,60,3000");
    }

    [Fact]
    public void BentTopGivesShape6AndOnlySixOpeningsAreSent()
    {
        Open("gable.model");
        var c = Run("position=1", "posOrigin=0");

        Assert.Equal("6", Attr(c, "Shape_Number"));
        Assert.Equal(600, D(Attr(c, "TOP_HEIGHT")));
        Assert.Equal(1000, D(Attr(c, "TOP_LENGTH")));
        // The right slope rises 600 over 1000: its angle to the top edge.
        Assert.Equal(Math.Atan2(600, 1000) * 180 / Math.PI, D(Attr(c, "RIGHT_ANGLE")), 6);
        Assert.Equal(new[] { "1", "1", "1", "1", "1", "1" }, Enumerable.Range(0, 6).Select(i => Attr(c, "OPENING_TYPE" + i)));
        Assert.Equal(new[] { "200", "700", "700", "700", "700", "700" }, Enumerable.Range(0, 6).Select(i => Trim(Attr(c, "OPENLB" + i))));
        Assert.All(Enumerable.Range(0, 6), i => Assert.Equal("400", Trim(Attr(c, "OPEN_WIDTH" + i))));
        Assert.Null(Attr(c, "OPENING_TYPE6"));
    }

    [Fact]
    public void PanelBeamIsTakenAndAPlainBeamIsNot()
    {
        // A PANEL beam: plain top (shape 0), no openings; its front is its local +Z (global -Y).
        Open("panel.model");
        var c = Run("position=0", "posOrigin=0");
        Assert.Equal(new[] { "0", "2400", "2400" }, new[] { "Shape_Number", "RIGHT_HEIGHT", "LEFT_HEIGHT" }.Select(n => Trim(Attr(c, n))));
        Assert.All(Enumerable.Range(0, 6), i => Assert.Equal("0", Attr(c, "OPENING_TYPE" + i)));
        Input(c, "0,-100,0;4000,-100,0;0,-100,2400");

        // Drawn from x 4000 to 0: START is at its start, GLOBAL where X runs toward global +X.
        Open("panel.model", "Pick object=3");
        Input(Run("position=1", "posOrigin=0"), "4000,3000,0;0,3000,0;4000,3000,2400");
        Open("panel.model", "Pick object=3");
        Input(Run("position=1", "posOrigin=2"), "0,3000,0;4000,3000,0;0,3000,2400");

        // A beam that is not a PANEL is not taken as input: no plugin, nothing inserted.
        Open("panel.model", "Pick object=2");
        Assert.False(Runner.RunGuardedOnNewInstance(Dll, Name, "RunPermitted"));
        Assert.Empty(ModelStore.Current.Inserted);
    }

    [Fact]
    public void DialogListsAttributeFilesAndItsChoiceReachesThePlugin()
    {
        Open("wall.model");
        foreach (var f in new[] { "CS_Wood wall on panel_Net_m082.E26", "wall_b.E26", "CSCOM25.E25" })
            File.WriteAllText(Path.Combine(ModelDir, f), "");
        using (var form = Runner.CreateForm(Dll, Form))
        {
            form.Show();
            // The component-26 files of the property folders (the model's here); the component-25 file is not looked for then.
            var list = Field<ComboBox>(form, "cbPluginAttributes");
            Assert.Equal(new[] { "CS_Wood wall on panel_Net_m082", "wall_b" }, list.Items.Cast<string>().OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal("CS_Wood wall on panel_Net_m082", list.SelectedItem);
            Assert.Equal(1, Field<ComboBox>(form, "comboBoxModify").SelectedIndex);
            Assert.NotNull(Field<pelnovel.CreatePluginOnSelected>(form, "pluginLoggingControl1"));

            list.SelectedItem = "wall_b";
            Assert.Equal("wall_b", Field<TextBox>(form, "textBoxCustomName").Text);
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
            Assert.Equal("wall_b", PluginAttributes.Values["attribute"]);
            Assert.Equal("1", PluginAttributes.Values["ModifyMode"]);
            Field<TextBox>(form, "textBoxCustomName").Text = "";
            ((Button)form.Controls.Find("getButton", true)[0]).PerformClick();
            Assert.Equal("wall_b", Field<TextBox>(form, "textBoxCustomName").Text);
        }
        using (var form = Runner.CreateForm(Dll, Form))
        {
            form.Show();
            // Opened again, the stored name is selected in the list.
            Assert.Equal("wall_b", Field<ComboBox>(form, "cbPluginAttributes").SelectedItem);
        }
        Assert.Equal("wall_b", Run("position=0", "posOrigin=0")["AttributeFile"]);
    }

    [Fact]
    public void DialogFallsBackToTheComponent25AndThen44Files()
    {
        // Component 26 of type 26 in the catalog: only its TEKLACOM*.E26 files count.
        Open("wall.model", null, "ComponentItem name=component26 number=26 type=26");
        foreach (var f in new[] { "TEKLACOM_a.E26", "other.E26" })
            File.WriteAllText(Path.Combine(ModelDir, f), "");
        Assert.Equal(new object[] { "TEKLACOM_a" }, Listed());

        Open("wall.model");
        File.WriteAllText(Path.Combine(ModelDir, "CSCOM25.E25"), "");
        File.WriteAllText(Path.Combine(ModelDir, "TEKLACOM44.T44"), "");
        Assert.Equal(new object[] { "CSCOM25" }, Listed());
        File.Delete(Path.Combine(ModelDir, "CSCOM25.E25"));
        Assert.Equal(new object[] { "TEKLACOM44" }, Listed());
    }

    static object[] Listed()
    {
        using (var form = Runner.CreateForm(Dll, Form))
        {
            form.Show();
            return Field<ComboBox>(form, "cbPluginAttributes").Items.Cast<object>().ToArray();
        }
    }
}
