// Stand-in for the host CAD program's API: profile sizes, part frames and solids as the model store computes them.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// A profile's height and width come from its catalog line (`Profile name=HEA300 height=290 width=300`, or h=/b=),
    /// else from the numbers in its name: the first is the height (a plate's thickness), the second the width
    /// (PL200*10: 200 high, 10 wide; RHS120*80*5; D20 and other round names: 20 each way).
    /// </summary>
    internal static class PartGeometry
    {
        internal static HostRecord CatalogProfile(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return ModelFile.Current.Records.FirstOrDefault(r => r.Type == "Profile" && r["name"] == name);
        }

        internal static List<double> Numbers(string profile)
        {
            var list = new List<double>();
            foreach (Match m in Regex.Matches(profile ?? "", @"\d+(?:[.,]\d+)?"))
                list.Add(double.Parse(m.Value.Replace(',', '.'), CultureInfo.InvariantCulture));
            return list;
        }

        internal static bool IsRound(string profile)
        {
            var prefix = Regex.Match(profile ?? "", @"^[A-Za-z]*").Value.ToUpperInvariant();
            return prefix == "D" || prefix == "ROD" || prefix == "PD" || prefix == "CHS" || prefix == "RD" || prefix == "TUBE";
        }

        /// <summary>Height (local y) and width (local z) of the profile's section.</summary>
        internal static void Size(string profile, out double height, out double width)
        {
            var c = CatalogProfile(profile);
            if (c != null && (c.Has("height") || c.Has("h")))
            {
                height = c.Has("height") ? c.GetDouble("height", 0) : c.GetDouble("h", 0);
                width = c.Has("width") ? c.GetDouble("width", height) : c.GetDouble("b", height);
                return;
            }
            var n = Numbers(profile);
            height = n.Count > 0 ? n[0] : 0;
            width = n.Count > 1 && !IsRound(profile) ? n[1] : height;
        }

        /// <summary>A plate's thickness: the catalog's thickness (or height), else the first number of the name.</summary>
        internal static double Thickness(string profile)
        {
            var c = CatalogProfile(profile);
            if (c != null && c.Has("thickness")) return c.GetDouble("thickness", 0);
            double h, w;
            Size(profile, out h, out w);
            return h;
        }

        /// <summary>Beam frame: X along the beam, Y "up" (global Z made square to X; for a vertical beam global X), Z = X x Y.</summary>
        internal static Frame BeamFrame(Point start, Point end)
        {
            var x = new Vector(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
            if (x.GetLength() < 1e-9) x = new Vector(1, 0, 0);
            x.Normalize();
            Vector y = Math.Abs(x.Z) > 1 - 1e-9 ? new Vector(1, 0, 0) : new Vector(0, 0, 1);
            var yy = y - x * Vector.Dot(x, y);
            return new Frame(start, x, yy);
        }

        /// <summary>Section axes after the position's rotation, and the section centre's shift from the reference line.</summary>
        internal static void Section(Frame f, Position pos, double h, double w, out Vector hDir, out Vector wDir, out Vector shift)
        {
            pos = pos ?? new Position();
            double a = ((int)pos.Rotation * 90 + pos.RotationOffset) * Math.PI / 180;
            double c = Math.Cos(a), s = Math.Sin(a);
            hDir = f.Y * c + f.Z * s;
            wDir = f.Y * -s + f.Z * c;
            double hExt = Math.Abs(c) * h + Math.Abs(s) * w, wExt = Math.Abs(s) * h + Math.Abs(c) * w;
            double dy = pos.DepthOffset + (pos.Depth == Position.DepthEnum.FRONT ? hExt / 2 : pos.Depth == Position.DepthEnum.BEHIND ? -hExt / 2 : 0);
            double dz = pos.PlaneOffset + (pos.Plane == Position.PlaneEnum.LEFT ? -wExt / 2 : pos.Plane == Position.PlaneEnum.RIGHT ? wExt / 2 : 0);
            shift = f.Y * dy + f.Z * dz;
        }

        internal static Point Offset(Point p, Frame f, Offset o)
        {
            if (o == null) return new Point(p);
            return p + f.X * o.Dx + f.Y * o.Dy + f.Z * o.Dz;
        }

        /// <summary>The 4 corners of the section at p, round the rectangle.</summary>
        internal static List<Point> Rectangle(Point p, Vector hDir, Vector wDir, double h, double w)
        {
            return new List<Point>
            {
                p + hDir * (h / 2) + wDir * (w / 2), p + hDir * (h / 2) - wDir * (w / 2),
                p - hDir * (h / 2) - wDir * (w / 2), p - hDir * (h / 2) + wDir * (w / 2)
            };
        }

        /// <summary>
        /// The section outline of the profile's catalog line (`section=x,y,0;...`, x across the width, y up the height)
        /// placed at p, its extents' middle on p as the box's; null when the line has none (the section is the rectangle).
        /// </summary>
        internal static List<Point> Outline(string profile, Point p, Vector hDir, Vector wDir)
        {
            var c = CatalogProfile(profile);
            var pts = c == null ? new List<Point>() : c.GetPoints("section");
            if (pts.Count < 3) return null;
            double cx = (pts.Min(q => q.X) + pts.Max(q => q.X)) / 2, cy = (pts.Min(q => q.Y) + pts.Max(q => q.Y)) / 2;
            return pts.Select(q => p + wDir * (q.X - cx) + hDir * (q.Y - cy)).ToList();
        }

        /// <summary>Faces of a box over the section rectangle from a to b (for solids of several pieces).</summary>
        internal static IEnumerable<IList<IList<Point>>> BoxFaces(List<Point> rect, Vector along)
        {
            var top = rect.Select(p => p + along).ToList();
            yield return new List<IList<Point>> { rect };
            yield return new List<IList<Point>> { top };
            for (int i = 0; i < 4; i++)
                yield return new List<IList<Point>> { new List<Point> { rect[i], rect[(i + 1) % 4], top[(i + 1) % 4], top[i] } };
        }

        /// <summary>Unit normal of a contour (Newell), turned to point up (or to +X, +Y for a vertical contour).</summary>
        internal static Vector Normal(IList<Point> pts)
        {
            var n = new Vector();
            for (int i = 0; i < pts.Count; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % pts.Count];
                n.X += (a.Y - b.Y) * (a.Z + b.Z); n.Y += (a.Z - b.Z) * (a.X + b.X); n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            if (n.GetLength() < 1e-12) return new Vector(0, 0, 1);
            n.Normalize();
            if (n.Z < -1e-9 || (Math.Abs(n.Z) <= 1e-9 && (n.X < -1e-9 || (Math.Abs(n.X) <= 1e-9 && n.Y < 0)))) n = -n;
            return n;
        }

        /// <summary>Where a plate's thickness starts (along the normal) for its depth setting.</summary>
        internal static double PlateBottom(Position pos, double t)
        {
            pos = pos ?? new Position();
            double lo = pos.Depth == Position.DepthEnum.FRONT ? 0 : pos.Depth == Position.DepthEnum.BEHIND ? -t : -t / 2;
            return lo + pos.DepthOffset;
        }

        internal static double Area(IList<Point> pts, Vector n)
        {
            var sum = new Vector();
            for (int i = 0; i < pts.Count; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % pts.Count];
                sum = sum + Vector.Cross(new Vector(a), new Vector(b));
            }
            return Math.Abs(Vector.Dot(sum, n)) / 2;
        }
    }
}
