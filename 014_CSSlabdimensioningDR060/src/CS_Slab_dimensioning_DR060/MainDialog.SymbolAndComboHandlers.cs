/*
 * Places a symbol at a given point in a drawing view, writes status text from any thread, turns
 * value boxes on or off to match their combo boxes, and frees the form's components on disposal.
 * Each combo handler works alone: it reads only the selected index of its own combo box and sets
 * only its paired box.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CS_Slab_dimensioning_DR060;
using Tekla.Application.Library;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using Tekla.Structures.Dialog;
using Tekla.Structures.Datatype;


namespace CS_Slab_dimensioning_DR060
{
    public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Builds the symbol from a string resource and index 0, with fixed colour, height 0.5,
        /// angle 0 and point placing; Insert adds it to the given view.
        /// </summary>
        public void DrawSymbol(Tekla.Structures.Geometry3d.Point point, TSD.View view)
        {
            SymbolInfo symbol = new SymbolInfo(StringResources.GetString(71742), 0);
            TSD.Symbol.SymbolAttributes symbolAttributes = new TSD.Symbol.SymbolAttributes
            {
                Color = (Tekla.Structures.Drawing.DrawingColors)160,
                Height = 0.5,
                Angle = 0,
                PreferredPlacing = Tekla.Structures.Drawing.PreferredSymbolPlacingTypes.PointPlacingType()
            };
            new TSD.Symbol(view, point, symbol, symbolAttributes).Insert();
        }

        private void SetStatusText(string text) 
        {
            // Invoke runs the assignment on the thread that owns groupLabel and waits for it, so
            // worker threads can call this method.
            this.groupLabel.Invoke(new MethodInvoker(() => this.groupLabel.Text = text));
        }

        #region Event handling

        /// <summary>
        /// Index 0 disables the paired value box and any other index enables it; no selection (-1)
        /// also enables it.
        /// </summary>
        private void SideComboSelectionChanged(object sender, EventArgs e)
        {
            if (this.partLongPlaysBox.SelectedIndex == 0)
            {
                this.partLongConsiderValueBox.Enabled = false;
                return;
            }
            this.partLongConsiderValueBox.Enabled = true;
        }

        /// <summary>
        /// Indices 0 and 1 disable the text box and 2 or more enable it; unlike the handlers that
        /// test for 0, no selection (-1) disables it here.
        /// </summary>
        private void BottomComboSelectionChanged(object sender, EventArgs e)
        {
            if (this.bottomCombo.SelectedIndex < 2)
            {
                this.bottomTextBox.Enabled = false;
                return;
            }
            this.bottomTextBox.Enabled = true;
        }

        private void TopComboSelectionChanged(object sender, EventArgs e)
        {
            if (this.partTranPlaysBox.SelectedIndex == 0)
            {
                this.partTranConsiderValueBox.Enabled = false;
                return;
            }
            this.partTranConsiderValueBox.Enabled = true;
        }

        private void MiddleComboSelectionChanged(object sender, EventArgs e)
        {
            if (this.middleCombo.SelectedIndex < 2)
            {
                this.middleTextBox.Enabled = false;
                return;
            }
            this.middleTextBox.Enabled = true;
        }

        private void LowerComboSelectionChanged(object sender, EventArgs e)
        {
            if (this.lowerCombo.SelectedIndex == 0)
            {
                this.lowerTextBox.Enabled = false;
                return;
            }
            this.lowerTextBox.Enabled = true;
        }
        
        #endregion

        /// <summary>
        /// The components are disposed only when disposing is true, but the base class is called in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
