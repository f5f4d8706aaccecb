// Stand-in for the host CAD program's API: the host's event notifications (the stand-in host never closes under a tool).
namespace Tekla.Structures.Model
{
    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        bool registered;

        /// <summary>The handlers would be called from here on (the stand-in host never closes under a tool).</summary>
        public void Register() { registered = true; }
        public void UnRegister() { registered = false; }
    }
}
