using System;

using System.Windows.Forms;

using CS_Rotate_Coordinates_Of_Cross_Section_ML087;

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
