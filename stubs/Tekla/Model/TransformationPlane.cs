// Stand-in for the host CAD program's API: a work plane (a coordinate system the model's coordinates are shown in).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class TransformationPlane
    {
        internal readonly Frame Frame;

        /// <summary>The global plane.</summary>
        public TransformationPlane() { Frame = new Frame(); }
        public TransformationPlane(CoordinateSystem coordinateSystem) { Frame = new Frame(coordinateSystem); }
        public TransformationPlane(Point origin, Vector axisX, Vector axisY) { Frame = new Frame(origin, axisX, axisY); }
        internal TransformationPlane(Frame frame) { Frame = frame; }

        /// <summary>Turns points of this plane into global points.</summary>
        public Matrix TransformationMatrixToGlobal { get { return MatrixFactory.FromCoordinateSystem(Frame.ToCoordinateSystem()); } }

        /// <summary>Turns global points into points of this plane.</summary>
        public Matrix TransformationMatrixToLocal { get { return MatrixFactory.ToCoordinateSystem(Frame.ToCoordinateSystem()); } }

        public override string ToString() { return Frame.ToCoordinateSystem().ToString(); }
    }
}
