using System.Drawing;
using System.Windows.Forms;

namespace TelbeTec
{
    /// <summary>
    /// The etched horizontal line that separates groups of fields on the dialog (written for this build: the form
    /// declares two and nothing else reads them).
    /// </summary>
    internal class LineSeparator : Control
    {
        public LineSeparator()
        {
            Height = 2;
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width, 1);
        }
    }
}
