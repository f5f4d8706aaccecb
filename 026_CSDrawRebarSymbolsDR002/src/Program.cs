/*
 * Entry point. It sets Windows Forms rendering defaults and asks the pelnovel security object for
 * permission under a program name and version. If permission is refused it returns silently.
 * Otherwise it shows MainForm owned by the Tekla main window and runs its message loop.
 */
using System;

using System.Windows.Forms;
using Tekla.Structures;

using CS_Draw_Rebar_Symbols_DR002;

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

        pelnovel.Security sec_ilib = pelnovel.Security.GetInstance();
        sec_ilib.SecretProgramNameString = "CS_Draw_Rebars_Symbols_DR002";
        sec_ilib.SecretVersionNumberString = "1.0.0.0";
        // Both strings are set before ObtainPermission is called. On false, Main returns before
        // any form exists.
        if (sec_ilib.ObtainPermission() == false)
        {
            return;
        }

        Form frm = new MainForm();
        try
        {
            // An exception from showing or running the form ends the loop and is reported in an
            // error message box.
            frm.Show(TeklaStructures.MainWindow);
            Application.Run(frm);
        }
        catch (Exception ex)
        {
            MessageBox.Show("This error occurred:\n" + ex.Message, "CS: Draw Rebars Symbols DR002", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
    }
}
