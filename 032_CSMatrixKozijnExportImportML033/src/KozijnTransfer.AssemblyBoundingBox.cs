using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal partial class KozijnTransfer
{
    /// <summary>
    /// The box around the solids of the assembly's parts (main part, secondaries and the parts of
    /// its sub-assemblies), in the current work plane.
    /// </summary>
    private AABB getAssemblyBoundingBox(Assembly assembly)
    {
        AABB box = new AABB();
        box.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
        box.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
        addToBoundingBox(assembly, box);
        if (box.MinPoint.X > box.MaxPoint.X)
            return new AABB();
        return box;
    }

    private static void addToBoundingBox(Assembly assembly, AABB box)
    {
        System.Collections.ArrayList parts = assembly.GetSecondaries();
        parts.Add(assembly.GetMainPart());
        foreach (object item in parts)
        {
            Part part = item as Part;
            if (part == null)
                continue;
            Solid solid = part.GetSolid();
            Point min = solid.MinimumPoint, max = solid.MaximumPoint;
            box.MinPoint = new Point(Math.Min(box.MinPoint.X, min.X), Math.Min(box.MinPoint.Y, min.Y), Math.Min(box.MinPoint.Z, min.Z));
            box.MaxPoint = new Point(Math.Max(box.MaxPoint.X, max.X), Math.Max(box.MaxPoint.Y, max.Y), Math.Max(box.MaxPoint.Z, max.Z));
        }
        foreach (object item in assembly.GetSubAssemblies())
        {
            if (item is Assembly)
                addToBoundingBox((Assembly)item, box);
        }
    }
}
