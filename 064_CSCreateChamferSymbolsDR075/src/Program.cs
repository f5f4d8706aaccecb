using System;

using System.Windows.Forms;

using CS_Create_Chamfer_Symbols_DR075;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainDialog());
    }
}
