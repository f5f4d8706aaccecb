/*
 * Computes a reference point and an in-plane rotation angle for a part, measured in a local
 * coordinate system tied to the main part of the part's topmost assembly. Each public path climbs
 * to that top assembly and either reads the system from nine user properties on its main part or
 * derives it from the bounding boxes of every part in the assembly tree, writing it back when the
 * selected part carries S_PROPERTY. The derivation starts from the main part's own system, takes a
 * long box edge as X and the vector (0,0,1) as Y, then tests box corners and reversed axes through
 * PlaneFinder. One SetPlane instance is handed to every helper; its Begin and End calls nest, so
 * each helper ends what it begins and the callers close the two levels they open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Tekla.Structures.Dialog;
using System.Collections;

namespace pelnovel
{
    /// <summary>
    /// Only static helpers; nothing is kept between calls, and each public method opens its own
    /// Model connection.
    /// </summary>
    public class Reorient
    {
        #region Get Ref Point From PrimeSteel
        /// <summary>
        /// Returns the selected part's REFERENCE_POINT report values as they stand while the main
        /// part's saved or derived system is active. Any id that does not resolve to a Part yields
        /// the default Point.
        /// </summary>
        internal static Point GetRefPointFromMainPart(int id)
        {
            Model m = new Model();
            Point returnRef = new Point();
            ModelObject mo = m.SelectModelObject(new Identifier(id));
            if (mo is Tekla.Structures.Model.Part)
            {
                Part selectedPart = mo as Part;
                Assembly asmDr = selectedPart.GetAssembly();
                //Main Part from dropped assembly
                SetPlane sp = new SetPlane(m);
                // This parameterless Begin is the outer level; the second End at the bottom closes
                // it, after FindSecondaryPlate has ended its own level.
                sp.Begin();

                asmDr.Select();
                // Climbs to the topmost assembly, so the main part used below is that of the
                // outermost assembly, not of the one holding the part directly.
                asmDr = ReDrawDropAssembly(asmDr);
                asmDr.Select();

                Part mainPartDr = asmDr.GetMainPart() as Part;
                // Select loads the part's current properties from the model before any user
                // property is read or written on it.
                mainPartDr.Select();
                //Take origin information
                selectedPart.Select();
                double x = 0.0;
                double y = 0.0;
                double z = 0.0;
                // A report property that cannot be read leaves its coordinate at 0.0.
                selectedPart.GetReportProperty("REFERENCE_POINT_X", ref x);
                selectedPart.GetReportProperty("REFERENCE_POINT_Y", ref y);
                selectedPart.GetReportProperty("REFERENCE_POINT_Z", ref z);
                Point currentPosition = new Point(x, y, z);

                // The point is registered with sp before any plane change and read again only
                // after Begin(saved).
                sp.AddPoints(currentPosition);

                string savedCoordinatesAdInfo = string.Empty;
                CoordinateSystem savedCoordinatesOnMainPart = new CoordinateSystem();
                //Get / Set coordinate system from main part
                {
                    // The PART_ORIGIN_X read doubles as the cache test: when it succeeds the other
                    // eight values are assumed present and are read without checking their
                    // results.
                    if (mainPartDr.GetUserProperty("PART_ORIGIN_X", ref savedCoordinatesOnMainPart.Origin.X))
                    {
                        mainPartDr.GetUserProperty("PART_ORIGIN_Y", ref savedCoordinatesOnMainPart.Origin.Y);
                        mainPartDr.GetUserProperty("PART_ORIGIN_Z", ref savedCoordinatesOnMainPart.Origin.Z);
                        mainPartDr.GetUserProperty("AXIS_X_X", ref savedCoordinatesOnMainPart.AxisX.X);
                        mainPartDr.GetUserProperty("AXIS_X_Y", ref savedCoordinatesOnMainPart.AxisX.Y);
                        mainPartDr.GetUserProperty("AXIS_X_Z", ref savedCoordinatesOnMainPart.AxisX.Z);
                        mainPartDr.GetUserProperty("AXIS_Y_X", ref savedCoordinatesOnMainPart.AxisY.X);
                        mainPartDr.GetUserProperty("AXIS_Y_Y", ref savedCoordinatesOnMainPart.AxisY.Y);
                        mainPartDr.GetUserProperty("AXIS_Y_Z", ref savedCoordinatesOnMainPart.AxisY.Z);
                    }
                    else
                    {
                        // No cached system, so it is derived from the assembly geometry, starting
                        // from the main part's own coordinate system.
                        CoordinateSystem cs = mainPartDr.GetCoordinateSystem(); ;
                        // A horizontal main-part X axis uses the base corner. An axis with zero
                        // global X uses the longer-edge corner. A sloped axis with nonzero X and Z
                        // uses the base corner, as a horizontal one does.
                        if (Compare.ZR(cs.AxisX.Z))
                        {
                            savedCoordinatesOnMainPart = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                        }
                        else if (Compare.ZR(cs.AxisX.X))
                        {
                            savedCoordinatesOnMainPart = FindSecondaryPlate(sp, asmDr, cs, currentPosition, false);
                        }
                        else
                        {
                            savedCoordinatesOnMainPart = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                        }
                        // The derived system is written back only when the selected part has a
                        // string S_PROPERTY; otherwise it is derived again on every call. Only the
                        // origin and both axes are stored, nine values in all.
                        if (selectedPart.GetUserProperty("S_PROPERTY", ref savedCoordinatesAdInfo))
                        {
                            mainPartDr.SetUserProperty("PART_ORIGIN_X", savedCoordinatesOnMainPart.Origin.X);
                            mainPartDr.SetUserProperty("PART_ORIGIN_Y", savedCoordinatesOnMainPart.Origin.Y);
                            mainPartDr.SetUserProperty("PART_ORIGIN_Z", savedCoordinatesOnMainPart.Origin.Z);
                            mainPartDr.SetUserProperty("AXIS_X_X", savedCoordinatesOnMainPart.AxisX.X);
                            mainPartDr.SetUserProperty("AXIS_X_Y", savedCoordinatesOnMainPart.AxisX.Y);
                            mainPartDr.SetUserProperty("AXIS_X_Z", savedCoordinatesOnMainPart.AxisX.Z);
                            mainPartDr.SetUserProperty("AXIS_Y_X", savedCoordinatesOnMainPart.AxisY.X);
                            mainPartDr.SetUserProperty("AXIS_Y_Y", savedCoordinatesOnMainPart.AxisY.Y);
                            mainPartDr.SetUserProperty("AXIS_Y_Z", savedCoordinatesOnMainPart.AxisY.Z);
                        }
                    }
                }
                // The copy below is taken between Begin(saved) and End, so it holds whatever
                // currentPosition contains while that system is active.
                sp.Begin(savedCoordinatesOnMainPart);
                //Set return value
                returnRef = new Point(currentPosition);
                //Revert to work plane
                sp.End();
                // Closes the outer level opened by the parameterless Begin.
                sp.End();
            }
            return returnRef;
        }
        #endregion
        #region
        /// <summary>
        /// Same flow as GetRefPointFromMainPart; the only difference is that the position is the
        /// mean of the part's solid vertices instead of its reference-point report properties.
        /// </summary>
        internal static Point GetRefPointFromMainPart_New(int id)
        {
            Model m = new Model();
            Point returnRef = new Point();
            ModelObject mo = m.SelectModelObject(new Identifier(id));
            if (mo is Tekla.Structures.Model.Part)
            {
                Part selectedPart = mo as Part;
                Assembly asmDr = selectedPart.GetAssembly();
                //Main Part from dropped assembly
                SetPlane sp = new SetPlane(m);
                sp.Begin();

                asmDr.Select();
                asmDr = ReDrawDropAssembly(asmDr);
                asmDr.Select();

                Part mainPartDr = asmDr.GetMainPart() as Part;
                mainPartDr.Select();
                CoordinateSystem saved = new CoordinateSystem();
                selectedPart.Select();
                // The vertex mean is computed before Begin(saved), and the point is then
                // registered with sp so it can be read under the saved system.
                Point currentPosition = GetMostInnerPointAtCutPart(FindCollectionOfPointsFromPart(selectedPart));

                string savedCoordinatesAdInfo = string.Empty;

                sp.AddPoints(currentPosition);
                //Get / Set coordinate system from main part
                {
                    if (mainPartDr.GetUserProperty("PART_ORIGIN_X", ref saved.Origin.X))
                    {
                        mainPartDr.GetUserProperty("PART_ORIGIN_Y", ref saved.Origin.Y);
                        mainPartDr.GetUserProperty("PART_ORIGIN_Z", ref saved.Origin.Z);
                        mainPartDr.GetUserProperty("AXIS_X_X", ref saved.AxisX.X);
                        mainPartDr.GetUserProperty("AXIS_X_Y", ref saved.AxisX.Y);
                        mainPartDr.GetUserProperty("AXIS_X_Z", ref saved.AxisX.Z);
                        mainPartDr.GetUserProperty("AXIS_Y_X", ref saved.AxisY.X);
                        mainPartDr.GetUserProperty("AXIS_Y_Y", ref saved.AxisY.Y);
                        mainPartDr.GetUserProperty("AXIS_Y_Z", ref saved.AxisY.Z);
                    }
                    else
                    {
                        // Same cache and branch rules as in GetRefPointFromMainPart: a zero X-axis
                        // Z or a sloped axis uses the base corner, and a zero X-axis X uses the
                        // longer-edge corner.
                        CoordinateSystem cs = mainPartDr.GetCoordinateSystem(); ;
                        if (Compare.ZR(cs.AxisX.Z))
                        {
                            saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                        }
                        else if (Compare.ZR(cs.AxisX.X))
                        {
                            saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, false);
                        }
                        else
                        {
                            saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                        }
                        if (selectedPart.GetUserProperty("S_PROPERTY", ref savedCoordinatesAdInfo))
                        {
                            mainPartDr.SetUserProperty("PART_ORIGIN_X", saved.Origin.X);
                            mainPartDr.SetUserProperty("PART_ORIGIN_Y", saved.Origin.Y);
                            mainPartDr.SetUserProperty("PART_ORIGIN_Z", saved.Origin.Z);
                            mainPartDr.SetUserProperty("AXIS_X_X", saved.AxisX.X);
                            mainPartDr.SetUserProperty("AXIS_X_Y", saved.AxisX.Y);
                            mainPartDr.SetUserProperty("AXIS_X_Z", saved.AxisX.Z);
                            mainPartDr.SetUserProperty("AXIS_Y_X", saved.AxisY.X);
                            mainPartDr.SetUserProperty("AXIS_Y_Y", saved.AxisY.Y);
                            mainPartDr.SetUserProperty("AXIS_Y_Z", saved.AxisY.Z);
                        }
                    }
                }
                sp.Begin(saved);
                //Set return value
                returnRef = new Point(currentPosition);
                //Revert to work plane
                sp.End();
                sp.End();
            }
            return returnRef;
        }
        #endregion
        #region Get Rotation From PrimeSteel P01
        /// <summary>
        /// Returns the part's angle in degrees, in [0, 360), about the Z axis of the main part's
        /// saved or derived system. An id that is not a Part gives 0.
        /// </summary>
        public static double GetEndRotationFromMainPart(int id)
        {
            Model m = new Model();
            double returnValue = 0;
            // The loop body runs once; break is used only to leave early when a stored ROTATION is
            // found.
            while (true)
            {
                ModelObject mo = m.SelectModelObject(new Identifier(id));
                if (mo is Tekla.Structures.Model.Part)
                {
                    // A ROTATION user property on the part is returned as is, and none of the
                    // geometry below runs.
                    if (mo.GetUserProperty("ROTATION", ref returnValue))
                    {
                        break;
                    }
                    Part selectedPart = mo as Part;
                    Assembly asmDr = selectedPart.GetAssembly();
                    //Main Part from dropped assembly
                    SetPlane sp = new SetPlane(m);
                    sp.Begin();

                    asmDr.Select();
                    asmDr = ReDrawDropAssembly(asmDr);
                    asmDr.Select();

                    Part mainPartDr = asmDr.GetMainPart() as Part;
                    mainPartDr.Select();

                    CoordinateSystem saved = new CoordinateSystem();
                    selectedPart.Select();
                    Point currentPosition = GetMostInnerPointAtCutPart(FindCollectionOfPointsFromPart(selectedPart));

                    sp.AddPoints(currentPosition);

                    string savedCoordinatesAdInfo = string.Empty;
                    //Get / Set coordinate system from main part
                    {
                        if (mainPartDr.GetUserProperty("PART_ORIGIN_X", ref saved.Origin.X))
                        {
                            mainPartDr.GetUserProperty("PART_ORIGIN_Y", ref saved.Origin.Y);
                            mainPartDr.GetUserProperty("PART_ORIGIN_Z", ref saved.Origin.Z);
                            mainPartDr.GetUserProperty("AXIS_X_X", ref saved.AxisX.X);
                            mainPartDr.GetUserProperty("AXIS_X_Y", ref saved.AxisX.Y);
                            mainPartDr.GetUserProperty("AXIS_X_Z", ref saved.AxisX.Z);
                            mainPartDr.GetUserProperty("AXIS_Y_X", ref saved.AxisY.X);
                            mainPartDr.GetUserProperty("AXIS_Y_Y", ref saved.AxisY.Y);
                            mainPartDr.GetUserProperty("AXIS_Y_Z", ref saved.AxisY.Z);
                        }
                        else
                        {
                            CoordinateSystem cs = mainPartDr.GetCoordinateSystem(); ;
                            if (Compare.ZR(cs.AxisX.Z))
                            {
                                saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                            }
                            else if (Compare.ZR(cs.AxisX.X))
                            {
                                saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, false);
                            }
                            else
                            {
                                saved = FindSecondaryPlate(sp, asmDr, cs, currentPosition, true);
                            }
                            if (selectedPart.GetUserProperty("S_PROPERTY", ref savedCoordinatesAdInfo))
                            {
                                mainPartDr.SetUserProperty("PART_ORIGIN_X", saved.Origin.X);
                                mainPartDr.SetUserProperty("PART_ORIGIN_Y", saved.Origin.Y);
                                mainPartDr.SetUserProperty("PART_ORIGIN_Z", saved.Origin.Z);
                                mainPartDr.SetUserProperty("AXIS_X_X", saved.AxisX.X);
                                mainPartDr.SetUserProperty("AXIS_X_Y", saved.AxisX.Y);
                                mainPartDr.SetUserProperty("AXIS_X_Z", saved.AxisX.Z);
                                mainPartDr.SetUserProperty("AXIS_Y_X", saved.AxisY.X);
                                mainPartDr.SetUserProperty("AXIS_Y_Y", saved.AxisY.Y);
                                mainPartDr.SetUserProperty("AXIS_Y_Z", saved.AxisY.Z);
                            }
                        }
                    }
                    // The rotation is measured while the saved system is active, and main is that
                    // system's X axis.
                    sp.Begin(saved);
                    Vector main = new Vector(1.0, 0.0, 0.0);
                    Vector compare = new Vector();
                    // Select is called after Begin(saved), so the contour points or coordinate
                    // system below are read while that plane is active.
                    selectedPart.Select();
                    if (selectedPart is ContourPlate)
                    {
                        ContourPlate cp = selectedPart as ContourPlate;
                        // For a contour plate the direction is its longest contour edge, because
                        // the plate's own X axis need not follow its shape.
                        compare = GetDirectionsOfContour(cp.Contour);
                    }
                    else
                    {
                        compare = selectedPart.GetCoordinateSystem().AxisX;
                    }
                    // Dropping Z projects the direction onto the XY plane, so only the turn about
                    // Z is measured.
                    compare.Z = 0.0;
                    returnValue = GetRotationFromMainPart(main, compare);
                    //Revert to work plane
                    sp.End();
                    sp.End();
                    // Selected again after both End calls so that the part's data is reloaded once
                    // the plane has been reverted.
                    selectedPart.Select();
                }
                else
                {
                    // A non-part id yields 0 degrees.
                    returnValue = 0.0;
                }
                break;
            }
            return returnValue;
        }
        #endregion
        #region Get Rotation From PrimeSteel P02
        /// <summary>
        /// Turns the unsigned angle between two vectors into a full-circle angle. With main
        /// (1,0,0): compare (0,1,0) gives 90, (-1,0,0) gives 180, (0,-1,0) gives 270, and (1,0,0)
        /// gives 0.
        /// </summary>
        private static double GetRotationFromMainPart(Vector main, Vector compare)
        {
            double retAng = 0.0;
            // vertVector is main turned a quarter turn clockwise in XY; for main (1,0,0) it is
            // (0,-1,0).
            Vector vertVector = new Vector(main.Y, -main.X, 0.0);
            double angcheck = vertVector.GetAngleBetween(compare) * Constants.RAD_TO_DEG;
            double ang = main.GetAngleBetween(compare) * Constants.RAD_TO_DEG;
            // An angle of at most 90 to vertVector puts compare on the clockwise side of main, so
            // the unsigned angle is taken from 360. Example: compare (0,-1,0) gives angcheck 0 and
            // ang 90, so the result is 270.
            bool sum = Compare.LE(angcheck, 90);
            if (sum)
            {
                retAng = 360.0 - ang;
                // Maps 360 to 0 so that the result stays in [0, 360) when compare is parallel to
                // main.
                if (Compare.EQ(retAng, 360))
                { retAng = 0; }
            }
            else
            {
                if (Compare.EQ(ang, 180))
                {
                    ang = 360 - ang;
                }
                retAng = ang;
            }
            return retAng;
        }
        #endregion

        #region Find points from PolyBeam (for finding orientation)
        /// <summary>
        /// Returns p1 - p0 for the longest edge, including the closing edge from the last point
        /// back to the first. Because the test is strictly greater, the first of several equally
        /// long edges is kept, and an empty contour returns the zero vector.
        /// </summary>
        private static Vector GetDirectionsOfContour(Contour cnt)
        {
            Vector moVectorLocal = new Vector();
            double refContDist = double.MinValue;

            for (int i = 0; i < cnt.ContourPoints.Count; i++)
            {
                Point p0 = new Point();
                Point p1 = new Point();

                // The last index pairs with point 0 to close the loop.
                if (i == cnt.ContourPoints.Count - 1)
                {
                    p1 = cnt.ContourPoints[0] as Point;
                    p0 = cnt.ContourPoints[i] as Point;
                }
                else
                {
                    p0 = cnt.ContourPoints[i] as Point;
                    p1 = cnt.ContourPoints[i + 1] as Point;
                }

                double contourDist = Geo.GetDistanceBeetveenTwoPoints3D(p0, p1);

                // refContDist starts at double.MinValue, so the first edge is always accepted.
                if (Compare.GT(contourDist, refContDist))
                {
                    refContDist = contourDist;
                    moVectorLocal = new Vector(p1 - p0);
                }
            }
            return moVectorLocal;
        }
        /// <summary>
        /// Averages the coordinates of all points given. Points (0,0,0), (2,0,0) and (2,2,0) give
        /// (4/3, 2/3, 0). An empty list gives the default Point.
        /// </summary>
        private static Point GetMostInnerPointAtCutPart(List<Point> endPoints)
        {
            Point point = new Point();
            if (endPoints.Count > 0)
            {
                double x = 0;
                double y = 0;
                double z = 0;
                foreach (Point p in endPoints)
                {
                    x = x + p.X;
                    y = y + p.Y;
                    z = z + p.Z;
                }
                x = x / endPoints.Count;
                y = y / endPoints.Count;
                z = z / endPoints.Count;
                point = new Point(x, y, z);
            }
            return point;
        }
        /// <summary>
        /// Gathers every vertex of every loop of every face of the part's solid. A corner shared by
        /// several faces appears once per loop, so repeated corners weigh more in the mean taken by
        /// GetMostInnerPointAtCutPart.
        /// </summary>
        private static List<Point> FindCollectionOfPointsFromPart(Part selectedPart)
        {
            List<Point> pointsToFind = new List<Point>();
            Solid mySolid = selectedPart.GetSolid();
            FaceEnumerator fe = mySolid.GetFaceEnumerator();
            while (fe.MoveNext())
            {
                Face f = fe.Current;
                if (f == null) continue;
                LoopEnumerator loopEnum = f.GetLoopEnumerator();
                while (loopEnum.MoveNext())
                {
                    Loop l = loopEnum.Current;
                    if (l == null) continue;
                    VertexEnumerator vertexEnum = l.GetVertexEnumerator();
                    while (vertexEnum.MoveNext())
                    {
                        Point p = vertexEnum.Current;
                        if (p != null)
                        {
                            pointsToFind.Add(p);
                        }
                    }
                }
            }
            return pointsToFind;
        }
        #endregion
        #region SetPlane
        /// <summary>
        /// Builds the coordinate system stored on the main part. Under csKePrt it takes the
        /// bounding box of all assembly parts and picks two box corners, maxP and mid, whose
        /// difference gives the X direction; GetMostRemotePointAndDirectionFromPart then moves the
        /// origin and may reverse X.
        /// </summary>
        private static CoordinateSystem FindSecondaryPlate(SetPlane sp, Assembly asmDr, CoordinateSystem csKePrt, Point currLoc, bool useBase)
        {
            List<Part> parts = new List<Part>();
            // sskp and sp are the same instance, and csKePrtNew is the same object as csKePrt; no
            // copy is made of either.
            SetPlane sskp = sp;
            CoordinateSystem csKePrtNew = csKePrt;
            sskp.Begin(csKePrtNew);
            Point maxP;
            Point mid = new Point();
            //Get min,mid,max from setuped assembly
            {
                CollectParts(parts, asmDr);
                AABB aabb = GetMinMaxPointForGivenPart(parts);

                maxP = aabb.MaxPoint;
                Point minP = aabb.MinPoint;

                // With useBase, mid differs from maxP only in X, so maxP - mid runs along the box
                // X edge with length max.X - min.X.
                if (useBase == true)
                {
                    mid = new Point(minP.X, maxP.Y, maxP.Z);
                }
                else
                {
                    Point mid1 = new Point(maxP.X, maxP.Y, minP.Z);
                    Point mid2 = new Point(maxP.X, minP.Y, maxP.Z);
                    // mid1 differs from maxP only in Z and mid2 only in Y, so the longer of the Z
                    // and Y extents is chosen, Z on a tie. Example: a Y extent of 300 and a Z
                    // extent of 500 pick mid1, giving vx = (0,0,500).
                    if (Compare.GE(Geo.GetDistanceBeetveenTwoPoints3D(mid1, maxP), Geo.GetDistanceBeetveenTwoPoints3D(mid2, maxP)))
                    {
                        mid = mid1;
                    }
                    else
                    {
                        mid = mid2;
                    }
                }
                // The three corners are registered before End, so the vectors below are built from
                // their values after the plane is ended.
                sp.AddPoints(maxP, minP, mid);
            }

            sp.End();
            Point setOrign = new Point(0, 0, 0);
            // vy is the exact reverse of vx and is used to test the opposite X direction.
            Vector vx = new Vector(maxP - mid);
            Vector vy = new Vector(mid - maxP);
            // The origin is provisional; only the axes matter until a candidate point replaces it.
            CoordinateSystem csOrigin = new CoordinateSystem(setOrign, vx, new Vector(0, 0, 1));
            List<Point> mid1331;
            // Also returns, through mid1331, the max and min corner of each part's solid under
            // csOrigin.
            List<Point> polyPt = FindPolyPointFromParts(sp, csOrigin, parts, out mid1331);

            GetMostRemotePointAndDirectionFromPart(sp, ref csOrigin, vy, polyPt, mid1331, currLoc);
            return csOrigin;
        }
        /// <summary>
        /// Tries each box corner with X along csOrigin.AxisX and along vy, both with csOrigin.AxisY
        /// as Y, and keeps the accepted candidate with the largest value. When no candidate is
        /// accepted, csOrigin is left unchanged.
        /// </summary>
        private static void GetMostRemotePointAndDirectionFromPart(SetPlane sskp, ref CoordinateSystem csOrigin, Vector vy, List<Point> polyPt, List<Point> mid1331, Point currLoc)
        {
            List<Point> refPoints = new List<Point>();
            List<Vector> refVector = new List<Vector>();
            List<double> refVal = new List<double>();
            foreach (Point oPoint in polyPt)
            {
                Point o = oPoint;
                CoordinateSystem c1 = new CoordinateSystem(o, csOrigin.AxisX, csOrigin.AxisY);
                PlaneFinder(sskp, o, c1, mid1331, refPoints, refVector, refVal, currLoc);
                CoordinateSystem c2 = new CoordinateSystem(o, vy, csOrigin.AxisY);
                PlaneFinder(sskp, o, c2, mid1331, refPoints, refVector, refVal, currLoc);
            }

            // The strict greater-than keeps the earliest of equal values, and a starting value of
            // -1 means a candidate is taken only when its value exceeds -1.
            int ind = -1;
            double val = -1;
            for (int i = 0; i < refVal.Count; i++)
            {
                if (refVal[i] > val)
                {
                    ind = i;
                    val = refVal[i];
                }
            }
            if (ind > -1)
            {
                // The new system puts the origin at the chosen corner, X along the chosen
                // direction and Y unchanged.
                csOrigin = new CoordinateSystem(refPoints[ind], refVector[ind], csOrigin.AxisY);
            }
        }
        /// <summary>
        /// With c1 active, accepts the candidate only when every point in mid1331 has X, Y and Z of
        /// at least zero. Its score is currLoc.Z as read under c1; currLoc was registered with this
        /// SetPlane by the caller.
        /// </summary>
        private static void PlaneFinder(SetPlane sskp, Point o, CoordinateSystem c1, List<Point> mid1331, List<Point> refPoints, List<Vector> refVector, List<double> refVal, Point currLoc)
        {
            sskp.Begin(c1);
            // Enumerable.Min throws on an empty list, so mid1331 must hold at least one point,
            // which requires at least one part.
            if (Compare.GE(Enumerable.Min(mid1331, p => p.X), 0))
            {
                if (Compare.GE(Enumerable.Min(mid1331, p => p.Y), 0))
                {
                    if (Compare.GE(Enumerable.Min(mid1331, p => p.Z), 0))
                    {
                        refPoints.Add(o);
                        refVector.Add(c1.AxisX);
                        refVal.Add(currLoc.Z);
                    }
                }
            }
            sskp.End();
        }
        /// <summary>
        /// Under csOrigin, returns the four corners of the assembly box that lie on its minimum-Y
        /// face, and outputs each part's solid max and min corners in pnt.
        /// </summary>
        private static List<Point> FindPolyPointFromParts(SetPlane sp, CoordinateSystem csOrigin, List<Part> parts, out List<Point> pnt)
        {
            List<Point> Points = new List<Point>();
            sp.Begin(csOrigin);
            {
                AABB bigAABB = GetMinMaxPointForGivenPart(parts, out pnt);
                // pnt is registered with sp, and PlaneFinder later reads it under other planes as
                // mid1331.
                sp.AddList(pnt);
                // Order is (minX,minZ), (minX,maxZ), (maxX,minZ), (maxX,maxZ), all at minimum Y;
                // on equal scores this order decides which corner wins.
                Points.Add(new Point(bigAABB.MinPoint.X, bigAABB.MinPoint.Y, bigAABB.MinPoint.Z));
                Points.Add(new Point(bigAABB.MinPoint.X, bigAABB.MinPoint.Y, bigAABB.MaxPoint.Z));
                Points.Add(new Point(bigAABB.MaxPoint.X, bigAABB.MinPoint.Y, bigAABB.MinPoint.Z));
                Points.Add(new Point(bigAABB.MaxPoint.X, bigAABB.MinPoint.Y, bigAABB.MaxPoint.Z));
                sp.AddList(Points);
            }
            sp.End();
            return Points;
        }
        /// <summary>
        /// Depth first: the assembly's main part and secondaries are added before those of each
        /// sub-assembly, recursively.
        /// </summary>
        private static void CollectParts(List<Part> collection, Assembly assembly)
        {
            ArrayList asms = assembly.GetSubAssemblies();
            assembly.Select();
            AddAssemblyAndChildren(assembly, collection);
            foreach (Assembly assembly2 in asms)
            {
                CollectParts(collection, assembly2);
            }
        }
        /// <summary>
        /// Adds the main part when it is a Part and not already listed, then each secondary that is
        /// a Part and not yet present, so a part reached twice is listed once.
        /// </summary>
        private static void AddAssemblyAndChildren(Assembly assembly, List<Part> collection)
        {
            bool add = !Enumerable.Contains<ModelObject>(collection, assembly.GetMainPart());

            if (add)
            {
                if (assembly.GetMainPart() is Part)
                {
                    collection.Add(assembly.GetMainPart() as Part);
                }
            }
            foreach (ModelObject modelObject in assembly.GetSecondaries())
            {
                if (modelObject is Part && !Enumerable.Contains<ModelObject>(collection, modelObject))
                {
                    collection.Add(modelObject as Part);
                }
            }
        }
        /// <summary>
        /// Follows GetAssembly upward until it returns null and returns the last assembly reached.
        /// An assembly with no parent is returned as is.
        /// </summary>
        private static Assembly ReDrawDropAssembly(Assembly re)
        {
            List<ModelObject> Temp = new List<ModelObject>();
            bool select = re.Select();
            Assembly md = re;
            Assembly pre;
            do
            {
                pre = md;
                md = pre.GetAssembly();
            } while (md != null);
            return pre;
        }
        /// <summary>
        /// Grows a box from each part's solid MinimumPoint and MaximumPoint. The box starts
        /// inverted, at double.MaxValue for the minimum and double.MinValue for the maximum, so the
        /// first part always sets all six values.
        /// </summary>
        private static AABB GetMinMaxPointForGivenPart(List<Part> parts)
        {
            AABB bAABB = new AABB();
            bAABB.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            bAABB.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point maxP = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point minP = new Point(double.MinValue, double.MinValue, double.MinValue);
            foreach (Part p in parts)
            {
                // Select loads the part before its solid is read.
                bool select = p.Select();
                {
                    Solid s = p.GetSolid();
                    if (Compare.GT(s.MaximumPoint.X, bAABB.MaxPoint.X))
                    {
                        bAABB.MaxPoint.X = s.MaximumPoint.X;
                    }
                    if (Compare.GT(s.MaximumPoint.Y, bAABB.MaxPoint.Y))
                    {
                        bAABB.MaxPoint.Y = s.MaximumPoint.Y;
                    }
                    if (Compare.GT(s.MaximumPoint.Z, bAABB.MaxPoint.Z))
                    {
                        bAABB.MaxPoint.Z = s.MaximumPoint.Z;
                    }

                    if (Compare.LT(s.MinimumPoint.X, bAABB.MinPoint.X))
                    {
                        bAABB.MinPoint.X = s.MinimumPoint.X;
                    }
                    if (Compare.LT(s.MinimumPoint.Y, bAABB.MinPoint.Y))
                    {
                        bAABB.MinPoint.Y = s.MinimumPoint.Y;
                    }
                    if (Compare.LT(s.MinimumPoint.Z, bAABB.MinPoint.Z))
                    {
                        bAABB.MinPoint.Z = s.MinimumPoint.Z;
                    }

                }
            }

            if (Compare.GT(minP.X, bAABB.MaxPoint.X))
            {
                bAABB.MaxPoint.X = minP.X;
            }
            if (Compare.GT(minP.Y, bAABB.MaxPoint.Y))
            {
                bAABB.MaxPoint.Y = minP.Y;
            }
            if (Compare.GT(minP.Z, bAABB.MaxPoint.Z))
            {
                bAABB.MaxPoint.Z = minP.Z;
            }

            if (Compare.LT(maxP.X, bAABB.MinPoint.X))
            {
                bAABB.MinPoint.X = maxP.X;
            }
            if (Compare.LT(maxP.Y, bAABB.MinPoint.Y))
            {
                bAABB.MinPoint.Y = maxP.Y;
            }
            if (Compare.LT(maxP.Z, bAABB.MinPoint.Z))
            {
                bAABB.MinPoint.Z = maxP.Z;
            }
            return bAABB;
        }
        /// <summary>
        /// Same box as the one-argument overload, but it also records each part's solid maximum
        /// then minimum in pnt, two points per part, in the order of parts.
        /// </summary>
        private static AABB GetMinMaxPointForGivenPart(List<Part> parts, out List<Point> pnt)
        {
            AABB bAABB = new AABB();
            bAABB.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            bAABB.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point maxP = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point minP = new Point(double.MinValue, double.MinValue, double.MinValue);
            pnt = new List<Point>();
            foreach (Part p in parts)
            {
                bool select = p.Select();
                {
                    Solid s = p.GetSolid();
                    pnt.Add(new Point(s.MaximumPoint));
                    pnt.Add(new Point(s.MinimumPoint));
                    if (Compare.GT(s.MaximumPoint.X, bAABB.MaxPoint.X))
                    {
                        bAABB.MaxPoint.X = s.MaximumPoint.X;
                    }
                    if (Compare.GT(s.MaximumPoint.Y, bAABB.MaxPoint.Y))
                    {
                        bAABB.MaxPoint.Y = s.MaximumPoint.Y;
                    }
                    if (Compare.GT(s.MaximumPoint.Z, bAABB.MaxPoint.Z))
                    {
                        bAABB.MaxPoint.Z = s.MaximumPoint.Z;
                    }

                    if (Compare.LT(s.MinimumPoint.X, bAABB.MinPoint.X))
                    {
                        bAABB.MinPoint.X = s.MinimumPoint.X;
                    }
                    if (Compare.LT(s.MinimumPoint.Y, bAABB.MinPoint.Y))
                    {
                        bAABB.MinPoint.Y = s.MinimumPoint.Y;
                    }
                    if (Compare.LT(s.MinimumPoint.Z, bAABB.MinPoint.Z))
                    {
                        bAABB.MinPoint.Z = s.MinimumPoint.Z;
                    }

                }
            }

            if (Compare.GT(minP.X, bAABB.MaxPoint.X))
            {
                bAABB.MaxPoint.X = minP.X;
            }
            if (Compare.GT(minP.Y, bAABB.MaxPoint.Y))
            {
                bAABB.MaxPoint.Y = minP.Y;
            }
            if (Compare.GT(minP.Z, bAABB.MaxPoint.Z))
            {
                bAABB.MaxPoint.Z = minP.Z;
            }

            if (Compare.LT(maxP.X, bAABB.MinPoint.X))
            {
                bAABB.MinPoint.X = maxP.X;
            }
            if (Compare.LT(maxP.Y, bAABB.MinPoint.Y))
            {
                bAABB.MinPoint.Y = maxP.Y;
            }
            if (Compare.LT(maxP.Z, bAABB.MinPoint.Z))
            {
                bAABB.MinPoint.Z = maxP.Z;
            }
            return bAABB;
        }
        #endregion
    }
}
