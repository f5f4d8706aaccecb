// Stand-in for the host CAD program's API: a custom property (CUSTOM.xxx) exported by MEF.
namespace Tekla.Structures.CustomPropertyPlugin
{
    public interface ICustomPropertyPlugin
    {
        double GetDoubleProperty(int objectId);
        int GetIntegerProperty(int objectId);
        string GetStringProperty(int objectId);
    }
}
