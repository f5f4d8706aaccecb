using System.Windows.Forms;

namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// The tool window Main opens. The original window and all its logic are not in the repo; this is only the form
    /// Main needs to show, titled with the program's name.
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            Text = "CS Exchange Coordinate Points";
        }
    }
}
