namespace PrisaDex
{
    using Tekla.Structures.Model;

    /// <summary>
    /// The export program's main window is not in the repo; this holds only its static model, which the file-name
    /// generators read the project info from.
    /// </summary>
    public class Form1
    {
        public static Model model = new Model();
    }
}
