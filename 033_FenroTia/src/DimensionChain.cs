/*
 * Groups parallel dimension segments into one chain and chooses which of their point lists get
 * drawn. A chain takes its direction, positions, and first and last lines from the segment it is
 * built with. Segments added later only extend the list, and they can raise the stored longest
 * primary-line length. AddDimensionPoints compares neighbours in list order, so the order set by
 * SortSegments decides which segments fall into one group.
 */
using System.Collections.Generic;
using Te = Tekla.Structures;
using TG3d = Tekla.Structures.Geometry3d;

using pelnovel;
using FenroTia;
using Constants = FenroTia.Constants;

internal class DimensionChain
{
    /// <summary>
    /// Distances come from the first segment only. AddSegment never changes them, and GetPositions
    /// hands out this same list.
    /// </summary>
    private List<double> mCoordinatesList;
    private TG3d.Vector mNormalVector;
    private Constants.dimensionType type;
    private List<DimensionSegment> mLinesList;

    /// <summary>
    /// These are the primary and secondary lines of the first segment. GetFirstLine and GetLastLine
    /// return them whatever is added later.
    /// </summary>
    private TG3d.Line mLongestLine;
    private TG3d.Line mUnionLine;
    /// <summary>
    /// Holds the largest primary-line length seen so far, measured as the length of that line's
    /// Direction vector.
    /// </summary>
    private double moveValue;

    public DimensionChain(DimensionSegment pLine, Constants.dimensionType pType)
    {
        mCoordinatesList = pLine.GetDistances();
        mNormalVector = pLine.GetDirection();

        mLinesList = new List<DimensionSegment>();
        mLinesList.Add(pLine);
        type = pType;

        mLongestLine = pLine.GetPrimaryLine();
        mUnionLine = pLine.GetSecondaryLine();

        moveValue = LongestLineLength(pLine.GetPrimaryLine());
    }

    public TG3d.Vector GetDirection()
    {
        return mNormalVector;
    }

    public Constants.dimensionType GetDimensionKind()
    {
        return type;
    }

    /// <summary>
    /// Returns the internal list itself, so changes made by the caller change the chain.
    /// </summary>
    public List<DimensionSegment> GetSegments()
    {
        return mLinesList;
    }

    public TG3d.Line GetFirstLine()
    {
        return mLongestLine;
    }

    public TG3d.Line GetLastLine()
    {
        return mUnionLine;
    }

    public double GetLongestLength()
    {
        return moveValue;
    }

    public List<double> GetPositions()
    {
        return mCoordinatesList;
    }

    /// <summary>
    /// Appends without sorting. The stored maximum only grows: with 500 stored, a new 800 gives 800
    /// and a new 300 keeps 500.
    /// </summary>
    public void AddSegment(DimensionSegment pLine)
    {
        mLinesList.Add(pLine);

        if (Compare.GT(LongestLineLength(pLine.GetPrimaryLine()), moveValue))
        {
            moveValue = LongestLineLength(pLine.GetPrimaryLine());
        }
    }

    /// <summary>
    /// Indices at or past Count are ignored, and the stored longest length is left as it is.
    /// </summary>
    public void RemoveSegmentAt(int pIndex)
    {
        if (mLinesList.Count > pIndex)
        {
            mLinesList.RemoveAt(pIndex);
        }
    }

    /// <summary>
    /// The distance from Origin to Origin + Direction is just the length of the Direction vector,
    /// not of any segment's endpoints.
    /// </summary>
    private double LongestLineLength(TG3d.Line pLine)
    {
        return TG3d.Distance.PointToPoint(pLine.Origin, pLine.Origin + pLine.Direction);
    }


    public void SortSegments()
    {
        mLinesList.Sort(SortByCoordinate);
    }
    /// <summary>
    /// Orders by X of the primary line's origin, then by Y. Points equal in both under Compare give
    /// 0 and keep no set order.
    /// </summary>
    private int SortByCoordinate(DimensionSegment thisLine, DimensionSegment otherLine)
    {
        int result = 0;

        TG3d.Point point1 = thisLine.GetPrimaryLine().Origin;
        TG3d.Point point2 = otherLine.GetPrimaryLine().Origin;

        if (Compare.GT(point1.X, point2.X))
        {
            result = 1;
        }
        else if (Compare.LT(point1.X, point2.X))
        {
            result = -1;
        }
        else if (Compare.GT(point1.Y, point2.Y))
        {
            result = 1;
        }
        else if (Compare.LT(point1.Y, point2.Y))
        {
            result = -1;
        }

        return result;
    }

    /// <summary>
    /// Adds one point list for each group of close neighbours. Two consecutive segments are split
    /// into separate groups only when both gaps exceed pMinDimLength: the gap from the previous end
    /// to the next origin, and the gap from the previous origin to the next end. A chain with one
    /// segment adds that segment's list. An empty chain adds nothing, since index is -1 and the
    /// loop does not run.
    /// </summary>
    public void AddDimensionPoints(ref List<Tekla.Structures.Drawing.PointList> pLinearDimensionPointList, double pMinDimLength)
    {
        int index = mLinesList.Count - 1;

        if (index == 0)
        {
            pLinearDimensionPointList.Add(mLinesList[index].GetPoints());
            return;
        }

        int groupCount = 1;

        for (int i = 1; i < mLinesList.Count; i++)
        {
            double gapForward = TG3d.Distance.PointToPoint(mLinesList[i - 1].GetPrimaryEndPoint(), mLinesList[i].GetPrimaryLine().Origin);
            double gapBackward = TG3d.Distance.PointToPoint(mLinesList[i - 1].GetPrimaryLine().Origin, mLinesList[i].GetPrimaryEndPoint());

            // Closes the group that ends at i - 1. For PARTTRAN the group's first segment is used,
            // otherwise a middle one: a group of 4 ending at index 5 gives index 2 for PARTTRAN
            // and 5 - 3/2 = 4 otherwise.
            if (Compare.GT(gapForward, pMinDimLength) && Compare.GT(gapBackward, pMinDimLength))
            {
                index = i - 1;
                if (groupCount > 1)
                {
                    if (type == Constants.dimensionType.PARTTRAN)
                    {
                        index -= groupCount - 1;
                    }
                    else
                    {
                        index -= (groupCount - 1) / 2;
                    }
                }
                pLinearDimensionPointList.Add(mLinesList[index].GetPoints());
                groupCount = 1;
            }
            else
            {
                groupCount++;
            }

            // The last segment always closes the running group. If it was just split off,
            // groupCount is 1 and that segment's own list is added.
            if (i == mLinesList.Count - 1)
            {
                index = i;
                if (groupCount > 1)
                {
                    if (type == Constants.dimensionType.PARTTRAN)
                    {
                        index -= groupCount - 1;
                    }
                    else
                    {
                        index -= (groupCount - 1) / 2;
                    }
                }
                pLinearDimensionPointList.Add(mLinesList[index].GetPoints());
                return;
            }
        }
    }

    /// <summary>
    /// Adds every segment's point list, with no grouping and no gap test.
    /// </summary>
    public void AddAllPointLists(ref List<Tekla.Structures.Drawing.PointList> pLinearDimensionPointList)
    {
        for (int i = 0; i < mLinesList.Count; i++)
        {
            pLinearDimensionPointList.Add(mLinesList[i].GetPoints());
        }
    }
}
