/*
 * Collects dimension segments that share a direction and a dimension kind. The constructor takes
 * the direction, lengths, kind and both reference lines from the first segment, and later
 * additions never change them. AddSegment and SetSegments change only the list and the longest
 * reference-line length. Geometry is read back through the segments: sorting orders them by
 * reference-line origin, and the outline spans the first segment's first point to the last
 * segment's last point. The view, drawing part and model part all come from the first segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;
using pelnovel;

class DimensionGroup
{
    #region Private VARIABLES

    private List<double> distances;
    private Vector direction;
    private CS_Slab_dimensioning_DR060.Constants.dimensionType dimType;
    private List<DimensionSegment> atoms;
    private Line detailLine;
    private Line detailSecondLine;
    /// <summary>
    /// Longest reference-line length among the segments, measured from the origin to origin plus
    /// direction; it starts from the first segment's line.
    /// </summary>
    private double maxDM;


    #endregion

    #region Constructors

    public DimensionGroup(DimensionSegment atom, CS_Slab_dimensioning_DR060.Constants.dimensionType type)
    {
        distances = atom.GetLengths();
        direction = atom.GetDirection();
        atoms = new List<DimensionSegment>();
        atoms.Add(atom);
        dimType = type;
        detailLine = atom.GetLine();
        detailSecondLine = atom.GetSecondLine();
        maxDM = calculateMaxDistance(atom.GetLine());
    }

    #endregion

    #region Public METHODS

    public Vector GetDirection()
    {
        return direction;
    }

    public CS_Slab_dimensioning_DR060.Constants.dimensionType GetDimensionKind()
    {
        return dimType;
    }

    public List<DimensionSegment> GetSegments()
    {
        return atoms;
    }

    public Line GetLine()
    {
        return detailLine;
    }

    public Line GetSecondLine()
    {
        return detailSecondLine;
    }

    public double GetLongestLength()
    {
        return maxDM;
    }

    public List<double> GetSegmentLengths()
    {
        return distances;
    }

    public Tekla.Structures.Drawing.View GetView()
    {
        if (atoms.Count > 0)
            return atoms[0].GetView2();
        else
            return null;
    }

    /// <summary>
    /// Appends without checking direction, kind or duplicates. The longest length can only grow,
    /// and it is not recomputed when segments are removed.
    /// </summary>
    public void AddSegment(DimensionSegment atom)
    {
        atoms.Add(atom);
        if (Compare.GT(calculateMaxDistance(atom.GetLine()), maxDM))
        {
            maxDM = calculateMaxDistance(atom.GetLine());
        }
    }

    /// <summary>
    /// Rebuilds the list through AddSegment, but maxDM is not reset first, so it keeps any larger
    /// value that came from the replaced segments.
    /// </summary>
    public void SetSegments(List<DimensionSegment> newAtoms)
    {
        atoms = new List<DimensionSegment>();
        foreach (DimensionSegment atom in newAtoms)
        {
            AddSegment(atom);
        }

    }

    /// <summary>
    /// An index at or past the end is ignored; a negative index is not checked, so RemoveAt throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void RemoveSegmentAt(int index)
    {
        if (atoms.Count > index)
            atoms.RemoveAt(index);
    }

    public void SortSegments()
    {
        atoms.Sort(SortAtoms);
    }

    public void FillPointLists(ref List<TSD.PointList> points)
    {
        for (int i = 0; i < atoms.Count; i++)
            points.Add(atoms[i].GetPointList());
    }

    /// <summary>
    /// Needs at least two segments; with one or none it returns false and an empty list. The
    /// endpoints follow the current list order, which is insertion order unless SortSegments ran.
    /// </summary>
    public bool TryGetOutline(out TSD.PointList pointlist)
    {
        bool success = false;
        pointlist = new TSD.PointList();
        if (atoms.Count > 1)
        {
            pointlist.Add(atoms[0].GetFirstPoint());
            pointlist.Add(atoms[atoms.Count - 1].GetLastPoint());
            success = true;
        }
        return success;
    }

    /// <summary>
    /// Distance between the first two points of the first segment's point list; 0 when the group is
    /// empty.
    /// </summary>
    public double GetFirstSegmentLength()
    {
        double value = 0;
        if (atoms.Count > 0)
        {
            TSD.PointList pointlist = atoms[0].GetPointList();
            value = Distance.PointToPoint(pointlist[0], pointlist[1]);
        }
        return value;
    }

    /// <summary>
    /// The first element is read without a check, so an empty group throws.
    /// </summary>
    public TSD.Part GetDrawingPart()
    {
        return atoms[0].GetDrawingPart();
    }

    public TSM.Part GetModelPart()
    {
        TSD.Part p = atoms[0].GetDrawingPart();

        TSM.Model model = new TSM.Model();


        TSM.Part mp = model.SelectModelObject(p.ModelIdentifier) as TSM.Part;
        mp.Select();

        return mp.GetAssembly().GetMainPart() as TSM.Part;
    }
    #endregion


    #region PRIVATE METHODS

    /// <summary>
    /// Orders by reference-line origin X, then Y, using Compare's tolerant checks. Example: origins
    /// (100,0) and (100,50) tie on X, so Y decides and the result is -1. Origins equal on both axes
    /// give 0, and List.Sort does not keep their relative order.
    /// </summary>
    private int SortAtoms(DimensionSegment a, DimensionSegment b)
    {
        int ret = 0;
        Point originA = a.GetLine().Origin;
        Point originB = b.GetLine().Origin;

        if (Compare.GT(originA.X, originB.X))
            ret = 1;
        else if (Compare.LT(originA.X, originB.X))
            ret = -1;
        else if (Compare.GT(originA.Y, originB.Y))
            ret = 1;
        else if (Compare.LT(originA.Y, originB.Y))
            ret = -1;

        return ret;
    }

    /// <summary>
    /// The line's end is taken as origin plus Direction, so this is the length of the direction
    /// vector.
    /// </summary>
    private double calculateMaxDistance(Line l)
    {
        return Tekla.Structures.Geometry3d.Distance.PointToPoint(l.Origin, l.Origin + l.Direction);
    }


    #endregion

}
