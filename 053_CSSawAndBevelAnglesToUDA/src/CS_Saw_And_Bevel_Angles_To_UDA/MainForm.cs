using System.Windows.Forms;
using pelnovel;

namespace CS_Saw_And_Bevel_Angles_To_UDA
{
    /// <summary>
    /// The tool's window (written for this build: the original is missing, so only what CutAngleExporter calls):
    /// the localisation it reads its message from and the label that shows the export's progress.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>No such file stands here, so every text is its own key.</summary>
        private const string LocalizationFile = "CS_Saw_And_Bevel_Angles_To_UDA.ail";

        public PrivoRix privoRix;

        private Label lblExpCounter;

        public MainForm()
        {
            lblExpCounter = new Label();
            lblExpCounter.Name = "lblExpCounter";
            lblExpCounter.AutoSize = true;
            lblExpCounter.Location = new System.Drawing.Point(12, 12);
            Controls.Add(lblExpCounter);

            privoRix = new PrivoRix(LocalizationFile);
        }

        /// <summary>Shows "done / total" in the counter label, on the form's own thread.</summary>
        public void SetExportLabel(int done, int total)
        {
            if (lblExpCounter.InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate () { SetExportLabel(done, total); }));
            }
            else
            {
                lblExpCounter.Text = done.ToString() + " / " + total.ToString();
                lblExpCounter.Refresh();
            }
        }
    }
}
