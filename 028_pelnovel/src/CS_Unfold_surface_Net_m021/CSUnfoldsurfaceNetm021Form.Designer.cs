using System;
using System.Text;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using TSD = Tekla.Structures.Dialog;
using TSM = Tekla.Structures.Model;

namespace CS_Unfold_surface_Net_m021
{
    public partial class CSUnfoldsurfaceNetm021Form : PluginFormBase
    {
        private void UpdateComboFromAttribute()
        {

            string text = GetAttributeValue<string>(this.xa);

            if (text == pelnovel.Constants.DEF_STR)
            {
                text = ResourceStrings.GetString(10896);
            }

            try
            {
                this.wu.SelectedItem = text;
            }
            catch
            {
                try
                {
                    this.wu.SelectedItem = ResourceStrings.GetString(10896);
                }
                catch
                {
                }
            }

        }
        private void OnModeChanged(object sender, EventArgs e)
        {
            bool enabled = (this.np.SelectedIndex == 2);
            this.nt.Enabled = enabled;
            this.ns.Enabled = enabled;

            enabled |= (this.np.SelectedIndex == 1);
            this.nw.Enabled = enabled;
            this.nv.Enabled = enabled;
            if (enabled)
            {
                this.wh.Enabled = enabled;
                this.wg.Enabled = enabled;
                this.SetControlsEnabled(this.vl.Controls, this.wh.SelectedIndex == 1, new Control[]
                {
                    this.wh,
                    this.wg
                });
            }
            else
            {
                this.SetControlsEnabled(this.vl.Controls, enabled, new Control[0]);
            }
        }

        private void OnGroupOptionChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabled(this.vl.Controls, this.wh.SelectedIndex == 1, new Control[]
            {
                this.wh,
                this.wg
            });
        }

        private void OnFirstValueChanged(object sender, EventArgs e)
        {
            string value = base.GetAttributeValue<string>(this.vw);
            value = new ProfilePicker(this).SelectProfile(value);
            base.SetAttributeValue(this.vw, value);
        }

        private void OnSecondValueChanged(object sender, EventArgs e)
        {
            string value = base.GetAttributeValue<string>(this.wd);
            value = new MaterialPicker(this).SelectMaterial(value);
            base.SetAttributeValue(this.wd, value);
        }

        private void OnSideOptionChanged(object sender, EventArgs e)
        {
            bool enabled = (this.ri.SelectedIndex == 1);
            this.zq.Enabled = enabled;
            this.zr.Enabled = enabled;
        }

        private void OnThirdValueChanged(object sender, EventArgs e)
        {
            string value = base.GetAttributeValue<string>(this.xq);
            value = new ProfilePicker(this).SelectProfile(value);
            base.SetAttributeValue(this.xq, value);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.nc != null)
            {
                this.nc.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
