/*
 * Holds polygons that count as one profile shape, together with the outer polygon's angle list, a
 * label, and the part groups that matched it. MatchesPolygonSet decides whether a new outer
 * polygon and its polygon list belong here by checking counts, then the outer shape, then each
 * polygon's angles and distances. AddOrMergeGroup folds a new single-part group into an existing
 * group of the same shape or appends it, and RemoveEmptyGroups drops groups left without parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalreDexs_to_profiles_ML052;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

class PolygonSet
{
    /// <summary>
    /// Angle list of the outer polygon, compared first in MatchesPolygonSet.
    /// </summary>
    private List<double> angleList;
    private List<PolygonPartGroup> classPartList;
    /// <summary>
    /// Polygons matched against an incoming polygon list in MatchesPolygonSet.
    /// </summary>
    private List<Polygon> polygonList;
    private string referenceProfile;

    public PolygonSet(Polygon poly, List<Polygon> polygonList)
    {
        angleList = CalculateAngles(poly);
        classPartList = new List<PolygonPartGroup>();
        this.polygonList = polygonList;
        referenceProfile = "";
    }

    /// <summary>
    /// Takes a precomputed angle list; poly is not read.
    /// </summary>
    public PolygonSet(Polygon poly, List<Polygon> polygonList, List<double> angleList)
    {
        this.angleList = angleList;
        classPartList = new List<PolygonPartGroup>();
        this.polygonList = polygonList;
        referenceProfile = "";
    }

    public PolygonSet(List<double> angleList, List<PolygonPartGroup> classPartList, List<Polygon> polygonList, string referenceProfile)
    {
        this.angleList = angleList;
        this.classPartList = classPartList;
        this.polygonList = polygonList;
        this.referenceProfile = referenceProfile;
    }

    public List<PolygonPartGroup> GetGroups()
    {
        return classPartList;
    }

    public void SetAngles(List<double> Ang)
    {
        angleList = Ang;
    }

    public void AddGroup(PolygonPartGroup PL)
    {
        classPartList.Add(PL);
    }

    public List<double> CalculateAngles(Polygon poly)
    {
        return PolygonOperations.GetAngleList(poly);
    }

    public List<double> GetAngles()
    {
        return angleList;
    }

    public List<Polygon> GetPolygons()
    {
        return polygonList;
    }

    public void SetLabel(string Ref)
    {
        referenceProfile = Ref;
    }

    public string GetLabel()
    {
        return referenceProfile;
    }

    /// <summary>
    /// Returns true only when both lists have the same count, the outer shape matches, and every
    /// incoming polygon claims a distinct stored polygon. Two empty lists pass the claiming step
    /// with zero claims.
    /// </summary>
    public bool MatchesPolygonSet(Polygon poly, List<Polygon> polygonsList, List<double> angleList)
    {
        int numOfPoly = polygonsList.Count;
        int numOfInnerPoly = polygonList.Count;
        if (numOfPoly != numOfInnerPoly)
        {
            return false;
        }
        else
        {
            bool matched = false;
            // The outer shape matches by angle list, or, failing that, by the polygon of any
            // stored group.
            if (PolygonOperations.CompareTwoPolygons(angleList, this.angleList))
            {
                matched = true;
            }
            else
            {
                for (int k = 0; k < classPartList.Count; k++)
                {
                    if (PolygonOperations.CompareTwoPolygons(poly, classPartList[k].GetPolygon()))
                    {
                        matched = true;
                        break;
                    }
                }
            }

            if (matched)
            {
                List<int> usedComparison = new List<int>();
                for (int i = 0; i < polygonsList.Count; i++)
                {
                    // Point counts are compared at the same index i, so polygons in the same
                    // position need equal point counts even though the shape check below may pair
                    // i with a different j.
                    if (polygonsList[i].Points.Count != polygonList[i].Points.Count)
                    {
                        return false;
                    }
                    else
                    {
                        List<double> firstPolyListOfAngles = CalculateAngles(polygonsList[i]);
                        List<double> firstPolyDistList = PolygonOperations.calculateDistanceList(polygonsList[i]);
                        for (int j = 0; j < polygonList.Count; j++)
                        {
                            if (!usedComparison.Contains(j))
                            {
                                bool compared = false;
                                Polygon reverseOrderPpoly = new Polygon();
                                reverseOrderPpoly.Points = polygonList[j].Points;
                                PolygonOperations.ReversePolygonFromPoint(ref reverseOrderPpoly, 0);

                                // Angles are tried forward, then against the stored polygon
                                // reversed from point 0, then by a direct polygon comparison; any
                                // one of the three passes the pair on to the distance check.
                                if (PolygonOperations.CompareTwoPolygons(firstPolyListOfAngles, CalculateAngles(polygonList[j])))
                                {
                                    compared = true;
                                }
                                else if (PolygonOperations.CompareTwoPolygons(firstPolyListOfAngles, CalculateAngles(reverseOrderPpoly)))
                                {
                                    compared = true;
                                }
                                else if (PolygonOperations.CompareTwoPolygons(polygonsList[i], polygonList[j]))
                                {
                                    compared = true;
                                }

                                if (compared)
                                {
                                    if (PolygonOperations.CompareTwoPolygons(polygonsList[i], firstPolyDistList, polygonList[j], PolygonOperations.calculateDistanceList(polygonList[j]), false))
                                    {
                                        // Each stored polygon can be claimed only once, and each
                                        // incoming polygon claims at most one stored polygon.
                                        usedComparison.Add(j);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Example: with two incoming polygons, if the first claims stored index 1 and the
                // second then claims index 0, two claims equal the count and the set matches; if
                // the second finds no free match, only one claim exists and false is returned.
                if (usedComparison.Count == polygonsList.Count)        
                    return true;
                
            }                
            return false;
        }
    }

    /// <summary>
    /// When a group of the same shape exists, only the first part of the incoming group is added to
    /// it, so the incoming group must hold at least one part; otherwise the whole group is
    /// appended.
    /// </summary>
    public void AddOrMergeGroup(PolygonPartGroup currClassPartList)
    {
        foreach (PolygonPartGroup list in classPartList)
        {
            if (list.MatchesPolygon(currClassPartList.GetPolygon()))
            {
                list.AddPart(currClassPartList.GetParts()[0]);
                return;
            }
        }
        AddGroup(currClassPartList);
    }

    /// <summary>
    /// Removes each group that holds no parts, stepping the index back after a removal so the next
    /// group is not skipped, and returns true if any group remains.
    /// </summary>
    public bool RemoveEmptyGroups()
    {
        int emptyList = 0;
        for(int i = 0; i < classPartList.Count; i++)
        {
            int numberOfParts = classPartList[i].GetParts().Count;
            int partsCounted = 0;
            if (numberOfParts <= partsCounted)
            {
                classPartList.RemoveAt(i);
                i--;
            }                
        }
        return (classPartList.Count != emptyList) ? true : false;
    }
}
