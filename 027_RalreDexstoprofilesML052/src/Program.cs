using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using RalreDexs_to_profiles_ML052;

/// <summary>
/// The dialog opens only when the licence check grants permission.
/// </summary>
static class Startup
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        pelnovel.Security security = pelnovel.Security.GetInstance();
        security.SecretProgramNameString = ResourceStrings.GetResourceString(23900);
        security.SecretVersionNumberString = ResourceStrings.GetResourceString(21819);

        if (security.ObtainPermission())
        {
            MainDialog form = new MainDialog();
            try
            {
                // Shown as a child of the modelling tool's main window; the message loop runs while
                // the shown form exists.
                form.Show(Tekla.Structures.TeklaStructures.MainWindow);
                if (!form.IsDisposed)
                {
                    Application.Run(form);
                }
            }
            catch (Exception ex)
            {
                // Any exception while showing or running the dialog ends the program without a
                // message.
                ex.ToString();
            }
        }
    }
}
