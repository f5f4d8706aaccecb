/*
 * Measures the saw and bevel angles of a part's end cuts and stores them in sixteen degree-valued
 * properties, split by start or end, top or bottom, and slot 1 or 2. GetAllPartCutAngles resets
 * every angle to 90, then reads the cut solid's faces in the part's coordinate system. It keeps
 * only the faces that take part in an end cut, merges coplanar neighbours and groups faces that
 * meet inside the part's length. For each remaining face it nests a SetPlane on that face, decides
 * from GetCutSide whether the face is at the start or the end, and lets GetEndAngles write the
 * matching properties. SetPlane Begin and End calls are opened and closed in nested order within
 * each method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Ste = Tekla.Structures.Model;
using Solid = Tekla.Structures.Solid;

namespace pelnovel
{
    /// <summary>
    /// The sixteen angle fields are the only state; private setters mean only this class's methods
    /// write them, and values from a previous GetAllPartCutAngles call remain until the next call
    /// resets them.
    /// </summary>
    public class CutAngles
    {
        private const int EndTopSawIndex = 2;
        private const int StartBottomBevelIndex = 1;
        private const int EndBottomSawIndex = 1;
        private const int StartTopSawIndex = 2;
        
        private double _startTopSaw1;                   //Stores the cut angle to the Start Top Saw 1 cut plane
        private double _startTopSaw2;                   //Stores the cut angle to the Start Top Saw 2 cut plane
        private double _startTopBevel1;                 //Stores the cut angle to the Start Top Bevel 1 cut plane
        private double _startTopBevel2;                 //Stores the cut angle to the Start Top Bevel 2 cut plane
        private double _startBottomSaw1;                //Stores the cut angle to the Start Bottom Saw 1 cut plane
        private double _startBottomSaw2;                //Stores the cut angle to the Start Bottom Saw 2 cut plane
        private double _startBottomBevel1;              //Stores the cut angle to the Start Bottom Bevel 1 cut plane
        private double _startBottomBevel2;              //Stores the cut angle to the Start Bottom Bevel 2 cut plane
        private double _endTopSaw1;                     //Stores the cut angle to the End Top Saw 1 cut plane
        private double _endTopSaw2;                     //Stores the cut angle to the End Top Saw 2 cut plane
        private double _endTopBevel1;                   //Stores the cut angle to the End Top Bevel 1 cut plane
        private double _endTopBevel2;                   //Stores the cut angle to the End Top Bevel 2 cut plane
        private double _endBottomSaw1;                  //Stores the cut angle to the End Bottom Saw 1 cut plane
        private double _endBottomSaw2;                  //Stores the cut angle to the End Bottom Saw 2 cut plane
        private double _endBottomBevel1;                //Stores the cut angle to the End Bottom Bevel 1 cut plane
        private double _endBottomBevel2;                //Stores the cut angle to the End Bottom Bevel 2 cut plane

        /// <summary>
        /// Every property holds degrees; before the first GetAllPartCutAngles call each reads 0,
        /// and after it any slot no face wrote reads 90.
        /// </summary>
        public double StartTopSaw1
        {
            get { return _startTopSaw1; }
            private set { _startTopSaw1 = value; }
        }

        public double StartTopSaw2
        {
            get { return _startTopSaw2; }
            private set { _startTopSaw2 = value; }
        }

        public double StartTopBevel1
        {
            get { return _startTopBevel1; }
            private set { _startTopBevel1 = value; }
        }

        public double StartTopBevel2
        {
            get { return _startTopBevel2; }
            private set { _startTopBevel2 = value; }
        }

        public double StartBottomSaw1
        {
            get { return _startBottomSaw1; }
            private set { _startBottomSaw1 = value; }
        }

        public double StartBottomSaw2
        {
            get { return _startBottomSaw2; }
            private set { _startBottomSaw2 = value; }
        }

        public double StartBottomBevel1
        {
            get { return _startBottomBevel1; }
            private set { _startBottomBevel1 = value; }
        }

        public double StartBottomBevel2
        {
            get { return _startBottomBevel2; }
            private set { _startBottomBevel2 = value; }
        }

        public double EndTopSaw1
        {
            get { return _endTopSaw1; }
            private set { _endTopSaw1 = value; }
        }

        public double EndTopSaw2
        {
            get { return _endTopSaw2; }
            private set { _endTopSaw2 = value; }
        }

        public double EndTopBevel1
        {
            get { return _endTopBevel1; }
            private set { _endTopBevel1 = value; }
        }

        public double EndTopBevel2
        {
            get { return _endTopBevel2; }
            private set { _endTopBevel2 = value; }
        }

        public double EndBottomSaw1
        {
            get { return _endBottomSaw1; }
            private set { _endBottomSaw1 = value; }
        }

        public double EndBottomSaw2
        {
            get { return _endBottomSaw2; }
            private set { _endBottomSaw2 = value; }
        }

        public double EndBottomBevel1
        {
            get { return _endBottomBevel1; }
            private set { _endBottomBevel1 = value; }
        }

        public double EndBottomBevel2
        {
            get { return _endBottomBevel2; }
            private set { _endBottomBevel2 = value; }
        }


        /// <summary>
        /// Fills all sixteen angle properties for one part; a later face in the loop overwrites
        /// fields already written by an earlier face with the same side and slot.
        /// </summary>
        public void GetAllPartCutAngles(Ste.Part selectedPart)
        {
            // Ninety degrees is the value each angle keeps when no face writes it, so the reset
            // makes results independent of any earlier part.
            EndTopSaw1 = 90;
            EndTopBevel1 = 90;
            EndBottomSaw1 = 90;
            EndBottomBevel1 = 90;
            EndTopSaw2 = 90;
            EndTopBevel2 = 90;
            EndBottomSaw2 = 90;
            EndBottomBevel2 = 90;
            StartTopSaw1 = 90;
            StartTopBevel1 = 90;
            StartBottomSaw1 = 90;
            StartBottomBevel1 = 90;
            StartTopSaw2 = 90;
            StartTopBevel2 = 90;
            StartBottomSaw2 = 90;
            StartBottomBevel2 = 90;
            var m=new Ste.Model();
            var setlocalpol = new SetPlane(m);
            // The bounds and faces read below are taken while this plane is active, and it stays
            // open until the final End after the loop.
            setlocalpol.Begin(selectedPart.GetCoordinateSystem()); //We swiitch to the part's plane

            Ste.Solid partsolid = selectedPart.GetSolid();
            // The bounds of the cut solid define the box whose faces are filtered out and the top
            // and bottom Z used by IsPointInMidZone.
            Point maxpoint = new Point(partsolid.MaximumPoint);
            Point minpoint = new Point(partsolid.MinimumPoint);
            // To calculate the End cut angles, we need a face that stands perpendicular to the part's local plane. Faces between [xmin,ymin,zmin] and [xmax,ymax,zmax] will all be perpendicular to the part's local plane 
            // So we create a box between these points, and find out the intersection of these faces with the part, to find out the End cut angles. 
            List<Ste.Polygon> planes = CreatePerpendicularFaces(minpoint, maxpoint);
            List<Ste.Polygon> shortplanes = GetShortFaces(partsolid.GetFaceEnumerator(), planes); //We remove the faces of the Polygon with less than 3 points.
            List<Ste.Polygon> nsp = RemoveRedundantFaces(shortplanes, planes, selectedPart); //We remove the redundant planes
            nsp = RemoveComplexFaces(nsp); //We merge the adjoining faces which lie in the same plane
            List<Ste.Polygon> ssp = RearrangeFaces(nsp, minpoint, maxpoint); //We find the faces which are actually need to find the cut angles. ssp means "Smaller Size Polygons"
            
            
            partsolid = selectedPart.GetSolid(Ste.Solid.SolidCreationTypeEnum.RAW); //We find out the part's solid as if no cutting are done. This will be used to calculate the cut angles
            // The uncut bounds, not the cut ones, become the planes that GetEndAngles intersects
            // with each face, so angles are measured across the part's full section.
            Point rawmaxpoint = partsolid.MaximumPoint;
            Point rawminpoint = partsolid.MinimumPoint;

            //Thses calculate the End cut angles, by calling the function multiple times.
            bool position=false;
            SetPlane setlocalsolid;
            // Each polygon is handled on its own: a nested plane on the face, a cut side, then
            // GetEndAngles, with the nested plane closed before the next face.
            foreach (Ste.Polygon polygon in ssp)
	        {
                // A face that touches both the top and bottom Z of the cut solid makes
                // GetEndAngles write both slot 1 and slot 2.
                position = IsPointInMidZone(polygon, maxpoint, minpoint);
	            setlocalsolid = new SetPlane(m);
                setlocalsolid.AddPoints(new Point[] { rawmaxpoint, rawminpoint });
                // The face system takes its origin at the polygon's second point, with its X and Y
                // axes running toward the first and third points.
                setlocalsolid.Begin(GetCoordinateSystemFromPoints(Geo.ConvertListPointsFromPolygon(polygon)));
                // GetCutSide is called while the face plane is active, because it compares the
                // part's corner edges against the plane Z = 0 of this system.
                int CutSide = GetCutSide(selectedPart);
                GetEndAngles(selectedPart, CutSide, rawmaxpoint, rawminpoint, position);
                
                setlocalsolid.End();
	        }
            // Closing the outer plane last keeps the Begin and End calls nested: the face plane is
            // always ended before the part plane.
            setlocalpol.End();
        }

        /// <summary>
        /// Finds out the cut angles on the end planes. The end planes are calculated by their XCoordinates.
        /// </summary>
        /// <param name="part"></param>
        /// <param name="CutSide"></param>
        /// <param name="maxpoint">The highest X Coordinate</param>
        /// <param name="minpoint"></param>
        /// <param name="position"></param>
        private void GetEndAngles(Ste.Part part, int CutSide, Point maxpoint, Point minpoint, bool position)
        {
            // The origin and the two 100-unit points start as the face's own origin and axes; from
            // here on the method treats them as the face plane in the part's coordinate system.
            Point originpoint = new Point();
            Point xpoint = new Point(100, 0, 0);
            Point ypoint = new Point(0, 100, 0);

            SetPlane changeEndAnglesPlane = new SetPlane(new Ste.Model());
            changeEndAnglesPlane.AddPoints(new Point[]{originpoint, xpoint, ypoint, minpoint, maxpoint});

            CoordinateSystem orgionalplane = part.GetCoordinateSystem();
            // The part system is opened inside the caller's face system and closed at the end of
            // this method.
            changeEndAnglesPlane.Begin(orgionalplane);
            {
                Vector horizontalVector = new Vector(xpoint - originpoint);
                Vector verticalVector = new Vector(ypoint - originpoint);
                GeometricPlane facePlane = new GeometricPlane(originpoint, horizontalVector, verticalVector);
                // The unit normal offsets the face plane by one model unit to either side for the
                // test below.
                Vector offset = facePlane.Normal;
                offset.Normalize(1);

                Ste.Solid partSolid = part.GetSolid();
                // Planes one unit in front of and behind the face are intersected with the cut
                // solid; a face is measured only if either plane meets the solid.
                ArrayList upperIntersections = Intersect.IntersectAllFaces(partSolid, originpoint + offset, xpoint + offset, ypoint + offset);
                ArrayList lowerIntersections = Intersect.IntersectAllFaces(partSolid, originpoint - offset, xpoint - offset, ypoint - offset);

                if (upperIntersections.Count > 0 || lowerIntersections.Count > 0)
                {
                    Point interPoint1 = null;
                    Point interPoint2 = null;
                    Point interPoint3 = null;
                    Point interPoint4 = null;

                    Vector xVector = new Vector(100, 0, 0);
                    Vector yVector = new Vector(0, 100, 0);
                    Vector zVector = new Vector(0, 0, 100);

                    // The planes through the uncut maximum and minimum, spanned by X and Z, are
                    // the planes Y = max.Y and Y = min.Y.
                    GeometricPlane YcoordinatesPlane1 = new GeometricPlane(maxpoint, xVector, zVector);
                    GeometricPlane YcoordinatesPlane2 = new GeometricPlane(minpoint, xVector, zVector);

                    //We need to get the intersection of the faces with this plane

                    Line lineFromvertical = Intersection.PlaneToPlane(facePlane, YcoordinatesPlane1);
                    // Each line is the trace of the face on one of those Y planes; if either is
                    // null the four points stay null and no angle is written.
                    Line lineFromvertical2 = Intersection.PlaneToPlane(facePlane, YcoordinatesPlane2);
                    if (lineFromvertical != null && lineFromvertical2 != null)
                    {
                        // Any exception raised here leaves the points not yet found as null, and
                        // the null checks below then skip the measurement.
                        try
                        {
                            // Planes 1 and 2 are Z = max.Z and Z = min.Z; planes 3 and 4 are X =
                            // min.X and X = max.X, used only as fallbacks.
                            GeometricPlane XcoordinatesPlane1 = new GeometricPlane(maxpoint, xVector, yVector);
                            GeometricPlane XcoordinatesPlane2 = new GeometricPlane(minpoint, xVector, yVector);
                            GeometricPlane XcoordinatesPlane3 = new GeometricPlane(minpoint, zVector, yVector);
                            GeometricPlane XcoordinatesPlane4 = new GeometricPlane(maxpoint, zVector, yVector);

                            // Points 1 and 2 lie on the max.Y trace at top and bottom, point 3 on
                            // the min.Y trace at the bottom and point 4 on the min.Y trace at the
                            // top.
                            interPoint1 = Intersection.LineToPlane(lineFromvertical, XcoordinatesPlane1);
                            interPoint2 = Intersection.LineToPlane(lineFromvertical, XcoordinatesPlane2);
                            interPoint3 = Intersection.LineToPlane(lineFromvertical2, XcoordinatesPlane2);
                            interPoint4 = Intersection.LineToPlane(lineFromvertical2, XcoordinatesPlane1);

                            // A null means the trace did not meet the Z plane, so the point is
                            // taken where the trace crosses one of the X bounds instead.
                            if (interPoint1 == null)
                                interPoint1 = Intersection.LineToPlane(lineFromvertical, XcoordinatesPlane3);
                            if (interPoint2 == null)
                                interPoint2 = Intersection.LineToPlane(lineFromvertical, XcoordinatesPlane4);
                            if (interPoint3 == null)
                                interPoint3 = Intersection.LineToPlane(lineFromvertical2, XcoordinatesPlane4);
                            if (interPoint4 == null)
                                interPoint4 = Intersection.LineToPlane(lineFromvertical2, XcoordinatesPlane3);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Only points 1, 2 and 4 are needed for the angles; point 3 is used by
                    // CompareTwoPoints alone.
                    if (interPoint1 != null && interPoint2 != null && interPoint4 != null)
                    {
                        // This vector runs along the face from the top to the bottom of the max.Y
                        // side, which is the direction of the saw line.
                        Vector lineToYPlane = new Vector(interPoint2 - interPoint1);

                        Vector XZPlaneVector = new Vector(100, 0, 100);
                        Vector normalToLine = Geo.GetNormalVectorInPlane(lineToYPlane, XZPlaneVector);

                        // Point 1 to point 4 runs across the part's width along the top edge of
                        // the face.
                        Vector lineYVector = new Vector(interPoint4 - interPoint1).GetNormal();
                        Vector veticalNormal = Geo.GetNormalVectorInPlane(lineToYPlane, lineYVector);

                        // The in-plane normal is turned so its X is not positive for cut side 1
                        // and not negative for cut side 2, which keeps the bevel measured from the
                        // same side at each end.
                        if (Compare.GT(normalToLine.X, 0) && CutSide == 1)
                            normalToLine *= -1;
                        else if (Compare.LT(normalToLine.X, 0) && CutSide == 2)
                            normalToLine *= -1;

                        // For a square end the saw line points straight down, giving 90 degrees; a
                        // saw line of (100, 0, -100) gives 45.
                        double EndTopSaw = GetInDegrees(xVector.GetAngleBetween(lineToYPlane));
                        // The bevel is the signed angle between the two in-plane normals, from
                        // GetAngleBetweenVectorsInXYAxis, so it can exceed 180.
                        double EndTopBevel = GetAngleBetweenVectorsInXYAxis(veticalNormal, normalToLine);

                        // Cut side 1 writes the End properties; any other cut side writes the
                        // Start properties.
                        if (CutSide == 1)
                        {
                            // At the end the saw is complemented, so the 45-degree example above
                            // is stored as 135, while the start side stores the angle as measured.
                            EndTopSaw = 180 - EndTopSaw;
                            // CompareTwoPoints chooses slot 1 or 2 from the direction of the face
                            // normal; the other slot is written as well only when the face spans
                            // top to bottom.
                            if (CompareTwoPoints(interPoint1, interPoint2, interPoint3, CutSide) == 1)
                            {
                                EndTopSaw1 = EndTopSaw;
                                EndTopBevel1 = EndTopBevel;

                                // The bottom angles are always the supplements of the top ones, so
                                // a top saw of 135 gives a bottom saw of 45.
                                EndBottomSaw1 = 180 - EndTopSaw;
                                EndBottomBevel1 = 180 - EndTopBevel;

                                if (position)
                                {
                                    EndTopSaw2 = EndTopSaw;
                                    EndTopBevel2 = EndTopBevel;

                                    EndBottomSaw2 = 180 - EndTopSaw;
                                    EndBottomBevel2 = 180 - EndTopBevel;
                                }

                            }
                            else
                            {
                                EndTopSaw2 = EndTopSaw;
                                EndTopBevel2 = EndTopBevel;

                                EndBottomSaw2 = 180 - EndTopSaw;
                                EndBottomBevel2 = 180 - EndTopBevel;

                                if (position)
                                {
                                    EndTopSaw1 = EndTopSaw;
                                    EndTopBevel1 = EndTopBevel;

                                    EndBottomSaw1 = 180 - EndTopSaw;
                                    EndBottomBevel1 = 180 - EndTopBevel;
                                }
                            }
                        }
                        else
                        {

                            // Mirrors the end-side assignment for the start properties, without
                            // the 180 complement on the saw.
                            if (CompareTwoPoints(interPoint1, interPoint2, interPoint3, CutSide) == 1)
                            {
                                StartTopSaw1 = EndTopSaw;
                                StartTopBevel1 = EndTopBevel;

                                StartBottomSaw1 = 180 - EndTopSaw;
                                StartBottomBevel1 = 180 - EndTopBevel;

                                if (position)
                                {
                                    StartTopSaw2 = EndTopSaw;
                                    StartTopBevel2 = EndTopBevel;

                                    StartBottomSaw2 = 180 - EndTopSaw;
                                    StartBottomBevel2 = 180 - EndTopBevel;
                                }

                            }
                            else
                            {
                                StartTopSaw2 = EndTopSaw;
                                StartTopBevel2 = EndTopBevel;

                                StartBottomSaw2 = 180 - EndTopSaw;
                                StartBottomBevel2 = 180 - EndTopBevel;

                                if (position)
                                {
                                    StartTopSaw1 = EndTopSaw;
                                    StartTopBevel1 = EndTopBevel;

                                    StartBottomSaw1 = 180 - EndTopSaw;
                                    StartBottomBevel1 = 180 - EndTopBevel;
                                }
                            }

                        }



                    }
                }

            }
            // Closes the part plane opened above, returning to the caller's face plane before the
            // caller ends it.
            changeEndAnglesPlane.End();
        }


        /// <summary>
        /// Groups faces that meet at points strictly inside the part's X range and keeps only those
        /// that reach the part's ends. A lone face is kept as it is; in a group of three, the faces
        /// with a point at min.X or max.X are kept and the rest are dropped; a group of exactly two
        /// contributes nothing to the result.
        /// </summary>
        private List<Ste.Polygon> RearrangeFaces(List<Ste.Polygon> ssp, Point minpoint, Point maxpoint)
        {
            List<Ste.Polygon> rearrangedFaces = new List<Ste.Polygon>();
            rearrangedFaces.AddRange(ssp);
            List<Ste.Polygon> rearrangedFaces2 = new List<Ste.Polygon>();

            while (rearrangedFaces.Count>0)
            {
                List<Ste.Polygon> localarrangedFaces = new List<Ste.Polygon>();
                localarrangedFaces.Add(rearrangedFaces[0]);//Takes the first face 
                rearrangedFaces.RemoveAt(0);
                // The first call adds at most one neighbour to the group; if none is found the
                // group stays at one face.
                GetRearrangedFaces(ref localarrangedFaces, ref rearrangedFaces, minpoint, maxpoint);

                if (localarrangedFaces.Count > 1) 
                {
                    GetRearrangedFaces(ref localarrangedFaces, ref rearrangedFaces, minpoint, maxpoint); //This will find out and arrange the faces which are actually in the middle of the part i.e. necessary to find out the cut angles.

                    // Example: a notch built from two end faces joined by a middle face gives a
                    // group of three, and the two end faces are kept.
                    if (localarrangedFaces.Count == 3)
                    {

                        for (int x = 0; x < localarrangedFaces.Count; x++)
                        {
                            Ste.Polygon polygon = localarrangedFaces[x];
                            foreach (Point point in polygon.Points)
                            {
                                // Compare.EQ allows the library's tolerance, so a point almost at
                                // an X bound still counts as reaching the end.
                                if (Compare.EQ(point.X, minpoint.X) || Compare.EQ(point.X, maxpoint.X))
                                {
                                    rearrangedFaces2.Add(polygon);
                                    localarrangedFaces.RemoveAt(x);
                                    // The index steps back after RemoveAt so the face that slides
                                    // into position x is checked next.
                                    x--;
                                    break;
                                }
                            }
                        }

                    }
                }
                else
                {
                    rearrangedFaces2.AddRange(localarrangedFaces);
                }
            }

            return rearrangedFaces2;
        }



        /// <summary>
        /// Moves the first face which adjoins one of the arranged faces inside the part's length to the arranged faces.
        /// </summary>
        /// <param name="localarrangedFaces"></param>
        /// <param name="ssp"></param>
        /// <param name="minpoint"></param>
        /// <param name="maxpoint"></param>
        private void GetRearrangedFaces(ref List<Ste.Polygon> localarrangedFaces, ref List<Ste.Polygon> ssp, Point minpoint, Point maxpoint)
        {
            bool facefound = false;
            for (int j = 0; j < ssp.Count; j++)
            {
                for (int i = 0; i < localarrangedFaces.Count; i++)
                {
                    // A candidate joins the group when CheckPolyFaceY finds that it shares points
                    // with a grouped face, all inside the X range.
                    if (!CheckPolyFaceY(localarrangedFaces[i], ssp[j], minpoint, maxpoint)) continue;
                    localarrangedFaces.Add(ssp[j]);
                    ssp.RemoveAt(j);
                    facefound = true;
                    break;
                }

                // Returning after the first match moves at most one face per call, which is why
                // RearrangeFaces calls this twice to build a group of three.
                if (facefound) return;
            }
        }

        /// <summary>
        /// Creates the faces of the box between the given points
        /// </summary>
        /// <param name="minPoint"></param>
        /// <param name="maxPoint"></param>
        /// <returns></returns>
        List<Ste.Polygon> CreatePerpendicularFaces(Point minPoint, Point maxPoint)
        {
            List<Ste.Polygon> solid  = new List<Ste.Polygon>();
            Ste.Polygon plane;

            Point point1 = new Point(minPoint);
            Point point2 = new Point(minPoint.X, maxPoint.Y, minPoint.Z);
            Point point3 = new Point(maxPoint.X, maxPoint.Y, minPoint.Z);
            Point point4 = new Point(maxPoint.X, minPoint.Y, minPoint.Z);
            Point point5 = new Point(minPoint.X, minPoint.Y, maxPoint.Z);
            Point point6 = new Point(minPoint.X, maxPoint.Y, maxPoint.Z);
            Point point7 = new Point(maxPoint.X, maxPoint.Y, maxPoint.Z);
            Point point8 = new Point(maxPoint.X, minPoint.Y, maxPoint.Z);

            
            plane = new Ste.Polygon();
            plane.Points.Add(point1);
            plane.Points.Add(point2);
            plane.Points.Add(point3);
            plane.Points.Add(point4);
            solid.Add(plane);

            plane = new Ste.Polygon();
            plane.Points.Add(point5);
            plane.Points.Add(point6);
            plane.Points.Add(point7);
            plane.Points.Add(point8);
            solid.Add(plane);
            
            plane = new Ste.Polygon();
            plane.Points.Add(point1);
            plane.Points.Add(point4);
            plane.Points.Add(point8);
            plane.Points.Add(point5);
            solid.Add(plane);

            plane = new Ste.Polygon();
            plane.Points.Add(point2);
            plane.Points.Add(point3);
            plane.Points.Add(point7);
            plane.Points.Add(point6);
            solid.Add(plane);

            plane = new Ste.Polygon();
            plane.Points.Add(point1);
            plane.Points.Add(point2);
            plane.Points.Add(point6);
            plane.Points.Add(point5);
            solid.Add(plane);

            plane = new Ste.Polygon();
            plane.Points.Add(point4);
            plane.Points.Add(point3);
            plane.Points.Add(point7);
            plane.Points.Add(point8);
            solid.Add(plane);

            return solid;
        }// end of method


    /// <summary>
    /// Converts each loop of each face of the solid into its own polygon of vertices, so a face
    /// with an inner loop yields one polygon per loop.
    /// </summary>
    private List<Ste.Polygon> GetShortFaces(Solid.FaceEnumerator fenum, List<Ste.Polygon> planes)
        {
            List<Ste.Polygon> polylist = new List<Ste.Polygon>();
            while (fenum.MoveNext())  // Facenum is a big list, so we calculate the values one by one
            {
                Solid.Face face = fenum.Current;
                Solid.LoopEnumerator enumLoop = face.GetLoopEnumerator();

                while (enumLoop.MoveNext())  //Polygon is composed of Loops i.e trapizium, rectangle etc
                {
                    Solid.Loop loop = enumLoop.Current;
                    Solid.VertexEnumerator enumerator = loop.GetVertexEnumerator();
                    Ste.Polygon polygon = new Ste.Polygon();

                    while (enumerator.MoveNext())
                    {
                        polygon.Points.Add(enumerator.Current);
                    }

                    // A loop of two or fewer vertices has no plane and would break
                    // GetPlaneOfPolygon and IsVerticalFace, which read three points.
                    if (polygon.Points.Count <= 2) continue;
                    polylist.Add(polygon);
                }
            }

            return polylist;
        }


        

        /// <summary>
        /// Keeps only faces that can belong to an end cut: faces lying in a plane of the bounding
        /// box are dropped, and so are faces parallel to the X axis unless IsVerticalFace reports
        /// that their plane meets the solid.
        /// </summary>
        private List<Ste.Polygon> RemoveRedundantFaces(List<Ste.Polygon> shortFaces, List<Ste.Polygon> boxfaces, Ste.Part selectedpart)
        {
            List<Ste.Polygon> intersectFaces = new List<Ste.Polygon>();

            foreach (Ste.Polygon shortFace in shortFaces)
            {
                GeometricPlane currentPlane = GetPlaneOfPolygon(shortFace);
                bool isRemoved = false;
                foreach (Ste.Polygon boxFace in boxfaces)
                {
                    
                    GeometricPlane boxPlane = GetPlaneOfPolygon(boxFace);
                    // A face counts as part of a box face when it is parallel to that face's plane
                    // and its first point lies on it within tolerance.
                    if (Parallel.PlaneToPlane(currentPlane, boxPlane) && Compare.ZR(Distance.PointToPlane(shortFace.Points[0] as Point, boxPlane)))
                    {
                        isRemoved = true;
                    }
                }

                if (isRemoved) continue;

                GeometricPlane currentpoPlane = GetPlaneOfPolygon(shortFace);
                // The line along the local X axis tests whether the face plane is parallel to the
                // part's length.
                Line line = new Line(new Point(), new Vector(100, 0, 0));

                if (Parallel.LineToPlane(line, currentpoPlane) && !IsVerticalFace(shortFace, selectedpart)) continue;

                intersectFaces.Add(shortFace);
            }

            return intersectFaces;
        }

        /// <summary>
        /// Builds the plane through the first three points, using point 3 as origin; returns null
        /// for fewer than three points, although every polygon passed here has at least three.
        /// </summary>
        private GeometricPlane GetPlaneOfPolygon(Ste.Polygon shortFace)
        {
            GeometricPlane currentplane = null;
            if (shortFace.Points.Count >= 3)
            {
                Point point1 = shortFace.Points[0] as Point;
                Point point2 = shortFace.Points[1] as Point;
                Point point3 = shortFace.Points[2] as Point;
                Vector vector1 = new Vector(point1 - point3);
                Vector vector2 = new Vector(point2 - point3);
                currentplane = new GeometricPlane(point3, vector1, vector2);



            }
            return currentplane;
        }

        /// <summary>
        /// Returns true when the plane through the face's first three points gives a non-empty list
        /// from IntersectAllFaces on the part's solid.
        /// </summary>
        private bool IsVerticalFace(Ste.Polygon face, Ste.Part part)
        {
            bool isvertical = false;

            Point point1 = face.Points[0] as Point;
            Point point2 = face.Points[1] as Point;
            Point point3 = face.Points[2] as Point;
            ArrayList intersectpoints = Intersect.IntersectAllFaces(part.GetSolid(), point1, point2, point3);
            if (intersectpoints.Count > 0) isvertical = true;
            return isvertical;
        }

        /// <summary>
        /// Merges each face with the face after it in the list when both lie in one plane and share
        /// a point. Only neighbouring list entries are compared, and a merged face is not compared
        /// again. Example: faces A, B, C with A and B coplanar and sharing a vertex become [A+B,
        /// C].
        /// </summary>
        private List<Ste.Polygon> RemoveComplexFaces(List<Ste.Polygon> rp)
        {
            List<Ste.Polygon> planes = new List<Ste.Polygon>();
            for (int i = 0; i < rp.Count; i++)
            {
                // The modulo wraps the last face round to the first. With one face, the face is
                // kept as it is and never merged with itself.
                int current = (i + 1) % rp.Count;
                if (current != i && IsInSamePlane(rp[current], rp[i]) && IsShareingPoints(rp[i], rp[current]))
                {
                    Ste.Polygon newPlane = new Ste.Polygon();
                    // The merged polygon contains both point lists, so shared points appear twice
                    // until RemoveInterSect removes them.
                    newPlane.Points.AddRange(rp[i].Points);
                    newPlane.Points.AddRange(rp[current].Points);

                    RemoveInterSect(newPlane);
                    planes.Add(newPlane);
                    // Skipping the next index stops the face just merged from also being added on
                    // its own.
                    i++;

                    // When the last face merges with the first, the entry already stored at
                    // planes[0] for the first face is removed so it is not listed twice.
                    if (current == 0)
                    {
                        planes.RemoveAt(0);
                    }
                    
                }
                else
                {
                    planes.Add(rp[i]);
                }
            }
            return planes;
        }

        

        /// <summary>
        /// Removes, in one pass, each point that lies on the segment between its two neighbours
        /// within tolerance, which drops both collinear points and duplicates left by a merge.
        /// </summary>
        private void RemoveInterSect(Ste.Polygon polygon)
        {
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                // The modulo is recomputed on each pass because removals shorten the list, so the
                // last point's neighbours wrap round to the start.
                int current = (i + 1) % polygon.Points.Count, next = (i + 2) % polygon.Points.Count;
                Point middlePoint = polygon.Points[current] as Point;
                Point endpoint1 = polygon.Points[i] as Point;
                Point endpoint2 = polygon.Points[next] as Point;
                LineSegment segment = new LineSegment(endpoint1, endpoint2);

                // Example: in P, Q, Q, R the middle Q lies on segment P to Q at distance zero and
                // is removed.
                if (Compare.ZR(Distance.PointToLineSegment(middlePoint, segment)))
                {
                    polygon.Points.RemoveAt(current);
                }

            }
        }
        

        /// <summary>
        /// True as soon as any point of rp2 is found in rp1's point list by Contains, which uses
        /// Point equality.
        /// </summary>
        private bool IsShareingPoints(Ste.Polygon rp1, Ste.Polygon rp2)
        {
            bool shareingPoints = false;
            foreach (Point point in rp2.Points)
            {
                if (rp1.Points.Contains(point))
                {
                    shareingPoints = true;
                    break;
                }
            }
            return shareingPoints;
        }

        /// <summary>
        /// True only when the polygons share at least one point and every shared point found has X
        /// strictly between minPoint.X and maxPoint.X; the first shared point outside that range
        /// ends the search with false.
        /// </summary>
        private bool CheckPolyFaceY(Ste.Polygon rp1, Ste.Polygon rp2,Point minPoint, Point maxPoint)
        {
           
            bool shareingPoints = false;
            foreach (Point point in rp2.Points)
            {
                if (rp1.Points.Contains(point))
                {
                    shareingPoints =  Compare.GT(point.X,  minPoint.X) && Compare.LT(point.X,maxPoint.X) ;
                    if (!shareingPoints) break;
                }
            }
            

            return shareingPoints;
        }


        

        /// <summary>
        /// Checks whether every point of face1 lies within one unit of the plane of face2 by
        /// reading the points' Z values while face2's own system is active.
        /// </summary>
        private bool IsInSamePlane(Ste.Polygon face1, Ste.Polygon face2)
        {
            bool inPlane = true;
            SetPlane sp = new SetPlane(new Ste.Model());
            sp.AddPolygons(new Ste.Polygon[] { face1, face2 });
            // The system is built from face2's first three points; with fewer than three,
            // GetCoordinateSystemFromPoints returns null.
            sp.Begin(GetCoordinateSystemFromPoints(Geo.ConvertListPointsFromPolygon(face2))); 
            foreach (Point point in face1.Points)
            {
              
                // The tolerance is one model unit, looser than Compare's own tolerance, so faces
                // off by less than a unit still merge.
                if (Compare.GT(Math.Abs(point.Z), 1))
                {
                    inPlane = false;
                    break;
                }
              
            }
            sp.End();
            return inPlane;
        }

        

        /// <summary>
        /// Example: points (0,0,0), (10,0,0), (10,5,0) give origin (10,0,0), X axis (-10,0,0) and Y
        /// axis (0,5,0); with two or fewer points the result is null.
        /// </summary>
        private CoordinateSystem GetCoordinateSystemFromPoints(List<Point> points)
        {
            CoordinateSystem newcoordinatesystem = null;
            if (points.Count > 2)
            {
                Point origin = points[1];
                Vector xaxis = new Vector(points[0] - points[1]);
                Vector yaxis = new Vector(points[2] - points[1]);
                newcoordinatesystem = new CoordinateSystem(origin, xaxis, yaxis);
            }
            return newcoordinatesystem;
        }

        /// <summary>
        /// Returns slot 1 or 2 from the plane through the three points: the normal is first turned
        /// to positive X for cut side 1 and to negative X for cut side 2, then a negative Z selects
        /// slot 2.
        /// </summary>
        int CompareTwoPoints(Point point1, Point point2, Point point3, int cutSide)
        {
            int isSawCut = 1;
            Vector vector1 = new Vector(point2 - point1);
            Vector vector2 = new Vector(point3 - point1);
            GeometricPlane geometricPlane1 = new GeometricPlane(point1, vector1, vector2);

            switch (cutSide)
            {
                case 1:
                    if (Compare.LT(geometricPlane1.Normal.X, 0))
                    {
                        geometricPlane1.Normal = geometricPlane1.Normal * (-1);
                    }
                    break;
                case 2:
                    if (Compare.GT(geometricPlane1.Normal.X, 0))
                    {
                        geometricPlane1.Normal = geometricPlane1.Normal * (-1);
                    }
                    break;
            }

            // Example: for cut side 1 a normal of (0.7, 0, -0.7) keeps its direction and gives
            // slot 2, while (-0.7, 0, 0.7) is turned to (0.7, 0, -0.7) and also gives slot 2.
            if (Compare.LT(geometricPlane1.Normal.Z, 0))
            {
                isSawCut = 2;
            }
            return isSawCut;
        }

        /// <summary>
        /// Gives the angle between the vectors in degrees, from 0 up to 360, using the cross
        /// product's Y component to decide the direction of rotation.
        /// </summary>
        double GetAngleBetweenVectorsInXYAxis(Vector vector1, Vector vector2)
        {
            double angle = 0;

            double angleBetweenVectors = GetInDegrees(vector1.GetAngleBetween(vector2));
            Vector normalVector = (vector1.GetNormal().Cross(vector2.GetNormal())).GetNormal();
            // Example: vectors 30 degrees apart whose cross product has positive Y give 330;
            // otherwise the result is 30.
            if (Compare.GT(normalVector.Y, 0))
            {
                angle = 360 - angleBetweenVectors;
            }
            else
            {
                angle = angleBetweenVectors;
            }
            return angle;
        }


        double GetInDegrees(double angleInRadians)
        {
            // Example: Math.PI / 2 radians gives 90 degrees.
            return angleInRadians * (180 / Math.PI);
        }


        /// <summary>
        /// Checks if the polygon reaches both the top and the bottom of the part.
        /// </summary>
        /// <param name="polygon"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <returns></returns>

        bool IsPointInMidZone (Ste.Polygon polygon, Point max, Point min)   
        {
            // Both flags are needed: a polygon qualifies only with one point at max.Z and one at
            // min.Z, each matched within Compare tolerance.
            bool isOnTop = false;
            bool isOnBottom = false;

            foreach (Point point in polygon.Points)
            {
                if (Compare.EQ(point.Z, max.Z))
                    isOnTop = true;

                if (Compare.EQ(point.Z, min.Z))
                    isOnBottom = true;
            }

            if (isOnTop == false) return false;
            return isOnBottom;

        }

        /// <summary>
        /// Returns 1 when the face belongs to the part's end and 2 when it belongs to the start, by
        /// testing whether the face plane meets two edges at the part's minimum X corner.
        /// </summary>
        int GetCutSide(Ste.Part part)
        {
            int cutSide = 1;
            GeometricPlane facePlane = new GeometricPlane(new Point(), new Vector(100, 0, 0), new Vector(0, 100, 0));

            SetPlane set1 = new SetPlane(new Ste.Model());
            CoordinateSystem orgionalplane = part.GetCoordinateSystem();

            set1.Begin(orgionalplane);
            {
                Point minPoint = part.GetSolid().MinimumPoint;
                Point maxPoint = part.GetSolid().MaximumPoint;
                // In part coordinates this edge runs up Z and the other along Y, both starting at
                // the minimum corner of the cut solid.
                Point point3 = new Point(minPoint.X, minPoint.Y, maxPoint.Z);

                Point point1 = new Point(minPoint.X, maxPoint.Y, minPoint.Z);
                LineSegment verticalSeg = new LineSegment(new Point(minPoint), point3);
                LineSegment horizontalSeg = new LineSegment(new Point(minPoint), point1);
                // The edge points are registered before End so that the tests below read them
                // against the caller's face plane, where that plane is Z = 0.
                set1.AddPoints(new Point[] {verticalSeg.Point1, verticalSeg.Point2, horizontalSeg.Point1, horizontalSeg.Point2});
                
                set1.End();

                //To get the cutside of end connections, we check the line facing the end, and find out the intersection with the horizontal YPlane
                Point intersectPoint1 = Intersection.LineSegmentToPlane(horizontalSeg, facePlane);
                Point intersectPoint2 = Intersection.LineSegmentToPlane(verticalSeg, facePlane);

                // Cut side 1 results only when neither edge meets the face plane and all four end
                // points have non-zero Z; every other path sets 2, meaning the face plane reaches
                // the start corner.
                if ( intersectPoint1 == null && intersectPoint2 == null &&
                    !Compare.ZR(verticalSeg.Point1.Z) && !Compare.ZR(verticalSeg.Point2.Z))
                {
                    if (Compare.ZR(horizontalSeg.Point1.Z))
                    {
                        cutSide = 2;
                    }
                    else
                    {
                        if (Compare.ZR(horizontalSeg.Point2.Z))
                        {
                            cutSide = 2;
                        }
                    }
                }

                else
                {
                    cutSide = 2;
                }
                           
            }
            return cutSide;
        }
    }
}
