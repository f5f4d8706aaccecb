// Stand-in for the host CAD program's API: the drag handles of a manipulator.
namespace Tekla.BIM.DirectManipulation.Services.Interaction
{
    using System;
    using System.Collections.Generic;
    using Tekla.BIM.DirectManipulation.Services.Snapping;
    using Tekla.Common.Geometry;

    public enum HandleLocationType { Center }

    public enum HandleTargetType { Move }

    public class HandleInteractor
    {
        private readonly List<ISegmentHandle> handles = new List<ISegmentHandle>();

        /// <summary>The handles made since the last Clear (for the host).</summary>
        public IList<ISegmentHandle> Handles { get { return handles.AsReadOnly(); } }

        public ISegmentHandle CreateSegmentHandle(Segment3 segment, HandleLocationType location, HandleTargetType target)
        {
            var h = new SegmentHandle { Segment = segment };
            handles.Add(h);
            return h;
        }

        public void Clear() { handles.Clear(); }
    }

    public interface ITranslationHandle
    {
        object Tag { get; set; }
        HandleEvents Events { get; }
        DragConfiguration DragConfiguration { get; }
        bool KeepsSelection { get; set; }

        /// <summary>The user drags the handle by delta (held to the toleration plane): it moves, DragOngoing and DragEnded are raised.</summary>
        void Drag(Vector3 delta);
    }

    public interface ISegmentHandle : ITranslationHandle
    {
        Segment3 Segment { get; set; }
    }

    internal class SegmentHandle : ISegmentHandle
    {
        public Segment3 Segment { get; set; }
        public object Tag { get; set; }
        public HandleEvents Events { get; } = new HandleEvents();
        public DragConfiguration DragConfiguration { get; } = new DragConfiguration();
        public bool KeepsSelection { get; set; }

        public void Drag(Vector3 delta)
        {
            var plane = DragConfiguration.Snapping.TolerationPlane;
            if (plane.HasValue)
            {
                var n = plane.Value.Normal.AsVector;
                delta = delta - n.Times(delta.Dot(n));
            }
            Segment = new Segment3(Segment.NegativeEnd + delta, Segment.PositiveEnd + delta);
            Events.RaiseOngoing(this, new HandleDragEventArgs(delta));
            Events.RaiseEnded(this, new HandleDragEndedEventArgs());
        }
    }

    public class HandleEvents
    {
        public event Action<ITranslationHandle, HandleDragEventArgs> DragOngoing;
        public event Action<ITranslationHandle, HandleDragEndedEventArgs> DragEnded;

        internal void RaiseOngoing(ITranslationHandle h, HandleDragEventArgs e) { if (DragOngoing != null) DragOngoing(h, e); }
        internal void RaiseEnded(ITranslationHandle h, HandleDragEndedEventArgs e) { if (DragEnded != null) DragEnded(h, e); }
    }

    public class DragConfiguration
    {
        public SnappingConfiguration Snapping { get; } = new SnappingConfiguration();
        public bool DrawDragDistance { get; set; }
        public bool DrawTolerationBehavior { get; set; }
    }

    public class HandleDragEventArgs : EventArgs
    {
        internal HandleDragEventArgs(Vector3 delta) { DeltaTranslation = delta; }

        public Vector3 DeltaTranslation { get; }
    }

    public class HandleDragEndedEventArgs : EventArgs { }
}
