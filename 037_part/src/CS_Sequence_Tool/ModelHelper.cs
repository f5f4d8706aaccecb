using Tekla.Structures.Model;

namespace CS_Sequence_Tool
{
    /// <summary>The values PartReportRow reads from a reference object (the spelling Matrial is the callers').</summary>
    public enum AttributeTypes
    {
        AssemblyPosition,
        Name,
        Profile,
        Class,
        TopLevel,
        BottomLevel,
        COGX,
        COGY,
        COGZ,
        Matrial,
        Weight,
        Volume,
        Length,
        Height,
        Width
    }

    /// <summary>
    /// Reads one attribute of a model object as text, integer or double. The attribute is the object's report
    /// property named after the AttributeTypes member (no other name is known); one it does not have reads as
    /// empty text or 0.
    /// </summary>
    public class ModelHelper
    {
        public Attribute this[AttributeTypes type]
        {
            get { return new Attribute(type.ToString()); }
        }

        public class Attribute
        {
            readonly string name;

            public Attribute(string name)
            {
                this.name = name;
            }

            public string GetString(ModelObject modelObject)
            {
                string value = string.Empty;
                modelObject.GetReportProperty(name, ref value);
                return value;
            }

            public int GetInteger(ModelObject modelObject)
            {
                int value = 0;
                modelObject.GetReportProperty(name, ref value);
                return value;
            }

            public double GetDouble(ModelObject modelObject)
            {
                double value = 0.0;
                modelObject.GetReportProperty(name, ref value);
                return value;
            }
        }
    }
}
