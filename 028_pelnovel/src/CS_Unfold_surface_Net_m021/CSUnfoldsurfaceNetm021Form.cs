using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace CS_Unfold_surface_Net_m021
{
    // Written for this build: the half of the unfold-surface dialog that is missing (its control fields, constructor,
    // InitializeComponent wiring the handlers of CSUnfoldsurfaceNetm021Form.Designer.cs, and SetControlsEnabled). No plugin names this
    // dialog, so no control is bound to an attribute; the lists' entries are their indexes (their texts are not here).
    public partial class CSUnfoldsurfaceNetm021Form : PluginFormBase
    {
        private System.ComponentModel.IContainer nc;
        private TextBox xa;
        private ComboBox wu;
        private ComboBox np;
        private Label nt;
        private TextBox ns;
        private Label nw;
        private TextBox nv;
        private GroupBox vl;
        private ComboBox wh;
        private Label wg;
        private TextBox vw;
        private Button vwPick;
        private TextBox wd;
        private Button wdPick;
        private TextBox xq;
        private Button xqPick;
        private ComboBox ri;
        private TextBox zq;
        private TextBox zr;

        public CSUnfoldsurfaceNetm021Form()
        {
            InitializeComponent();
        }

        /// <summary>Enables or disables every control of the collection but the given ones.</summary>
        private void SetControlsEnabled(Control.ControlCollection controls, bool enabled, Control[] except)
        {
            foreach (Control control in controls)
            {
                if (System.Array.IndexOf(except, control) < 0)
                {
                    control.Enabled = enabled;
                }
            }
        }

        private void InitializeComponent()
        {
            this.nc = new System.ComponentModel.Container();
            this.structuresExtender = new StructuresExtender(this.nc);
            this.xa = new TextBox();
            this.wu = new ComboBox();
            this.np = new ComboBox();
            this.nt = new Label();
            this.ns = new TextBox();
            this.nw = new Label();
            this.nv = new TextBox();
            this.vl = new GroupBox();
            this.wh = new ComboBox();
            this.wg = new Label();
            this.vw = new TextBox();
            this.vwPick = new Button();
            this.wd = new TextBox();
            this.wdPick = new Button();
            this.xq = new TextBox();
            this.xqPick = new Button();
            this.ri = new ComboBox();
            this.zq = new TextBox();
            this.zr = new TextBox();
            this.vl.SuspendLayout();
            this.SuspendLayout();

            this.xa.Visible = false;
            this.xa.Location = new System.Drawing.Point(12, 12);
            this.wu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.wu.Items.AddRange(new object[] { ResourceStrings.GetString(10896) });
            this.wu.Location = new System.Drawing.Point(12, 12);
            this.wu.Size = new System.Drawing.Size(200, 21);

            this.np.DropDownStyle = ComboBoxStyle.DropDownList;
            this.np.Items.AddRange(new object[] { "0", "1", "2" });
            this.np.Location = new System.Drawing.Point(12, 40);
            this.np.Size = new System.Drawing.Size(200, 21);
            this.np.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            this.nw.Location = new System.Drawing.Point(12, 68);
            this.nw.Size = new System.Drawing.Size(100, 20);
            this.nv.Location = new System.Drawing.Point(112, 68);
            this.nv.Size = new System.Drawing.Size(100, 20);
            this.nt.Location = new System.Drawing.Point(12, 96);
            this.nt.Size = new System.Drawing.Size(100, 20);
            this.ns.Location = new System.Drawing.Point(112, 96);
            this.ns.Size = new System.Drawing.Size(100, 20);

            this.vl.Location = new System.Drawing.Point(12, 124);
            this.vl.Size = new System.Drawing.Size(260, 140);
            this.wg.Location = new System.Drawing.Point(6, 19);
            this.wg.Size = new System.Drawing.Size(100, 20);
            this.wh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.wh.Items.AddRange(new object[] { "0", "1" });
            this.wh.Location = new System.Drawing.Point(106, 19);
            this.wh.Size = new System.Drawing.Size(100, 21);
            this.wh.SelectedIndexChanged += new System.EventHandler(this.OnGroupOptionChanged);
            this.vw.Location = new System.Drawing.Point(6, 47);
            this.vw.Size = new System.Drawing.Size(200, 20);
            this.vwPick.Location = new System.Drawing.Point(212, 47);
            this.vwPick.Size = new System.Drawing.Size(40, 20);
            this.vwPick.Text = "...";
            this.vwPick.Click += new System.EventHandler(this.OnFirstValueChanged);
            this.wd.Location = new System.Drawing.Point(6, 75);
            this.wd.Size = new System.Drawing.Size(200, 20);
            this.wdPick.Location = new System.Drawing.Point(212, 75);
            this.wdPick.Size = new System.Drawing.Size(40, 20);
            this.wdPick.Text = "...";
            this.wdPick.Click += new System.EventHandler(this.OnSecondValueChanged);
            this.xq.Location = new System.Drawing.Point(6, 103);
            this.xq.Size = new System.Drawing.Size(200, 20);
            this.xqPick.Location = new System.Drawing.Point(212, 103);
            this.xqPick.Size = new System.Drawing.Size(40, 20);
            this.xqPick.Text = "...";
            this.xqPick.Click += new System.EventHandler(this.OnThirdValueChanged);
            this.vl.Controls.Add(this.wg);
            this.vl.Controls.Add(this.wh);
            this.vl.Controls.Add(this.vw);
            this.vl.Controls.Add(this.vwPick);
            this.vl.Controls.Add(this.wd);
            this.vl.Controls.Add(this.wdPick);
            this.vl.Controls.Add(this.xq);
            this.vl.Controls.Add(this.xqPick);

            this.ri.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ri.Items.AddRange(new object[] { "0", "1" });
            this.ri.Location = new System.Drawing.Point(12, 272);
            this.ri.Size = new System.Drawing.Size(100, 21);
            this.ri.SelectedIndexChanged += new System.EventHandler(this.OnSideOptionChanged);
            this.zq.Location = new System.Drawing.Point(12, 300);
            this.zq.Size = new System.Drawing.Size(100, 20);
            this.zr.Location = new System.Drawing.Point(118, 300);
            this.zr.Size = new System.Drawing.Size(100, 20);

            this.ClientSize = new System.Drawing.Size(284, 330);
            this.Controls.Add(this.xa);
            this.Controls.Add(this.wu);
            this.Controls.Add(this.np);
            this.Controls.Add(this.nw);
            this.Controls.Add(this.nv);
            this.Controls.Add(this.nt);
            this.Controls.Add(this.ns);
            this.Controls.Add(this.vl);
            this.Controls.Add(this.ri);
            this.Controls.Add(this.zq);
            this.Controls.Add(this.zr);
            this.Name = "CSUnfoldsurfaceNetm021Form";
            this.vl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            this.np.SelectedIndex = 0;
            this.wh.SelectedIndex = 0;
            this.ri.SelectedIndex = 0;
        }
    }
}
