using System;

using System.Windows.Forms;

using CS_Advanced_Model_Labels;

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
        Application.Run(new FileNameForm(null));
    }
}
