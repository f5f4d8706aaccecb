using System;
using System.Windows ;
using System.Windows.Forms;

using Tekla.Structures;

using Tekla.Structures.Plugins;

using CS_Exchange_Coordinate_Points_m003;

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

        // Obtain permission first
        pelnovel.Security security = pelnovel.Security.GetInstance();
        security.SecretProgramNameString = "CS Exchange Coordinate Points";
        security.SecretVersionNumberString = "ML003";

        // If permission is refused, Main returns without opening any window.
        if ( security.ObtainPermission() )
        {
            Form1 tF = new Form1();

            try
            {
                // Passing the host's main window as owner keeps this form attached to it.
                tF.Show(TeklaStructures.MainWindow);
                // The message loop runs while the shown form exists; once it is closed, Main returns.
                if (!tF.IsDisposed)
                {
                    Application.Run(tF );
                }
            }
            catch (Exception EE )
            {
                EE.ToString();
            }
        }
    }
}
