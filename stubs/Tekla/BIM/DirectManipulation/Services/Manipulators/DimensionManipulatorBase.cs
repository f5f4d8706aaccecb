// Stand-in for the host CAD program's API: an editable dimension between two points.
namespace Tekla.BIM.DirectManipulation.Services.Manipulators
{
    using System;
    using Tekla.BIM.DirectManipulation.Services.Snapping;
    using Tekla.Common.Geometry;

    /// <summary>
    /// The user edits the measure (SetMeasure, the host's side): the end point moves along the dimension to the new
    /// length, MeasureChangeOngoing and then MeasureChanged are raised.
    /// </summary>
    public abstract class DimensionManipulatorBase : Manipulator
    {
        protected DimensionManipulatorBase(Vector3 start, Vector3 end) : base(null)
        {
            StartPoint = new DimensionPoint { Location = start };
            EndPoint = new DimensionPoint { Location = end };
        }

        public DimensionPoint StartPoint { get; }
        public DimensionPoint EndPoint { get; }
        public object Tag { get; set; }
        public SnappingConfiguration Configuration { get; } = new SnappingConfiguration();
        public double MinOffset { get; set; }
        public double MaxOffset { get; set; }
        public double MaxOffsetThreshold { get; set; }

        public event Action<DimensionManipulatorBase> MeasureChangeOngoing;
        public event Action<DimensionManipulatorBase> MeasureChanged;

        /// <summary>The length between the points.</summary>
        public double Measure { get { return (EndPoint.Location - StartPoint.Location).Length; } }

        /// <summary>The user types a new measure.</summary>
        public void SetMeasure(double measure)
        {
            var d = EndPoint.Location - StartPoint.Location;
            double l = d.Length;
            if (l > 0) EndPoint.Location = StartPoint.Location + d.Times(measure / l);
            if (MeasureChangeOngoing != null) MeasureChangeOngoing(this);
            if (MeasureChanged != null) MeasureChanged(this);
        }
    }

    public class DimensionPoint
    {
        public Vector3 Location { get; set; }
    }

    public class LinearDimensionManipulator : DimensionManipulatorBase
    {
        internal LinearDimensionManipulator(Vector3 start, Vector3 end, UnitVector3 offsetDirection) : base(start, end)
        {
            OffsetDirection = offsetDirection;
        }

        /// <summary>The side the dimension line is drawn on.</summary>
        public UnitVector3 OffsetDirection { get; }
    }

    public static class ManipulatorFactory
    {
        /// <summary>Makes a dimension from start to end, attached to the service.</summary>
        public static LinearDimensionManipulator CreateLinearDimensionManipulator(IManipulatorService service, Manipulator parent, Vector3 start, Vector3 end, UnitVector3 offsetDirection)
        {
            var d = new LinearDimensionManipulator(start, end, offsetDirection);
            service.Attach(d);
            return d;
        }
    }
}
