/*
 * Shows the main dialog over the Tekla Structures window, once the Security instance, given a
 * program name and version, grants permission.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using CS_Part_UDA_Into_Drawing_List_ML018;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        Security security = Security.GetInstance();
        security.SecretProgramNameString = " CS Part UDA Into Drawing List";
        security.SecretVersionNumberString = " ML018";
        // Without permission, Main returns and nothing is shown.
        if (security.ObtainPermission())
        {
            MainDialog frm = new MainDialog();
            try
            {
                frm.Show(Tekla.Structures.TeklaStructures.MainWindow);
                // The message loop starts only if the shown dialog holds focus; otherwise Main
                // ends.
                if (frm.ContainsFocus)
                {
                    Application.Run(frm);
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }
    }
}
