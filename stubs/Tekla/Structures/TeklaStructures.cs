// Stand-in for the host CAD program's API: the running host program and its main window.
namespace Tekla.Structures
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Host;

    /// <summary>The host's main window: an owner for dialogs.</summary>
    public interface IMainWindow : IWin32Window
    {
        void Activate();
    }

    public static class TeklaStructures
    {
        class Window : IMainWindow
        {
            // A hidden form stands for the host's window, so that dialogs shown with it as owner have a real owner.
            Form form;
            public IntPtr Handle { get { return (form ?? (form = new Form())).Handle; } }
            public void Activate() { HostLog.Write("window", "activate main window"); }
        }

        static readonly IMainWindow mainWindow = new Window();

        public static IMainWindow MainWindow { get { return mainWindow; } }
    }
}
