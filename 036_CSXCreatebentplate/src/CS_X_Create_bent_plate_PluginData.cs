/*
 * Holds the dialog's "radius" catalog value and the state that the plugin shares with its run. The
 * plugin constructor builds BentPlateController from StructuresData, which opens the model handle
 * and copies the radius. RunPermitted then fills the primary and secondary beams and reads
 * IsValid.
 */
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace CS_X_Create_bent_plate
{
    public class StructuresData
    {
        #region Catalog Entries

        [StructuresField("radius")]
        public double radius;
        #endregion
    }
}

internal class BentPlateController
{
    #region Fields
    #region inputs
    private List<Tekla.Structures.Plugins.PluginBase.InputDefinition> myinputs;

    private CS_X_Create_bent_plate.CS_X_Create_bent_plate_Net_m194Plugin m_pluginInstance;

    public double Radius;

    public Beam PrimaryBeam;
    public Beam SecondaryBeam;
    public Model ActiveModel { get; protected set; }

    public bool IsValid { get; protected set; }

    public ModelObject CurrentObject { get; protected set; }

    #endregion

    #endregion

    #region Constructor
    public BentPlateController(CS_X_Create_bent_plate.CS_X_Create_bent_plate_Net_m194Plugin pluginInstance, CS_X_Create_bent_plate.StructuresData data)
    {
        // IsValid starts true and is cleared only in LoadInputs.
        IsValid = true;

        m_pluginInstance = pluginInstance;

        ActiveModel = new Model();

        this.Radius = data.radius;

        SetDefaultValues();
    }
    #endregion

    /// <summary>
    /// Takes the primary beam from input 0 and the secondary beam from input 1. A list with only
    /// one entry throws at index 1, and the catch clears IsValid.
    /// </summary>
    public void LoadInputs(List<Tekla.Structures.Plugins.PluginBase.InputDefinition> inputDefinitions)
    {
        try
        {
            myinputs = inputDefinitions;

            if (myinputs != null && myinputs.Count > 0)
            {
                Tekla.Structures.Identifier id = inputDefinitions[0].GetInput() as Tekla.Structures.Identifier;
                PrimaryBeam = ActiveModel.SelectModelObject(id) as Beam;

                id = inputDefinitions[1].GetInput() as Tekla.Structures.Identifier;
                SecondaryBeam = ActiveModel.SelectModelObject(id) as Beam;
            }
            else
            {
                IsValid = false;
                return;
            }

            if (CurrentObject == null)
            {
                IsValid = false;
                return;
            }
        }
        catch
        {
            IsValid = false;
        }
    }

    #region methods

    private void SetDefaultValues()
    {
        // A radius left unset in the dialog becomes 0.0.
        if (m_pluginInstance.IsDefaultValue(Radius))
            Radius = 0.0;
    }
    #endregion
}
