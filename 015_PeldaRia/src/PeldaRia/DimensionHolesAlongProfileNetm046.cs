using System.Collections.Generic;

using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing.Tools;
using Tekla.Structures.Plugins;

namespace PeldaRia
{
    /// <summary>
    /// Plugin data: one field per option property of DimensionHolesAlongProfile, bound by the property's name.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("HoleOrientationType")]
        public int HoleOrientationType;
        [StructuresField("HoleUniqueDistanceType")]
        public int HoleUniqueDistanceType;
        [StructuresField("CombineEqualDimensionsType")]
        public int CombineEqualDimensionsType;
        [StructuresField("TotalDimensionConstructAs")]
        public int TotalDimensionConstructAs;
        [StructuresField("DimensionRelatedType")]
        public int DimensionRelatedType;
        [StructuresField("WriteLengthPropertyToUDA")]
        public int WriteLengthPropertyToUDA;
        [StructuresField("UDAPropertyLengthPropertyName")]
        public string UDAPropertyLengthPropertyName;
        [StructuresField("UDAPropertyLengthPropertyType")]
        public int UDAPropertyLengthPropertyType;
        [StructuresField("TextFormat")]
        public int TextFormat;
        [StructuresField("FontSize")]
        public string FontSize;
        [StructuresField("DimensionSettingName")]
        public string DimensionSettingName;
    }

    /// <summary>
    /// The drawing plugin that drives DimensionHolesAlongProfile: a drawing part is picked, then the text point.
    /// </summary>
    [Plugin("DimensionHolesAlongProfileNetm046")]
    [PluginUserInterface("PeldaRia.DimensionHolesAlongProfileNetm046Form")]
    public class DimensionHolesAlongProfileNetm046 : DrawingPluginBase
    {
        private StructuresData data;

        public DimensionHolesAlongProfileNetm046(StructuresData data)
        {
            this.data = data;
        }

        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputList = new List<InputDefinition>();
            Picker picker = new DrawingHandler().GetPicker();

            try
            {
                DrawingObject pickedObject;
                ViewBase pickedView;
                picker.PickObject("Pick part", out pickedObject, out pickedView);
                if (pickedObject is Part)
                {
                    inputList.Add(InputDefinitionFactory.CreateInputDefinition(pickedView, pickedObject));

                    Tekla.Structures.Geometry3d.Point point;
                    picker.PickPoint("Pick text position", out point, out pickedView);
                    inputList.Add(InputDefinitionFactory.CreateInputDefinition(pickedView, point));
                }
            }
            catch (PickerInterruptedException)
            {
                // A cancelled pick creates no plugin.
                inputList.Clear();
            }
            return inputList;
        }

        public override bool Run(List<InputDefinition> input)
        {
            if (input == null || input.Count < 2)
                return false;

            DimensionHolesAlongProfile worker = new DimensionHolesAlongProfile();
            worker.View = InputDefinitionFactory.GetView(input[0]) as View;
            worker.ProfilePart = InputDefinitionFactory.GetDrawingObject(input[0]) as Part;
            worker.TextPositionPoint = InputDefinitionFactory.GetPoint(input[1]);
            worker.HoleOrientationType = data.HoleOrientationType;
            worker.HoleUniqueDistanceType = data.HoleUniqueDistanceType;
            worker.CombineEqualDimensionsType = data.CombineEqualDimensionsType;
            worker.TotalDimensionConstructAs = data.TotalDimensionConstructAs;
            worker.DimensionRelatedType = data.DimensionRelatedType;
            worker.WriteLengthPropertyToUDA = data.WriteLengthPropertyToUDA;
            worker.UDAPropertyLengthPropertyName = data.UDAPropertyLengthPropertyName;
            worker.UDAPropertyLengthPropertyType = data.UDAPropertyLengthPropertyType;
            worker.TextFormat = data.TextFormat;
            worker.FontSize = data.FontSize;
            worker.DimensionSettingName = data.DimensionSettingName;
            worker.DoIt();
            return true;
        }
    }
}
