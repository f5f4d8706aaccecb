using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;

namespace GarraVio
{
    /// <summary>
    /// The plugin: a wall beam and a slab part are picked, checked by StructuresDataPlugin, and SlabConnectionBuilder
    /// inserts the details, component parts, seams, joints, fitting and cuts along their joint line.
    /// </summary>
    [Plugin("GarraVio")]
    [PluginUserInterface("GarraVio.GarraVioForm")]
    public class GarraVio : PluginBase
    {
        private StructuresDataPlugin dataPlugin;
        private Model model;
        private PrivoRix privoRix;
        private List<InputDefinition> inputs;

        public GarraVio(StructuresData data)
        {
            model = new Model();
            privoRix = new PrivoRix(StringTableLoader.GetString(9286));
            dataPlugin = new StructuresDataPlugin(this, data);
        }

        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            inputs = new List<InputDefinition>();
            try
            {
                ModelObject wall = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, privoRix.GetText("Pick wall"));
                inputs.Add(new InputDefinition(wall.Identifier));
                ModelObject slab = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, privoRix.GetText("Pick slab"));
                inputs.Add(new InputDefinition(slab.Identifier));
            }
            catch { }

            dataPlugin.SetInputObjects(inputs, privoRix);
            return inputs;
        }

        public override bool Run(List<InputDefinition> input)
        {
            if (input == null || input.Count == 0)
                return false;

            // A run without DefineInput on this instance checks the saved input here.
            if (inputs == null)
            {
                inputs = input;
                dataPlugin.SetInputObjects(inputs, privoRix);
            }

            if (!dataPlugin.isInputValid)
                return true;

            WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
            TransformationPlane currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();
            SlabConnectionBuilder builder = null;
            try
            {
                builder = new SlabConnectionBuilder(ref dataPlugin, ref model, privoRix);
                Beam wall = dataPlugin.wall;
                Part slab = dataPlugin.slab;
                builder.CreateMarkerBeams(wall, slab);
                builder.ApplyLayoutPlane(wall, slab);
                builder.CalculateLayout(wall, slab);
                builder.PlaceDistributionLine(wall, slab);
                builder.CreateComponents(wall, slab);
                builder.InsertComponents(wall, slab);
                builder.InsertSeams(wall, slab);
                builder.CreateConnections(wall, slab);
                builder.CreateFitting(wall, slab);
                builder.ApplyCuts(wall, slab);
                builder.CreateCutsAndPlanes(wall, slab);
            }
            catch (Exception ex) { ex.ToString(); }
            finally
            {
                // The helper beams go and the work plane active before the run is put back, even after an error
                // (as 031's Run does).
                try { if (builder != null) builder.DeleteBeams(); }
                catch (Exception ex) { ex.ToString(); }
                workPlaneHandler.SetCurrentTransformationPlane(currentTransformationPlane);
            }

            return true;
        }
    }
}
