/*
 * Lets the user pick points in the model, one at a time, through a background worker, and copies
 * each point's coordinates, rounded to two decimals, into one of two groups of three text boxes.
 * Each pick passes the point to a SetPlane object between its Begin and End calls, then moves the
 * field update onto the UI thread. A mode combo box decides whether the point fields and pick
 * buttons or a separate set of fields are enabled, and ImageComboBox017 narrows which fields open.
 */
namespace TelbeTec
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Tekla.Structures.Dialog;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;

    using pelnovel;

    public partial class BricksOnWallForm : PluginFormBase
    {
        /// <summary>
        /// Runs as a DoWork handler, so it may execute off the UI thread. Any exception from
        /// picking or from SetPlane ends in the catch and leaves the fields unchanged.
        /// </summary>
        private void PickFirstPointWork(object sender, DoWorkEventArgs e)
        {
            Picker MyPicker = new Picker();

            try
            {
                // Blocks until the user clicks a point in the model.
                Point DigitizedPoint = MyPicker.PickPoint();
                SetPlane setPlane1 = new SetPlane(new Model());

                setPlane1.Begin();
                setPlane1.AddPoints(new Point[] { DigitizedPoint });
                setPlane1.End();
                // Controls may only be changed on the thread that created them, so from a worker
                // thread the setter is run through Invoke, which waits for it to finish.
                if (InvokeRequired)
                {
                    Invoke(new PointSetterDelegate(SetFirstPointFields), new object[] { DigitizedPoint });
                    return;
                }

                SetFirstPointFields(DigitizedPoint);
                return;
            }
            catch (Exception Exc)
            {
                Exc.ToString();
                return;
            }
        }

        /// <summary>
        /// Fills the first point fields with the coordinates of a picked point.
        /// </summary>
        /// <param name="p">Point that was clicked.</param>
        private void SetFirstPointFields(Point p)
        {
            // Each coordinate keeps two decimals, for example 1523.4567 becomes 1523.46.
            SetAttributeValue(this.TextBox109, Math.Round(p.X, 2));
            SetAttributeValue(this.TextBox108, Math.Round(p.Y, 2));
            SetAttributeValue(this.TextBox107, Math.Round(p.Z, 2));
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            this.UpdateControlStates();
        }

        void UpdateControlStates()
        {
            // Index 1 is the picked-point mode. Every other index, including -1 when nothing is
            // selected, takes the default branch.
            switch (this.ComboBox017.SelectedIndex)
            {
                case 1:
                    this.TextBox039.Enabled = false;
                    this.TextBox038.Enabled = false;

                    this.TextBox051.Enabled = false;
                    this.TextBox052.Enabled = false;

                    this.TextBox109.Enabled = true;
                    this.TextBox108.Enabled = true;
                    this.TextBox107.Enabled = true;
                    this.Button003.Enabled = true;

                    // The second point fields open only when ImageComboBox017 is visible with an
                    // index above 3. Otherwise this branch leaves them in whatever state they
                    // already had.
                    if (this.ImageComboBox017.SelectedIndex > 3 && this.ImageComboBox017.Visible)
                    {
                        this.TextBox110.Enabled = true;
                        this.TextBox111.Enabled = true;
                        this.TextBox112.Enabled = true;
                        this.Button004.Enabled = true;
                    }
                    break;
                default:
                    this.TextBox039.Enabled = true;
                    this.TextBox051.Enabled = true;

                    // If ImageComboBox017 is visible with an index above 3, TextBox038 and
                    // TextBox052 are not touched and keep their earlier state.
                    if (this.ImageComboBox017.SelectedIndex <= 3 || !this.ImageComboBox017.Visible)
                    {
                        this.TextBox038.Enabled = true;
                        this.TextBox052.Enabled = true;
                    }

                    this.TextBox109.Enabled = false;
                    this.TextBox108.Enabled = false;
                    this.TextBox107.Enabled = false;
                    this.Button003.Enabled = false;

                    this.TextBox110.Enabled = false;
                    this.TextBox111.Enabled = false;
                    this.TextBox112.Enabled = false;
                    this.Button004.Enabled = false;

                    break;
            }
            return;
        }

        /// <summary>
        /// Ignores the click while a pick is still running, because RunWorkerAsync throws on a busy
        /// worker.
        /// </summary>
        private void StartPickFirst(object sender, EventArgs e)
        {
            if (this.BackgroundWorker002.IsBusy != true)
            {
                this.BackgroundWorker002.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Follows the same steps as PickFirstPointWork but fills the second point fields.
        /// </summary>
        private void PickSecondPointWork(object sender, DoWorkEventArgs e)
        {
            Picker MyPicker = new Picker();

            try
            {
                Point DigitizedPoint = MyPicker.PickPoint();
                SetPlane setPlane1 = new SetPlane(new Model());

                setPlane1.Begin();
                setPlane1.AddPoints(new Point[] { DigitizedPoint });
                setPlane1.End();
                if (InvokeRequired)
                {
                    Invoke(new PointSetterDelegate(SetSecondPointFields), new object[] { DigitizedPoint });
                    return;
                }

                SetSecondPointFields(DigitizedPoint);
                return;
            }
            catch (Exception Exc)
            {
                Exc.ToString();
                return;
            }
        }

        /// <summary>
        /// Fills the second point fields with the coordinates of a picked point.
        /// </summary>
        /// <param name="p">Point that was clicked.</param>
        private void SetSecondPointFields(Point p)
        {
            // These are the fields that UpdateControlStates enables only when ImageComboBox017 has
            // an index above 3.
            SetAttributeValue(this.TextBox110, Math.Round(p.X, 2));
            SetAttributeValue(this.TextBox111, Math.Round(p.Y, 2));
            SetAttributeValue(this.TextBox112, Math.Round(p.Z, 2));
        }

        protected override void Dispose(bool disposing)
        {
            // Components is null when the form holds no designer components, so it is disposed
            // only when present and only on an explicit dispose.
            if (disposing && this.Components != null)
            {
                this.Components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
