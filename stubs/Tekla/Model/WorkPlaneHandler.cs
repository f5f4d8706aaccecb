// Stand-in for the host CAD program's API: gets and sets the model's current work plane.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    /// <summary>The current plane is global (model file coordinates) until set; objects read and written after a change use the new plane.</summary>
    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane() { return new TransformationPlane(ModelStore.Current.Plane); }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            if (plane == null) return false;
            ModelStore.Current.Plane = plane.Frame;
            return true;
        }
    }
}
