/*
 * Orders line segments longest first by comparing lengths in reversed argument order.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

internal class LengthDescendingComparer : IComparer<LineSegment>
{
    public int Compare(LineSegment line1, LineSegment line2)
    {
        return line2.Length().CompareTo(line1.Length());
    }
}
