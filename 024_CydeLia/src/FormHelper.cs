/*
 * Copies a plugin data record into the main form: the constructor stores the form in a static
 * field, so ApplyPluginValues writes to the most recently constructed helper's form and does
 * nothing before any construction. Values go through the form's setters in turn: longitudinal,
 * then cross zone densities and widths, reduction type, then start and end reduction values.
 */
using System.Windows.Forms;
using CydeLia;

internal class FormHelper
{
    private static CydeLiaForm mainForm;

    internal FormHelper(CydeLiaForm form)
    {
        mainForm = form;
    }

    internal static void ApplyPluginValues(StructuresDataPlugin dataG)
    {
        // The break makes this loop run at most once; it acts as a null check on the stored form.
        while (mainForm != null)
        {
            mainForm.SetLongZonesDensities(dataG.zone1AreaLong, dataG.zone2AreaLong, dataG.zone3AreaLong, dataG.zone4AreaLong, dataG.zone5AreaLong);
            mainForm.SetLongZonesWidth(dataG.zone1WidthLong, dataG.zone2WidthLong, dataG.zone3WidthLong, dataG.zone4WidthLong, dataG.zone5WidthLong);
            mainForm.SetCrossZonesDensities(dataG.zone1AreaCross, dataG.zone2AreaCross, dataG.zone3AreaCross, dataG.zone4AreaCross, dataG.zone5AreaCross);
            mainForm.SetCrossZonesWidth(dataG.zone1WidthCross, dataG.zone2WidthCross, dataG.zone3WidthCross, dataG.zone4WidthCross, dataG.zone5WidthCross);
            mainForm.SetReduction(dataG.redValType, dataG.reductionOptionType );
            mainForm.SetReductionStart(dataG.zone1MeshRedBegin, dataG.zone2MeshRedBegin, dataG.zone3MeshRedBegin, dataG.zone4MeshRedBegin, dataG.zone5MeshRedBegin, dataG.reductionLegthBeg, dataG.reductionDistanceBeginType);
            mainForm.SetReductionEnd(dataG.zone1MeshRedEnd, dataG.zone2MeshRedEnd, dataG.zone3MeshRedEnd, dataG.zone4MeshRedEnd, dataG.zone5MeshRedEnd, dataG.reductionLegthEnd, dataG.reductionDistanceEndType);
            break;
        }
    }
}
