/*
 * Builds two open outline polygons for a list of RebarWire nodes, one from the first node and one
 * from the last. The constructor picks hooked or straight building from the first node's Section.
 * Both builders also rewrite Wire.Space on every node except the last, but they measure it
 * differently. The hooked builder adds hook points or whole polygons to the SetPlane it is given,
 * which ties the outline to that plane's contents. The second constructor only stores values that
 * were built elsewhere.
 */
using System;
using System.Collections.Generic;

using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

/// <summary>
/// Holds the wire nodes together with an inner and an outer polygon. The inner polygon is built
/// from the first node and the outer one from the last node. Each polygon runs through that node's
/// startPoint and endPoint points and through any hook points.
/// </summary>
class ProfileOutline
{
    /// <summary>
    /// nodes must hold at least one entry, because nodes[0] is read at once. The Section value of the
    /// first node alone picks hooked or straight outlines. In the hooked path, any shape number
    /// other than 0, 1 or 2 leaves the polygons empty.
    /// </summary>
    public ProfileOutline(List<RebarWire> nodes, double startLength, double startHeight, double startOffsetX, double startOffsetY, double startExtension, int startShape, double endLength, double endOffsetX, double endOffsetY, double endExtension, int endShape, SetPlane plane)
    {
        // Nodes is stored before building because both builders read this.Nodes rather than the
        // parameter.
        this.Nodes = nodes;
        if (nodes[0].Section == RebarWire.SectionKind.Trash || nodes[0].Section == RebarWire.SectionKind.ALignedTrash || nodes[0].Section == RebarWire.SectionKind.Boundary)
        {
            this.BuildHookedOutlines(startLength, startHeight, startOffsetX, startOffsetY, startExtension, startShape, endLength, endOffsetX, endOffsetY, endExtension, endShape, plane);
        }
        else
        {
            this.BuildStraightOutlines();
        }
        // IsClosed is set after either builder has run and does not depend on which path ran.
        this.IsClosed = nodes[0].HasPattern;
    }
    void BuildStraightOutlines()
    {
        // With a single node, first and last are the same object, so both polygons hold the same
        // two points.
        RebarWire first = this.Nodes[0];
        RebarWire last = this.Nodes[this.Nodes.Count - 1];
        this.InnerPolygon = new Polygon();
        this.InnerPolygon.Points.Add(first.startPoint);
        this.InnerPolygon.Points.Add(first.endPoint);
        this.OuterPolygon = new Polygon();
        this.OuterPolygon.Points.Add(last.startPoint);
        this.OuterPolygon.Points.Add(last.endPoint);
        // IsVertical is true when the startPoint X of the first node and of the last node differ beyond
        // the Compare tolerance.
        this.IsVertical = Compare.NE(first.startPoint.X, last.startPoint.X);
        // Each node except the last gets Space set to the distance from its startPoint to the line
        // through the next node's startPoint and endPoint. With a single node the loop does not run.
        for (int i = 0; i < this.Nodes.Count - 1; i++)
        {
            Line line = new Line(Nodes[i + 1].startPoint, Nodes[i + 1].endPoint);
            double d = Distance.PointToLine(Nodes[i].startPoint, line);

            // Space is written only when it differs beyond Compare's tolerance, which leaves
            // nearly equal values untouched.
            if (Compare.EQ(Nodes[i].Wire.Space, d))
            {
                continue;
            }

            Nodes[i].Wire.Space = d;
        }
    }
    /// <summary>
    /// Nothing is checked or rebuilt here. Space is not updated and no plane is touched.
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
    /// Boundary uses the start hook parameters at the endPoint end. Trash uses the end hook parameters
    /// at the startPoint end, where X offsets are subtracted instead of added. ALignedTrash applies both
    /// hooks. Example for shape 2 with endPoint (1000,0,0), offsetX 50, offsetY 100 and extension 200:
    /// the points are (1000,0,0), (1050,100,0) and (1250,100,0).
    /// </summary>
    void BuildHookedOutlines(double startLength, double startHeight, double startOffsetX, double startOffsetY, double startExtension, int startShape, double endLength, double endOffsetX, double endOffsetY, double endExtension, int endShape, SetPlane plane)
    {
        // IsVertical is never set on this path, so it stays false for hooked outlines.
        RebarWire first = Nodes[0];
        RebarWire last = Nodes[Nodes.Count - 1];
        this.InnerPolygon = new Polygon();
        this.OuterPolygon = new Polygon();

        if (first.Section == RebarWire.SectionKind.Boundary)
        {
            // The Boundary hook is driven by startShape alone, and endShape is ignored.
            switch (startShape)
            {
                // Shape 0 gives the same two-point polygons as the straight path, and nothing goes
                // to the plane.
                case 0:
                    this.InnerPolygon.Points.Add(first.startPoint);
                    this.InnerPolygon.Points.Add(first.endPoint);
                    this.OuterPolygon.Points.Add(last.startPoint);
                    this.OuterPolygon.Points.Add(last.endPoint);
                    break;

                // Shape 1 is a hook straight along Y from endPoint. Example: endPoint (1000,0,0)
                // with startOffsetY 100 adds (1000,100,0). The endPoint is copied into a new Point
                // before it is added to the polygon.
                case 1:
                    {
                        Point point = new Point(first.endPoint.X, first.endPoint.Y, first.endPoint.Z);
                        Point point2 = new Point(first.endPoint.X, first.endPoint.Y + startOffsetY, first.endPoint.Z);
                        Point point3 = new Point(last.endPoint.X, last.endPoint.Y, last.endPoint.Z);
                        Point point4 = new Point(last.endPoint.X, last.endPoint.Y + startOffsetY, last.endPoint.Z);
                        this.InnerPolygon.Points.Add(first.startPoint);
                        this.InnerPolygon.Points.Add(point);
                        this.InnerPolygon.Points.Add(point2);
                        this.OuterPolygon.Points.Add(last.startPoint);
                        this.OuterPolygon.Points.Add(point3);
                        this.OuterPolygon.Points.Add(point4);
                        // Only the hook points reach the plane. The startPoints that open each
                        // polygon are not passed.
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
                        Point point = new Point(first.endPoint.X, first.endPoint.Y, first.endPoint.Z);
                        Point point2 = new Point(first.endPoint.X + startOffsetX, first.endPoint.Y + startOffsetY, first.endPoint.Z);
                        Point point3 = new Point(first.endPoint.X + startOffsetX + startExtension, first.endPoint.Y + startOffsetY, first.endPoint.Z);
                        Point point4 = new Point(last.endPoint.X, last.endPoint.Y, last.endPoint.Z);
                        Point point5 = new Point(last.endPoint.X + startOffsetX, last.endPoint.Y + startOffsetY, last.endPoint.Z);
                        Point point6 = new Point(last.endPoint.X + startOffsetX + startExtension, last.endPoint.Y + startOffsetY, last.endPoint.Z);
                        // Each polygon runs startPoint, endPoint copy, offset point and extended
                        // tip. The plane gets the six hook points.
                        this.InnerPolygon.Points.Add(first.startPoint);
                        this.InnerPolygon.Points.Add(point);
                        this.InnerPolygon.Points.Add(point2);
                        this.InnerPolygon.Points.Add(point3);
                        this.OuterPolygon.Points.Add(last.startPoint);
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
            if (first.Section == RebarWire.SectionKind.Trash)
            {
                // The Trash hook is driven by endShape alone and is built at the startPoint end.
                switch (endShape)
                {
                    case 0:
                        // Shape 0 matches the straight outline and adds nothing to the plane.
                        this.InnerPolygon.Points.Add(first.startPoint);
                        this.InnerPolygon.Points.Add(first.endPoint);
                        this.OuterPolygon.Points.Add(last.startPoint);
                        this.OuterPolygon.Points.Add(last.endPoint);
                        break;

                    case 1:
                        {
                            Point point = new Point(first.startPoint.X, first.startPoint.Y, first.startPoint.Z);
                            Point point2 = new Point(first.startPoint.X, first.startPoint.Y + endOffsetY, first.startPoint.Z);
                            Point point3 = new Point(last.startPoint.X, last.startPoint.Y, last.startPoint.Z);
                            Point point4 = new Point(last.startPoint.X, last.startPoint.Y + endOffsetY, last.startPoint.Z);
                            // The polygons start at endPoint and then run back to the startPoint
                            // copy and the hook tip, the reverse of the Boundary direction.
                            this.InnerPolygon.Points.Add(first.endPoint);
                            this.InnerPolygon.Points.Add(point);
                            this.InnerPolygon.Points.Add(point2);
                            this.OuterPolygon.Points.Add(last.endPoint);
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
                            // Example: startPoint (0,0,0), endOffsetX 50, endOffsetY 100 and
                            // endExtension 200 give (0,0,0), (-50,100,0) and (-250,100,0).
                            Point point = new Point(first.startPoint.X, first.startPoint.Y, first.startPoint.Z);
                            Point point2 = new Point(first.startPoint.X - endOffsetX, first.startPoint.Y + endOffsetY, first.startPoint.Z);
                            Point point3 = new Point(first.startPoint.X - endOffsetX - endExtension, first.startPoint.Y + endOffsetY, first.startPoint.Z);
                            Point point4 = new Point(last.startPoint.X, last.startPoint.Y, last.startPoint.Z);
                            Point point5 = new Point(last.startPoint.X - endOffsetX, last.startPoint.Y + endOffsetY, last.startPoint.Z);
                            Point point6 = new Point(last.startPoint.X - endOffsetX - endExtension, last.startPoint.Y + endOffsetY, last.startPoint.Z);
                            this.InnerPolygon.Points.Add(first.endPoint);
                            this.InnerPolygon.Points.Add(point);
                            this.InnerPolygon.Points.Add(point2);
                            this.InnerPolygon.Points.Add(point3);
                            this.OuterPolygon.Points.Add(last.endPoint);
                            this.OuterPolygon.Points.Add(point4);
                            this.OuterPolygon.Points.Add(point5);
                            this.OuterPolygon.Points.Add(point6);
                            // As with Boundary, only the six hook points go to the plane, not the
                            // endPoints that open the polygons.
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
            else if (first.Section == RebarWire.SectionKind.ALignedTrash)
            {
                // The start-hook points are added from the hook tip back to endPoint. The polygon then
                // runs tip, endPoint, startPoint, end tip. The shape tests are separate ifs, so their order
                // fixes the point order.
                if (startShape == 0)
                {
                    // With shape 0 at this end, only the bare endPoint is added.
                    this.InnerPolygon.Points.Add(first.endPoint);
                    this.OuterPolygon.Points.Add(last.endPoint);
                }
                // Shape 2 adds the tip first and endPoint last, so the polygon walks in from the
                // hook.
                if (startShape == 2)
                {
                    this.InnerPolygon.Points.Add(new Point(first.endPoint.X + startOffsetX + startExtension, first.endPoint.Y + startOffsetY, first.endPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.endPoint.X + startOffsetX, first.endPoint.Y + startOffsetY, first.endPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.endPoint.X, first.endPoint.Y, first.endPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.endPoint.X + startOffsetX + startExtension, last.endPoint.Y + startOffsetY, last.endPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.endPoint.X + startOffsetX, last.endPoint.Y + startOffsetY, last.endPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.endPoint.X, last.endPoint.Y, last.endPoint.Z));
                }
                // A startShape other than 0, 1 or 2 adds no points for this end, and the polygon
                // then begins at the startPoint side.
                if (startShape == 1)
                {
                    this.InnerPolygon.Points.Add(new Point(first.endPoint.X, first.endPoint.Y + startOffsetY, first.endPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.endPoint.X, first.endPoint.Y, first.endPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.endPoint.X, last.endPoint.Y + startOffsetY, last.endPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.endPoint.X, last.endPoint.Y, last.endPoint.Z));
                }
                // With endShape 0, nothing is passed to the plane, even when startShape made a
                // hook.
                if (endShape == 0)
                {
                    this.InnerPolygon.Points.Add(first.startPoint);
                    this.OuterPolygon.Points.Add(last.startPoint);
                }
                if (endShape == 2)
                {
                    this.InnerPolygon.Points.Add(new Point(first.startPoint.X, first.startPoint.Y, first.startPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.startPoint.X - endOffsetX, first.startPoint.Y + endOffsetY, first.startPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.startPoint.X - endOffsetX - endExtension, first.startPoint.Y + endOffsetY, first.startPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.startPoint.X, last.startPoint.Y, last.startPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.startPoint.X - endOffsetX, last.startPoint.Y + endOffsetY, last.startPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.startPoint.X - endOffsetX - endExtension, last.startPoint.Y + endOffsetY, last.startPoint.Z));
                    // The finished polygons go to the plane, so the start hook reaches it only
                    // through them. This runs only when endShape is 1 or 2.
                    plane.AddPolygons(new Polygon[]
                    {
                        this.InnerPolygon,
                        this.OuterPolygon
                    });
                }
                // Shape 1 at this end adds the startPoint copy and then the point offset by
                // endOffsetY.
                if (endShape == 1)
                {
                    this.InnerPolygon.Points.Add(new Point(first.startPoint.X, first.startPoint.Y, first.startPoint.Z));
                    this.InnerPolygon.Points.Add(new Point(first.startPoint.X, first.startPoint.Y + endOffsetY, first.startPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.startPoint.X, last.startPoint.Y, last.startPoint.Z));
                    this.OuterPolygon.Points.Add(new Point(last.startPoint.X, last.startPoint.Y + endOffsetY, last.startPoint.Z));
                    plane.AddPolygons(new Polygon[]
                    {
                        this.InnerPolygon,
                        this.OuterPolygon
                    });
                }
            }
        }
        // Here Space becomes the startPoint Z gap between neighbouring nodes, not a point-to-line
        // distance. Example: Z 100 and Z 250 give 150.
        for (int i = 0; i < this.Nodes.Count - 1; i++)
        {
            // Math.Abs makes the gap independent of node order along Z. This loop runs for every
            // Section and shape, even when the polygons were left empty.
            if (Compare.NE(Nodes[i].Wire.Space, Math.Abs(Nodes[i].startPoint.Z - Nodes[i + 1].startPoint.Z)))
            {
                Nodes[i].Wire.Space = Math.Abs(Nodes[i].startPoint.Z - Nodes[i + 1].startPoint.Z);
            }
        }
    }
    /// <summary>
    /// The same list the caller passed in. Wire.Space on its items is changed by the builders.
    /// </summary>
    public List<RebarWire> Nodes;
    /// <summary>
    /// Points from the first node, plus its hook points on the hooked path.
    /// </summary>
    public Polygon InnerPolygon;
    /// <summary>
    /// Points from the last node, built the same way as InnerPolygon.
    /// </summary>
    public Polygon OuterPolygon;
    /// <summary>
    /// Set only by the straight builder or by the second constructor.
    /// </summary>
    public bool IsVertical;
    /// <summary>
    /// Copied from the first node's HasPattern.
    /// </summary>
    public bool IsClosed;
}
