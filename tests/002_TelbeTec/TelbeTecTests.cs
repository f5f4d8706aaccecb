using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelbeTec.Tests
{
    /// <summary>wall.model: wall plate 1 (5000 x 3000, 200 thick, in the XZ plane) with a window opening 2000..3000 x 1000..2200, picked.</summary>
    public class TelbeTecTests
    {
        static string Dir => Path.GetDirectoryName(typeof(TelbeTecTests).Assembly.Location);
        static string Dll => typeof(ModelPlugin).Assembly.Location;

        static void Open(string model)
        {
            var dir = Path.Combine(Path.GetTempPath(), "002_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
        }

        [Fact]
        public void NoBrickTypeBuildsNothingAndReturnsTrue()
        {
            Open("wall.model");
            Assert.True(Runner.RunGuarded(Dll, "TelbeTec", "RunPermitted", "BrickType1=0", "BrickType2=0", "BrickType1Ad=0"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void DialogApplyCarriesThePointAndMaterialsToThePluginData()
        {
            Open("wall.model");
            using (var form = Runner.CreateForm(Dll, "TelbeTec.BricksOnWallForm"))
            {
                form.Show();
                Field<TextBox>(form, "TextBox109").Text = "1200";
                Field<TextBox>(form, "TextBox108").Text = "-50";
                Field<TextBox>(form, "TextBox046").Text = "K1";
                Field<ComboBox>(form, "ComboBox001").SelectedIndex = 3;
                ((Tekla.Structures.Dialog.PluginFormBase)form).Apply();
            }
            Assert.Equal("1200", PluginAttributes.Values["ReferencePointX"]);
            Assert.Equal("-50", PluginAttributes.Values["ReferencePointY"]);
            Assert.Equal("K1", PluginAttributes.Values["UpperMaterial"]);
            Assert.Equal("3", PluginAttributes.Values["KindOfSurface"]);
        }
    }
}
