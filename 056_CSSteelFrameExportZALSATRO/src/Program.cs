using System;

using System.Windows.Forms;

using CS_Steel_Frame_Export_ZALSATRO;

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
        Application.Run(new SteelFrameExportForm());
    }
}
