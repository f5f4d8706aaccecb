using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using CS_Stair_extra_profiles_Net_m070;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class StairTests
{
    static readonly string Dll = typeof(CSStairextraprofilesNetm070Plugin).Assembly.Location;
    const string Name = "CS_Stair_extra_profiles_Net_m070";

    // The stair's contour in stair.model (global X, Z; the plate stands in Y = 0).
    static readonly double[][] P =
    {
        new double[] { 0, 0 }, new double[] { 0, 180 }, new double[] { 250, 180 }, new double[] { 250, 360 }, new double[] { 500, 360 },
        new double[] { 500, 540 }, new double[] { 750, 540 }, new double[] { 750, 340 }, new double[] { 300, 0 }
    };

    /// <summary>Runs the plugin's work behind the licence check on the model's pick; true when it ran.</summary>
    static bool Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        HostLog.Lines.Clear();
        return Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
    }

    static HostRecord[] Inserted(string type)
    {
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).Where(r => r.Type == type).ToArray();
    }

    static void At(HostRecord r, string key, double x, double y, double z)
    {
        var p = r.GetPoint(key);
        Assert.Equal(new[] { x, y, z }.Select(v => Math.Round(v, 3)), new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)));
    }

    [Fact]
    public void BeamsAtSectionAndWayPointsJoinTheStairAssembly()
    {
        double width = 1000, wall = 20, l = 150, h = 180, k = 240;
        Run("stair.model", "Width=1000", "WallWidth=20", "VerticalPoints=3", "DimensionL=150", "DimensionH=180", "DimensionK=240",
            "Detail1type=1", "Detail1profile=L50*5", "Detail1material=S235", "Detail1name=EDGE", "Detail1numberPrefix=p", "Detail1number=7",
            "Detail1assemblyPrefix=A", "Detail1assemblyNumber=3", "Detail1classs=4",
            "Detail2type=1", "Detail2profile=L50*5", "Detail3type=1", "Detail3profile=L50*5", "Detail4type=1", "Detail4profile=L50*5",
            "Detail5type=1", "Detail5profile=L50*5", "Detail6type=1", "Detail6profile=L50*5",
            "Spacingtype=2", "Spacingprofile=HEA100");

        // The slope frame: X from the highest contour point (P6) down to the lowest (P0), Y square to it upwards.
        double len = Math.Sqrt(750 * 750 + 540 * 540);
        double ux = -750 / len, uz = -540 / len, nx = uz, nz = -ux;
        // Way points: from point 4 (P1, the farthest above the slope) back by WallWidth, then K along X and L, H down.
        double wx = P[1][0] - wall * ux, wz = P[1][1] - wall * uz;
        var way = new[] { new[] { wx, wz }, new[] { wx - k * ux - l * nx, wz - k * uz - l * nz },
                          new[] { wx - 2 * k * ux - (l + h) * nx, wz - 2 * k * uz - (l + h) * nz } };

        var spacing = Inserted("Beam").Where(b => b["Profile"] == "HEA100").ToArray();
        Assert.Equal(3, spacing.Length);
        for (int i = 0; i < 3; i++)
        {
            At(spacing[i], "StartPoint", way[i][0], width / 2, way[i][1]);
            At(spacing[i], "EndPoint", way[i][0], -width / 2, way[i][1]);
        }

        // Details 1..6 at P6, P7, P8, P1, none (no point between P0 and P1), P0; detail 3 (P8) is over the
        // secondary beam (y 500..600) and reaches to its far side.
        var details = Inserted("Beam").Where(b => b["Profile"] == "L50*5").ToArray();
        int[] at = { 6, 7, 8, 1, 0 };
        Assert.Equal(at.Length, details.Length);
        for (int i = 0; i < at.Length; i++)
        {
            At(details[i], "StartPoint", P[at[i]][0], at[i] == 8 ? width / 2 + 100 : width / 2, P[at[i]][1]);
            At(details[i], "EndPoint", P[at[i]][0], -width / 2, P[at[i]][1]);
        }
        Assert.Equal(new[] { "S235", "EDGE", "p", "7", "A", "3", "4" },
            new[] { "Material", "Name", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber", "Class" }.Select(key => details[0][key]));

        // BEAM: the beam itself joins the stair's assembly; PROFILE: the beam's assembly joins as a sub-assembly.
        var assembly = ModelStore.Current[20];
        Assert.Contains(20, ModelStore.Current.Modified);
        Assert.Equal(new[] { 2 }.Concat(details.Select(ModelStore.IdOf)), ModelStore.Ids(assembly["Secondaries"]));
        Assert.Equal(spacing.Select(b => ModelStore.IdOf(ModelStore.Current.AssemblyOf(ModelStore.IdOf(b)))), ModelStore.Ids(assembly["SubAssemblies"]));
    }

    [Fact]
    public void CustomPartsTakeNumberOrNameRotationAndAttributes()
    {
        Run("stair.model", "Width=800", "VerticalPoints=1",
            "Detail1type=3", "Detail1componentNumber=12345", "Detail1rotation=1", "Detail1attributesFile=one",
            "Detail2type=3", "Detail2componentNumber=StairBracket", "Detail2rotation=2", "Detail2attributesFile=two",
            "Detail4type=3", "Detail4componentNumber=0", "Detail4attributesFile=standard",
            "Detail6type=3", "Detail6componentNumber=-4", "Detail6rotation=3", "Detail6attributesFile=four");

        var parts = Inserted("CustomPart");
        Assert.Empty(Inserted("Beam"));
        // Detail 1 at P6, 2 at P7, 4 at P1, 6 at P0, each across the Width (800).
        int[] at = { 6, 7, 1, 0 };
        Assert.Equal(at.Length, parts.Length);
        for (int i = 0; i < at.Length; i++)
            Assert.Equal(new[] { P[at[i]][0], 400, P[at[i]][1], P[at[i]][0], -400, P[at[i]][1] },
                parts[i].GetPoints("InputPositions").SelectMany(p => new[] { p.X, p.Y, p.Z }).Select(v => Math.Round(v, 3)));
        // A number above 0 is the custom part's number, anything else its name.
        Assert.Equal(new[] { "12345", null, null, null }, parts.Select(c => c["Number"] == "0" ? null : c["Number"]));
        Assert.Equal(new[] { null, "StairBracket", "0", "-4" }, parts.Select(c => string.IsNullOrEmpty(c["Name"]) ? null : c["Name"]));
        Assert.Equal(new[] { "90", "180", "0", "270" }, parts.Select(c => c["Position.RotationOffset"] ?? "0"));
        Assert.Equal(new[] { "one", "two", "standard", "four" }, parts.Select(c => c["AttributeFile"]));
        Assert.Equal(new[] { 2 }.Concat(parts.Select(ModelStore.IdOf)), ModelStore.Ids(ModelStore.Current[20]["Secondaries"]));
    }

    [Theory]
    [InlineData("beam.model")]   // the pick is a beam
    [InlineData("other.model")]  // a plate whose father component's number lacks 29828
    public void WrongPickGivesThePromptAndNoInput(string model)
    {
        Assert.False(Run(model, "Detail1type=1", "Detail1profile=L50*5", "Spacingtype=1", "Spacingprofile=HEA100", "VerticalPoints=2"));
        Assert.Contains("[prompt] 29825", HostLog.Lines);
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Modified);
    }

    [Theory]
    [InlineData("stair.model", 500 + 100, -500)]  // secondary on the +Y side: the start reaches over it
    [InlineData("side.model", 500, -500 - 100)]   // wholly on the -Y side (below the slope frame's Z 0): the end does
    public void DetailOverASecondaryIsLengthenedOnItsSide(string model, double startY, double endY)
    {
        Run(model, "Width=1000", "VerticalPoints=1", "Detail3type=1", "Detail3profile=L50*5", "Spacingtype=0", "Spacingprofile=HEA100");
        var beam = Assert.Single(Inserted("Beam"));
        At(beam, "StartPoint", 300, startY, 0);
        At(beam, "EndPoint", 300, endY, 0);
    }

    [Fact]
    public void SecondaryWithoutFatherComponentIsLeftOut()
    {
        // The stair's assembly also holds a plate modelled by hand (no component).
        string model = Path.Combine(Path.GetTempPath(), "023_" + Guid.NewGuid().ToString("N") + ".model");
        File.WriteAllText(model, File.ReadAllText(Path.Combine(Path.GetDirectoryName(Dll), "stair.model"))
            .Replace("Secondaries=2", "Secondaries=2;3") + "\nContourPlate id=3 Contour=900,0,0;1000,0,0;1000,0,100;900,0,100 Profile=PL20 Material=S235 Name=HAND\n");
        Run(model, "Width=1000", "VerticalPoints=1", "Detail3type=1", "Detail3profile=L50*5", "Spacingtype=0", "Spacingprofile=HEA100");
        var beam = Assert.Single(Inserted("Beam"));
        At(beam, "StartPoint", 300, 500 + 100, 0);
    }

    [Fact]
    public void DialogOpensEmptyAndItsPickersLoadTheCatalog()
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "stair.model"));
        using (var form = Runner.CreateForm(Dll, "CS_Stair_extra_profiles_Net_m070.CSStairExtraProfilesNetm070Form"))
        {
            form.Show();
            Assert.Empty(form.Controls);
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            Type formType = form.GetType();

            Type materialPicker = formType.GetNestedType("MaterialPicker", all);
            object materials = Activator.CreateInstance(materialPicker, form);
            materialPicker.GetMethod("LoadMaterialItems", all).Invoke(materials, null);
            var materialItems = (IList)materialPicker.GetField("materialItems", all).GetValue(null);
            Assert.Equal(new[] { "MATERIAL_STEEL", "MATERIAL_CONCRETE" }, materialItems.Cast<MaterialItem>().Select(m => m.Type.ToString()));

            Type profilePicker = formType.GetNestedType("ProfilePicker", all);
            object profiles = Activator.CreateInstance(profilePicker, form);
            profilePicker.GetMethod("LoadLibraryProfileItems", all).Invoke(profiles, null);
            var library = (IList)profilePicker.GetField("libraryProfileList", all).GetValue(null);
            Assert.Equal(new[] { "PL20", "HEA100", "L50*5" }, library.Cast<LibraryProfileItem>().Select(p => p.ProfileName));
            var parametric = (IList)profilePicker.GetField("parametricProfileList", all).GetValue(null);
            Assert.Equal(new[] { "PL" }, parametric.Cast<ParametricProfileItem>().Select(p => p.ProfilePrefix));
        }
    }
}
