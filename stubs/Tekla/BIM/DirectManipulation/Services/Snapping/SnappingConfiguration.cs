// Stand-in for the host CAD program's API: how a dragged handle or edited dimension snaps and is held.
namespace Tekla.BIM.DirectManipulation.Services.Snapping
{
    using Tekla.Common.Geometry;

    public enum SnapStepType { AlongObject }

    /// <summary>A toleration plane keeps a drag in that plane.</summary>
    public class SnappingConfiguration
    {
        public SnapStepType SnapStep { get; set; }

        public Plane3? TolerationPlane { get; private set; }

        public void SetTolerationBehavior(Plane3 plane) { TolerationPlane = plane; }
    }
}
