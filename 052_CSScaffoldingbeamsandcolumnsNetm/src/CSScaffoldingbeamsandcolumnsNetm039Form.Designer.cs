using System;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TS = Tekla.Structures;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    public partial class CSScaffoldingbeamsandcolumnsNetm039Form : PluginFormBase
    {
        private IContainer components;
        private BoltCatalogSize FirstBoltSize;
        private BoltCatalogSize SecondBoltSize;
        private BoltCatalogSize ThirdBoltSize;
        private BoltCatalogSize FourthBoltSize;
        private Timer refreshTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnFirstBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(FirstBoltSize);
        }

        private void OnSecondBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(SecondBoltSize);
        }

        private void OnThirdBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(ThirdBoltSize);
        }

        private void OnFourthBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(FourthBoltSize);
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            this.refreshTimer.Stop();
            this.RefreshBoltSizes();
        }
    }
}
