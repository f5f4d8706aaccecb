using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyraRelWebUI.Tests
{
    /// <summary>
    /// The tool window as Launcher.Main shows it once permission is given: made by the runner's `form` step (behind the
    /// licence check, which refuses here and would keep the process alive) and shown owned by the host's main window.
    /// </summary>
    public class LauncherTests
    {
        static string Dir => Path.GetDirectoryName(typeof(LauncherTests).Assembly.Location);

        static bool Registered(Events events) => Field<bool>(events, "registered");

        [Fact]
        public void FormOpensOverHostWindowWithItsEventsRegisteredUntilUnRegister()
        {
            Runner.Open(Path.Combine(Dir, "tool.model"));
            var form = (RelaticsWebUIForm)Runner.CreateForm(typeof(RelaticsWebUIForm).Assembly.Location, "CyraRelWebUI.RelaticsWebUIForm");
            try
            {
                form.Show(TeklaStructures.MainWindow);
                Assert.True(Until(() => form.Visible && form.IsHandleCreated));
                Assert.True(Registered(form.TSEvents));

                form.TSEvents.UnRegister();
                Assert.False(Registered(form.TSEvents));
            }
            finally { form.Close(); form.Dispose(); }
        }
    }
}
