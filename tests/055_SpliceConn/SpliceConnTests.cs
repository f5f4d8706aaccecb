using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Host;
using Tekla.Structures.Plugins;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpliceConn.Tests
{
    /// <summary>The plugin run by the runner's `plugin` step (primary part and position from the Pick lines); its dialog opened by the `form` step.</summary>
    public class SpliceConnTests
    {
        const string Name = "CS_X_Combine_assemblies_Net_m199";
        static string Dir => Path.GetDirectoryName(typeof(SpliceConnTests).Assembly.Location);
        static string Dll => typeof(RemovePartFromAssembly).Assembly.Location;

        static ModelStore Run(string model, params string[] attrs)
        {
            Runner.Open(Path.Combine(Dir, model));
            Assert.True(Runner.RunPlugin(Dll, Name, attrs));
            return ModelStore.Current;
        }

        static bool TemporaryBeam(HostRecord r) => r.Type == "Beam" && r["Profile"] == "L75X75X8";

        [Fact]
        public void NamedAssembliesAreCombinedAndTheTemporaryBeamIsGone()
        {
            var s = Run("combine.model");
            var top = s.Objects.Single(r => r.Type == "Assembly" && s.AssemblyOf(ModelStore.IdOf(r)) == null && s.PartsOf(r).Contains(2));
            Assert.Equal(new[] { 2, 3, 4, 5 }, s.PartsOf(top).OrderBy(i => i));
            Assert.Equal("11,12", top["SubAssemblies"]);
            Assert.DoesNotContain(1, s.PartsOf(top));
            Assert.DoesNotContain(s.Objects, TemporaryBeam);
        }

        [Fact]
        public void NoNamedAssemblyLeavesNoTemporaryBeam()
        {
            var s = Run("nomatch.model");
            Assert.DoesNotContain(s.Objects, TemporaryBeam);
            Assert.Empty(s.Inserted);
            Assert.Equal(new[] { 2 }, s.PartsOf(s[11]));
            Assert.Empty(s.Modified);
        }

        static void Press(Form form, string button) => ((Button)Field<Control>(form, "okApplyModifyGetOnOffCancel").Controls[0].Controls[button]).PerformClick();

        [Fact]
        public void DialogNamedByThePluginHandsPlateLengthToItsData()
        {
            PluginAttributes.Values.Clear();
            Runner.Open(Path.Combine(Dir, "combine.model"));
            var ui = typeof(RemovePartFromAssembly).GetCustomAttribute<PluginUserInterfaceAttribute>();
            var form = Runner.CreateForm(Dll, ui.Description);
            form.Show();
            try
            {
                var box = Field<TextBox>(form, "textBox_PlateLength");
                box.Text = "250";
                Press(form, "applyButton");
                var plugin = Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), Name), null);
                Assert.Equal(250, Field<StructuresData>(plugin, "myData").PlateLength);
                box.Text = "320.5";
                Press(form, "modifyButton");
                box.Text = "";
                Press(form, "getButton");
                Assert.Equal("320.5", box.Text);
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }
    }
}
