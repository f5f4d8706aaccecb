using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

public class DialogTests
{
    static string Dir => Path.GetDirectoryName(typeof(DialogTests).Assembly.Location);
    static string Dll => typeof(PartModifier).Assembly.Location;

    static Form Open()
    {
        Runner.Open(Path.Combine(Dir, "plates.model"));
        var form = Runner.CreateForm(Dll, "CS_Unfold_surface_Net_m021.CSUnfoldsurfaceNetm021Form");
        form.Show();
        return form;
    }

    [Fact]
    public void ModeGroupAndSideOptionsEnableTheirControls()
    {
        using (var form = Open())
        {
            ComboBox mode = Field<ComboBox>(form, "np"), group = Field<ComboBox>(form, "wh"), side = Field<ComboBox>(form, "ri");
            Control[] centreRow = { Field<Control>(form, "nt"), Field<Control>(form, "ns") };
            Control[] headerRow = { Field<Control>(form, "nw"), Field<Control>(form, "nv") };
            var values = Field<GroupBox>(form, "vl").Controls.Cast<Control>().Where(c => c != group && c != Field<Control>(form, "wg")).ToArray();

            // Mode 0: both rows and the whole group off.
            Assert.All(centreRow.Concat(headerRow).Concat(values).Append(group), c => Assert.False(c.Enabled));
            // Mode 1: the header row and the group option; the group's values follow option 1.
            mode.SelectedIndex = 1;
            Assert.All(centreRow, c => Assert.False(c.Enabled));
            Assert.All(headerRow.Append(group), c => Assert.True(c.Enabled));
            Assert.All(values, c => Assert.False(c.Enabled));
            group.SelectedIndex = 1;
            Assert.All(values, c => Assert.True(c.Enabled));
            // Mode 2: both rows.
            mode.SelectedIndex = 2;
            Assert.All(centreRow.Concat(headerRow).Concat(values), c => Assert.True(c.Enabled));
            group.SelectedIndex = 0;
            Assert.All(values, c => Assert.False(c.Enabled));
            Assert.True(group.Enabled);

            Control[] sideValues = { Field<Control>(form, "zq"), Field<Control>(form, "zr") };
            Assert.All(sideValues, c => Assert.False(c.Enabled));
            side.SelectedIndex = 1;
            Assert.All(sideValues, c => Assert.True(c.Enabled));
        }
    }

    [Fact]
    public void ValueBoxesTakeWhatThePickersReturn()
    {
        using (var form = Open())
        {
            Field<ComboBox>(form, "np").SelectedIndex = 1;
            Field<ComboBox>(form, "wh").SelectedIndex = 1;
            TextBox first = Field<TextBox>(form, "vw"), second = Field<TextBox>(form, "wd"), third = Field<TextBox>(form, "xq");
            first.Text = "HEA200";
            second.Text = "S355";
            third.Text = "PL20*100";
            HostLog.Lines.Clear();

            Field<Button>(form, "vwPick").PerformClick();
            Field<Button>(form, "wdPick").PerformClick();
            Field<Button>(form, "xqPick").PerformClick();

            // The stand-in's catalog windows answer OK with the value they were opened on.
            Assert.Equal(new[] { "[catalog] profile: HEA200", "[catalog] material: S355", "[catalog] profile: PL20*100" },
                HostLog.Lines.Where(l => l.StartsWith("[catalog]")));
            Assert.Equal(new[] { "HEA200", "S355", "PL20*100" }, new[] { first.Text, second.Text, third.Text });
        }
    }
}
