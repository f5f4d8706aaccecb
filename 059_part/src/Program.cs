/*
 * Runs a Windows Forms application that first asks a permission object for approval, using a
 * program name and version read from string resources, and exits at once if approval is refused.
 * Otherwise it shows the web UI form as owned by the Tekla Structures main window and runs the
 * message loop on it.
 */
using System;
using System.Windows.Forms;

using CyraRelWebUI;
using pelnovel;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using Tekla.Structures.Datatype;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing;

using Tekla.Structures;
using Tekla.Structures.Filtering;

internal static class Launcher
{
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        // Both settings must be applied before any window is created, so they come ahead of the
        // permission check and the form.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        Security Relatics_ProgramPermission = Security.GetInstance();
        Relatics_ProgramPermission.SecretProgramNameString = StringResources.GetString(8000);
        Relatics_ProgramPermission.SecretVersionNumberString = StringResources.GetString(7975);

        // Both strings are set on the instance before ObtainPermission is called.
        if (Relatics_ProgramPermission.ObtainPermission() == false)
        {
            return;
        }

        RelaticsWebUIForm x = new RelaticsWebUIForm();

        try
        {
            // Showing the form with an owner ties it to the Tekla Structures main window; Run is
            // skipped if the form is already disposed.
            x.Show(Tekla.Structures.TeklaStructures.MainWindow);
            // The message loop runs while the shown form exists; once it is closed, Main returns and
            // the program ends.
            if (!x.IsDisposed)
            {
                Application.Run(x);
            }
        }
        catch (Exception ex)
        {
            ex.ToString();
            try
            {
                // On failure, TSEvents is unregistered, and errors from this cleanup are ignored
                // so Main still returns normally.
                x.TSEvents.UnRegister();
            }
            catch
            {
            }
        }
    }
}
