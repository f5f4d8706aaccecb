/*
 * Pairs a model part with the line segment that represents it, and PartId reads the ID from that
 * part on every call.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class PartSegment
{
    public int PartId
    {
        get { return this.ModelPart.Identifier.ID; }
    }

    public LineSegment Segment
    {
        get { return this.segment; }
        protected set { this.segment = value; }
    }

    public PartSegment(Part Apart, LineSegment Alinesegment)
    {
        this.ModelPart = Apart;
        this.Segment = Alinesegment;
    }

    public Part ModelPart;
    private LineSegment segment;
}
