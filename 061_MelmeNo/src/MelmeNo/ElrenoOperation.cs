using Tekla.Structures.Model;

namespace MelmeNo
{
    /// <summary>
    /// One machine operation on a beam: its type, its position along the beam (local X) and the name written to
    /// the .din file. Operations made from a boolean cut keep the cut's operative part.
    /// </summary>
    public class ElrenoOperation
    {
        public ElrenoOperation(ElrenoConstants.ElrenoOperationType operationType, double position, string name)
        {
            OperationType = operationType;
            Position = position;
            Name = name;
        }

        public ElrenoOperation(ElrenoConstants.ElrenoOperationType operationType, double position, string name, Part operativePart)
            : this(operationType, position, name)
        {
            OperativePart = operativePart;
        }

        public ElrenoConstants.ElrenoOperationType OperationType { get; private set; }
        public double Position { get; private set; }
        public string Name { get; private set; }
        public Part OperativePart { get; private set; }
    }
}
