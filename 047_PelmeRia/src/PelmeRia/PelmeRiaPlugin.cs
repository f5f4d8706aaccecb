/*
 * Builds strands for one picked beam as a Tekla plugin. DefineInput records the picked part, and
 * Run checks permission through the pelnovel Security singleton before doing any work.
 * RunPermitted saves the current work plane, inserts and deletes a temporary beam, has
 * PrestressedCableBuilder build the strands, restores the plane, and shows the builder's messages
 * as prompts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Datatype;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using LineSegment = Tekla.Structures.Geometry3d.LineSegment;
using Polygon = Tekla.Structures.Model.Polygon; 
using Beam = Tekla.Structures.Model.Beam;
using Task = System.Threading.Tasks.Task;

namespace PelmeRia
{
    [Plugin("PelmeRia")]
    [PluginUserInterface("PelmeRia.PelmeRiaForm")]
    public class PelmeRiaPlugin : PluginBase
    {
        /// <summary>
        /// The model created here is replaced by a new one in RunPermitted.
        /// </summary>
        public PelmeRiaPlugin(StructuresData _data)
        {
            data = _data;
            model = new Model();
        }
        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            List<InputDefinition> list2 = new List<InputDefinition>();
            // The input list always holds one item, the picked part's identifier, which
            // RunPermitted reads as list[0].
            Part part = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;
            InputDefinition item = new InputDefinition(part.Identifier);
            list2.Add(item);
            return list2;
        }
        /// <summary>
        /// Each message is shown in turn; the prompt results are ignored and the method always
        /// returns 1.
        /// </summary>
        private int DisplayMessages(ArrayList messages)
        {
            for (int i = 0; i < messages.Count; i++)
            {
                bool flag = Operation.DisplayPrompt(messages[i].ToString());
            }
            return 1;
        }
        private void PrepareProfile()
        {
            // The temporary beam runs from the origin to (0, 100, 0) and is deleted right after
            // insertion.
            Beam beam = new Beam(new Point(0.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
            Profile profile = beam.Profile;
            string str = StringLookup.LookupString(11641);
            // The profile is set before Insert, while the class is set only after it.
            profile.ProfileString  = str;
            beam.Insert();
            beam.Class = StringLookup.LookupString(11632);
            beam.Delete();
        }
        public override bool Run(List<InputDefinition> list)
        {
            try
            {
                pelnovel.Security security = Security.GetInstance();
                Security security2 = security;
                security2.SecretProgramNameString = StringLookup.LookupString(11593);
                security2.SecretVersionNumberString = StringLookup.LookupString(7652);
                // If permission is refused, Run returns false and nothing is built.
                if (!security2.ObtainPermission())
                {
                    return false;
                }
                RunPermitted(list);
            }
            catch (Exception exception)
            {
                // Any exception from the permission check or the build is shown as a prompt, and
                // Run still returns true.
                Operation.DisplayPrompt(exception.Message);
            }
            return true;
        }
        /// <summary>
        /// The work Run does once the permission check has passed.
        /// </summary>
        public void RunPermitted(List<InputDefinition> list)
        {
            model = new Model();
            Beam beam = model.SelectModelObject(list[0].GetInput() as Tekla.Structures.Identifier) as Beam;
            WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
            TransformationPlane currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();
            PrepareProfile();
            // The builder gets the plugin's data and the fresh model by reference.
            builder = new PrestressedCableBuilder(ref data, ref model);
            ArrayList messages = builder.BuildStrands(beam);
            workPlaneHandler.SetCurrentTransformationPlane(currentTransformationPlane);
            DisplayMessages(messages);
        }
        private StructuresData data;
        private Model model;
        private PrestressedCableBuilder builder;
    }
}
