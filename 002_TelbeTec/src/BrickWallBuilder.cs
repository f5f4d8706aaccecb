/*
 * Extrudes a closed outline of points downward along Z by a given depth into a faceted solid, then
 * inserts that solid as a SurfaceObject under a father part. CreateWallSurface runs the steps in
 * order. It hands the outline to SetPlane and begins it with a fixed coordinate system. It then
 * converts the points to vectors, builds the brep, inserts the surface, ends the plane and selects
 * the result. The brep gives each side face its own vertex copies, so vertex and face indices
 * follow a fixed layout.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;
using Tekla.Structures.Dialog;
using Tekla.Structures.Catalogs;

/// <summary>
/// Stateless helper: every method works only on its arguments and on the model passed in.
/// </summary>
internal static class BrickWallBuilder
{
    /// <summary>
    /// The coordinate system sits at the global origin with its X axis along global X and its Y
    /// axis along global Z, so its plane is the vertical XZ plane. The surface is inserted between
    /// setPlane.Begin and setPlane.End, and is selected only after End returns.
    /// </summary>
    internal static SurfaceObject CreateWallSurface(string name, string className, Part father, List<Tekla.Structures.Geometry3d.Point> outline, double depth, Model model)
    {
        Tekla.Structures.Geometry3d.Vector axisX = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
        Tekla.Structures.Geometry3d.Vector axisY = new Tekla.Structures.Geometry3d.Vector(0, 0, 1);
        Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = new Tekla.Structures.Geometry3d.CoordinateSystem(new Tekla.Structures.Geometry3d.Point(0, 0, 0), axisX, axisY);
        SetPlane setPlane = new SetPlane(model);
        setPlane.AddList(outline);
        setPlane.Begin(coordinateSystem);
        Tekla.Structures.Geometry3d.FacetedBrep brep = CreateFacetedBrep(ToVectors(outline), depth);
        SurfaceObject surface = InsertSurfaceObject(name, className, father, brep);
        setPlane.End();
        surface.Select();
        return surface;
    }

    /// <summary>
    /// All properties, including the father part and CreateHoles set to false, are assigned before
    /// the single Insert call.
    /// </summary>
    private static SurfaceObject InsertSurfaceObject(string name, string className, Part father, Tekla.Structures.Geometry3d.FacetedBrep brep)
    {
        SurfaceObject surface = new SurfaceObject();
        surface.Name = name;
        surface.Class = className;
        surface.CreateHoles = false;
        surface.Polymesh = brep;
        surface.Father = father;
        surface.Insert();
        return surface;
    }

    /// <summary>
    /// Vertices form three blocks: 0..n-1 are the outline, n..2n-1 are the same points lowered by
    /// depth in Z, and 2n..6n-1 hold four fresh copies per side. Face 0 is the top loop, face 1 the
    /// bottom loop, and faces 2..n+1 are side quads. With a 4-point outline this gives 24 vertices
    /// and 6 faces; face 2 uses vertices 8 to 11 and face 5 uses 20 to 23.
    /// </summary>
    private static Tekla.Structures.Geometry3d.FacetedBrep CreateFacetedBrep(Tekla.Structures.Geometry3d.Vector[] outline, double depth)
    {
        int count = outline.Length;
        int[][] faces = new int[count + 2][];
        faces[0] = new int[count];
        faces[1] = new int[count];
        for (int index = 0; index < outline.Length; index++)
        {
            faces[0][index] = index;
            faces[1][index] = index + count;
        }

        Tekla.Structures.Geometry3d.Vector[] vertices = new Tekla.Structures.Geometry3d.Vector[count * 6];
        for (int index = 0; index < outline.Length; index++)
        {
            // Each edge owns a block of four slots; for index 2 of a 4-point outline the block
            // starts at 8 + 8 = 16.
            int sideStart = count * 2 + index * 4;
            vertices[index] = outline[index];
            vertices[index + count] = new Tekla.Structures.Geometry3d.Vector(outline[index].X, outline[index].Y, outline[index].Z - depth);
            // Edge i runs from point i to point i+1. The last point pairs with outline[0] in the
            // else branch, which closes the loop without reading past the array.
            if (index < outline.Length - 1)
            {
                // Quad corner order is top start, top end, bottom end, bottom start.
                vertices[sideStart] = new Tekla.Structures.Geometry3d.Vector(outline[index].X, outline[index].Y, outline[index].Z);
                vertices[sideStart + 1] = new Tekla.Structures.Geometry3d.Vector(outline[index + 1].X, outline[index + 1].Y, outline[index + 1].Z);
                vertices[sideStart + 2] = new Tekla.Structures.Geometry3d.Vector(outline[index + 1].X, outline[index + 1].Y, outline[index + 1].Z - depth);
                vertices[sideStart + 3] = new Tekla.Structures.Geometry3d.Vector(outline[index].X, outline[index].Y, outline[index].Z - depth);
            }
            else
            {
                vertices[sideStart] = new Tekla.Structures.Geometry3d.Vector(outline[index].X, outline[index].Y, outline[index].Z);
                vertices[sideStart + 1] = new Tekla.Structures.Geometry3d.Vector(outline[0].X, outline[0].Y, outline[0].Z);
                vertices[sideStart + 2] = new Tekla.Structures.Geometry3d.Vector(outline[0].X, outline[0].Y, outline[0].Z - depth);
                vertices[sideStart + 3] = new Tekla.Structures.Geometry3d.Vector(outline[index].X, outline[index].Y, outline[index].Z - depth);
            }
        }

        // Side faces take consecutive runs of four indices from 2n, matching the per-edge blocks
        // written above, so both loops must keep the same ordering.
        int vertexIndex = count * 2;
        for (int faceIndex = 2; faceIndex < faces.Length; faceIndex++)
        {
            faces[faceIndex] = new int[4];
            for (int corner = 0; corner < 4; corner++)
            {
                faces[faceIndex][corner] = vertexIndex;
                vertexIndex++;
            }
        }

        // No face has holes, so the hole map stays empty.
        Dictionary<int, int[][]> holes = new Dictionary<int, int[][]>();
        return new Tekla.Structures.Geometry3d.FacetedBrep(vertices, faces, holes);
    }

    /// <summary>
    /// Each point is copied into a new Point before being wrapped as a Vector. The array keeps list
    /// order, and that order fixes the vertex order of the top face.
    /// </summary>
    private static Tekla.Structures.Geometry3d.Vector[] ToVectors(List<Tekla.Structures.Geometry3d.Point> points)
    {
        Tekla.Structures.Geometry3d.Vector[] vectors = new Tekla.Structures.Geometry3d.Vector[points.Count];
        for (int index = 0; index < points.Count; index++)
        {
            Tekla.Structures.Geometry3d.Point point = new Tekla.Structures.Geometry3d.Point(points[index]);
            vectors[index] = new Tekla.Structures.Geometry3d.Vector(point);
        }
        return vectors;
    }
}
