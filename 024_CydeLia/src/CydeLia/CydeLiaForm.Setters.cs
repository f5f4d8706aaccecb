using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Model;

namespace CydeLia
{
    // Written for this build: the members of CydeLiaForm that its code calls and no piece defines.
    public partial class CydeLiaForm
    {
        /// <summary>
        /// The names (without folder and ending) of the selection filter files found in the folders, each once, in the
        /// order met; a folder that does not exist (an empty option entry) is skipped.
        /// </summary>
        private List<string> CollectDistinctFileNames(List<string> categories, Model model)
        {
            var names = new List<string>();
            foreach (var folder in categories)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) continue;
                foreach (var file in Directory.GetFiles(folder, "*.PObjGrp"))
                {
                    var name = GetFileBaseName(file);
                    if (name != string.Empty && !names.Contains(name)) names.Add(name);
                }
            }
            return names;
        }

        /// <summary>In the per-zone option a zone's start fields are open only while its type is not 0.</summary>
        private void UpdateZoneFields(ComboBox type, TextBox common, CheckBox commonCheck, TextBox mode1, CheckBox mode1Check, TextBox mode2, CheckBox mode2Check)
        {
            bool on = type.SelectedIndex > 0;
            common.Enabled = on;
            commonCheck.Enabled = on;
            mode1.Enabled = on && cb_ZoneMode.SelectedIndex == 1;
            mode1Check.Enabled = mode1.Enabled;
            mode2.Enabled = on && cb_ZoneMode.SelectedIndex == 2;
            mode2Check.Enabled = mode2.Enabled;
        }

        private void UpdateZone1Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_StartType1, txt_CommonStart1, chk_CommonStart1, txt_Mode1Start1, chk_Mode1Start1, txt_Mode2Start1, chk_Mode2Start1); }
        private void UpdateZone2Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_StartType2, txt_CommonStart2, chk_CommonStart2, txt_Mode1Start2, chk_Mode1Start2, txt_Mode2Start2, chk_Mode2Start2); }
        private void UpdateZone3Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_StartType3, txt_CommonStart3, chk_CommonStart3, txt_Mode1Start3, chk_Mode1Start3, txt_Mode2Start3, chk_Mode2Start3); }
        private void UpdateZone4Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_StartType4, txt_CommonStart4, chk_CommonStart4, txt_Mode1Start4, chk_Mode1Start4, txt_Mode2Start4, chk_Mode2Start4); }
        private void UpdateZone5Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_StartType5, txt_CommonStart5, chk_CommonStart5, txt_Mode1Start5, chk_Mode1Start5, txt_Mode2Start5, chk_Mode2Start5); }
        private void UpdateEndZone1Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_EndType1, txt_CommonEnd1, chk_CommonEnd1, txt_Mode1End1, chk_Mode1End1, txt_Mode2End1, chk_Mode2End1); }
        private void UpdateEndZone2Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_EndType2, txt_CommonEnd2, chk_CommonEnd2, txt_Mode1End2, chk_Mode1End2, txt_Mode2End2, chk_Mode2End2); }
        private void UpdateEndZone3Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_EndType3, txt_CommonEnd3, chk_CommonEnd3, txt_Mode1End3, chk_Mode1End3, txt_Mode2End3, chk_Mode2End3); }
        private void UpdateEndZone4Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_EndType4, txt_CommonEnd4, chk_CommonEnd4, txt_Mode1End4, chk_Mode1End4, txt_Mode2End4, chk_Mode2End4); }
        private void UpdateEndZone5Fields(object sender, EventArgs e) { UpdateZoneFields(cmb_EndType5, txt_CommonEnd5, chk_CommonEnd5, txt_Mode1End5, chk_Mode1End5, txt_Mode2End5, chk_Mode2End5); }

        private void SetValues(TextBox[] boxes, params double[] values)
        {
            for (int i = 0; i < boxes.Length && i < values.Length; i++)
                SetAttributeValue(boxes[i], values[i]);
        }

        private static void SetIndex(ComboBox combo, int index)
        {
            if (index >= 0 && index < combo.Items.Count) combo.SelectedIndex = index;
        }

        internal void SetLongZonesDensities(double z1, double z2, double z3, double z4, double z5)
        {
            SetValues(new[] { txt_Zone1AreaLong, txt_Zone2AreaLong, txt_Zone3AreaLong, txt_Zone4AreaLong, txt_Zone5AreaLong }, z1, z2, z3, z4, z5);
        }

        internal void SetLongZonesWidth(double z1, double z2, double z3, double z4, double z5)
        {
            SetValues(new[] { txt_Zone1WidthLong, txt_Zone2WidthLong, txt_Zone3WidthLong, txt_Zone4WidthLong, txt_Zone5WidthLong }, z1, z2, z3, z4, z5);
        }

        internal void SetCrossZonesDensities(double z1, double z2, double z3, double z4, double z5)
        {
            SetValues(new[] { txt_Zone1AreaCross, txt_Zone2AreaCross, txt_Zone3AreaCross, txt_Zone4AreaCross, txt_Zone5AreaCross }, z1, z2, z3, z4, z5);
        }

        internal void SetCrossZonesWidth(double z1, double z2, double z3, double z4, double z5)
        {
            SetValues(new[] { txt_Zone1WidthCross, txt_Zone2WidthCross, txt_Zone3WidthCross, txt_Zone4WidthCross, txt_Zone5WidthCross }, z1, z2, z3, z4, z5);
        }

        internal void SetReduction(int valueType, int optionType)
        {
            SetIndex(cb_ZoneMode, valueType);
            SetIndex(cb_ZoneCustom, optionType);
        }

        internal void SetReductionStart(double m1, double m2, double m3, double m4, double m5, double[] lengths, int[] types)
        {
            SetValues(new[] { txt_Mode1Start1, txt_Mode1Start2, txt_Mode1Start3, txt_Mode1Start4, txt_Mode1Start5 }, m1, m2, m3, m4, m5);
            SetValues(new[] { txt_CommonStart1, txt_CommonStart2, txt_CommonStart3, txt_CommonStart4, txt_CommonStart5 }, lengths);
            var combos = new[] { cmb_StartType1, cmb_StartType2, cmb_StartType3, cmb_StartType4, cmb_StartType5 };
            for (int i = 0; i < combos.Length && i < types.Length; i++) SetIndex(combos[i], types[i]);
        }

        internal void SetReductionEnd(double m1, double m2, double m3, double m4, double m5, double[] lengths, int[] types)
        {
            SetValues(new[] { txt_Mode1End1, txt_Mode1End2, txt_Mode1End3, txt_Mode1End4, txt_Mode1End5 }, m1, m2, m3, m4, m5);
            SetValues(new[] { txt_CommonEnd1, txt_CommonEnd2, txt_CommonEnd3, txt_CommonEnd4, txt_CommonEnd5 }, lengths);
            var combos = new[] { cmb_EndType1, cmb_EndType2, cmb_EndType3, cmb_EndType4, cmb_EndType5 };
            for (int i = 0; i < combos.Length && i < types.Length; i++) SetIndex(combos[i], types[i]);
        }
    }
}
