using pelnovel;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using CS_Part_UDA_Into_Drawing_List_ML018;
using Part = Tekla.Structures.Model.Part;
using ModelObject = Tekla.Structures.Model.ModelObject;
using Assembly = Tekla.Structures.Model.Assembly;

partial class DrawingUdaUpdater
{
    /// <summary>
    /// Resolves one source for the drawing: typed text and counters from the row, part and assembly
    /// values from the model object the drawing is made of (none for a general arrangement drawing),
    /// project values from the project info. The value is written to the target, except while the
    /// pieces of an advanced input are gathered (sourceAttribute stays ADVANCED_INPUT until the
    /// joined text is written). A source that gives no value writes nothing and logs the drawing
    /// as skipped.
    /// </summary>
    private object ProcessAttribute(Drawing drawing, Model model, DrawingTypes type, SourceAttributes source, string textFrom, TargetAttributes target, ParserInp.TargetTypes targetType, string textTo, int count, int index)
    {
        this.currentDrawing = drawing;
        object value = this.GetInputValue(source, textFrom, count, index);
        // The enum lists the part, assembly and project sources in blocks in that order.
        if (source >= SourceAttributes.PART_NAME && source <= SourceAttributes.ASSEMBLY_UDA)
        {
            ModelObject modelObject = null;
            if (drawing is AssemblyDrawing)
            {
                modelObject = model.SelectModelObject((drawing as AssemblyDrawing).AssemblyIdentifier);
            }
            else if (drawing is SinglePartDrawing)
            {
                modelObject = model.SelectModelObject((drawing as SinglePartDrawing).PartIdentifier);
            }
            else if (drawing is CastUnitDrawing)
            {
                modelObject = model.SelectModelObject((drawing as CastUnitDrawing).CastUnitIdentifier);
            }
            Assembly assembly = modelObject as Assembly;
            Part part = modelObject as Part;
            if (assembly != null)
            {
                part = assembly.GetMainPart() as Part;
            }
            else if (part != null)
            {
                assembly = part.GetAssembly();
            }
            if (source <= SourceAttributes.PART_UDA && part != null)
            {
                value = this.GetPartValue(part, source, textFrom);
            }
            else if (source >= SourceAttributes.ASSEMBLY_NAME && assembly != null)
            {
                value = this.GetAssemblyValue(assembly, source, textFrom);
            }
        }
        else if (source >= SourceAttributes.PROJECT_NAME && source <= SourceAttributes.PROJECT_UDA)
        {
            value = this.GetProjectValue(model.GetProjectInfo(), source, textFrom);
        }
        if (this.sourceAttribute != SourceAttributes.ADVANCED_INPUT)
        {
            if (value == null)
            {
                this.ReportSkipped(drawing);
            }
            else
            {
                this.SetTargetAttribute(drawing, targetType, target, textTo, value);
            }
        }
        return value;
    }
}
