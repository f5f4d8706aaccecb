using System;
using System.Collections.Generic;

using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

/// <summary>
/// Holds the wire nodes together with an inner and an outer polygon. The inner polygon is built
/// from the first node and the outer one from the last node. Each polygon runs through that node's
/// btk and btl points and through any hook points.
/// </summary>
class ProfileOutline
{
    /// <summary>
    /// nodes must hold at least one entry, because nodes[0] is read at once. The btm value of the
    /// first node alone picks hooked or straight outlines. In the hooked path, any shape number
    /// other than 0, 1 or 2 leaves the polygons empty.
    /// </summary>
    public ProfileOutline(List<RebarWire> nodes, double startLength, double startHeight, double startOffsetX, double startOffsetY, double startExtension, int startShape, double endLength, double endOffsetX, double endOffsetY, double endExtension, int endShape, SetPlane plane)
    {
        this.Nodes = nodes;
        if (nodes[0].btm == RebarWire.SectionKind.Trash || nodes[0].btm == RebarWire.SectionKind.ALignedTrash || nodes[0].btm == RebarWire.SectionKind.Boundary)
        {
            this.BuildHookedOutlines(startLength, startHeight, startOffsetX, startOffsetY, startExtension, startShape, endLength, endOffsetX, endOffsetY, endExtension, endShape, plane);
        }
        else
        {
            this.BuildStraightOutlines();
        }
        // IsClosed is taken from the first node only, after the polygons are built.
        this.IsClosed = nodes[0].btq;
    }
    void BuildStraightOutlines()
    {
        RebarWire first = this.Nodes[0];
        RebarWire last = this.Nodes[this.Nodes.Count - 1];
        this.InnerPolygon = new Polygon();
        this.InnerPolygon.Points.Add(first.btk);
        this.InnerPolygon.Points.Add(first.btl);
        this.OuterPolygon = new Polygon();
        this.OuterPolygon.Points.Add(last.btk);
        this.OuterPolygon.Points.Add(last.btl);
        // IsVertical is true when the btk X of the first node and of the last node differ beyond
        // the Compare tolerance.
        this.IsVertical = Compare.NE(first.btk.X, last.btk.X);
        // Each node except the last gets Space set to the distance from its btk to the line
        // through the next node's btk and btl. With a single node the loop does not run.
        for (int i = 0; i < this.Nodes.Count - 1; i++)
        {
            Line line = new Line(Nodes[i + 1].btk, Nodes[i + 1].btl);
            double d = Distance.PointToLine(Nodes[i].btk, line);

            // A value already equal within tolerance is left as it is, so only a real difference
            // overwrites Space.
            if (Compare.EQ(Nodes[i].btj.Space, d))
            {
                continue;
            }

            Nodes[i].btj.Space = d;
        }
    }
    /// <summary>
    /// The arguments are stored as given. Space is not recomputed and the node list is not checked.
    /// </summary>
    public ProfileOutline(Polygon inner, Polygon outer, List<RebarWire> nodes, bool isVertical, bool isClosed)
    {
        this.InnerPolygon = inner;
        this.OuterPolygon = outer;
        this.Nodes = nodes;
        this.IsVertical = isVertical;
        this.IsClosed = isClosed;
    }
    /// <summary>
    /// Boundary uses the start hook parameters at the btl end. Trash uses the end hook parameters
    /// at the btk end, where X offsets are subtracted instead of added. ALignedTrash applies both
    /// hooks. Example for shape 2 with btl (1000,0,0), offsetX 50, offsetY 100 and extension 200:
    /// the points are (1000,0,0), (1050,100,0) and (1250,100,0).
    /// </summary>
    void BuildHookedOutlines(double startLength, double startHeight, double startOffsetX, double startOffsetY, double startExtension, int startShape, double endLength, double endOffsetX, double endOffsetY, double endExtension, int endShape, SetPlane plane)
    {
        RebarWire first = Nodes[0];
        RebarWire last = Nodes[Nodes.Count - 1];
        this.InnerPolygon = new Polygon();
        this.OuterPolygon = new Polygon();

        if (first.btm == RebarWire.SectionKind.Boundary)
        {
            switch (startShape)
            {
                case 0:
                    this.InnerPolygon.Points.Add(first.btk);
                    this.InnerPolygon.Points.Add(first.btl);
                    this.OuterPolygon.Points.Add(last.btk);
                    this.OuterPolygon.Points.Add(last.btl);
                    break;

                case 1:
                    {
                        Point point = new Point(first.btl.X, first.btl.Y, first.btl.Z);
                        Point point2 = new Point(first.btl.X, first.btl.Y + startOffsetY, first.btl.Z);
                        Point point3 = new Point(last.btl.X, last.btl.Y, last.btl.Z);
                        Point point4 = new Point(last.btl.X, last.btl.Y + startOffsetY, last.btl.Z);
                        this.InnerPolygon.Points.Add(first.btk);
                        this.InnerPolygon.Points.Add(point);
                        this.InnerPolygon.Points.Add(point2);
                        this.OuterPolygon.Points.Add(last.btk);
                        this.OuterPolygon.Points.Add(point3);
                        this.OuterPolygon.Points.Add(point4);
                        plane.AddPoints(new Point[]
                        {
                            point,
                            point2,
                            point3,
                            point4
                        });
                    }
                    break;

                case 2:
                    {
                        Point point = new Point(first.btl.X, first.btl.Y, first.btl.Z);
                        Point point2 = new Point(first.btl.X + startOffsetX, first.btl.Y + startOffsetY, first.btl.Z);
                        Point point3 = new Point(first.btl.X + startOffsetX + startExtension, first.btl.Y + startOffsetY, first.btl.Z);
                        Point point4 = new Point(last.btl.X, last.btl.Y, last.btl.Z);
                        Point point5 = new Point(last.btl.X + startOffsetX, last.btl.Y + startOffsetY, last.btl.Z);
                        Point point6 = new Point(last.btl.X + startOffsetX + startExtension, last.btl.Y + startOffsetY, last.btl.Z);
                        this.InnerPolygon.Points.Add(first.btk);
                        this.InnerPolygon.Points.Add(point);
                        this.InnerPolygon.Points.Add(point2);
                        this.InnerPolygon.Points.Add(point3);
                        this.OuterPolygon.Points.Add(last.btk);
                        this.OuterPolygon.Points.Add(point4);
                        this.OuterPolygon.Points.Add(point5);
                        this.OuterPolygon.Points.Add(point6);
                        plane.AddPoints(new Point[]
                        {
                            point,
                            point2,
                            point3,
                            point4,
                            point5,
                            point6
                        });
                    }
                    break;
            }
        }
        else
        {
            // This branch reads endShape and the end parameters, not the start ones.
            if (first.btm == RebarWire.SectionKind.Trash)
            {
                switch (endShape)
                {
                    case 0:
                        this.InnerPolygon.Points.Add(first.btk);
                        this.InnerPolygon.Points.Add(first.btl);
                        this.OuterPolygon.Points.Add(last.btk);
                        this.OuterPolygon.Points.Add(last.btl);
                        break;

                    case 1:
                        {
                            Point point = new Point(first.btk.X, first.btk.Y, first.btk.Z);
                            Point point2 = new Point(first.btk.X, first.btk.Y + endOffsetY, first.btk.Z);
                            Point point3 = new Point(last.btk.X, last.btk.Y, last.btk.Z);
                            Point point4 = new Point(last.btk.X, last.btk.Y + endOffsetY, last.btk.Z);
                            this.InnerPolygon.Points.Add(first.btl);
                            this.InnerPolygon.Points.Add(point);
                            this.InnerPolygon.Points.Add(point2);
                            this.OuterPolygon.Points.Add(last.btl);
                            this.OuterPolygon.Points.Add(point3);
                            this.OuterPolygon.Points.Add(point4);
                            plane.AddPoints(new Point[]
                            {
                                point,
                                point2,
                                point3,
                                point4
                            });
                            break;
                        }
                    case 2:
                        {
                            Point point = new Point(first.btk.X, first.btk.Y, first.btk.Z);
                            Point point2 = new Point(first.btk.X - endOffsetX, first.btk.Y + endOffsetY, first.btk.Z);
                            Point point3 = new Point(first.btk.X - endOffsetX - endExtension, first.btk.Y + endOffsetY, first.btk.Z);
                            Point point4 = new Point(last.btk.X, last.btk.Y, last.btk.Z);
                            Point point5 = new Point(last.btk.X - endOffsetX, last.btk.Y + endOffsetY, last.btk.Z);
                            Point point6 = new Point(last.btk.X - endOffsetX - endExtension, last.btk.Y + endOffsetY, last.btk.Z);
                            this.InnerPolygon.Points.Add(first.btl);
                            this.InnerPolygon.Points.Add(point);
                            this.InnerPolygon.Points.Add(point2);
                            this.InnerPolygon.Points.Add(point3);
                            this.OuterPolygon.Points.Add(last.btl);
                            this.OuterPolygon.Points.Add(point4);
                            this.OuterPolygon.Points.Add(point5);
                            this.OuterPolygon.Points.Add(point6);
                            plane.AddPoints(new Point[]
                            {
                                point,
                                point2,
                                point3,
                                point4,
                                point5,
                                point6
                            });
                            break;
                        }
                }
            }
            else if (first.btm == RebarWire.SectionKind.ALignedTrash)
            {
                // The start-hook points are added from the hook tip back to btl. The polygon then
                // runs tip, btl, btk, end tip. The shape tests are separate ifs, so their order
                // fixes the point order.
                if (startShape == 0)
                {
                    this.InnerPolygon.Points.Add(first.btl);
                    this.OuterPolygon.Points.Add(last.btl);
                }
                if (startShape == 2)
                {
                    this.InnerPolygon.Points.Add(new Point(first.btl.X + startOffsetX + startExtension, first.btl.Y + startOffsetY, first.btl.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btl.X + startOffsetX, first.btl.Y + startOffsetY, first.btl.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btl.X, first.btl.Y, first.btl.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btl.X + startOffsetX + startExtension, last.btl.Y + startOffsetY, last.btl.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btl.X + startOffsetX, last.btl.Y + startOffsetY, last.btl.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btl.X, last.btl.Y, last.btl.Z));
                }
                if (startShape == 1)
                {
                    this.InnerPolygon.Points.Add(new Point(first.btl.X, first.btl.Y + startOffsetY, first.btl.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btl.X, first.btl.Y, first.btl.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btl.X, last.btl.Y + startOffsetY, last.btl.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btl.X, last.btl.Y, last.btl.Z));
                }
                if (endShape == 0)
                {
                    this.InnerPolygon.Points.Add(first.btk);
                    this.OuterPolygon.Points.Add(last.btk);
                }
                if (endShape == 2)
                {
                    this.InnerPolygon.Points.Add(new Point(first.btk.X, first.btk.Y, first.btk.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btk.X - endOffsetX, first.btk.Y + endOffsetY, first.btk.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btk.X - endOffsetX - endExtension, first.btk.Y + endOffsetY, first.btk.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btk.X, last.btk.Y, last.btk.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btk.X - endOffsetX, last.btk.Y + endOffsetY, last.btk.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btk.X - endOffsetX - endExtension, last.btk.Y + endOffsetY, last.btk.Z));
                    // For ALignedTrash the plane receives whole polygons, and only when endShape
                    // is 1 or 2. With endShape 0 nothing is added to the plane.
                    plane.AddPolygons(new Polygon[]
                    {
                        this.InnerPolygon,
                        this.OuterPolygon
                    });
                }
                if (endShape == 1)
                {
                    this.InnerPolygon.Points.Add(new Point(first.btk.X, first.btk.Y, first.btk.Z));
                    this.InnerPolygon.Points.Add(new Point(first.btk.X, first.btk.Y + endOffsetY, first.btk.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btk.X, last.btk.Y, last.btk.Z));
                    this.OuterPolygon.Points.Add(new Point(last.btk.X, last.btk.Y + endOffsetY, last.btk.Z));
                    plane.AddPolygons(new Polygon[]
                    {
                        this.InnerPolygon,
                        this.OuterPolygon
                    });
                }
            }
        }
        // Here Space becomes the btk Z gap between neighbouring nodes, not a point-to-line
        // distance. Example: Z 100 and Z 250 give 150.
        for (int i = 0; i < this.Nodes.Count - 1; i++)
        {
            if (Compare.NE(Nodes[i].btj.Space, Math.Abs(Nodes[i].btk.Z - Nodes[i + 1].btk.Z)))
            {
                Nodes[i].btj.Space = Math.Abs(Nodes[i].btk.Z - Nodes[i + 1].btk.Z);
            }
        }
    }
    public List<RebarWire> Nodes;
    public Polygon InnerPolygon;
    public Polygon OuterPolygon;
    public bool IsVertical;
    public bool IsClosed;
}
