using Tekla.Structures.Model;

namespace CS_Sequence_Tool
{
    /// <summary>
    /// Reads and writes a model object's sequence and truck-load values (the tool keeps them in user properties).
    /// A setter returns false when the value could not be stored.
    /// </summary>
    public interface IModelPropertyWriter
    {
        int GetSequence(ModelObject modelObject);
        int GetCategory(ModelObject modelObject);
        string GetSequenceCode(ModelObject modelObject);
        int GetQuantity(ModelObject modelObject);
        double GetWeight(ModelObject modelObject);

        bool SetSequence(ModelObject modelObject, int sequence);
        bool SetLoadNumber(ModelObject modelObject, int loadNumber);
        bool SetSequenceCode(ModelObject modelObject, string sequenceCode);
        bool SetQuantity(ModelObject modelObject, int quantity);
        /// <summary>Whole seconds since 1970-01-01.</summary>
        bool SetDepartureTime(ModelObject modelObject, int secondsSince1970);
        bool SetArrivalTime(ModelObject modelObject, string arrivalTime);
        bool SetInstallLocation(ModelObject modelObject, string location);
    }
}
