using System.Windows.Forms;

using Tekla.Structures.Model;

namespace CyraRelWebUI
{
    /// <summary>
    /// The tool window Launcher.Main shows over the host's main window. Its controls and work are not in the repo;
    /// what stands here is only what Main uses: a form with the host event hooks, registered when it is made and
    /// released by Main if showing the form fails.
    /// </summary>
    public class RelaticsWebUIForm : Form
    {
        public Events TSEvents;

        public RelaticsWebUIForm()
        {
            TSEvents = new Events();
            TSEvents.Register();
        }
    }
}
