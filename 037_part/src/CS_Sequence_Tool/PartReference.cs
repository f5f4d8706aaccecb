using Tekla.Structures.Model;

namespace CS_Sequence_Tool
{
    /// <summary>A row's model object and its index in PartSequencer.Parts when the reference was made.</summary>
    public class PartReference
    {
        public PartReference(ModelObject modelObject, int index)
        {
            ModelObject = modelObject;
            Index = index;
        }

        public ModelObject ModelObject { get; private set; }
        public int Index { get; private set; }
    }
}
