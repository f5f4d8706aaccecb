using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

/// <summary>
/// Geometry and part lookups SocketBuilder uses: beam sizes, the name/material lists of the dialog, the parts of the
/// member's assembly and the corner points of their solids.
/// </summary>
internal static class PartGeometry
{
    /// <summary>Radians to degrees.</summary>
    internal static double ToDegrees(double radians)
    {
        return radians * 180.0 / Math.PI;
    }

    /// <summary>The beam's profile width and height and its length, as the host reports them.</summary>
    internal static void GetBeamDimensions(Beam beam, out double width, out double height, out double length)
    {
        width = 0.0;
        height = 0.0;
        length = 0.0;
        beam.GetReportProperty("WIDTH", ref width);
        beam.GetReportProperty("HEIGHT", ref height);
        beam.GetReportProperty("LENGTH", ref length);
    }

    /// <summary>
    /// A dialog list ("NAME1 NAME2", also split on commas and semicolons) as trimmed entries, upper-cased when
    /// toUpper is set; empty entries are left out.
    /// </summary>
    internal static List<string> ParseNameList(string list, bool toUpper)
    {
        List<string> names = new List<string>();
        if (string.IsNullOrEmpty(list))
            return names;
        foreach (string item in list.Split(new char[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string name = item.Trim();
            if (name.Length > 0)
                names.Add(toUpper ? name.ToUpper() : name);
        }
        return names;
    }

    /// <summary>
    /// The beams of the assembly (main part, secondaries and those of its sub-assemblies) other than the given
    /// beam, less those whose trimmed upper-cased name or material is in the lists.
    /// </summary>
    internal static List<Beam> FindBeams(Assembly assembly, Beam mainBeam, List<string> names, List<string> materials)
    {
        List<Beam> beams = new List<Beam>();
        foreach (Part part in PartGeometry.GetParts(assembly))
        {
            Beam beam = part as Beam;
            if (beam == null || PartGeometry.IsSame(beam, mainBeam) || PartGeometry.IsExcluded(beam, names, materials))
                continue;
            beams.Add(beam);
        }
        return beams;
    }

    /// <summary>The corner points of the beam's solid.</summary>
    internal static List<Point> GetBeamPoints(Beam beam)
    {
        return PartGeometry.GetSolidPoints(beam);
    }

    /// <summary>
    /// The contour plates of the assembly other than the given beam whose profile starts with the profile text
    /// (any profile when it is empty), less those whose trimmed upper-cased name or material is in the lists.
    /// </summary>
    internal static List<ContourPlate> FindContourPlates(Assembly assembly, Beam mainBeam, List<string> names, List<string> materials, string profile)
    {
        List<ContourPlate> plates = new List<ContourPlate>();
        foreach (Part part in PartGeometry.GetParts(assembly))
        {
            ContourPlate plate = part as ContourPlate;
            if (plate == null || PartGeometry.IsSame(plate, mainBeam) || PartGeometry.IsExcluded(plate, names, materials))
                continue;
            string plateProfile = plate.Profile == null || plate.Profile.ProfileString == null ? string.Empty : plate.Profile.ProfileString.Trim().ToUpper();
            if (!string.IsNullOrEmpty(profile) && !plateProfile.StartsWith(profile.Trim().ToUpper()))
                continue;
            plates.Add(plate);
        }
        return plates;
    }

    /// <summary>The corner points of the plate's solid (its contour on both faces).</summary>
    internal static List<Point> GetContourPlatePoints(ContourPlate plate)
    {
        return PartGeometry.GetSolidPoints(plate);
    }

    /// <summary>The extents of the points along the X, Y and Z axes of the coordinate system; 0 for no points.</summary>
    internal static void CalculateBoundingDimensions(List<Point> points, CoordinateSystem cs, out double lengthX, out double lengthY, out double lengthZ)
    {
        lengthX = 0.0;
        lengthY = 0.0;
        lengthZ = 0.0;
        if (points == null || points.Count == 0)
            return;
        Matrix toLocal = MatrixFactory.ToCoordinateSystem(cs);
        Point min = null;
        Point max = null;
        foreach (Point point in points)
        {
            Point local = toLocal.Transform(point);
            if (min == null)
            {
                min = new Point(local);
                max = new Point(local);
                continue;
            }
            min.X = Math.Min(min.X, local.X);
            min.Y = Math.Min(min.Y, local.Y);
            min.Z = Math.Min(min.Z, local.Z);
            max.X = Math.Max(max.X, local.X);
            max.Y = Math.Max(max.Y, local.Y);
            max.Z = Math.Max(max.Z, local.Z);
        }
        lengthX = max.X - min.X;
        lengthY = max.Y - min.Y;
        lengthZ = max.Z - min.Z;
    }

    private static List<Part> GetParts(Assembly assembly)
    {
        List<Part> parts = new List<Part>();
        if (assembly == null)
            return parts;
        Part main = assembly.GetMainPart() as Part;
        if (main != null)
            parts.Add(main);
        foreach (object secondary in assembly.GetSecondaries())
        {
            if (secondary is Part)
                parts.Add((Part) secondary);
        }
        foreach (object sub in assembly.GetSubAssemblies())
        {
            if (sub is Assembly)
                parts.AddRange(PartGeometry.GetParts((Assembly) sub));
        }
        return parts;
    }

    private static bool IsSame(Part part, Beam beam)
    {
        return beam != null && part.Identifier.ID == beam.Identifier.ID;
    }

    private static bool IsExcluded(Part part, List<string> names, List<string> materials)
    {
        string name = part.Name == null ? string.Empty : part.Name.Trim().ToUpper();
        string material = part.Material == null || part.Material.MaterialString == null ? string.Empty : part.Material.MaterialString.Trim().ToUpper();
        return names.Contains(name) || materials.Contains(material);
    }

    private static List<Point> GetSolidPoints(Part part)
    {
        List<Point> points = new List<Point>();
        Solid solid = part.GetSolid();
        if (solid == null)
            return points;
        IEnumerator faces = solid.GetFaceEnumerator();
        while (faces.MoveNext())
        {
            Tekla.Structures.Solid.Face face = faces.Current as Tekla.Structures.Solid.Face;
            if (face == null)
                continue;
            IEnumerator loops = face.GetLoopEnumerator();
            while (loops.MoveNext())
            {
                Tekla.Structures.Solid.Loop loop = loops.Current as Tekla.Structures.Solid.Loop;
                if (loop == null)
                    continue;
                IEnumerator vertices = loop.GetVertexEnumerator();
                while (vertices.MoveNext())
                {
                    Point vertex = vertices.Current as Point;
                    if (vertex != null && !points.Exists(p => Distance.PointToPoint(p, vertex) < 1e-6))
                        points.Add(vertex);
                }
            }
        }
        return points;
    }
}
